using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace VimApi25 {
    [XmlInclude(typeof(HostBlockHba))]
    [XmlInclude(typeof(HostFibreChannelHba))]
    [XmlInclude(typeof(HostInternetScsiHba))]
    [XmlInclude(typeof(HostParallelScsiHba))]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [Serializable()]
    public class HostHostBusAdapter : DynamicData {
        
        private string keyField;
        
        private string modelField;
        
        public string key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public string model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
    }
}
