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
    public class OvfCreateDescriptorParams : DynamicData {
        
        private string descriptionField;
        
        private string nameField;
        
        private bool includeImageFilesField;
        
        private bool includeImageFilesSpecifiedField;
        
        private OvfFile[] ovfFilesField;
        
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public bool includeImageFiles {
            get {
                return this.includeImageFilesField;
            }
            set {
                this.includeImageFilesField = value;
            }
        }
        
        [XmlIgnore()]
        public bool includeImageFilesSpecified {
            get {
                return this.includeImageFilesSpecifiedField;
            }
            set {
                this.includeImageFilesSpecifiedField = value;
            }
        }
        
        [XmlElement("ovfFiles")]
        public OvfFile[] ovfFiles {
            get {
                return this.ovfFilesField;
            }
            set {
                this.ovfFilesField = value;
            }
        }
    }
}
