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
    public class ToolsConfigInfo : DynamicData {
        
        private bool afterPowerOnField;
        
        private bool afterPowerOnSpecifiedField;
        
        private bool afterResumeField;
        
        private bool afterResumeSpecifiedField;
        
        private bool beforeGuestRebootField;
        
        private bool beforeGuestRebootSpecifiedField;
        
        private bool beforeGuestShutdownField;
        
        private bool beforeGuestShutdownSpecifiedField;
        
        private string pendingCustomizationField;
        
        private bool syncTimeWithHostField;
        
        private bool syncTimeWithHostSpecifiedField;
        
        private string toolsUpgradePolicyField;
        
        private int toolsVersionField;
        
        private bool toolsVersionSpecifiedField;
        
        public bool afterPowerOn {
            get {
                return this.afterPowerOnField;
            }
            set {
                this.afterPowerOnField = value;
            }
        }
        
        [XmlIgnore()]
        public bool afterPowerOnSpecified {
            get {
                return this.afterPowerOnSpecifiedField;
            }
            set {
                this.afterPowerOnSpecifiedField = value;
            }
        }
        
        public bool afterResume {
            get {
                return this.afterResumeField;
            }
            set {
                this.afterResumeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool afterResumeSpecified {
            get {
                return this.afterResumeSpecifiedField;
            }
            set {
                this.afterResumeSpecifiedField = value;
            }
        }
        
        public bool beforeGuestReboot {
            get {
                return this.beforeGuestRebootField;
            }
            set {
                this.beforeGuestRebootField = value;
            }
        }
        
        [XmlIgnore()]
        public bool beforeGuestRebootSpecified {
            get {
                return this.beforeGuestRebootSpecifiedField;
            }
            set {
                this.beforeGuestRebootSpecifiedField = value;
            }
        }
        
        public bool beforeGuestShutdown {
            get {
                return this.beforeGuestShutdownField;
            }
            set {
                this.beforeGuestShutdownField = value;
            }
        }
        
        [XmlIgnore()]
        public bool beforeGuestShutdownSpecified {
            get {
                return this.beforeGuestShutdownSpecifiedField;
            }
            set {
                this.beforeGuestShutdownSpecifiedField = value;
            }
        }
        
        public string pendingCustomization {
            get {
                return this.pendingCustomizationField;
            }
            set {
                this.pendingCustomizationField = value;
            }
        }
        
        public bool syncTimeWithHost {
            get {
                return this.syncTimeWithHostField;
            }
            set {
                this.syncTimeWithHostField = value;
            }
        }
        
        [XmlIgnore()]
        public bool syncTimeWithHostSpecified {
            get {
                return this.syncTimeWithHostSpecifiedField;
            }
            set {
                this.syncTimeWithHostSpecifiedField = value;
            }
        }
        
        public string toolsUpgradePolicy {
            get {
                return this.toolsUpgradePolicyField;
            }
            set {
                this.toolsUpgradePolicyField = value;
            }
        }
        
        public int toolsVersion {
            get {
                return this.toolsVersionField;
            }
            set {
                this.toolsVersionField = value;
            }
        }
        
        [XmlIgnore()]
        public bool toolsVersionSpecified {
            get {
                return this.toolsVersionSpecifiedField;
            }
            set {
                this.toolsVersionSpecifiedField = value;
            }
        }
    }
}
