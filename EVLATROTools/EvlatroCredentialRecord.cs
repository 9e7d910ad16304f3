/*
 * One cached credential: management group name, user name, password and the group's IP address
 * list. An empty group name marks the default credentials. Save writes the record into the
 * credential cache in the registry (EvlatroCredentialCache); ToString leaves the password out.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace EVLATROTools
{
    /// <summary>
    /// Every string field is kept non-null (setters turn null into ""), so Save and ToString never
    /// meet a null.
    /// </summary>
    public class EvlatroCredentialRecord
    {
        private string m_strMGName = "";
        private string m_strUserName = "";
        private string m_strPassword = "";
        private List<string> m_pIPAddrList = new List<string>();

        public EvlatroCredentialRecord()
        {
        }

        /// <summary>
        /// Copies through Initialize, so the new record gets its own IP list; a null pRec throws.
        /// </summary>
        public EvlatroCredentialRecord(EvlatroCredentialRecord pRec)
        {
            CopyFrom(pRec);
        }

        public void Initialize(string strMGName, string strUserName, string strPassword, List<string> pIPAddrList)
        {
            setManagementGroupName(strMGName);
            setUserName(strUserName);
            setPassword(strPassword);
            setIPAddrList(pIPAddrList);
        }

        public void CopyFrom(EvlatroCredentialRecord pRec)
        {
            Initialize(pRec.m_strMGName, pRec.m_strUserName, pRec.m_strPassword, pRec.m_pIPAddrList);
        }

        public string getManagementGroupName() { return m_strMGName; }
        public void setManagementGroupName(string strName) { m_strMGName = strName ?? ""; }
        public string getUserName() { return m_strUserName; }
        public void setUserName(string strName) { m_strUserName = strName ?? ""; }
        public string getPassword() { return m_strPassword; }
        public void setPassword(string strPassword) { m_strPassword = strPassword ?? ""; }
        /// <summary>
        /// Returns the record's own list: changing it changes what Save writes.
        /// </summary>
        public List<string> getIPAddrList() { return m_pIPAddrList; }
        /// <summary>
        /// Stores a copy, so later changes to the caller's list do not reach the record.
        /// </summary>
        public void setIPAddrList(List<string> pList) { m_pIPAddrList = (pList == null) ? new List<string>() : new List<string>(pList); }

        /// <summary>
        /// Creates or opens the record key (the cache key itself for the default record) and
        /// overwrites all four values; the string array is written as a multi-string, the form
        /// getCredentials casts back to string[].
        /// </summary>
        public void Save()
        {
            lock (EVLATRORegistry.RegistryLock)
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(EvlatroCredentialCache.RecordKeyName(m_strMGName)))
            {
                key.SetValue("ManagementGroup", m_strMGName);
                key.SetValue("UserName", m_strUserName);
                key.SetValue("Password", m_strPassword);
                key.SetValue("IPAddresses", m_pIPAddrList.ToArray());
            }
        }

        public override string ToString()
        {
            return "MG: " + m_strMGName + "  User: " + m_strUserName + "  IP: " + EVLATROUtils.IPListToString(m_pIPAddrList);
        }
    }
}
