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
    public class HostDnsConfig : DynamicData {
        
        private string[] addressField;
        
        private bool dhcpField;
        
        private string domainNameField;
        
        private string hostNameField;
        
        private string[] searchDomainField;
        
        private string virtualNicDeviceField;
        
        [XmlElement("address")]
        public string[] address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public bool dhcp {
            get {
                return this.dhcpField;
            }
            set {
                this.dhcpField = value;
            }
        }
        
        public string domainName {
            get {
                return this.domainNameField;
            }
            set {
                this.domainNameField = value;
            }
        }
        
        public string hostName {
            get {
                return this.hostNameField;
            }
            set {
                this.hostNameField = value;
            }
        }
        
        [XmlElement("searchDomain")]
        public string[] searchDomain {
            get {
                return this.searchDomainField;
            }
            set {
                this.searchDomainField = value;
            }
        }
        
        public string virtualNicDevice {
            get {
                return this.virtualNicDeviceField;
            }
            set {
                this.virtualNicDeviceField = value;
            }
        }
    }
}
