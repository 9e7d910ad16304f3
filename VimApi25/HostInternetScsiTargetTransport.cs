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
    public class HostInternetScsiTargetTransport : HostTargetTransport {
        
        private string[] addressField;
        
        private string iScsiAliasField;
        
        private string iScsiNameField;
        
        [XmlElement("address")]
        public string[] address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public string iScsiAlias {
            get {
                return this.iScsiAliasField;
            }
            set {
                this.iScsiAliasField = value;
            }
        }
        
        public string iScsiName {
            get {
                return this.iScsiNameField;
            }
            set {
                this.iScsiNameField = value;
            }
        }
    }
}
