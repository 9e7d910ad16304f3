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
    public class HostNetCapabilities : DynamicData {
        
        private bool canSetPhysicalNicLinkSpeedField;
        
        private bool dhcpOnVnicSupportedField;
        
        private bool dnsConfigSupportedField;
        
        private bool ipRouteConfigSupportedField;
        
        private int maxPortGroupsPerVswitchField;
        
        private bool maxPortGroupsPerVswitchSpecifiedField;
        
        private string[] nicTeamingPolicyField;
        
        private bool supportsNetworkHintsField;
        
        private bool supportsNicTeamingField;
        
        private bool supportsVlanField;
        
        private bool usesServiceConsoleNicField;
        
        private bool vnicConfigSupportedField;
        
        private bool vswitchConfigSupportedField;
        
        public bool canSetPhysicalNicLinkSpeed {
            get {
                return this.canSetPhysicalNicLinkSpeedField;
            }
            set {
                this.canSetPhysicalNicLinkSpeedField = value;
            }
        }
        
        public bool dhcpOnVnicSupported {
            get {
                return this.dhcpOnVnicSupportedField;
            }
            set {
                this.dhcpOnVnicSupportedField = value;
            }
        }
        
        public bool dnsConfigSupported {
            get {
                return this.dnsConfigSupportedField;
            }
            set {
                this.dnsConfigSupportedField = value;
            }
        }
        
        public bool ipRouteConfigSupported {
            get {
                return this.ipRouteConfigSupportedField;
            }
            set {
                this.ipRouteConfigSupportedField = value;
            }
        }
        
        public int maxPortGroupsPerVswitch {
            get {
                return this.maxPortGroupsPerVswitchField;
            }
            set {
                this.maxPortGroupsPerVswitchField = value;
            }
        }
        
        [XmlIgnore()]
        public bool maxPortGroupsPerVswitchSpecified {
            get {
                return this.maxPortGroupsPerVswitchSpecifiedField;
            }
            set {
                this.maxPortGroupsPerVswitchSpecifiedField = value;
            }
        }
        
        [XmlElement("nicTeamingPolicy")]
        public string[] nicTeamingPolicy {
            get {
                return this.nicTeamingPolicyField;
            }
            set {
                this.nicTeamingPolicyField = value;
            }
        }
        
        public bool supportsNetworkHints {
            get {
                return this.supportsNetworkHintsField;
            }
            set {
                this.supportsNetworkHintsField = value;
            }
        }
        
        public bool supportsNicTeaming {
            get {
                return this.supportsNicTeamingField;
            }
            set {
                this.supportsNicTeamingField = value;
            }
        }
        
        public bool supportsVlan {
            get {
                return this.supportsVlanField;
            }
            set {
                this.supportsVlanField = value;
            }
        }
        
        public bool usesServiceConsoleNic {
            get {
                return this.usesServiceConsoleNicField;
            }
            set {
                this.usesServiceConsoleNicField = value;
            }
        }
        
        public bool vnicConfigSupported {
            get {
                return this.vnicConfigSupportedField;
            }
            set {
                this.vnicConfigSupportedField = value;
            }
        }
        
        public bool vswitchConfigSupported {
            get {
                return this.vswitchConfigSupportedField;
            }
            set {
                this.vswitchConfigSupportedField = value;
            }
        }
    }
}
