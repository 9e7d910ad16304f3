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
    public class HostScsiTopologyTarget : DynamicData {
        
        private HostScsiTopologyLun[] lunField;
        
        private int targetField;
        
        private HostTargetTransport transportField;
        
        [XmlElement("lun")]
        public HostScsiTopologyLun[] lun {
            get {
                return this.lunField;
            }
            set {
                this.lunField = value;
            }
        }
        
        public int target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }
        
        public HostTargetTransport transport {
            get {
                return this.transportField;
            }
            set {
                this.transportField = value;
            }
        }
    }
}
