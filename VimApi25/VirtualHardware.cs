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
    public class VirtualHardware : DynamicData {
        
        private VirtualDevice[] deviceField;
        
        [XmlElement("device")]
        public VirtualDevice[] device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
    }
}
