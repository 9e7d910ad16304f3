/*
 * Wraps one saved credential entry for a management group: a credential record holding the group
 * name, user name, password and IP list, plus a login status and a flag that marks the shared
 * default entry. The accessors pass values through to the credential record. The default entry
 * reports a fixed display name instead of its stored group name. Entries are built from a
 * credential record, from another entry, or through Initialize, which resets the status. SetState
 * records test results, StateToString turns them into localized status text, and Save hands only
 * the credential record on for storing.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using EVLATROTools;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
    public class MGRecord
    {
        /// <summary>
        /// Login status of the entry; only loginSuccess counts as tested, and uninitialized and
        /// initialized have no status text in StateToString.
        /// </summary>
        public enum MGRecordState { uninitialized, initialized, loginSuccess, permissionError, loginFailure, emptyIPList }

        /// <summary>
        /// Display name returned by MGName for the default entry in place of its stored group name.
        /// </summary>
        private const string m_strDefaultCredentialsMGName = "(Default)";
        private MGRecordState m_eState;
        /// <summary>
        /// Set when the entry is built from a credential record with an empty group name, or by
        /// SetIsDefaultCredentials; cleared only by Initialize, and carried over by the copy
        /// constructor and CopyFrom.
        /// </summary>
        private bool m_bIsDefaultCredentials;
        private EvlatroCredentialRecord m_pCredentialRec = new EvlatroCredentialRecord();
		
		public string MGName
        {
            get
            {
                // Each getter returns an empty value when there is no credential record, and each
                // setter creates one first, so the accessors never throw on a missing record.
                if (m_pCredentialRec == null)
                    return "";

                // Setting MGName does not clear this flag, so a default entry keeps showing
                // "(Default)" whatever name is stored.
                if (m_bIsDefaultCredentials)
                    return m_strDefaultCredentialsMGName;

                return m_pCredentialRec.getManagementGroupName();
            }
            set
            {
                if (m_pCredentialRec == null)
                    m_pCredentialRec = new EvlatroCredentialRecord();

                m_pCredentialRec.setManagementGroupName(value);
            }
        }

        public string UserName
        {
            get
            {
                if (m_pCredentialRec == null)
                    return "";
                return m_pCredentialRec.getUserName();
            }
            set
            {
                if (m_pCredentialRec == null)
                    m_pCredentialRec = new EvlatroCredentialRecord();

                m_pCredentialRec.setUserName(value);
            }
        }

        public string Password
        {
            get
            {
                if (m_pCredentialRec == null)
                    return "";
                return m_pCredentialRec.getPassword();
            }
            set
            {
                if (m_pCredentialRec == null)
                    m_pCredentialRec = new EvlatroCredentialRecord();

                m_pCredentialRec.setPassword(value);
            }
        }

        public List<string> IPAddrList
        {
            get
            {
                // Without a record a new list is returned, so items added to it are not stored.
                if (m_pCredentialRec == null)
                    return new List<string>();

                return m_pCredentialRec.getIPAddrList();
            }
            set
            {
                if (m_pCredentialRec == null)
                    m_pCredentialRec = new EvlatroCredentialRecord();

                m_pCredentialRec.setIPAddrList(value);
            }
        }

        public MGRecord()
        {
        }

        /// <summary>
        /// pRec must not be null, since its group name is read here. The entry keeps a new
        /// credential record built from pRec, not pRec itself. An empty group name marks the
        /// default entry: a name of length 0 makes MGName return "(Default)".
        /// </summary>
        public MGRecord(EvlatroCredentialRecord pRec)
        {
            m_pCredentialRec = new EvlatroCredentialRecord(pRec);

            if (pRec.getManagementGroupName().Length == 0)
                m_bIsDefaultCredentials = true;
        }

        /// <summary>
        /// Copies the status and default flag and builds a new credential record from the source's;
        /// pRec must not be null.
        /// </summary>
        public MGRecord(MGRecord pRec)
        {
            m_eState = pRec.m_eState;
            m_pCredentialRec = new EvlatroCredentialRecord(pRec.m_pCredentialRec);

            m_bIsDefaultCredentials = pRec.m_bIsDefaultCredentials;
        }

        /// <summary>
        /// Replaces the credential record instead of changing the old one, resets the status to
        /// uninitialized and clears the default flag, so the entry reads as untested again.
        /// </summary>
        public void Initialize(string strMGName, string strUserName, string strPswd, List<string> ipList)
        {
            m_eState = MGRecordState.uninitialized;
            m_pCredentialRec = new EvlatroCredentialRecord();
            m_pCredentialRec.Initialize(strMGName, strUserName, strPswd, ipList);

            m_bIsDefaultCredentials = false;
        }

        /// <summary>
        /// Null or the entry itself is ignored; otherwise the existing credential record object is
        /// reused and filled from the source's rather than replaced.
        /// </summary>
        public void CopyFrom(MGRecord pRec)
        {
            if (pRec == null || pRec == this)
                return;

            m_eState = pRec.m_eState;

            if (m_pCredentialRec == null)
                m_pCredentialRec = new EvlatroCredentialRecord();
            m_pCredentialRec.CopyFrom(pRec.m_pCredentialRec);

            m_bIsDefaultCredentials = pRec.m_bIsDefaultCredentials;
        }
    
        public bool IsTestedSuccessfully()
        {
            return (m_eState == MGRecordState.loginSuccess);
        }

        public MGRecordState GetState()
        {
            return m_eState;
        }

        public void SetState(MGRecordState eState)
        {
            m_eState = eState;
        }

        public void SetIsDefaultCredentials()
        {
            m_bIsDefaultCredentials = true;
        }

        public bool IsDefaultCredentials()
        {
            return m_bIsDefaultCredentials;
        }

        public string GetStateText()
        {
            return StateToString(m_eState);
        }

        /// <summary>
        /// Only the four result states have text; uninitialized and initialized give an empty
        /// string, so a freshly initialized entry shows a blank status.
        /// </summary>
        public static string StateToString(MGRecordState eState)
        {
            string strState = "";
            switch (eState)
            {
                case MGRecordState.loginSuccess:
                    strState = LocalizedStrings.MMCListViewColumStatus_LoginSuccess;
                    break;
                case MGRecordState.permissionError:
                    strState = LocalizedStrings.MMCListViewColumStatus_Permissions;
                    break;
                case MGRecordState.loginFailure:
                    strState = LocalizedStrings.MMCListViewColumStatus_LoginFailure;
                    break;
                case MGRecordState.emptyIPList:
                    strState = LocalizedStrings.MMCListViewColumStatus_UnknownIP;
                    break;
            }

            return strState;
        }

        /// <summary>
        /// Creates an empty credential record if none exists, so calling ToString can change the
        /// object.
        /// </summary>
        public override string ToString()
        {
            if(m_pCredentialRec == null)
              m_pCredentialRec = new EvlatroCredentialRecord();

            return m_pCredentialRec.ToString() + "  State: " + StateToString(m_eState);
        }

        public enum DialogType { New, Properties, Wizard };

        /// <summary>
        /// Only the credential record is saved; the status and default flag stay in this object.
        /// </summary>
        public void Save()
        {
            if (m_pCredentialRec == null)
                return;

            m_pCredentialRec.Save();
        }
    }
}
