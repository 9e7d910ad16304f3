/*
 * Two plain data holders for discovered network details. IpAddress keeps an address and mask as
 * strings and reports whether an address has been set. DiscoveredManagementGroup keeps a group
 * name and its IP strings, and can take a copy of another group.
 */
using System;
using System.Collections.Generic;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
    public class IpAddress
    {
        public string               m_strIPAddr      ="0.0.0.0";
        public string               m_strNetworkMask ="255.255.255.0";

        public IpAddress(string strIP, string strMask)
        {
            m_strIPAddr         = strIP;
            m_strNetworkMask    = strMask;
        }

        public bool IsInitialized()
        {
            if (String.IsNullOrEmpty(m_strIPAddr))
                return false;
            if (String.IsNullOrEmpty(m_strNetworkMask))
                return false;
            if (m_strIPAddr.CompareTo("0.0.0.0") == 0)
                return false;

            return true;
        }

    }

    public class DiscoveredManagementGroup
    {
        public DiscoveredManagementGroup() { }

        public void CopyFrom(DiscoveredManagementGroup pObj)
        {
            m_strMGName = pObj.m_strMGName;
            // Building a new list means later adds or removes on either group do not affect the
            // other. The string elements themselves are shared.
            m_mgIPList  = new List<string>(pObj.m_mgIPList);
        }


        public string                   m_strMGName     = "NO_SYSTEM_ID";
        public List<string>             m_mgIPList      = new List<string>();

    }

}
