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
    public class ServiceContent : DynamicData {
        
        private ManagedObjectReference sessionManagerField;
        
        private ManagedObjectReference fileManagerField;
        
        private ManagedObjectReference ovfManagerField;
        
        private AboutInfo aboutField;
        
        private ManagedObjectReference propertyCollectorField;
        
        private ManagedObjectReference rootFolderField;
        
        public ManagedObjectReference sessionManager {
            get {
                return this.sessionManagerField;
            }
            set {
                this.sessionManagerField = value;
            }
        }
        
        public ManagedObjectReference fileManager {
            get {
                return this.fileManagerField;
            }
            set {
                this.fileManagerField = value;
            }
        }
        
        public ManagedObjectReference ovfManager {
            get {
                return this.ovfManagerField;
            }
            set {
                this.ovfManagerField = value;
            }
        }
        
        public AboutInfo about {
            get {
                return this.aboutField;
            }
            set {
                this.aboutField = value;
            }
        }
        
        public ManagedObjectReference propertyCollector {
            get {
                return this.propertyCollectorField;
            }
            set {
                this.propertyCollectorField = value;
            }
        }
        
        public ManagedObjectReference rootFolder {
            get {
                return this.rootFolderField;
            }
            set {
                this.rootFolderField = value;
            }
        }
    }
}
