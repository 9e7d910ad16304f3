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
    public class HostScsiDiskPartition : DynamicData {
        
        private string diskNameField;
        
        private int partitionField;
        
        public string diskName {
            get {
                return this.diskNameField;
            }
            set {
                this.diskNameField = value;
            }
        }
        
        public int partition {
            get {
                return this.partitionField;
            }
            set {
                this.partitionField = value;
            }
        }
    }
}
