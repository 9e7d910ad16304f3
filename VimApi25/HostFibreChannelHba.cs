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
    public class HostFibreChannelHba : HostHostBusAdapter {
        
        private long nodeWorldWideNameField;
        
        private FibreChannelPortType portTypeField;
        
        private long portWorldWideNameField;
        
        private long speedField;
        
        public long nodeWorldWideName {
            get {
                return this.nodeWorldWideNameField;
            }
            set {
                this.nodeWorldWideNameField = value;
            }
        }
        
        public FibreChannelPortType portType {
            get {
                return this.portTypeField;
            }
            set {
                this.portTypeField = value;
            }
        }
        
        public long portWorldWideName {
            get {
                return this.portWorldWideNameField;
            }
            set {
                this.portWorldWideNameField = value;
            }
        }
        
        public long speed {
            get {
                return this.speedField;
            }
            set {
                this.speedField = value;
            }
        }
    }
}
