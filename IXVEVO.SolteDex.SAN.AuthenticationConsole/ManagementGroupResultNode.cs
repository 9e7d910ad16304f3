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
            int iImageIndex = AuthenticationConsoleSnapIn.IMAGE_IDX_NODE;
            // For example, loginFailure selects the caution image and emptyIPList the question
            // image; any state not listed here uses the node image.
            switch (m_pMGRec.GetState())
            {
                case MGRecord.MGRecordState.permissionError:
                    iImageIndex = AuthenticationConsoleSnapIn.IMAGE_IDX_KEY;
                    break;
                case MGRecord.MGRecordState.loginFailure:
                    iImageIndex = AuthenticationConsoleSnapIn.IMAGE_IDX_CAUTION;
                    break;
                case MGRecord.MGRecordState.emptyIPList:
                    iImageIndex = AuthenticationConsoleSnapIn.IMAGE_IDX_QUESTION;
                    break;
                default:
                    iImageIndex = AuthenticationConsoleSnapIn.IMAGE_IDX_NODE;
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
