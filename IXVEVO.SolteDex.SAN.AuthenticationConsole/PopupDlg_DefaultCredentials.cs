/*
 * Lets the user edit the user name and password of the default credential entry. LoadRecord must
 * bind a default entry before the form loads; otherwise the form closes with Abort. Each text box
 * checks itself in a Validating handler and records any problem in the error provider. OK forces
 * validation of all children and scans the provider for error text; only when none is found does
 * it write the values into the bound entry and close with OK. An existing password is never put in
 * the boxes: a placeholder stands for it, and if left alone the stored password is kept.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
    public partial class PopupDlg_DefaultCredentials : Form
    {
        /// <summary>
        /// Shown in both password boxes when a password exists; it is ten characters, so it passes
        /// the length check untouched.
        /// </summary>
        private const string m_strHiddenPswd = "**********";
        /// <summary>
        /// The caller's entry itself, not a copy: validateRecord writes accepted values straight
        /// into it, and nothing in this dialog saves it.
        /// </summary>
        private MGRecord m_pDefaultCredentialsRecord;

        public PopupDlg_DefaultCredentials()
        {
            InitializeComponent();

            errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;

            Text = LocalizedStrings.NewDefault;

            Icon = AuthConsoleResources.DefaultKey;
            // The 40-character limit matches the upper bound checked in the Validating handlers.
            m_wndEdit_UserName.MaxLength = 40;
            m_wndEdit_Password1.MaxLength = 40;
            m_wndEdit_Password2.MaxLength = 40;

            // bind localized strings to UI elements
            m_wndLbl_Header.Text = LocalizedStrings.DlgDefaultCredentials_Lbl_Header;
            m_wndLbl_UserName.Text = LocalizedStrings.DlgDefaultCredentials_Lbl_Username + ":";
            m_wndLbl_Password1.Text = LocalizedStrings.DlgDefaultCredentials_Lbl_Password + ":";
            m_wndLbl_Password2.Text = LocalizedStrings.DlgDefaultCredentials_Lbl_ConfirmPassword + ":";
            m_wndBtn_OK.Text = LocalizedStrings.OK;
            m_wndBtn_Cancel.Text = LocalizedStrings.Cancel;
        }

        /// <summary>
        /// Must be called before the dialog is shown. A null entry, or one not marked as the
        /// default, is ignored, which leaves the dialog unbound so OnLoad aborts it.
        /// </summary>
        public void LoadRecord(MGRecord pMGRec)
        {
            if (pMGRec == null || !pMGRec.IsDefaultCredentials())
                return;

            m_pDefaultCredentialsRecord = pMGRec;

            errorProvider1.Clear();

            m_wndEdit_UserName.Text = pMGRec.UserName;
            if (!string.IsNullOrEmpty(pMGRec.Password))
            {
                m_wndEdit_Password1.Text = m_strHiddenPswd;
                m_wndEdit_Password2.Text = m_strHiddenPswd;
            }
            else
            {
                m_wndEdit_Password1.Text = "";
                m_wndEdit_Password2.Text = "";
            }
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Close inside Load does not return, so the lines below still run.
            if (m_pDefaultCredentialsRecord == null)
            {
                DialogResult = DialogResult.Abort;
                Close();
            }

            m_wndEdit_UserName.Focus();
            AcceptButton = m_wndBtn_OK;
        }

        private bool validateRecord()
        {
            //This will set focus to the first control with err, so user knows what to fix. Unavoidable side effect.
            this.ValidateChildren();

            bool bValid = true;
            // Error text left by any Validating handler on a control at any depth makes the input
            // invalid.
            recursiveControlCheck(this.Controls, ref bValid);

            if (bValid)
            {
                m_pDefaultCredentialsRecord.UserName = m_wndEdit_UserName.Text;
                // The placeholder means the password was left unchanged, so the stored one is
                // kept; typing exactly ten asterisks also keeps the old password.
                if (m_wndEdit_Password1.Text != m_strHiddenPswd)
                    m_pDefaultCredentialsRecord.Password = m_wndEdit_Password1.Text;
            }

            return bValid;
        }

        /// <summary>
        /// Recursively go through form and check for any error message in the err provider
        /// </summary>
        /// <param name="controls"></param>
        /// <param name="valid"></param>
        private void recursiveControlCheck(Control.ControlCollection controls, ref bool valid)
        {
            // Walks child controls depth-first and stops at the first control with error text.
            foreach (Control con in new System.Collections.ArrayList(controls))
            {
                string error = errorProvider1.GetError(con);
                if (error.Length > 0)
                {
                    valid = false;
                    break;
                }

                recursiveControlCheck(con.Controls, ref valid);
                if (!valid)
                    break;
            }
        }

        private void usernameTextBox_Validating(object sender, CancelEventArgs e)
        {
            string strLoginName = ((TextBox)sender).Text;
            // Accepts 3 to 40 characters with a leading letter. The length test runs first, so an
            // empty box never reaches the index. For example, "ab" and "1admin" fail and "admin"
            // passes.
            bool bValid = ((strLoginName.Length >= 3) &&
                          (strLoginName.Length <= 40) &&
                          (char.IsLetter(strLoginName[0])));

            if(bValid)
                errorProvider1.SetError((Control)sender, null);
            else
                errorProvider1.SetError((Control)sender, LocalizedStrings.IncorrectFormat);
        }

        private void passwordTextBox_Validating(object sender, CancelEventArgs e)
        {
            string strPswd = ((TextBox)sender).Text;
            // Accepts 5 to 40 characters; for example, "abcd" fails and "abcde" passes.
            bool bValid = ((strPswd.Length >= 5) && (strPswd.Length <= 40));
            
            if (bValid)
                errorProvider1.SetError((Control)sender, null);
            else
                errorProvider1.SetError((Control)sender, LocalizedStrings.IncorrectFormat);
        }

        private void passwordTextBox2_Validating(object sender, CancelEventArgs e)
        {
            string strPswd1 = m_wndEdit_Password1.Text;
            string strPswd2 = m_wndEdit_Password2.Text;

            // Compares both boxes exactly and case-sensitively, with the error shown beside the
            // confirm box. If the placeholder is replaced in only one box, the two differ and
            // validation fails.
            bool bValid = strPswd1.Equals(strPswd2);
            if (bValid)
                errorProvider1.SetError((Control)sender, null);
            else
                errorProvider1.SetError((Control)sender, LocalizedStrings.PasswordsNoMatch);
        }

        /// <summary>
        /// On failure the dialog stays open with its error icons; DialogResult is set only after
        /// the values have been written to the entry.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
            bool bRetVal = validateRecord();
            if (!bRetVal)
                return;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
