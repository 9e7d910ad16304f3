using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace VimApi25 {
    [XmlInclude(typeof(VimFault))]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [Serializable()]
    public class MethodFault {
        
        private string dynamicTypeField;
        
        private DynamicProperty[] dynamicPropertyField;
        
        private LocalizedMethodFault faultCauseField;
        
        public string dynamicType {
            get {
                return this.dynamicTypeField;
            }
            set {
                this.dynamicTypeField = value;
            }
        }
        
        [XmlElement("dynamicProperty")]
        public DynamicProperty[] dynamicProperty {
            get {
                return this.dynamicPropertyField;
            }
            set {
                this.dynamicPropertyField = value;
            }
        }
        
        public LocalizedMethodFault faultCause {
            get {
                return this.faultCauseField;
            }
            set {
                this.faultCauseField = value;
            }
        }
    }
}
