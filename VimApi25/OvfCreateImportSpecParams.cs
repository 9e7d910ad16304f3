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
    public class OvfCreateImportSpecParams : OvfManagerCommonParams {
        
        private string diskProvisioningField;
        
        private string entityNameField;
        
        private ManagedObjectReference hostSystemField;
        
        private OvfConsumerOstNode instantiationOstField;
        
        private string ipAllocationPolicyField;
        
        private string ipProtocolField;
        
        private OvfNetworkMapping[] networkMappingField;
        
        private KeyValue[] propertyMappingField;
        
        private OvfResourceMap[] resourceMappingField;
        
        public string diskProvisioning {
            get {
                return this.diskProvisioningField;
            }
            set {
                this.diskProvisioningField = value;
            }
        }
        
        public string entityName {
            get {
                return this.entityNameField;
            }
            set {
                this.entityNameField = value;
            }
        }
        
        public ManagedObjectReference hostSystem {
            get {
                return this.hostSystemField;
            }
            set {
                this.hostSystemField = value;
            }
        }
        
        public OvfConsumerOstNode instantiationOst {
            get {
                return this.instantiationOstField;
            }
            set {
                this.instantiationOstField = value;
            }
        }
        
        public string ipAllocationPolicy {
            get {
                return this.ipAllocationPolicyField;
            }
            set {
                this.ipAllocationPolicyField = value;
            }
        }
        
        public string ipProtocol {
            get {
                return this.ipProtocolField;
            }
            set {
                this.ipProtocolField = value;
            }
        }
        
        [XmlElement("networkMapping")]
        public OvfNetworkMapping[] networkMapping {
            get {
                return this.networkMappingField;
            }
            set {
                this.networkMappingField = value;
            }
        }
        
        [XmlElement("propertyMapping")]
        public KeyValue[] propertyMapping {
            get {
                return this.propertyMappingField;
            }
            set {
                this.propertyMappingField = value;
            }
        }
        
        [XmlElement("resourceMapping")]
        public OvfResourceMap[] resourceMapping {
            get {
                return this.resourceMappingField;
            }
            set {
                this.resourceMappingField = value;
            }
        }
    }
}
