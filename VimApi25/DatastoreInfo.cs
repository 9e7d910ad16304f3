using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace VimApi25 {
    [XmlInclude(typeof(LocalDatastoreInfo))]
    [XmlInclude(typeof(NasDatastoreInfo))]
    [XmlInclude(typeof(VmfsDatastoreInfo))]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [Serializable()]
    public class DatastoreInfo : DynamicData {
        
        private string nameField;
        
        private long freeSpaceField;
        
        private long maxFileSizeField;
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public long freeSpace {
            get {
                return this.freeSpaceField;
            }
            set {
                this.freeSpaceField = value;
            }
        }
        
        public long maxFileSize {
            get {
                return this.maxFileSizeField;
            }
            set {
                this.maxFileSizeField = value;
            }
        }
    }
}
