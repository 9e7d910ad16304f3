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
    public class HostListSummary : DynamicData {
        
        private HostConfigSummary configField;
        
        private ManagedEntityStatus overallStatusField;
        
        private HostRuntimeInfo runtimeField;
        
        private HostListSummaryQuickStats quickStatsField;
        
        public HostConfigSummary config {
            get {
                return this.configField;
            }
            set {
                this.configField = value;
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
        
        public HostRuntimeInfo runtime {
            get {
                return this.runtimeField;
            }
            set {
                this.runtimeField = value;
            }
        }
        
        public HostListSummaryQuickStats quickStats {
            get {
                return this.quickStatsField;
            }
            set {
                this.quickStatsField = value;
            }
        }
    }
}
