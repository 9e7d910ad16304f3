using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace VimApi25 {
    [XmlInclude(typeof(VirtualIDEController))]
    [XmlInclude(typeof(VirtualPCIController))]
    [XmlInclude(typeof(VirtualPS2Controller))]
    [XmlInclude(typeof(VirtualSCSIController))]
    [XmlInclude(typeof(VirtualSIOController))]
    [XmlInclude(typeof(VirtualUSBController))]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [Serializable()]
    public class VirtualController : VirtualDevice {
        
        private int busNumberField;
        
        private int[] deviceField;
        
        public int busNumber {
            get {
                return this.busNumberField;
            }
            set {
                this.busNumberField = value;
            }
        }
        
        [XmlElement("device")]
        public int[] device {
            get {
                return this.deviceField;
            }
            set {
                this.deviceField = value;
            }
        }
    }
}
