/*
 * Sends XML commands to a native library that returns an XML response, and uses it for two jobs:
 * finding management groups on the local networks and testing a user's credentials against a
 * group's addresses. Discovery reads each network interface's addresses from the TCP/IP registry
 * keys, sends one discoverUdp command per address and caches each named group once, in lists
 * guarded by m_lock. DiscoverMGs fills that cache a single time until ClearDiscoverCache resets
 * it. Credential testing is static: one testCredentials command covers all addresses, then a
 * discoverTCP per address checks which group names it reports. Every command goes through
 * InvokeGaucheCommand, which frees the native response buffer and logs both sides.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;

using Microsoft.ManagementConsole;
using System.Windows.Forms;
using System.Security;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
    public class GaucheService
    {
        #region Native Methods
        /// <summary>
        /// Takes the request as a UTF-16 string and returns a status plus a pointer to a UTF-16
        /// response that the caller must release with FreeCoTaskMem, as InvokeGaucheCommand does.
        /// </summary>
        [DllImport("Gauche.dll", EntryPoint = "executeStdWOutput")]
        private static extern int executeStdWOutput([MarshalAs(UnmanagedType.LPWStr)]string strInput, out IntPtr outputPtr);
      
        [DllImport("Gauche.dll", EntryPoint = "ConnectDebugLog")]
        private static extern int ConnectDebugLog([MarshalAs(UnmanagedType.LPWStr)]string strFilePath);

        [DllImport("Gauche.dll", EntryPoint = "DisconnectDebugLog")]
        private static extern int DisconnectDebugLog();
        #endregion

        #region static gauche access methods

        /// <summary>
        /// Sends the document's OuterXml to the native library, copies and frees the returned
        /// buffer, then parses it into outDoc. The native status is returned as is, and callers
        /// treat any nonzero value as failure. outDoc is never null on return, but it is left empty
        /// when the call or the parse throws.
        /// </summary>
        internal static int InvokeGaucheCommand(System.Xml.XmlDocument inDoc, out System.Xml.XmlDocument outDoc)
        {
            int nRetVal = 0;
            outDoc = new System.Xml.XmlDocument();
            try
            {
               
                IntPtr responsePtr;
                
                nRetVal = executeStdWOutput(inDoc.OuterXml, out responsePtr);
                // PtrToStringUni reads UTF-16 characters up to the terminating null, matching the
                // wide string format used for the request.
                string strResponse = Marshal.PtrToStringUni(responsePtr);
                // The buffer is freed right after the copy, so from here on only the managed
                // string holds the response.
                Marshal.FreeCoTaskMem(responsePtr);

                // If the response is not well-formed XML, LoadXml throws and the catch replaces
                // the native status with 128. In that case the request and response are not
                // logged, only the exception.
                outDoc.LoadXml(strResponse);
                Log.LogMessage("Gauche Execute...\r\n***********************************\r\nGaucheCommand:\r\n" + EVLATROTools.EVLATROUtils.ScrubPasswordFromGaucheText(inDoc.OuterXml) + "\r\n\r\nGauche Response:\r\n" + EVLATROTools.EVLATROUtils.ScrubPasswordFromGaucheText(strResponse) + "\r\n***********************************\r\n\r\n");
            }
            catch (System.Exception ex)
            {
                Log.LogError(ex);
                // Any managed-side exception is reported as 128, so callers see failure even if
                // the native call itself returned 0.
                nRetVal = 128;
            }

            return nRetVal;
        }

        #endregion

        #region gauche diagnostics methods

        /// <summary>
        /// Returns the native status unchanged; StopGaucheDebugLog is the matching call.
        /// </summary>
        internal static int StartGaucheDebugLog(string strFilePath)
        {
            return ConnectDebugLog(strFilePath);
        }

        internal static int StopGaucheDebugLog()
        {
            return DisconnectDebugLog();
        }

        #endregion

        #region public methods for gauche discovery

        /// <summary>
        /// Reads the flag without taking m_lock; DiscoverMGs sets it only after the list has been
        /// filled.
        /// </summary>
        public bool IsDiscoverCacheLoaded()
        {
            return this.m_bDiscoverCacheLoaded;
        }

        /// <summary>
        /// Clear the discovery cache for the controller
        /// </summary>
        public void ClearDiscoverCache()
        {
            // Monitor locks are reentrant, which matters because refreshDiscoveredMGList calls
            // this while DiscoverMGs already holds m_lock. Clearing the flag here makes the next
            // DiscoverMGs run a full refresh.
            lock (this.m_lock)
            {
                Log.LogMessage("GaucheService::ClearDiscoverCache - Start");
                this.m_DiscoveredMGList.Clear();
                this.m_LocalDiscoveryNetworkList.Clear();
                this.m_bDiscoverCacheLoaded = false;
                Log.LogMessage("GaucheService::ClearDiscoverCache - End");
            }
        }

        /// <summary>
        /// Uses a check before and after taking the lock so that concurrent callers start only one
        /// refresh. The whole refresh runs under m_lock, so GetDiscoveredMGs and
        /// FindDiscoveredMGByName wait until every network has been queried, each query waiting up
        /// to the configured timeout.
        /// </summary>
        public void DiscoverMGs()
        {
            // Already cached.
            if (this.m_bDiscoverCacheLoaded)
            {
                return;
            }

            lock (this.m_lock)
            {
                // Did some other blocked thread already cache it?
                if (this.m_bDiscoverCacheLoaded)
                {
                    return;
                }

                // Refresh the MG list.
                refreshDiscoveredMGList();
                // Set even when the registry key is missing or nothing was found, so an empty
                // result stays cached until ClearDiscoverCache is called.
                this.m_bDiscoverCacheLoaded = true;
            }
        }

        // Get the cached list of discovered MG.
        public List<DiscoveredManagementGroup> GetDiscoveredMGs()
        {
            lock (this.m_lock)
            {
                // Returns a new list so callers can iterate it without holding the lock; the
                // records in it are the same objects as those in the cache.
                return new List<DiscoveredManagementGroup>(this.m_DiscoveredMGList);
            }
        }

        // Find a discovered MG by name.  If not in the cache then pMG is set to null.
        // Don't return the actual record but a copy of it
        public bool FindDiscoveredMGByName(string strMGName, out DiscoveredManagementGroup pMG)
        {
            pMG = null;
            lock (this.m_lock)
            {
                foreach (DiscoveredManagementGroup dmg in this.m_DiscoveredMGList)
                {
                    // CompareTo uses culture-sensitive comparison; the first matching record in
                    // list order wins, and a null name never matches.
                    if (dmg.m_strMGName.CompareTo(strMGName) == 0)
                    {
                        // The caller gets a copy made by CopyFrom, so changes to it do not reach
                        // the cache.
                        pMG = new DiscoveredManagementGroup();
                        pMG.CopyFrom(dmg);
                        return true;
                    }
                }
            }
            return false;
        } 

        #endregion

        #region private methods for gauche discover handling
        /// <summary>
        /// Called only from DiscoverMGs while m_lock is held. It rebuilds the network list from the
        /// registry and then queries each network, merging the results into the cache.
        /// </summary>
        private void refreshDiscoveredMGList()
        {
            Log.LogMessage("GaucheService::refreshDiscoveredNSMList - Start");

            // Clear the current set of NSM records.
            this.ClearDiscoverCache();

            // Open a registry key with the network interface key names.
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(m_strNetworkRegistryBaseKeyName);
            // Without the interfaces key, the cache stays empty and DiscoverMGs still marks it
            // loaded.
            if (regKey == null)
            {
                Log.LogMessage("GaucheService::refreshDiscoveredNSMList - unable to open registry key: " + m_strNetworkRegistryBaseKeyName);
                return;
            }

            // Iterate through the network keys to build the discovery network list.
            string[] interfaces = regKey.GetSubKeyNames();
            // The subkey names are copied into an array first, so the parent key can be closed
            // before each interface key is opened.
            regKey.Close();
            foreach (String key in interfaces)
            {
                string keyName = m_strNetworkRegistryBaseKeyName + "\\" + key;
                this.addHostDiscoveryNetwork(keyName);
            }

            // Issue discovery request on each network.
            foreach (IpAddress ipAddr in this.m_LocalDiscoveryNetworkList)
            {
                this.discoverMGs(ipAddr);
            }

            Log.LogMessage("GaucheService::refreshDiscoveredNSMList - End");
        }

        /// <summary>
        /// Adds one entry per address of an interface: the DHCP lease when EnableDHCP is 1,
        /// otherwise the static address and mask lists. Exceptions are logged and swallowed, so one
        /// unreadable interface does not stop the others.
        /// </summary>
        private void addHostDiscoveryNetwork(string strKeyName)
        {
            try
            {
                // Open the network interface key
                Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKeyName);
                if (regKey == null)
                {
                    Log.LogMessage("GaucheService::addHostDiscoveryNetwork - unable to open registry key: " + strKeyName);
                    return;
                }

                // Extract the TCP/IP network information.
                if ((int)regKey.GetValue("EnableDHCP", 0) == 1)
                {
                    string ipAddr = (string)regKey.GetValue("DhcpIPAddress");
                    string netMask = (string)regKey.GetValue("DhcpSubnetMask");
                    // The entry is added even when the DHCP values are absent; discoverMGs later
                    // skips any entry whose IsInitialized returns false.
                    IpAddress entry = new IpAddress(ipAddr, netMask);
                    this.m_LocalDiscoveryNetworkList.Add(entry);
                }
                else
                {
                    string[] ipAddrList = (string[])regKey.GetValue("IPAddress");
                    string[] netMaskList = (string[])regKey.GetValue("SubnetMask");
                    // Addresses and masks are paired by index. If the counts differ, for example
                    // two addresses with one mask, the interface adds nothing.
                    if (ipAddrList != null && netMaskList != null && ipAddrList.Length == netMaskList.Length)
                    {
                        for (int i = 0; i < ipAddrList.Length; i++)
                        {
                            IpAddress entry = new IpAddress(ipAddrList[i], netMaskList[i]);
                            this.m_LocalDiscoveryNetworkList.Add(entry);
                        }
                    }
                }
                regKey.Close();
            }
            catch (System.Exception ex)
            {
                Log.LogError(ex);
            }
        }

        /// <summary>
        /// Runs one UDP discovery for a single local network and merges any groups found into the
        /// cache. Failures are only logged.
        /// </summary>
        private void discoverMGs(IpAddress ipAddr)
        {
            if (!ipAddr.IsInitialized())
            {
                return;
            }

            Log.LogMessage("GaucheService::discoverNSMs - Discovering IP address: " + ipAddr.m_strIPAddr + "/" + ipAddr.m_strNetworkMask);
            try
            {
                // Build the gauche discovery request.
                int dwTimeoutMS = EVLATROTools.EVLATRORegistry.GetDiscoveryTimeoutInSeconds() * 1000;
                System.Xml.XmlDocument inputDoc = new System.Xml.XmlDocument();
                // The mask goes into ipMask and the host address into ipSubnet; groupOrder is
                // fixed at 1.
                string strInputDoc = String.Format("<gauche version='1.0'><command method='discoverUdp' waitForData='{0}' ipMask='{1}' ipSubnet='{2}' groupOrder='1'></command></gauche>", dwTimeoutMS, ipAddr.m_strNetworkMask, ipAddr.m_strIPAddr);
                inputDoc.LoadXml(strInputDoc);
                // The declaration is placed before the root element, so the OuterXml sent to the
                // library starts with a UTF-16 declaration, matching the wide string it receives.
                System.Xml.XmlDeclaration xmldecl = inputDoc.CreateXmlDeclaration("1.0", "UTF-16", "no");
                System.Xml.XmlElement rootEl = inputDoc.DocumentElement;
                inputDoc.InsertBefore(xmldecl, rootEl);

                // Exec the command.
                System.Xml.XmlDocument outputDoc = null;
                int hr = InvokeGaucheCommand(inputDoc, out outputDoc);
                Log.LogMessage("GaucheService::discoverNSMs - Gauche request is " + inputDoc.OuterXml);
                Log.LogMessage("GaucheService::discoverNSMs - Gauche response code = " + hr.ToString());
                Log.LogMessage("GaucheService::discoverNSMs - Gauche response is " + ((outputDoc == null) ? "Empty" : outputDoc.OuterXml));

                // Extract the discovered NSM records.
                if (hr == 0)
                {
                    // Records are read only on status 0; any other status is just logged.
                    extractMGDiscoveryRecords(outputDoc);
                }

            }
            catch (System.Exception ex)
            {
                Log.LogError(ex);
            }
        }

        /// <summary>
        /// Reads every managementGroup element anywhere in the response and collects the ipAddress
        /// attributes of its child nodes. A name already in the cache is not added again, and its
        /// new addresses are discarded rather than merged. For example, a group found on two
        /// networks keeps only the addresses from the first network queried.
        /// </summary>
        private void extractMGDiscoveryRecords(System.Xml.XmlDocument doc)
        {
            if (doc == null)
            {
                return;
            }

            try
            {
                // Process all found managementGroup elements.
                foreach (System.Xml.XmlNode mgNode in doc.GetElementsByTagName("managementGroup"))
                {
                    // Extract the management group name and the IP address
                    System.Xml.XmlNode mgName = mgNode.Attributes.GetNamedItem("name");
                    // Elements with no name, or with the name NO_SYSTEM_ID, are skipped.
                    if (mgName == null || mgName.Value.Equals("NO_SYSTEM_ID"))
                    {
                        continue;
                    }

                    DiscoveredManagementGroup dmg = new DiscoveredManagementGroup();
                    dmg.m_strMGName = mgName.Value;

                    // Iterate through the list of node elements that have been reported for this MG.
                    foreach (System.Xml.XmlNode nodeEl in mgNode.ChildNodes)
                    {
                        System.Xml.XmlNode ipAddr = nodeEl.Attributes.GetNamedItem("ipAddress");
                        if (ipAddr != null)
                        {
                            dmg.m_mgIPList.Add(ipAddr.Value);
                        }
                    }

                    // Check if the data already in the cache and don't add a duplicate record.
                    bool bFound = false;
                    // Linear scan by exact name; the caller already holds m_lock through the
                    // refresh.
                    foreach (DiscoveredManagementGroup dmgInCache in this.m_DiscoveredMGList)
                    {
                        if (dmgInCache.m_strMGName.CompareTo(dmg.m_strMGName) == 0)
                        {
                            bFound = true;
                            break;
                        }
                    }

                    // If we didn't find it then add it to the cache.
                    if (!bFound)
                    {
                        this.m_DiscoveredMGList.Add(dmg);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.LogError(ex);
            }
        }

        #endregion

        #region  static methods for testing user credentials, IP address.

        /// <summary>
        /// Returns false with a message, without any native call, when the record, its addresses,
        /// user name or password are missing. Otherwise it sends one login per address, takes the
        /// permissions from the first adminGroup element, and then requires
        /// testIpAddressForManagementGroup to confirm the group. Exceptions are turned into an
        /// "Exception:" message and a false result.
        /// </summary>
        public static bool testCredentials(MGRecord pMGRec, out string userPermissions, out string strTestResults)
        {
            strTestResults = "";
            userPermissions = "";
            if (pMGRec == null)
            {
                strTestResults = "Error - No mg record was supplied";
                return false;
            }
            if (pMGRec.IPAddrList == null || pMGRec.IPAddrList.Count == 0)
            {
                strTestResults = "No IP address was supplied";
                return false;
            }
            if (String.IsNullOrEmpty(pMGRec.UserName) || 
                String.IsNullOrEmpty(pMGRec.Password))
            {
                strTestResults = "No username or password was supplied";
                return false;
            }
            // The user name and password are replaced with dashes before logging.
            Log.LogMessage("GaucheService::testCredentials - Start\nMG: " + pMGRec.MGName + "\nUser: ------\nPassword: ------\nIP: " + EVLATROTools.EVLATROUtils.IPListToString(pMGRec.IPAddrList));

            bool bCredentialsValid = false;

            try
            {
                StringBuilder nsmList = new StringBuilder();
                nsmList.Append(@"<gauche version='1.0'><command method='testCredentials'>");
                foreach (string IpAddress in pMGRec.IPAddrList)
                {
                    // SecurityElement.Escape replaces quotes, ampersands and angle brackets, so a
                    // password such as a'b cannot break the single-quoted attribute.
                    nsmList.Append(String.Format(@"<login nsm='{0}' userName='{1}' password='{2}'/>",
                        SecurityElement.Escape(IpAddress), SecurityElement.Escape(pMGRec.UserName), SecurityElement.Escape(pMGRec.Password)));
                }

                nsmList.Append(@"</command></gauche>");
                

                System.Xml.XmlDocument inputDoc = new System.Xml.XmlDocument();
                inputDoc.LoadXml(nsmList.ToString());

                System.Xml.XmlDeclaration xmldecl = inputDoc.CreateXmlDeclaration("1.0", "UTF-16", "no");
                System.Xml.XmlElement rootEl = inputDoc.DocumentElement;
                inputDoc.InsertBefore(xmldecl, rootEl);

                System.Xml.XmlDocument outputDoc = null;
                int hr = InvokeGaucheCommand(inputDoc, out outputDoc);
                Log.LogMessage("GaucheService::testCredentials - Gauche request:\n" + EVLATROTools.EVLATROUtils.ScrubPasswordFromGaucheText(inputDoc.OuterXml));
                Log.LogMessage("GaucheService::testCredentials - response:\n" +
                    ((outputDoc == null) ? "Empty" : EVLATROTools.EVLATROUtils.ScrubPasswordFromGaucheText(outputDoc.OuterXml)));
                Log.LogMessage("GaucheService::testCredentials - result: " + hr);

                if (hr != 0)
                {
                    // The default message shows the status in hex, for example 128 becomes "Gauche
                    // Error: 80". It is replaced by the description attribute of the first
                    // response element when the response contains one.
                    strTestResults = "Gauche Error: " + hr.ToString("X");
                    if (outputDoc != null)
                    {
                        XmlNodeList responseList = outputDoc.DocumentElement.GetElementsByTagName("response");
                        if (responseList != null && responseList.Count > 0)
                        {
                            // Extract the gauche error.
                            XmlNode descAttr = responseList[0].Attributes.GetNamedItem("description");

                            if (descAttr != null)
                            {
                                strTestResults = descAttr.Value;
                            }
                        }
                    }
                }
                else
                {
                    // Extract the XML node describing the user permissions.
                    XmlNodeList adminGroupNodeList = outputDoc.DocumentElement.GetElementsByTagName("adminGroup");
                    // Only the first adminGroup element is read. With a nonzero count, the result
                    // depends on the group-name check for every address.
                    if (adminGroupNodeList != null && adminGroupNodeList.Count > 0)
                    {
                        // save the permissions (rwaro) for future checks of login accessibility
                        userPermissions = adminGroupNodeList[0].Attributes.GetNamedItem("permissions").Value;

                        // See if the management group reported by each address matches the MG.
                        bCredentialsValid = testIpAddressForManagementGroup(pMGRec, out strTestResults);
                    }
                    else
                    {
                        Log.LogMessage("GaucheService::testCredentials - empty admin group list");
                        // If no permissions, then make a note and fail/proceed based on domain user
                        // don't fail if we were able to login with a domain user
                        // Users without permission to a Storage System will be able to authenticate, but may not
                        // be able to manage the Storage System.
                        if (pMGRec.UserName.IndexOf('@') >= 0)
                        {
                            userPermissions = "fffr";  // open up permissions
                            bCredentialsValid = true;  // open up test credentials
                        }

                    }
                }
            }
            catch (System.Exception ex)
            {
                strTestResults = "Exception: " + ex.Message;
                Log.LogError(ex);
            }

            Log.LogMessage("GaucheService::testCredentials - End " + ((bCredentialsValid) ? "Success" : "Failure"));
            return bCredentialsValid;
        }

        /// <summary>
        /// Runs one discoverTCP per address of the record and stops at the first failure. An
        /// address fails if the call returns nonzero, if it reports no group, or if any group name
        /// it reports differs from MGName. For example, a record "G1" whose address reports "G1"
        /// and "G2" fails, and the message lists "G1,G2".
        /// </summary>
        private static bool testIpAddressForManagementGroup(MGRecord pMGRec, out string strTestResults)
        {
            strTestResults = "";
            Log.LogMessage("GaucheService::testIpAddressForManagementGroup - Start\n\tGroup: " + pMGRec.ToString());
            
            // Starts as true, so an empty address list would succeed; testCredentials rejects
            // empty lists before calling this.
            bool bMatch = true;
            try
            {
                // Process each IP address in the MG record.
                foreach (string nsmIp in pMGRec.IPAddrList)
                {
                    StringBuilder nsmList = new StringBuilder();
                    nsmList.Append(String.Format(@"<gauche version='1.0'><command method='discoverTCP' groupOrder='1'><node nsm='{0}'/></command></gauche>", SecurityElement.Escape(nsmIp)));

                    System.Xml.XmlDocument inputDoc = new System.Xml.XmlDocument();
                    inputDoc.LoadXml(nsmList.ToString());

                    System.Xml.XmlDeclaration xmldecl = inputDoc.CreateXmlDeclaration("1.0", "UTF-16", "no");
                    System.Xml.XmlElement rootEl = inputDoc.DocumentElement;
                    inputDoc.InsertBefore(xmldecl, rootEl);

                    System.Xml.XmlDocument outputDoc = null;
                    int hr = InvokeGaucheCommand(inputDoc, out outputDoc);
                    Log.LogMessage("GaucheService::testIpAddressForManagementGroup - Gauche request:\n" +
                        inputDoc.OuterXml);
                    Log.LogMessage("GaucheService::testIpAddressForManagementGroup - response:\n" +
                        ((outputDoc == null) ? "Empty" : outputDoc.OuterXml));
                    Log.LogMessage("GaucheService::testIpAddressForManagementGroup - result: " + hr);

                    if (hr != 0)
                    {
                        strTestResults = "Gauche Error: " + hr.ToString("X");
                        if (outputDoc != null)
                        {
                            XmlNodeList responseList = outputDoc.DocumentElement.GetElementsByTagName("response");
                            if (responseList != null && responseList.Count > 0)
                            {
                                // Extract the gauche error.
                                XmlNode descAttr = responseList[0].Attributes.GetNamedItem("description");
                                if (descAttr != null)
                                {
                                    strTestResults = descAttr.Value;
                                }
                            }
                        }
                        bMatch = false;
                    }
                    else
                    {
                        // Get a list of management group names in the output doc.
                        string mgNames = "";
                        foreach (System.Xml.XmlNode mgNode in outputDoc.GetElementsByTagName("managementGroup"))
                        {
                            System.Xml.XmlNode mgNameNode = mgNode.Attributes.GetNamedItem("name");
                            string MgName = mgNameNode.Value;
                            Log.LogMessage("GaucheService::testIpAddressForManagementGroup - XML parse found MG Name: " + MgName);

                            if (mgNames.Length != 0) mgNames += ",";
                            mgNames += MgName;

                            // Equals here is an ordinal, case-sensitive comparison, unlike the
                            // CompareTo used for the discovery cache.
                            if (!pMGRec.MGName.Equals(MgName))
                            {
                                bMatch = false;
                            }
                            else
                            {
                                Log.LogMessage("GaucheService::testIpAddressForManagementGroup - parse found match");
                            }

                        }//end foreach management group

                        // An address that reports no management group does not belong to this one.
                        if (mgNames.Length == 0)
                        {
                            bMatch = false;
                        }

                        if (!bMatch)
                        {
                            strTestResults = LocalizedStrings.ErrorMsg_ManagmentGroupNameDoesNotMatch + "\r\n(" + mgNames + ")";
                            // Leaves the address loop, because the loop over group names has
                            // already ended.
                            break;
                        }
                    }

                    // Also stops the address loop after a failed native call, which sets bMatch to
                    // false without breaking.
                    if (!bMatch)
                    {
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                strTestResults = "Exception: " + ex.Message;
                Log.LogError(ex);
                bMatch = false;
            }
            Log.LogMessage("GaucheService::testIpAddressForManagementGroup - End " + ((bMatch) ? "Success" : "Failure"));
            return bMatch;
        }

        #endregion

        #region private data
        public const string VMWARE_VPXD_SERVICE_NAME = "vpxd";
        private const string m_strNetworkRegistryBaseKeyName = "SYSTEM\\CurrentControlSet\\Services\\Tcpip\\Parameters\\Interfaces";
        /// <summary>
        /// Rebuilt on each refresh; it holds one entry per local address that is queried.
        /// </summary>
        private List<IpAddress> m_LocalDiscoveryNetworkList = new List<IpAddress>();
        private bool m_bDiscoverCacheLoaded = false;
        private List<DiscoveredManagementGroup> m_DiscoveredMGList = new List<DiscoveredManagementGroup>();
        /// <summary>
        /// Guards the two lists and writes to m_bDiscoverCacheLoaded.
        /// </summary>
        private object m_lock = new object();
        #endregion
    }

}
