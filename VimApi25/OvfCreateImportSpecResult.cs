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
    public class OvfCreateImportSpecResult : DynamicData {
        
        private LocalizedMethodFault[] errorField;
        
        private LocalizedMethodFault[] warningField;
        
        private OvfFileItem[] fileItemField;
        
        private ImportSpec importSpecField;
        
        [XmlElement("error")]
        public LocalizedMethodFault[] error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        [XmlElement("warning")]
        public LocalizedMethodFault[] warning {
            get {
                return this.warningField;
            }
            set {
                this.warningField = value;
            }
        }
        
        [XmlElement("fileItem")]
        public OvfFileItem[] fileItem {
            get {
                return this.fileItemField;
            }
            set {
                this.fileItemField = value;
            }
        }
        
        public ImportSpec importSpec {
            get {
                return this.importSpecField;
            }
            set {
                this.importSpecField = value;
            }
        }
    }
}
