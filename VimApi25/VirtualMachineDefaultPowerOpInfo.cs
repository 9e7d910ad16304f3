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
    public class VirtualMachineDefaultPowerOpInfo : DynamicData {
        
        private string defaultPowerOffTypeField;
        
        private string defaultResetTypeField;
        
        private string defaultSuspendTypeField;
        
        private string powerOffTypeField;
        
        private string resetTypeField;
        
        private string standbyActionField;
        
        private string suspendTypeField;
        
        public string defaultPowerOffType {
            get {
                return this.defaultPowerOffTypeField;
            }
            set {
                this.defaultPowerOffTypeField = value;
            }
        }
        
        public string defaultResetType {
            get {
                return this.defaultResetTypeField;
            }
            set {
                this.defaultResetTypeField = value;
            }
        }
        
        public string defaultSuspendType {
            get {
                return this.defaultSuspendTypeField;
            }
            set {
                this.defaultSuspendTypeField = value;
            }
        }
        
        public string powerOffType {
            get {
                return this.powerOffTypeField;
            }
            set {
                this.powerOffTypeField = value;
            }
        }
        
        public string resetType {
            get {
                return this.resetTypeField;
            }
            set {
                this.resetTypeField = value;
            }
        }
        
        public string standbyAction {
            get {
                return this.standbyActionField;
            }
            set {
                this.standbyActionField = value;
            }
        }
        
        public string suspendType {
            get {
                return this.suspendTypeField;
            }
            set {
                this.suspendTypeField = value;
            }
        }
    }
}
