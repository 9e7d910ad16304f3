/*
 * Hosts a UserCtrl_ManagementGroupCredentials in a dialog that adds or edits one management
 * group's credentials. The caller must call LoadRecord before showing the dialog: it picks New or
 * Properties mode depending on whether a record was passed, offers cached default credentials to
 * the control when the cache has them, and loads the record into the control. OnLoad aborts when
 * no record was loaded, and OK closes with DialogResult.OK only after the control accepts the
 * input, after which the caller can read m_pMGRec.
 */
using System;
using System.Windows.Forms;
using EVLATROTools;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
    // Implements our management group credential edit/add dialog.
    public partial class PopupDlg_MGProperties : Form
    {
        UserCtrl_ManagementGroupCredentials m_pCtrl_MGCredentials;
        public MGRecord m_pMGRec;

        public PopupDlg_MGProperties()
        {
            this.InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;

            // The control is built in code rather than by the designer; it is added hidden and
            // only made visible in OnLoad.
            m_pCtrl_MGCredentials = new UserCtrl_ManagementGroupCredentials();
            m_pCtrl_MGCredentials.Visible = false;
            this.Controls.Add(m_pCtrl_MGCredentials);

            this.Text = LocalizedStrings.ManagementGroupProperties;
            m_wndBtn_OK.Text = LocalizedStrings.OK;
            m_wndBtn_Cancel.Text = LocalizedStrings.Cancel;
        }

        public void LoadRecord(MGRecord pMGRec)
        {
            if (pMGRec == null)
            {
                // A null record means add mode; a blank MGRecord is created so the control and the
                // public m_pMGRec always have an object to work on.
                m_pMGRec = new MGRecord();
                m_pCtrl_MGCredentials.SetUsageType(MGRecord.DialogType.New);
            }
            else
            {
                // In edit mode the caller's own object is kept rather than a new one built from
                // it, so m_pMGRec and the caller refer to the same record.
                m_pMGRec = pMGRec;
                m_pCtrl_MGCredentials.SetUsageType(MGRecord.DialogType.Properties);
            }

            EvlatroCredentialRecord pRec = null;
            // A default record is offered only when the cache lookup returns success; any other
            // code leaves the control without one.
            if (EvlatroCredentialCache.getDefaultCredentials(out pRec) == EvlatroCredentialCache.CACHE_ERROR_CODES.CREDCACHE_SUCCESS)
            {
                MGRecord mgDefaultRec = new MGRecord(pRec);
                mgDefaultRec.SetIsDefaultCredentials();
                m_pCtrl_MGCredentials.SetEnableDefaultRecord(mgDefaultRec);
            }
            m_pCtrl_MGCredentials.LoadRecord(m_pMGRec);
        }

        private void OnLoad(object sender, EventArgs e)
        {
            if (m_pMGRec == null)
            {
                // Reached only when the dialog is shown without a prior LoadRecord call.
                this.DialogResult = DialogResult.Abort;
                this.Close();
            }
            m_pCtrl_MGCredentials.Visible = true;           // Hide() doesn't work and causes problems regarding kbd nav
            m_pCtrl_MGCredentials.AdjustFocus();
        }

        private void OnOK(object sender, EventArgs e)
        {
            bool isValid = m_pCtrl_MGCredentials.validateUserInput();
            // When validation fails, no result is set and the dialog stays open so the input can
            // be corrected.
            if (isValid)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
