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
    public class HostListSummaryQuickStats : DynamicData {
        
        private int overallCpuUsageField;
        
        private bool overallCpuUsageSpecifiedField;
        
        private int overallMemoryUsageField;
        
        private bool overallMemoryUsageSpecifiedField;
        
        public int overallCpuUsage {
            get {
                return this.overallCpuUsageField;
            }
            set {
                this.overallCpuUsageField = value;
            }
        }
        
        [XmlIgnore()]
        public bool overallCpuUsageSpecified {
            get {
                return this.overallCpuUsageSpecifiedField;
            }
            set {
                this.overallCpuUsageSpecifiedField = value;
            }
        }
        
        public int overallMemoryUsage {
            get {
                return this.overallMemoryUsageField;
            }
            set {
                this.overallMemoryUsageField = value;
            }
        }
        
        [XmlIgnore()]
        public bool overallMemoryUsageSpecified {
            get {
                return this.overallMemoryUsageSpecifiedField;
            }
            set {
                this.overallMemoryUsageSpecifiedField = value;
            }
        }
    }
}
