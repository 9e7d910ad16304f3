using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace VimApi25 {
    [XmlInclude(typeof(OvfCreateImportSpecParams))]
    [XmlInclude(typeof(OvfParseDescriptorParams))]
    [XmlInclude(typeof(OvfValidateHostParams))]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [Serializable()]
    public class OvfManagerCommonParams : DynamicData {
        
        private string deploymentOptionField;
        
        private string localeField;
        
        private KeyValue[] msgBundleField;
        
        public string deploymentOption {
            get {
                return this.deploymentOptionField;
            }
            set {
                this.deploymentOptionField = value;
            }
        }
        
        public string locale {
            get {
                return this.localeField;
            }
            set {
                this.localeField = value;
            }
        }
        
        [XmlElement("msgBundle")]
        public KeyValue[] msgBundle {
            get {
                return this.msgBundleField;
            }
            set {
                this.msgBundleField = value;
            }
        }
    }
}
