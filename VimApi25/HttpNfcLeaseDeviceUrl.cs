using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace VimApi25 {
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [Serializable()]
    public class HttpNfcLeaseDeviceUrl : DynamicData {
        
        private string datastoreKeyField;
        
        private bool diskField;
        
        private bool diskSpecifiedField;
        
        private long fileSizeField;
        
        private bool fileSizeSpecifiedField;
        
        private string importKeyField;
        
        private string keyField;
        
        private string sslThumbprintField;
        
        private string targetIdField;
        
        private string urlField;
        
        public string datastoreKey {
            get {
                return this.datastoreKeyField;
            }
            set {
                this.datastoreKeyField = value;
            }
        }
        
        public bool disk {
            get {
                return this.diskField;
            }
            set {
                this.diskField = value;
            }
        }
        
        [XmlIgnore()]
        public bool diskSpecified {
            get {
                return this.diskSpecifiedField;
            }
            set {
                this.diskSpecifiedField = value;
            }
        }
        
        public long fileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool fileSizeSpecified {
            get {
                return this.fileSizeSpecifiedField;
            }
            set {
                this.fileSizeSpecifiedField = value;
            }
        }
        
        public string importKey {
            get {
                return this.importKeyField;
            }
            set {
                this.importKeyField = value;
            }
        }
        
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public string sslThumbprint {
            get {
                return this.sslThumbprintField;
            }
            set {
                this.sslThumbprintField = value;
            }
        }
        
        public string targetId {
            get {
                return this.targetIdField;
            }
            set {
                this.targetIdField = value;
            }
        }
        
        public string url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }
}
