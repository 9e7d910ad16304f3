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
    public class ObjectContent : DynamicData {
        
        private MissingProperty[] missingSetField;
        
        private ManagedObjectReference objField;
        
        private DynamicProperty[] propSetField;
        
        [XmlElement("missingSet")]
        public MissingProperty[] missingSet {
            get {
                return this.missingSetField;
            }
            set {
                this.missingSetField = value;
            }
        }
        
        public ManagedObjectReference obj {
            get {
                return this.objField;
            }
            set {
                this.objField = value;
            }
        }
        
        [XmlElement("propSet")]
        public DynamicProperty[] propSet {
            get {
                return this.propSetField;
            }
            set {
                this.propSetField = value;
            }
        }
    }
}
