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
    public class VirtualUSBController : VirtualController {
        
        private bool autoConnectDevicesField;
        
        private bool autoConnectDevicesSpecifiedField;
        
        private bool ehciEnabledField;
        
        private bool ehciEnabledSpecifiedField;
        
        public bool autoConnectDevices {
            get {
                return this.autoConnectDevicesField;
            }
            set {
                this.autoConnectDevicesField = value;
            }
        }
        
        [XmlIgnore()]
        public bool autoConnectDevicesSpecified {
            get {
                return this.autoConnectDevicesSpecifiedField;
            }
            set {
                this.autoConnectDevicesSpecifiedField = value;
            }
        }
        
        public bool ehciEnabled {
            get {
                return this.ehciEnabledField;
            }
            set {
                this.ehciEnabledField = value;
            }
        }
        
        [XmlIgnore()]
        public bool ehciEnabledSpecified {
            get {
                return this.ehciEnabledSpecifiedField;
            }
            set {
                this.ehciEnabledSpecifiedField = value;
            }
        }
    }
}
