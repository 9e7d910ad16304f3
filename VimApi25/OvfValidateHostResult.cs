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
    public class OvfValidateHostResult : DynamicData {
        
        private long downloadSizeField;
        
        private bool downloadSizeSpecifiedField;
        
        private long flatDeploymentSizeField;
        
        private bool flatDeploymentSizeSpecifiedField;
        
        private long sparseDeploymentSizeField;
        
        private bool sparseDeploymentSizeSpecifiedField;
        
        private string[] supportedDiskProvisioningField;
        
        private LocalizedMethodFault[] errorField;
        
        private LocalizedMethodFault[] warningField;
        
        public long downloadSize {
            get {
                return this.downloadSizeField;
            }
            set {
                this.downloadSizeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool downloadSizeSpecified {
            get {
                return this.downloadSizeSpecifiedField;
            }
            set {
                this.downloadSizeSpecifiedField = value;
            }
        }
        
        public long flatDeploymentSize {
            get {
                return this.flatDeploymentSizeField;
            }
            set {
                this.flatDeploymentSizeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool flatDeploymentSizeSpecified {
            get {
                return this.flatDeploymentSizeSpecifiedField;
            }
            set {
                this.flatDeploymentSizeSpecifiedField = value;
            }
        }
        
        public long sparseDeploymentSize {
            get {
                return this.sparseDeploymentSizeField;
            }
            set {
                this.sparseDeploymentSizeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool sparseDeploymentSizeSpecified {
            get {
                return this.sparseDeploymentSizeSpecifiedField;
            }
            set {
                this.sparseDeploymentSizeSpecifiedField = value;
            }
        }
        
        [XmlElement("supportedDiskProvisioning")]
        public string[] supportedDiskProvisioning {
            get {
                return this.supportedDiskProvisioningField;
            }
            set {
                this.supportedDiskProvisioningField = value;
            }
        }
        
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
    }
}
