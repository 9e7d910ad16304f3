/*
 * Lists, for each wizard record marked as tested, its management group name with a succeeded
 * status text. The caller must call Initialize with the record list after construction and before
 * showing the form, because OnLoad decides from the list's item count. If no tested record was
 * added, OnLoad shows an informational message and closes the dialog. OK returns DialogResult.OK,
 * while Cancel relies on the Cancel result the designer set on its button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
    // Shows the management groups whose credentials were tested by the wizard.
    public partial class PopupDlg_CredentialWizardSummary : Form
    {
        LinkedList<WizardRecord> m_pRecordList = null;

        public PopupDlg_CredentialWizardSummary()
        {
            this.InitializeComponent();
        }

        private void OnLoad(object sender, EventArgs e)
        {
            this.Text = LocalizedStrings.DlgWizardSummary_Title;
            m_wndBtn_OK.Text = LocalizedStrings.OK;
            m_wndBtn_Cancel.Text = LocalizedStrings.Cancel;

            // Items are added only by Initialize, so an empty list means no record was tested or
            // Initialize was never called.
            if ( m_wndLV_Summary.Items.Count == 0 )
            {
                MessageBox.Show(this, LocalizedStrings.DlgWizard_Msg_NoModifications, LocalizedStrings.DlgWizardSummary_Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        public void Initialize( LinkedList<WizardRecord> pRecList )
        {
            m_pRecordList = pRecList;
            foreach ( WizardRecord wRec in m_pRecordList )
            {
                // Untested records are skipped, and every added row gets the same succeeded text;
                // no per-record outcome is read here.
                if ( wRec.m_bIsTested == false )
                    continue;

                MGRecord pMG = wRec.m_pMGRec;
                ListViewItem pItem = m_wndLV_Summary.Items.Add( pMG.MGName );
                pItem.SubItems.Add( LocalizedStrings.DlgMG_Lbl_TestCredentialsSucceeded );
            }
        }

        private void OnOK(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

    }
}
