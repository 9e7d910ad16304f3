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
    public class VirtualDeviceConnectInfo : DynamicData {
        
        private bool allowGuestControlField;
        
        private bool connectedField;
        
        private bool startConnectedField;
        
        public bool allowGuestControl {
            get {
                return this.allowGuestControlField;
            }
            set {
                this.allowGuestControlField = value;
            }
        }
        
        public bool connected {
            get {
                return this.connectedField;
            }
            set {
                this.connectedField = value;
            }
        }
        
        public bool startConnected {
            get {
                return this.startConnectedField;
            }
            set {
                this.startConnectedField = value;
            }
        }
    }
}
