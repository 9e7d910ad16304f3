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
    public class AboutInfo : DynamicData {
        
        private string versionField;
        
        private string fullNameField;
        
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        public string fullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
    }
}
