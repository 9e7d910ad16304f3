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
    public class OvfResourceMap : DynamicData {
        
        private string sourceField;
        
        private ManagedObjectReference datastoreField;
        
        private ManagedObjectReference parentField;
        
        private ResourceConfigSpec resourceSpecField;
        
        public string source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        public ManagedObjectReference datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        public ManagedObjectReference parent {
            get {
                return this.parentField;
            }
            set {
                this.parentField = value;
            }
        }
        
        public ResourceConfigSpec resourceSpec {
            get {
                return this.resourceSpecField;
            }
            set {
                this.resourceSpecField = value;
            }
        }
    }
}
