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
    public class VirtualMachineBootOptions : DynamicData {
        
        private long bootDelayField;
        
        private bool bootDelaySpecifiedField;
        
        private bool enterBIOSSetupField;
        
        private bool enterBIOSSetupSpecifiedField;
        
        public long bootDelay {
            get {
                return this.bootDelayField;
            }
            set {
                this.bootDelayField = value;
            }
        }
        
        [XmlIgnore()]
        public bool bootDelaySpecified {
            get {
                return this.bootDelaySpecifiedField;
            }
            set {
                this.bootDelaySpecifiedField = value;
            }
        }
        
        public bool enterBIOSSetup {
            get {
                return this.enterBIOSSetupField;
            }
            set {
                this.enterBIOSSetupField = value;
            }
        }
        
        [XmlIgnore()]
        public bool enterBIOSSetupSpecified {
            get {
                return this.enterBIOSSetupSpecifiedField;
            }
            set {
                this.enterBIOSSetupSpecifiedField = value;
            }
        }
    }
}
