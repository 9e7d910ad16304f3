using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace VimApi25 {
    [XmlInclude(typeof(VirtualDiskFlatVer2BackingInfo))]
    [XmlInclude(typeof(VirtualDiskRawDiskMappingVer1BackingInfo))]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [Serializable()]
    public class VirtualDeviceFileBackingInfo : VirtualDeviceBackingInfo {
        
        private ManagedObjectReference datastoreField;
        
        private string fileNameField;
        
        public ManagedObjectReference datastore {
            get {
                return this.datastoreField;
            }
            set {
                this.datastoreField = value;
            }
        }
        
        public string fileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
            }
        }
    }
}
