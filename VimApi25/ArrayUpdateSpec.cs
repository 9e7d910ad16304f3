using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace VimApi25 {
    [XmlInclude(typeof(VirtualMachineCpuIdInfoSpec))]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [Serializable()]
    public class ArrayUpdateSpec : DynamicData {
        
        private ArrayUpdateOperation operationField;
        
        private object removeKeyField;
        
        public ArrayUpdateOperation operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
            }
        }
        
        public object removeKey {
            get {
                return this.removeKeyField;
            }
            set {
                this.removeKeyField = value;
            }
        }
    }
}
