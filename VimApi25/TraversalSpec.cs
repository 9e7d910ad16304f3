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
    public class TraversalSpec : SelectionSpec {
        
        private string pathField;
        
        private SelectionSpec[] selectSetField;
        
        private bool skipField;
        
        private bool skipSpecifiedField;
        
        private string typeField;
        
        public string path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }
        
        [XmlElement("selectSet")]
        public SelectionSpec[] selectSet {
            get {
                return this.selectSetField;
            }
            set {
                this.selectSetField = value;
            }
        }
        
        public bool skip {
            get {
                return this.skipField;
            }
            set {
                this.skipField = value;
            }
        }
        
        [XmlIgnore()]
        public bool skipSpecified {
            get {
                return this.skipSpecifiedField;
            }
            set {
                this.skipSpecifiedField = value;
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
