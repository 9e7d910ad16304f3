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
    public class HostStorageDeviceInfo : DynamicData {
        
        private HostHostBusAdapter[] hostBusAdapterField;
        
        private ScsiLun[] scsiLunField;
        
        private HostScsiTopology scsiTopologyField;
        
        [XmlElement("hostBusAdapter")]
        public HostHostBusAdapter[] hostBusAdapter {
            get {
                return this.hostBusAdapterField;
            }
            set {
                this.hostBusAdapterField = value;
            }
        }
        
        [XmlElement("scsiLun")]
        public ScsiLun[] scsiLun {
            get {
                return this.scsiLunField;
            }
            set {
                this.scsiLunField = value;
            }
        }
        
        public HostScsiTopology scsiTopology {
            get {
                return this.scsiTopologyField;
            }
            set {
                this.scsiTopologyField = value;
            }
        }
    }
}
