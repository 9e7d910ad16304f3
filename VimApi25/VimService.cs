using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
namespace VimApi25 {
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "VimBinding", Namespace = "urn:vim25")]
    [XmlInclude(typeof(ManagedObjectReference[]))]
    [XmlInclude(typeof(string[]))]
    [XmlInclude(typeof(DatastoreHostMount[]))]
    [XmlInclude(typeof(ResourceConfigSpec[]))]
    [XmlInclude(typeof(ManagedEntityStatus))]
    [XmlInclude(typeof(TaskInfoState))]
    public class VimService : SoapHttpClientProtocol {
        
        public VimService() {
            this.Url = "https://localhost/sdk";
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ServiceContent RetrieveServiceContent(ManagedObjectReference _this) {
            object[] results = this.Invoke("RetrieveServiceContent", new object[] {
                        _this});
            return ((ServiceContent)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public UserSession Login(ManagedObjectReference _this, string userName, string password, string locale) {
            object[] results = this.Invoke("Login", new object[] {
                        _this,
                        userName,
                        password,
                        locale});
            return ((UserSession)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public UserSession LoginBySSPI(ManagedObjectReference _this, string base64Token, string locale) {
            object[] results = this.Invoke("LoginBySSPI", new object[] {
                        _this,
                        base64Token,
                        locale});
            return ((UserSession)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void Logout(ManagedObjectReference _this) {
            this.Invoke("Logout", new object[] {
                        _this});
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ObjectContent[] RetrieveProperties(ManagedObjectReference _this, PropertyFilterSpec[] specSet) {
            object[] results = this.Invoke("RetrieveProperties", new object[] {
                        _this,
                        specSet});
            return ((ObjectContent[])(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference CreateSnapshot_Task(ManagedObjectReference _this, string name, string description, bool memory, bool quiesce) {
            object[] results = this.Invoke("CreateSnapshot_Task", new object[] {
                        _this,
                        name,
                        description,
                        memory,
                        quiesce});
            return ((ManagedObjectReference)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference RemoveSnapshot_Task(ManagedObjectReference _this, bool removeChildren, bool consolidate, [XmlIgnore()] bool consolidateSpecified) {
            object[] results = this.Invoke("RemoveSnapshot_Task", new object[] {
                        _this,
                        removeChildren,
                        consolidate,
                        consolidateSpecified});
            return ((ManagedObjectReference)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference PowerOnVM_Task(ManagedObjectReference _this, ManagedObjectReference host) {
            object[] results = this.Invoke("PowerOnVM_Task", new object[] {
                        _this,
                        host});
            return ((ManagedObjectReference)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference PowerOffVM_Task(ManagedObjectReference _this) {
            object[] results = this.Invoke("PowerOffVM_Task", new object[] {
                        _this});
            return ((ManagedObjectReference)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference ReconfigVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec spec) {
            object[] results = this.Invoke("ReconfigVM_Task", new object[] {
                        _this,
                        spec});
            return ((ManagedObjectReference)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference Destroy_Task(ManagedObjectReference _this) {
            object[] results = this.Invoke("Destroy_Task", new object[] {
                        _this});
            return ((ManagedObjectReference)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference CopyDatastoreFile_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, [XmlIgnore()] bool forceSpecified) {
            object[] results = this.Invoke("CopyDatastoreFile_Task", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destinationName,
                        destinationDatacenter,
                        force,
                        forceSpecified});
            return ((ManagedObjectReference)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference MoveDatastoreFile_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, [XmlIgnore()] bool forceSpecified) {
            object[] results = this.Invoke("MoveDatastoreFile_Task", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destinationName,
                        destinationDatacenter,
                        force,
                        forceSpecified});
            return ((ManagedObjectReference)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference DeleteDatastoreFile_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            object[] results = this.Invoke("DeleteDatastoreFile_Task", new object[] {
                        _this,
                        name,
                        datacenter});
            return ((ManagedObjectReference)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void MakeDirectory(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool createParentDirectories, [XmlIgnore()] bool createParentDirectoriesSpecified) {
            this.Invoke("MakeDirectory", new object[] {
                        _this,
                        name,
                        datacenter,
                        createParentDirectories,
                        createParentDirectoriesSpecified});
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference SearchDatastore_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec) {
            object[] results = this.Invoke("SearchDatastore_Task", new object[] {
                        _this,
                        datastorePath,
                        searchSpec});
            return ((ManagedObjectReference)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public OvfParseDescriptorResult ParseDescriptor(ManagedObjectReference _this, string ovfDescriptor, OvfParseDescriptorParams pdp) {
            object[] results = this.Invoke("ParseDescriptor", new object[] {
                        _this,
                        ovfDescriptor,
                        pdp});
            return ((OvfParseDescriptorResult)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public OvfValidateHostResult ValidateHost(ManagedObjectReference _this, string ovfDescriptor, ManagedObjectReference host, OvfValidateHostParams vhp) {
            object[] results = this.Invoke("ValidateHost", new object[] {
                        _this,
                        ovfDescriptor,
                        host,
                        vhp});
            return ((OvfValidateHostResult)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public OvfCreateImportSpecResult CreateImportSpec(ManagedObjectReference _this, string ovfDescriptor, ManagedObjectReference resourcePool, ManagedObjectReference datastore, OvfCreateImportSpecParams cisp) {
            object[] results = this.Invoke("CreateImportSpec", new object[] {
                        _this,
                        ovfDescriptor,
                        resourcePool,
                        datastore,
                        cisp});
            return ((OvfCreateImportSpecResult)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ManagedObjectReference ImportVApp(ManagedObjectReference _this, ImportSpec spec, ManagedObjectReference folder, ManagedObjectReference host) {
            object[] results = this.Invoke("ImportVApp", new object[] {
                        _this,
                        spec,
                        folder,
                        host});
            return ((ManagedObjectReference)(results[0]));
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void HttpNfcLeaseComplete(ManagedObjectReference _this) {
            this.Invoke("HttpNfcLeaseComplete", new object[] {
                        _this});
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void HttpNfcLeaseProgress(ManagedObjectReference _this, int percent) {
            this.Invoke("HttpNfcLeaseProgress", new object[] {
                        _this,
                        percent});
        }
        
        [SoapDocumentMethod("urn:vim25/2.5", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("returnval")]
        public ConfigTarget QueryConfigTarget(ManagedObjectReference _this, ManagedObjectReference host) {
            object[] results = this.Invoke("QueryConfigTarget", new object[] {
                        _this,
                        host});
            return ((ConfigTarget)(results[0]));
        }
    }
}
