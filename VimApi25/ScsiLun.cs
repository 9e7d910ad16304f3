using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace VimApi25 {
    [XmlInclude(typeof(HostScsiDisk))]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [Serializable()]
    public class ScsiLun : HostDevice {
        
        private ScsiLunDurableName[] alternateNameField;
        
        private string keyField;
        
        private string canonicalNameField;
        
        private string vendorField;
        
        [XmlElement("alternateName")]
        public ScsiLunDurableName[] alternateName {
            get {
                return this.alternateNameField;
            }
            set {
                this.alternateNameField = value;
            }
        }
        
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public string canonicalName {
            get {
                return this.canonicalNameField;
            }
            set {
                this.canonicalNameField = value;
            }
        }
        
        public string vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
            }
        }
    }
}
