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
    public class DynamicProperty {
        
        private string nameField;
        
        private object valField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public object val {
            get {
                return this.valField;
            }
            set {
                this.valField = value;
            }
        }
    }
}
