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
    public class ResourcePoolSummary : DynamicData {
        
        private ResourceConfigSpec configField;
        
        private string nameField;
        
        private ResourcePoolRuntimeInfo runtimeField;
        
        public ResourceConfigSpec config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public ResourcePoolRuntimeInfo runtime {
            get {
                return this.runtimeField;
            }
            set {
                this.runtimeField = value;
            }
        }
    }
}
