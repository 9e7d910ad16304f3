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
    public class VirtualMachineConfigInfo : DynamicData {
        
        private string nameField;
        
        private bool templateField;
        
        private VirtualHardware hardwareField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public bool template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
            }
        }
        
        public VirtualHardware hardware {
            get {
                return this.hardwareField;
            }
            set {
                this.hardwareField = value;
            }
        }
    }
}
