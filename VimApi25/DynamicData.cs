using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
namespace VimApi25 {
    [XmlInclude(typeof(AboutInfo))]
    [XmlInclude(typeof(ArrayUpdateSpec))]
    [XmlInclude(typeof(ConfigTarget))]
    [XmlInclude(typeof(DatastoreHostMount))]
    [XmlInclude(typeof(DatastoreInfo))]
    [XmlInclude(typeof(DatastoreSummary))]
    [XmlInclude(typeof(Description))]
    [XmlInclude(typeof(FileInfo))]
    [XmlInclude(typeof(HostCapability))]
    [XmlInclude(typeof(HostConfigManager))]
    [XmlInclude(typeof(HostConfigSummary))]
    [XmlInclude(typeof(HostCpuIdInfo))]
    [XmlInclude(typeof(HostDatastoreBrowserSearchResults))]
    [XmlInclude(typeof(HostDatastoreBrowserSearchSpec))]
    [XmlInclude(typeof(HostDevice))]
    [XmlInclude(typeof(HostDnsConfig))]
    [XmlInclude(typeof(HostFileSystemVolume))]
    [XmlInclude(typeof(HostHostBusAdapter))]
    [XmlInclude(typeof(HostIpRouteConfig))]
    [XmlInclude(typeof(HostListSummary))]
    [XmlInclude(typeof(HostListSummaryQuickStats))]
    [XmlInclude(typeof(HostNetCapabilities))]
    [XmlInclude(typeof(HostNetworkInfo))]
    [XmlInclude(typeof(HostNicFailureCriteria))]
    [XmlInclude(typeof(HostNicOrderPolicy))]
    [XmlInclude(typeof(HostRuntimeInfo))]
    [XmlInclude(typeof(HostScsiDiskPartition))]
    [XmlInclude(typeof(HostScsiTopology))]
    [XmlInclude(typeof(HostScsiTopologyInterface))]
    [XmlInclude(typeof(HostScsiTopologyLun))]
    [XmlInclude(typeof(HostScsiTopologyTarget))]
    [XmlInclude(typeof(HostStorageDeviceInfo))]
    [XmlInclude(typeof(HostSystemResourceInfo))]
    [XmlInclude(typeof(HostTargetTransport))]
    [XmlInclude(typeof(HostVirtualSwitch))]
    [XmlInclude(typeof(HttpNfcLeaseDatastoreLeaseInfo))]
    [XmlInclude(typeof(HttpNfcLeaseDeviceUrl))]
    [XmlInclude(typeof(HttpNfcLeaseHostInfo))]
    [XmlInclude(typeof(HttpNfcLeaseInfo))]
    [XmlInclude(typeof(ImportSpec))]
    [XmlInclude(typeof(KeyValue))]
    [XmlInclude(typeof(LocalizedMethodFault))]
    [XmlInclude(typeof(MissingProperty))]
    [XmlInclude(typeof(NetworkSummary))]
    [XmlInclude(typeof(ObjectContent))]
    [XmlInclude(typeof(ObjectSpec))]
    [XmlInclude(typeof(OptionValue))]
    [XmlInclude(typeof(OvfConsumerOstNode))]
    [XmlInclude(typeof(OvfConsumerOvfSection))]
    [XmlInclude(typeof(OvfCreateDescriptorParams))]
    [XmlInclude(typeof(OvfCreateImportSpecResult))]
    [XmlInclude(typeof(OvfDeploymentOption))]
    [XmlInclude(typeof(OvfFile))]
    [XmlInclude(typeof(OvfFileItem))]
    [XmlInclude(typeof(OvfManagerCommonParams))]
    [XmlInclude(typeof(OvfNetworkInfo))]
    [XmlInclude(typeof(OvfNetworkMapping))]
    [XmlInclude(typeof(OvfParseDescriptorResult))]
    [XmlInclude(typeof(OvfResourceMap))]
    [XmlInclude(typeof(OvfValidateHostResult))]
    [XmlInclude(typeof(PhysicalNic))]
    [XmlInclude(typeof(PhysicalNicLinkInfo))]
    [XmlInclude(typeof(PropertyFilterSpec))]
    [XmlInclude(typeof(PropertySpec))]
    [XmlInclude(typeof(ResourceAllocationInfo))]
    [XmlInclude(typeof(ResourceConfigSpec))]
    [XmlInclude(typeof(ResourcePoolResourceUsage))]
    [XmlInclude(typeof(ResourcePoolRuntimeInfo))]
    [XmlInclude(typeof(ResourcePoolSummary))]
    [XmlInclude(typeof(ScsiLunDurableName))]
    [XmlInclude(typeof(SelectionSpec))]
    [XmlInclude(typeof(ServiceContent))]
    [XmlInclude(typeof(SharesInfo))]
    [XmlInclude(typeof(TaskInfo))]
    [XmlInclude(typeof(ToolsConfigInfo))]
    [XmlInclude(typeof(UserSession))]
    [XmlInclude(typeof(VirtualDevice))]
    [XmlInclude(typeof(VirtualDeviceBackingInfo))]
    [XmlInclude(typeof(VirtualDeviceConfigSpec))]
    [XmlInclude(typeof(VirtualDeviceConnectInfo))]
    [XmlInclude(typeof(VirtualHardware))]
    [XmlInclude(typeof(VirtualMachineAffinityInfo))]
    [XmlInclude(typeof(VirtualMachineBootOptions))]
    [XmlInclude(typeof(VirtualMachineCapability))]
    [XmlInclude(typeof(VirtualMachineConfigInfo))]
    [XmlInclude(typeof(VirtualMachineConfigSpec))]
    [XmlInclude(typeof(VirtualMachineConsolePreferences))]
    [XmlInclude(typeof(VirtualMachineDefaultPowerOpInfo))]
    [XmlInclude(typeof(VirtualMachineFileInfo))]
    [XmlInclude(typeof(VirtualMachineFlagInfo))]
    [XmlInclude(typeof(VirtualMachineGuestSummary))]
    [XmlInclude(typeof(VirtualMachineNetworkShaperInfo))]
    [XmlInclude(typeof(VirtualMachineRuntimeInfo))]
    [XmlInclude(typeof(VirtualMachineSnapshotInfo))]
    [XmlInclude(typeof(VirtualMachineSnapshotTree))]
    [XmlInclude(typeof(VirtualMachineSummary))]
    [XmlInclude(typeof(VirtualMachineTargetInfo))]
    [GeneratedCode("wsdl", "2.0.50727.42")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:vim25")]
    [Serializable()]
    public class DynamicData {
        
        private string dynamicTypeField;
        
        private DynamicProperty[] dynamicPropertyField;
        
        public string dynamicType {
            get {
                return this.dynamicTypeField;
            }
            set {
                this.dynamicTypeField = value;
            }
        }
        
        [XmlElement("dynamicProperty")]
        public DynamicProperty[] dynamicProperty {
            get {
                return this.dynamicPropertyField;
            }
            set {
                this.dynamicPropertyField = value;
            }
        }
    }
}
