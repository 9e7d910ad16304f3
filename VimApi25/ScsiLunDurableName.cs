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
    public class ScsiLunDurableName : DynamicData {
        
        private sbyte[] dataField;
        
        private string namespaceField;
        
        private sbyte namespaceIdField;
        
        [XmlElement("data")]
        public sbyte[] data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        public string @namespace {
            get {
                return this.namespaceField;
            }
            set {
                this.namespaceField = value;
            }
        }
        
        public sbyte namespaceId {
            get {
                return this.namespaceIdField;
            }
            set {
                this.namespaceIdField = value;
            }
        }
    }
}
