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
    public class OvfFileItem : DynamicData {
        
        private long chunkSizeField;
        
        private bool chunkSizeSpecifiedField;
        
        private string compressionMethodField;
        
        private string deviceIdField;
        
        private string pathField;
        
        private long sizeField;
        
        private bool sizeSpecifiedField;
        
        private int cimTypeField;
        
        private bool createField;
        
        public long chunkSize {
            get {
                return this.chunkSizeField;
            }
            set {
                this.chunkSizeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool chunkSizeSpecified {
            get {
                return this.chunkSizeSpecifiedField;
            }
            set {
                this.chunkSizeSpecifiedField = value;
            }
        }
        
        public string compressionMethod {
            get {
                return this.compressionMethodField;
            }
            set {
                this.compressionMethodField = value;
            }
        }
        
        public string deviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        public long size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool sizeSpecified {
            get {
                return this.sizeSpecifiedField;
            }
            set {
                this.sizeSpecifiedField = value;
            }
        }
        
        public int cimType {
            get {
                return this.cimTypeField;
            }
            set {
                this.cimTypeField = value;
            }
        }
        
        public bool create {
            get {
                return this.createField;
            }
            set {
                this.createField = value;
            }
        }
    }
}
