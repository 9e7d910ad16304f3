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
    public class ObjectSpec : DynamicData {
        
        private ManagedObjectReference objField;
        
        private SelectionSpec[] selectSetField;
        
        private bool skipField;
        
        public ManagedObjectReference obj {
            get {
                return this.objField;
            }
            set {
                this.objField = value;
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
    }
}
