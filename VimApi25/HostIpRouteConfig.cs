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
    public class HostIpRouteConfig : DynamicData {
        
        private string defaultGatewayField;
        
        private string gatewayDeviceField;
        
        public string defaultGateway {
            get {
                return this.defaultGatewayField;
            }
            set {
                this.defaultGatewayField = value;
            }
        }
        
        public string gatewayDevice {
            get {
                return this.gatewayDeviceField;
            }
            set {
                this.gatewayDeviceField = value;
            }
        }
    }
}
