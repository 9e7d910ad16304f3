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
    public class HttpNfcLeaseInfo : DynamicData {
        
        private HttpNfcLeaseDeviceUrl[] deviceUrlField;
        
        private ManagedObjectReference entityField;
        
        private HttpNfcLeaseDatastoreLeaseInfo[] hostMapField;
        
        private ManagedObjectReference leaseField;
        
        private int leaseTimeoutField;
        
        private long totalDiskCapacityInKBField;
        
        [XmlElement("deviceUrl")]
        public HttpNfcLeaseDeviceUrl[] deviceUrl {
            get {
                return this.deviceUrlField;
            }
            set {
                this.deviceUrlField = value;
            }
        }
        
        public ManagedObjectReference entity {
            get {
                return this.entityField;
            }
            set {
                this.entityField = value;
            }
        }
        
        [XmlElement("hostMap")]
        public HttpNfcLeaseDatastoreLeaseInfo[] hostMap {
            get {
                return this.hostMapField;
            }
            set {
                this.hostMapField = value;
            }
        }
        
        public ManagedObjectReference lease {
            get {
                return this.leaseField;
            }
            set {
                this.leaseField = value;
            }
        }
        
        public int leaseTimeout {
            get {
                return this.leaseTimeoutField;
            }
            set {
                this.leaseTimeoutField = value;
            }
        }
        
        public long totalDiskCapacityInKB {
            get {
                return this.totalDiskCapacityInKBField;
            }
            set {
                this.totalDiskCapacityInKBField = value;
            }
        }
    }
}
