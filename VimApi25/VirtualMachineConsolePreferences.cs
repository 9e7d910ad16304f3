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
    public class VirtualMachineConsolePreferences : DynamicData {
        
        private bool closeOnPowerOffOrSuspendField;
        
        private bool closeOnPowerOffOrSuspendSpecifiedField;
        
        private bool enterFullScreenOnPowerOnField;
        
        private bool enterFullScreenOnPowerOnSpecifiedField;
        
        private bool powerOnWhenOpenedField;
        
        private bool powerOnWhenOpenedSpecifiedField;
        
        public bool closeOnPowerOffOrSuspend {
            get {
                return this.closeOnPowerOffOrSuspendField;
            }
            set {
                this.closeOnPowerOffOrSuspendField = value;
            }
        }
        
        [XmlIgnore()]
        public bool closeOnPowerOffOrSuspendSpecified {
            get {
                return this.closeOnPowerOffOrSuspendSpecifiedField;
            }
            set {
                this.closeOnPowerOffOrSuspendSpecifiedField = value;
            }
        }
        
        public bool enterFullScreenOnPowerOn {
            get {
                return this.enterFullScreenOnPowerOnField;
            }
            set {
                this.enterFullScreenOnPowerOnField = value;
            }
        }
        
        [XmlIgnore()]
        public bool enterFullScreenOnPowerOnSpecified {
            get {
                return this.enterFullScreenOnPowerOnSpecifiedField;
            }
            set {
                this.enterFullScreenOnPowerOnSpecifiedField = value;
            }
        }
        
        public bool powerOnWhenOpened {
            get {
                return this.powerOnWhenOpenedField;
            }
            set {
                this.powerOnWhenOpenedField = value;
            }
        }
        
        [XmlIgnore()]
        public bool powerOnWhenOpenedSpecified {
            get {
                return this.powerOnWhenOpenedSpecifiedField;
            }
            set {
                this.powerOnWhenOpenedSpecifiedField = value;
            }
        }
    }
}
