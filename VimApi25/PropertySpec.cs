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
    public class PropertySpec : DynamicData {
        
        private bool allField;
        
        private bool allSpecifiedField;
        
        private string[] pathSetField;
        
        private string typeField;
        
        public bool all {
            get {
                return this.allField;
            }
            set {
                this.allField = value;
            }
        }
        
        [XmlIgnore()]
        public bool allSpecified {
            get {
                return this.allSpecifiedField;
            }
            set {
                this.allSpecifiedField = value;
            }
        }
        
        [XmlElement("pathSet")]
        public string[] pathSet {
            get {
                return this.pathSetField;
            }
            set {
                this.pathSetField = value;
            }
        }
        
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
}
