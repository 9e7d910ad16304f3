/*
 * Represents one management group as a row in the console result list, showing its name, user and
 * state text as columns and an icon chosen from the record's state. Initialize and
 * Update(MGRecord) each build a new MGRecord from the passed one, and GetRecord returns another
 * new one, so the node never hands out or keeps the caller's instance. Initialize must run first,
 * since it adds the two subitems that Update later overwrites by index.
 */
using Microsoft.ManagementConsole;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
    class ManagementGroupResultNode : ResultNode
    {
        MGRecord m_pMGRec = null;

        public void Initialize(MGRecord pMGRec)
        {
            m_pMGRec = new MGRecord(pMGRec);
            this.DisplayName = m_pMGRec.MGName;
            this.SubItemDisplayNames.Add(m_pMGRec.UserName);
            this.SubItemDisplayNames.Add(m_pMGRec.GetStateText());
            Update();
        }

        public void Update()
        {
            // Before a record is set there is nothing to show, so the display is left as it is.
            if (m_pMGRec == null)
                return;

            // set the icon index
            int iImageIndex = 1;
            // For example, loginFailure selects image 5 and emptyIPList selects image 6; any state
            // not listed here uses image 1.
            switch (m_pMGRec.GetState())
            {
                case MGRecord.MGRecordState.permissionError:
                    iImageIndex = 0;
                    break;
                case MGRecord.MGRecordState.loginFailure:
                    iImageIndex = 5;
                    break;
                case MGRecord.MGRecordState.emptyIPList:
                    iImageIndex = 6;
                    break;
                default:
                    iImageIndex = 1;
                    break;
            }

            this.DisplayName = m_pMGRec.MGName;
            // Index 0 is the user column and index 1 the state column, added in that order by
            // Initialize.
            this.SubItemDisplayNames[0] = m_pMGRec.UserName;
            this.SubItemDisplayNames[1] = m_pMGRec.GetStateText();
            this.ImageIndex = iImageIndex;
        }

        public void Update(MGRecord pMGRec)
        {
            // A null argument leaves both the stored record and the display unchanged.
            if (pMGRec == null)
                return;
            m_pMGRec = new MGRecord(pMGRec);
            Update();
        }

        public MGRecord GetRecord()
        {
            if (m_pMGRec == null)
                return null;
            return new MGRecord(m_pMGRec);
        }
        public string GetMGName()
        {
            // An empty string, not null, is returned while no record has been set.
            if (m_pMGRec == null)
                return "";
            return m_pMGRec.MGName;
        }
    }
}
