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
    public class ResourcePoolResourceUsage : DynamicData {
        
        private long maxUsageField;
        
        private long overallUsageField;
        
        private long reservationUsedField;
        
        private long reservationUsedForVmField;
        
        private long unreservedForPoolField;
        
        private long unreservedForVmField;
        
        public long maxUsage {
            get {
                return this.maxUsageField;
            }
            set {
                this.maxUsageField = value;
            }
        }
        
        public long overallUsage {
            get {
                return this.overallUsageField;
            }
            set {
                this.overallUsageField = value;
            }
        }
        
        public long reservationUsed {
            get {
                return this.reservationUsedField;
            }
            set {
                this.reservationUsedField = value;
            }
        }
        
        public long reservationUsedForVm {
            get {
                return this.reservationUsedForVmField;
            }
            set {
                this.reservationUsedForVmField = value;
            }
        }
        
        public long unreservedForPool {
            get {
                return this.unreservedForPoolField;
            }
            set {
                this.unreservedForPoolField = value;
            }
        }
        
        public long unreservedForVm {
            get {
                return this.unreservedForVmField;
            }
            set {
                this.unreservedForVmField = value;
            }
        }
    }
}
