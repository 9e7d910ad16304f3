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
    public class OvfParseDescriptorResult : DynamicData {
        
        private string annotationField;
        
        private OvfConsumerOstNode annotatedOstField;
        
        private long approximateDownloadSizeField;
        
        private bool approximateDownloadSizeSpecifiedField;
        
        private long approximateFlatDeploymentSizeField;
        
        private bool approximateFlatDeploymentSizeSpecifiedField;
        
        private long approximateSparseDeploymentSizeField;
        
        private bool approximateSparseDeploymentSizeSpecifiedField;
        
        private string defaultDeploymentOptionField;
        
        private string defaultEntityNameField;
        
        private OvfDeploymentOption[] deploymentOptionField;
        
        private KeyValue[] entityNameField;
        
        private LocalizedMethodFault[] errorField;
        
        private string[] eulaField;
        
        private string[] ipAllocationSchemeField;
        
        private string[] ipProtocolsField;
        
        private OvfNetworkInfo[] networkField;
        
        private bool virtualAppField;
        
        private LocalizedMethodFault[] warningField;
        
        public string annotation {
            get {
                return this.annotationField;
            }
            set {
                this.annotationField = value;
            }
        }
        
        public OvfConsumerOstNode annotatedOst {
            get {
                return this.annotatedOstField;
            }
            set {
                this.annotatedOstField = value;
            }
        }
        
        public long approximateDownloadSize {
            get {
                return this.approximateDownloadSizeField;
            }
            set {
                this.approximateDownloadSizeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool approximateDownloadSizeSpecified {
            get {
                return this.approximateDownloadSizeSpecifiedField;
            }
            set {
                this.approximateDownloadSizeSpecifiedField = value;
            }
        }
        
        public long approximateFlatDeploymentSize {
            get {
                return this.approximateFlatDeploymentSizeField;
            }
            set {
                this.approximateFlatDeploymentSizeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool approximateFlatDeploymentSizeSpecified {
            get {
                return this.approximateFlatDeploymentSizeSpecifiedField;
            }
            set {
                this.approximateFlatDeploymentSizeSpecifiedField = value;
            }
        }
        
        public long approximateSparseDeploymentSize {
            get {
                return this.approximateSparseDeploymentSizeField;
            }
            set {
                this.approximateSparseDeploymentSizeField = value;
            }
        }
        
        [XmlIgnore()]
        public bool approximateSparseDeploymentSizeSpecified {
            get {
                return this.approximateSparseDeploymentSizeSpecifiedField;
            }
            set {
                this.approximateSparseDeploymentSizeSpecifiedField = value;
            }
        }
        
        public string defaultDeploymentOption {
            get {
                return this.defaultDeploymentOptionField;
            }
            set {
                this.defaultDeploymentOptionField = value;
            }
        }
        
        public string defaultEntityName {
            get {
                return this.defaultEntityNameField;
            }
            set {
                this.defaultEntityNameField = value;
            }
        }
        
        [XmlElement("deploymentOption")]
        public OvfDeploymentOption[] deploymentOption {
            get {
                return this.deploymentOptionField;
            }
            set {
                this.deploymentOptionField = value;
            }
        }
        
        [XmlElement("entityName")]
        public KeyValue[] entityName {
            get {
                return this.entityNameField;
            }
            set {
                this.entityNameField = value;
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
        
        [XmlElement("eula")]
        public string[] eula {
            get {
                return this.eulaField;
            }
            set {
                this.eulaField = value;
            }
        }
        
        [XmlElement("ipAllocationScheme")]
        public string[] ipAllocationScheme {
            get {
                return this.ipAllocationSchemeField;
            }
            set {
                this.ipAllocationSchemeField = value;
            }
        }
        
        [XmlElement("ipProtocols")]
        public string[] ipProtocols {
            get {
                return this.ipProtocolsField;
            }
            set {
                this.ipProtocolsField = value;
            }
        }
        
        [XmlElement("network")]
        public OvfNetworkInfo[] network {
            get {
                return this.networkField;
            }
            set {
                this.networkField = value;
            }
        }
        
        public bool virtualApp {
            get {
                return this.virtualAppField;
            }
            set {
                this.virtualAppField = value;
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
