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
    public class HostNicTeamingPolicy : DynamicData {
        
        private string policyField;
        
        private bool reversePolicyField;
        
        private bool reversePolicyFieldSpecified;
        
        private bool notifySwitchesField;
        
        private bool notifySwitchesFieldSpecified;
        
        private bool rollingOrderField;
        
        private bool rollingOrderFieldSpecified;
        
        private HostNicFailureCriteria failureCriteriaField;
        
        private HostNicOrderPolicy nicOrderField;
        
        public string policy {
            get {
                return this.policyField;
            }
            set {
                this.policyField = value;
            }
        }
        
        public bool reversePolicy {
            get {
                return this.reversePolicyField;
            }
            set {
                this.reversePolicyField = value;
            }
        }
        
        [XmlIgnore()]
        public bool reversePolicySpecified {
            get {
                return this.reversePolicyFieldSpecified;
            }
            set {
                this.reversePolicyFieldSpecified = value;
            }
        }
        
        public bool notifySwitches {
            get {
                return this.notifySwitchesField;
            }
            set {
                this.notifySwitchesField = value;
            }
        }
        
        [XmlIgnore()]
        public bool notifySwitchesSpecified {
            get {
                return this.notifySwitchesFieldSpecified;
            }
            set {
                this.notifySwitchesFieldSpecified = value;
            }
        }
        
        public bool rollingOrder {
            get {
                return this.rollingOrderField;
            }
            set {
                this.rollingOrderField = value;
            }
        }
        
        [XmlIgnore()]
        public bool rollingOrderSpecified {
            get {
                return this.rollingOrderFieldSpecified;
            }
            set {
                this.rollingOrderFieldSpecified = value;
            }
        }
        
        public HostNicFailureCriteria failureCriteria {
            get {
                return this.failureCriteriaField;
            }
            set {
                this.failureCriteriaField = value;
            }
        }
        
        public HostNicOrderPolicy nicOrder {
            get {
                return this.nicOrderField;
            }
            set {
                this.nicOrderField = value;
            }
        }
    }
}
