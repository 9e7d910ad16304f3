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
    public class ResourcePoolRuntimeInfo : DynamicData {
        
        private ResourcePoolResourceUsage cpuField;
        
        private ResourcePoolResourceUsage memoryField;
        
        private ManagedEntityStatus overallStatusField;
        
        public ResourcePoolResourceUsage cpu {
            get {
                return this.cpuField;
            }
            set {
                this.cpuField = value;
            }
        }
        
        public ResourcePoolResourceUsage memory {
            get {
                return this.memoryField;
            }
            set {
                this.memoryField = value;
            }
        }
        
        public ManagedEntityStatus overallStatus {
            get {
                return this.overallStatusField;
            }
            set {
                this.overallStatusField = value;
            }
        }
    }
}
