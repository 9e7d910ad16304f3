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
    public class VirtualMachineGuestSummary : DynamicData {
        
        private string guestFullNameField;
        
        private string hostNameField;
        
        public string guestFullName {
            get {
                return this.guestFullNameField;
            }
            set {
                this.guestFullNameField = value;
            }
        }
        
        public string hostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
    }
}
