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
    public class VirtualMachineSummary : DynamicData {
        
        private VirtualMachineGuestSummary guestField;
        
        private VirtualMachineRuntimeInfo runtimeField;
        
        public VirtualMachineGuestSummary guest {
            get {
                return this.guestField;
            }
            set {
                this.guestField = value;
            }
        }
        
        public VirtualMachineRuntimeInfo runtime {
            get {
                return this.runtimeField;
            }
            set {
                this.runtimeField = value;
            }
        }
    }
}
