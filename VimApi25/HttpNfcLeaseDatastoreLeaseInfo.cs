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
    public class HttpNfcLeaseDatastoreLeaseInfo : DynamicData {
        
        private HttpNfcLeaseHostInfo[] hostsField;
        
        private string datastoreKeyField;
        
        [XmlElement("hosts")]
        public HttpNfcLeaseHostInfo[] hosts {
            get {
                return this.hostsField;
            }
            set {
                this.hostsField = value;
            }
        }
        
        public string datastoreKey {
            get {
                return this.datastoreKeyField;
            }
            set {
                this.datastoreKeyField = value;
            }
        }
    }
}
