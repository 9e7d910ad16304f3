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
    public class VirtualDeviceConfigSpec : DynamicData {
        
        private VirtualDevice deviceField;
        
        private VirtualDeviceConfigSpecFileOperation fileOperationField;
        
        private bool fileOperationSpecifiedField;
        
        private VirtualDeviceConfigSpecOperation operationField;
        
        private bool operationSpecifiedField;
        
        public VirtualDevice device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
        
        public VirtualDeviceConfigSpecFileOperation fileOperation {
            get {
                return this.fileOperationField;
            }
            set {
                this.fileOperationField = value;
            }
        }
        
        [XmlIgnore()]
        public bool fileOperationSpecified {
            get {
                return this.fileOperationSpecifiedField;
            }
            set {
                this.fileOperationSpecifiedField = value;
            }
        }
        
        public VirtualDeviceConfigSpecOperation operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }
        
        [XmlIgnore()]
        public bool operationSpecified {
            get {
                return this.operationSpecifiedField;
            }
            set {
                this.operationSpecifiedField = value;
            }
        }
    }
}
