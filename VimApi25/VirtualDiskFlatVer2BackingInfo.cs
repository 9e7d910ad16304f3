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
    public class VirtualDiskFlatVer2BackingInfo : VirtualDeviceFileBackingInfo {
        
        private string diskModeField;
        
        private bool splitField;
        
        private bool splitSpecifiedField;
        
        private bool thinProvisionedField;
        
        private bool thinProvisionedSpecifiedField;
        
        private string uuidField;
        
        private bool writeThroughField;
        
        private bool writeThroughSpecifiedField;
        
        public string diskMode {
            get {
                return this.diskModeField;
            }
            set {
                this.diskModeField = value;
            }
        }
        
        public bool split {
            get {
                return this.splitField;
            }
            set {
                this.splitField = value;
            }
        }
        
        [XmlIgnore()]
        public bool splitSpecified {
            get {
                return this.splitSpecifiedField;
            }
            set {
                this.splitSpecifiedField = value;
            }
        }
        
        public bool thinProvisioned {
            get {
                return this.thinProvisionedField;
            }
            set {
                this.thinProvisionedField = value;
            }
        }
        
        [XmlIgnore()]
        public bool thinProvisionedSpecified {
            get {
                return this.thinProvisionedSpecifiedField;
            }
            set {
                this.thinProvisionedSpecifiedField = value;
            }
        }
        
        public string uuid {
            get {
                return this.uuidField;
            }
            set {
                this.uuidField = value;
            }
        }
        
        public bool writeThrough {
            get {
                return this.writeThroughField;
            }
            set {
                this.writeThroughField = value;
            }
        }
        
        [XmlIgnore()]
        public bool writeThroughSpecified {
            get {
                return this.writeThroughSpecifiedField;
            }
            set {
                this.writeThroughSpecifiedField = value;
            }
        }
    }
}
