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
    public class VirtualDiskRawDiskMappingVer1BackingInfo : VirtualDeviceFileBackingInfo {
        
        private string compatibilityModeField;
        
        private string deviceNameField;
        
        private string diskModeField;
        
        private string lunUuidField;
        
        private string uuidField;
        
        public string compatibilityMode {
            get {
                return this.compatibilityModeField;
            }
            set {
                this.compatibilityModeField = value;
            }
        }
        
        public string deviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
        
        public string diskMode {
            get {
                return this.diskModeField;
            }
            set {
                this.diskModeField = value;
            }
        }
        
        public string lunUuid {
            get {
                return this.lunUuidField;
            }
            set {
                this.lunUuidField = value;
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
    }
}
