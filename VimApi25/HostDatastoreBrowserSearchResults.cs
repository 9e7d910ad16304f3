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
    public class HostDatastoreBrowserSearchResults : DynamicData {
        
        private ManagedObjectReference datastoreField;
        
        private FileInfo[] fileField;
        
        private string folderPathField;
        
        public ManagedObjectReference datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        [XmlElement("file")]
        public FileInfo[] file {
            get {
                return this.fileField;
            }
            set {
                this.fileField = value;
            }
        }
        
        public string folderPath {
            get {
                return this.folderPathField;
            }
            set {
                this.folderPathField = value;
            }
        }
    }
}
