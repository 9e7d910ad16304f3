/*
 * Wraps the host network system and the data it reports: capabilities, console and general IP
 * route settings, DNS settings, and the virtual switches and physical NICs in the network info.
 * HostNetworkSystem fetches each of these once through Utils.GetMoProperty and caches the wrapper,
 * and the data classes then read and write the wrapped VimApi25 objects directly. Optional numbers
 * are exposed as nullable values backed by the XML serializer's paired Specified flags, and nested
 * arrays of wrappers are converted through Utils on each access.
 */
using System;
using EVLATROTools;
using VimApi25;

namespace EVLATRO.Vim
{
  /// <summary>
  /// Holds the feature flags and limits of the host network stack as plain pass-through properties
  /// over VimApi25.HostNetCapabilities.
  /// </summary>
  public class HostNetCapabilities : DynamicData
  {
    public HostNetCapabilities() : base()
    {
      vim = new VimApi25.HostNetCapabilities();
    }

    public HostNetCapabilities(VimApi25.HostNetCapabilities input) : base(input)
    {
    }

    /// <summary>
    /// The Boolean capabilities are read straight from the VimApi25 fields, with no Specified
    /// check.
    /// </summary>
    public Boolean CanSetPhysicalNicLinkSpeed
    {
      get { return ((VimApi25.HostNetCapabilities)vim).canSetPhysicalNicLinkSpeed; }
      set { ((VimApi25.HostNetCapabilities)vim).canSetPhysicalNicLinkSpeed = value; }
    }

    public Boolean DhcpOnVnicSupported
    {
      get { return ((VimApi25.HostNetCapabilities)vim).dhcpOnVnicSupported; }
      set { ((VimApi25.HostNetCapabilities)vim).dhcpOnVnicSupported = value; }
    }

    public Boolean DnsConfigSupported
    {
      get { return ((VimApi25.HostNetCapabilities)vim).dnsConfigSupported; }
      set { ((VimApi25.HostNetCapabilities)vim).dnsConfigSupported = value; }
    }

    public Boolean IpRouteConfigSupported
    {
      get { return ((VimApi25.HostNetCapabilities)vim).ipRouteConfigSupported; }
      set { ((VimApi25.HostNetCapabilities)vim).ipRouteConfigSupported = value; }
    }

    /// <summary>
    /// Null means the server sent no value: the getter checks maxPortGroupsPerVswitchSpecified
    /// before reading the number.
    /// </summary>
    public System.Nullable<Int32> MaxPortGroupsPerVswitch
    {
      get
      {
        if (((VimApi25.HostNetCapabilities)vim).maxPortGroupsPerVswitchSpecified)
        {
          return ((VimApi25.HostNetCapabilities)vim).maxPortGroupsPerVswitch;
        }

        return null;
      }

      // Setting null clears only the Specified flag and leaves the old number in place. For
      // example, after setting 32 and then null, the field still holds 32, but the getter returns
      // null and the serializer omits it.
      set
      {
        ((VimApi25.HostNetCapabilities)vim).maxPortGroupsPerVswitchSpecified = value.HasValue;

        if (value.HasValue)
        {
          ((VimApi25.HostNetCapabilities)vim).maxPortGroupsPerVswitch = value.Value;
        }
      }
    }

    /// <summary>
    /// Returns the wrapped array itself, so changing its elements changes the underlying object.
    /// </summary>
    public String[] NicTeamingPolicy
    {
      get { return ((VimApi25.HostNetCapabilities)vim).nicTeamingPolicy; }
      set { ((VimApi25.HostNetCapabilities)vim).nicTeamingPolicy = value; }
    }

    public Boolean SupportsNetworkHints
    {
      get { return ((VimApi25.HostNetCapabilities)vim).supportsNetworkHints; }
      set { ((VimApi25.HostNetCapabilities)vim).supportsNetworkHints = value; }
    }

    public Boolean SupportsNicTeaming 
    {
      get { return ((VimApi25.HostNetCapabilities)vim).supportsNicTeaming; }
      set { ((VimApi25.HostNetCapabilities)vim).supportsNicTeaming = value; }
    }

    public Boolean SupportsVlan
    {
      get { return ((VimApi25.HostNetCapabilities)vim).supportsVlan; }
      set { ((VimApi25.HostNetCapabilities)vim).supportsVlan = value; }
    }

    public Boolean UsesServiceConsoleNic
    {
      get { return ((VimApi25.HostNetCapabilities)vim).usesServiceConsoleNic; }
      set { ((VimApi25.HostNetCapabilities)vim).usesServiceConsoleNic = value; }
    }

    public Boolean VnicConfigSupported
    {
      get { return ((VimApi25.HostNetCapabilities)vim).vnicConfigSupported; }
      set { ((VimApi25.HostNetCapabilities)vim).vnicConfigSupported = value; }
    }

    public Boolean VswitchConfigSupported
    {
      get { return ((VimApi25.HostNetCapabilities)vim).vswitchConfigSupported; }
      set { ((VimApi25.HostNetCapabilities)vim).vswitchConfigSupported = value; }
    }
  }

  /// <summary>
  /// One class serves both the console route settings and the general route settings of
  /// HostNetworkSystem.
  /// </summary>
  public class HostIpRouteConfig: DynamicData
  {
    public HostIpRouteConfig() : base()
    {
      vim = new VimApi25.HostIpRouteConfig();
    }

    public HostIpRouteConfig(VimApi25.HostIpRouteConfig input) : base(input)
    {
    }

    /// <summary>
    /// Plain string pass-through; no address format is checked here.
    /// </summary>
    public String DefaultGateway
    {
      get { return ((VimApi25.HostIpRouteConfig)vim).defaultGateway; }
      set { ((VimApi25.HostIpRouteConfig)vim).defaultGateway = value; }
    }

    public String GatewayDevice
    {
      get { return ((VimApi25.HostIpRouteConfig)vim).gatewayDevice; }
      set { ((VimApi25.HostIpRouteConfig)vim).gatewayDevice = value; }
    }
  }

  public class HostDnsConfig: DynamicData
  {
    public HostDnsConfig() : base()
    {
      vim = new VimApi25.HostDnsConfig();
    }

    public HostDnsConfig(VimApi25.HostDnsConfig input) : base(input)
    {
    }

    /// <summary>
    /// The arrays here are the stored ones, not copies, so edits to their elements reach the
    /// wrapped object.
    /// </summary>
    public String[] Address
    {
      get { return ((VimApi25.HostDnsConfig)vim).address; }
      set { ((VimApi25.HostDnsConfig)vim).address = value; }
    }

    public Boolean Dhcp
    {
      get { return ((VimApi25.HostDnsConfig)vim).dhcp; }
      set { ((VimApi25.HostDnsConfig)vim).dhcp = value; }
    }
  
    public String DomainName
    {
      get { return ((VimApi25.HostDnsConfig)vim).domainName; }
      set { ((VimApi25.HostDnsConfig)vim).domainName = value; }
    }

    public String HostName
    {
      get { return ((VimApi25.HostDnsConfig)vim).hostName; }
      set { ((VimApi25.HostDnsConfig)vim).hostName = value; }
    }

    public String[] SearchDomain
    {
      get { return ((VimApi25.HostDnsConfig)vim).searchDomain; }
      set { ((VimApi25.HostDnsConfig)vim).searchDomain = value; }
    }

    public String VirtualNicDevice
    {
      get { return ((VimApi25.HostDnsConfig)vim).virtualNicDevice; }
      set { ((VimApi25.HostDnsConfig)vim).virtualNicDevice = value; }
    }
  }

  /// <summary>
  /// Holds a virtual switch's settings; the port group and physical NIC lists are kept as plain
  /// string arrays, not wrappers.
  /// </summary>
  public class HostVirtualSwitch: DynamicData
  {
    public HostVirtualSwitch() : base()
    {
      vim = new VimApi25.HostVirtualSwitch();
    }

    public HostVirtualSwitch(VimApi25.HostVirtualSwitch input) : base(input)
    {
    }
      
    /// <summary>
    /// Key and Name are independent strings taken as given.
    /// </summary>
    public String Key
    {
      get { return ((VimApi25.HostVirtualSwitch)vim).key; }
      set { ((VimApi25.HostVirtualSwitch)vim).key = value; }
    }

    /// <summary>
    /// Same pattern as MaxPortGroupsPerVswitch: a null read means mtuSpecified is false, and
    /// setting null leaves the old MTU in the field.
    /// </summary>
    public System.Nullable<Int32> Mtu
    {
      get
      {
        if (((VimApi25.HostVirtualSwitch)vim).mtuSpecified)
        {
          return ((VimApi25.HostVirtualSwitch)vim).mtu;
        }

        return null;
      }

      set
      {
        ((VimApi25.HostVirtualSwitch)vim).mtuSpecified = value.HasValue;

        if (value.HasValue)
        {
          ((VimApi25.HostVirtualSwitch)vim).mtu = value.Value;
        }
      }
    }

    public String Name
    {
      get { return ((VimApi25.HostVirtualSwitch)vim).name; }
      set { ((VimApi25.HostVirtualSwitch)vim).name = value; }
    }

    public Int32 NumPorts
    {
      get { return ((VimApi25.HostVirtualSwitch)vim).numPorts; }
      set { ((VimApi25.HostVirtualSwitch)vim).numPorts = value; }
    }

    public Int32 NumPortsAvailable
    {
      get { return ((VimApi25.HostVirtualSwitch)vim).numPortsAvailable; }
      set { ((VimApi25.HostVirtualSwitch)vim).numPortsAvailable = value; }
    }

    public String[] Pnic
    {
      get { return ((VimApi25.HostVirtualSwitch)vim).pnic; }
      set { ((VimApi25.HostVirtualSwitch)vim).pnic = value; }
    }

    public String[] Portgroup
    {
      get { return ((VimApi25.HostVirtualSwitch)vim).portgroup; }
      set { ((VimApi25.HostVirtualSwitch)vim).portgroup = value; }
    }
  }

  /// <summary>
  /// Adds no properties beyond DynamicData; it gives PhysicalNic.LinkSpeed a typed wrapper.
  /// </summary>
  public class PhysicalNicLinkInfo : DynamicData
  {
    public PhysicalNicLinkInfo() : base()
    {
      vim = new VimApi25.PhysicalNicLinkInfo();
    }

    public PhysicalNicLinkInfo(VimApi25.PhysicalNicLinkInfo input) : base(input)
    {
    }
  }

  public class PhysicalNic : DynamicData
  {
    public PhysicalNic() : base()
    {
      vim = new VimApi25.PhysicalNic();
    }

    public PhysicalNic(VimApi25.PhysicalNic input) : base(input)
    {
    }

    /// <summary>
    /// Key is a plain string; only LinkSpeed needs conversion.
    /// </summary>
    public String Key
    {
      get { return ((VimApi25.PhysicalNic)vim).key; }
      set { ((VimApi25.PhysicalNic)vim).key = value; }
    }

    public PhysicalNicLinkInfo LinkSpeed
    {
      // Converted through Utils in both directions, so reads return a PhysicalNicLinkInfo wrapper
      // rather than the VimApi25 object.
      get { return (PhysicalNicLinkInfo) Utils.VimToEVLATRO(((VimApi25.PhysicalNic)vim).linkSpeed); }
      set { ((VimApi25.PhysicalNic)vim).linkSpeed = (VimApi25.PhysicalNicLinkInfo)Utils.EVLATROToVim(value); }
    }
  }

  public class HostNetworkInfo : DynamicData
  {
    public HostNetworkInfo() : base()
    {
      vim = new VimApi25.HostNetworkInfo();
    }

    /// <summary>
    /// Stores the given info object itself, so setting Vswitch or Pnic changes the caller's
    /// instance.
    /// </summary>
    public HostNetworkInfo(VimApi25.HostNetworkInfo input) : base(input)
    {
    }

    /// <summary>
    /// Each read runs the Utils conversion again over the VimApi25 array.
    /// </summary>
    public HostVirtualSwitch[] Vswitch 
    {
      get { return (HostVirtualSwitch[]) Utils.VimToEVLATRO(((VimApi25.HostNetworkInfo)vim).vswitch); }
      set { ((VimApi25.HostNetworkInfo)vim).vswitch = (VimApi25.HostVirtualSwitch[]) Utils.EVLATROToVim(value); }
    }

    public PhysicalNic[] Pnic
    {
      get { return (PhysicalNic[])Utils.VimToEVLATRO(((VimApi25.HostNetworkInfo)vim).pnic); }
      set { ((VimApi25.HostNetworkInfo)vim).pnic = (VimApi25.PhysicalNic[]) Utils.EVLATROToVim(value); }
    }


  }

  /// <summary>
  /// Derives from ExtensibleManagedObject rather than ManagedEntity, so it has no Name,
  /// OverallStatus or Parent.
  /// </summary>
  public class HostNetworkSystem : ExtensibleManagedObject
  {
    /// <summary>
    /// Caches for the five properties below. Each stays null until first read and is never
    /// refreshed afterwards, except that a null reply is fetched again on the next read.
    /// </summary>
    protected HostNetCapabilities _capabilities;
    protected HostIpRouteConfig _consoleIpRouteConfig;
    protected HostDnsConfig _dnsConfig;
    protected HostIpRouteConfig _ipRouteConfig;
    protected HostNetworkInfo _networkInfo;

    public HostNetworkSystem(VimClient client, ManagedObjectReference mor) :
      base(client, mor)
    {
    }

    public HostNetCapabilities Capabilities
    {
      get
      {
        if(_capabilities == null)
        {
          // Utils.GetMoProperty must return the wrapper type for this cast; a VimApi25 object here
          // would throw InvalidCastException.
          _capabilities = (HostNetCapabilities) Utils.GetMoProperty("capabilities", _mor, _client);
        }

        return _capabilities;
      }
    }

    /// <summary>
    /// Uses the same HostIpRouteConfig type as IpRouteConfig, but a different server property and
    /// its own cache field.
    /// </summary>
    public HostIpRouteConfig ConsoleIpRouteConfig
    {
      get
      {
        if(_consoleIpRouteConfig == null)
        {
          _consoleIpRouteConfig = (HostIpRouteConfig) Utils.GetMoProperty("consoleIpRouteConfig", _mor, _client);
        }

        return _consoleIpRouteConfig;
      }
    }

    public HostDnsConfig DnsConfig
    {
      get
      {
        if(_dnsConfig == null)
        {
          // One server round trip on first read; later reads return the cached wrapper even if the
          // host's DNS settings change.
          _dnsConfig = (HostDnsConfig) Utils.GetMoProperty("dnsConfig", _mor, _client);
        }

        return _dnsConfig;
      }
    }

    public HostIpRouteConfig IpRouteConfig
    {
      get
      {
        if(_ipRouteConfig == null)
        {
          _ipRouteConfig = (HostIpRouteConfig) Utils.GetMoProperty("ipRouteConfig", _mor, _client);
        }

        return _ipRouteConfig;
      }
    }

    public HostNetworkInfo NetworkInfo
    {
      get
      {
        if(_networkInfo == null)
        {
          // Vswitch and Pnic on the cached info are converted anew on each read, but the info
          // itself is fetched only once.
          _networkInfo = (HostNetworkInfo) Utils.GetMoProperty("networkInfo", _mor, _client);
        }

        return _networkInfo;
      }
    }
  }
}
