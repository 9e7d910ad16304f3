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
    public class OvfConsumerOstNode : DynamicData {
        
        private string typeField;
        
        private string idField;
        
        private OvfConsumerOstNode[] childField;
        
        private ManagedObjectReference entityField;
        
        private OvfConsumerOvfSection[] sectionField;
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [XmlElement("child")]
        public OvfConsumerOstNode[] child {
            get {
                return this.childField;
            }
            set {
                this.childField = value;
            }
        }
        
        public ManagedObjectReference entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        [XmlElement("section")]
        public OvfConsumerOvfSection[] section {
            get {
                return this.sectionField;
            }
            set {
                this.sectionField = value;
            }
        }
    }
}
