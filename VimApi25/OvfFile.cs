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
    public class OvfFile : DynamicData {
        
        private long capacityField;
        
        private bool capacitySpecifiedField;
        
        private long chunkSizeField;
        
        private bool chunkSizeSpecifiedField;
        
        private string compressionMethodField;
        
        private string deviceIdField;
        
        private string pathField;
        
        private long populatedSizeField;
        
        private bool populatedSizeSpecifiedField;
        
        private long sizeField;
        
        public long capacity {
            get {
                return this.capacityField;
            }
            set {
                this.capacityField = value;
            }
        }
        
        [XmlIgnore()]
        public bool capacitySpecified {
            get {
                return this.capacitySpecifiedField;
            }
            set {
                this.capacitySpecifiedField = value;
            }
        }
        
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
        
        public long populatedSize {
            get {
                return this.populatedSizeField;
            }
            set {
                this.populatedSizeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool populatedSizeSpecified {
            get {
                return this.populatedSizeSpecifiedField;
            }
            set {
                this.populatedSizeSpecifiedField = value;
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
    }
}
