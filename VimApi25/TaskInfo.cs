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
    public class TaskInfo : DynamicData {
        
        private bool cancelableField;
        
        private TaskInfoState stateField;
        
        private int progressField;
        
        private LocalizedMethodFault errorField;
        
        private object resultField;
        
        public bool cancelable {
            get {
                return this.cancelableField;
            }
            set {
                this.cancelableField = value;
            }
        }
        
        public TaskInfoState state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        public int progress {
            get {
                return this.progressField;
            }
            set {
                this.progressField = value;
            }
        }
        
        public LocalizedMethodFault error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        public object result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
}
