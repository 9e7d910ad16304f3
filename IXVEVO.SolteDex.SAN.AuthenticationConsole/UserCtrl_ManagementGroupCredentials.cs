/*
 * Edits and checks the login details for one management group, held in an MGRecord that LoadRecord
 * binds to the text boxes. The stored password never enters a box; a fixed placeholder stands for
 * it, and later code reads the placeholder as "keep the stored password". Validating handlers
 * record per-field errors on errorProvider1, which validateControls gathers. The Test button
 * builds a copy of the record, asks the user for addresses, runs GaucheService.testCredentials and
 * copies the result back only on success. UpdateTestResultsByState turns a record's state into the
 * result label and icon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.ServiceProcess;

using EVLATROTools;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
	//==============================================================================
	//
	//	UserCtrl_ManagementGroupCredentials
	//
	//==============================================================================
	public partial class UserCtrl_ManagementGroupCredentials : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Detail text from the last testCredentials call. It is cleared by LoadRecord and before
        /// each test, and shown instead of the generic error for loginFailure.
        /// </summary>
        string m_strLastTestResults = "";

		/// <summary>
		/// Placeholder put in both password boxes when a stored password exists. Typing exactly
		/// these ten asterisks is read as keeping the stored password.
		/// </summary>
		private const string m_strHiddenPswd = "**********";

		/// <summary>
		/// Record under edit. LoadRecord must set it before any text, checkbox or Test handler
		/// runs, since they all dereference it. Only a successful test writes back into it.
		/// </summary>
		private MGRecord    m_pCredentialsRecord;
		/// <summary>
		/// Optional shared defaults; when null, LoadRecord unchecks and disables the checkbox.
		/// </summary>
		private MGRecord    m_pDefaultCredentialsRecord;
		/// <summary>
		/// In New mode the group name box is editable and takes focus; in other modes the
		/// user name box does.
		/// </summary>
		private MGRecord.DialogType m_eUsageType;

    /// <summary>
    /// LoadRecord resets this to false, and only a successful test sets it to true.
    /// </summary>
    public bool m_bWasModifiedOrTested;

    public UserCtrl_ManagementGroupCredentials ()
			{
			InitializeComponent ();

			Dock = DockStyle.Fill;

      errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;

			// The 40-character limits match the upper bounds the user name and password validators
			// enforce.
			m_wndEdit_UserName.MaxLength = 40;
			m_wndEdit_Password1.MaxLength = 40;
			m_wndEdit_Password2.MaxLength = 40;

      m_wndLbl_Header.Text = LocalizedStrings.DlgMG_Lbl_ManagementGroupControlIntro1;

      m_wndChk_UseDefaultCredentials.Text = LocalizedStrings.DlgMG_Chk_UseDefault;

      m_wndLbl_MangementGroupName.Text = LocalizedStrings.DlgMG_Lbl_ManagementGroupName + ":";
			m_wndLbl_UserName.Text = LocalizedStrings.DlgMG_Lbl_UserName + ":";
			m_wndLbl_Pswd1.Text = LocalizedStrings.DlgMG_Lbl_Password + ":";
			m_wndLbl_Pswd2.Text = LocalizedStrings.DlgMG_Lbl_ConfirmPassword + ":";
			m_wndBtn_Test.Text = LocalizedStrings.TestAlt;
			}

		//--------------------------------------------
		private void OnLoad (object sender, EventArgs e)
			{
            Log.LogMessage("UserCtrl_ManagementGroupCredentials - OnLoad - Usage Type: " + m_eUsageType);

            if (m_eUsageType == MGRecord.DialogType.New)
				{
                Log.LogMessage("UserCtrl_ManagementGroupCredentials - OnLoad - focus MG Name");
				m_wndEdit_MGName.Focus ();
				}
			else
				{
				m_wndEdit_UserName.Focus ();
				}
			}

		//--------------------------------------------
		public void SetUsageType (MGRecord.DialogType eType)
			{
            Log.LogMessage("UserCtrl_ManagementGroupCredentials - SetUsageType: " + m_eUsageType);
            
            m_eUsageType = eType;

			if (m_eUsageType == MGRecord.DialogType.New)
				{
				m_wndEdit_MGName.Focus ();
				}
			else
				{
				m_wndEdit_UserName.Focus ();
				}
			}

		//--------------------------------------------
		public void SetEnableDefaultRecord (MGRecord pRec)
			{
            Log.LogMessage("UserCtrl_ManagementGroupCredentials - SetEnableDefaultRecord");

            m_pDefaultCredentialsRecord = pRec;
			if (pRec != null)
				{
				// The header switches only for a non-null record, so it should be called before
				// LoadRecord, which reads the default record to enable the checkbox.
				m_wndLbl_Header.Text = LocalizedStrings.DlgMG_Lbl_ManagementGroupControlIntro2;
				}
			}

		//--------------------------------------------
		public void LoadRecord (MGRecord pMGRec)
			{
			Log.LogMessage("UserCtrl_ManagementGroupCredentials - LoadRecord\n" + (pMGRec != null ? pMGRec.ToString() : "null"));

            // Null or default-credential records are ignored, and the fields keep whatever they
            // showed before.
            if (pMGRec == null || pMGRec.IsDefaultCredentials())
				return;

            
            // This is assigned before any box text is set, because setting text fires
            // OnChangeText_Credentials, which reads this record.
            m_pCredentialsRecord            = pMGRec;
			m_bWasModifiedOrTested          = false;

            errorProvider1.Clear();

            m_strLastTestResults            = "";
			m_wndLbl_TestResults.Text       = "";
			m_wndBM_TestResultsIcon.Image   = null;

			m_wndEdit_MGName.Text = pMGRec.MGName;
			m_wndEdit_MGName.ReadOnly = true;

			if (m_eUsageType == MGRecord.DialogType.New)
				{
				m_wndEdit_MGName.ReadOnly = false;
				}

			m_wndEdit_UserName.Text = pMGRec.UserName;
			// If a password is stored, both boxes get the placeholder, so the real value is never
			// displayed.
			if (!String.IsNullOrEmpty (pMGRec.Password))
				{
                m_wndEdit_Password1.Text = m_strHiddenPswd;
                m_wndEdit_Password2.Text = m_strHiddenPswd;
                }
			else
				{
				m_wndEdit_Password1.Text = "";
				m_wndEdit_Password2.Text = "";
				}

			m_wndChk_UseDefaultCredentials.Enabled = true;
			if (m_pDefaultCredentialsRecord == null)
				{
				m_wndChk_UseDefaultCredentials.Checked = false;

				}

			// The text assignments above may have left "not tested" in the label through
			// OnChangeText_Credentials; this call replaces it with the loaded record's own state.
			UpdateTestResultsByState (m_pCredentialsRecord);

			if (m_pDefaultCredentialsRecord == null)
				{
				m_wndChk_UseDefaultCredentials.Checked = false;
				m_wndChk_UseDefaultCredentials.Enabled = false;
				}
			else
				{
				m_wndChk_UseDefaultCredentials.Enabled = true;
				}
            
            if (m_eUsageType == MGRecord.DialogType.New)
                {
                m_wndEdit_MGName.Focus();
                }
            else
                {
                m_wndEdit_UserName.Focus();
                }

            Log.LogMessage("UserCtrl_ManagementGroupCredentials - loaded record\n\t" + m_pCredentialsRecord.ToString());
            }

		//--------------------------------------------
		public void AdjustFocus ()
            {
            Log.LogMessage("UserCtrl_ManagementGroupCredentials::AdjustFocus\n");

            if (m_eUsageType == MGRecord.DialogType.New)
				{
				m_wndEdit_MGName.Focus ();
				}
			else
				{
				m_wndEdit_UserName.Focus ();
				}
			}

		//--------------------------------------------
		void OnCheckChanged_UseDefaultCredentials (object sender, EventArgs e)
			{
			// When checked, the default user name and password are copied in and locked, and these
			// assignments fire OnChangeText_Credentials. When unchecked, the record's user name
			// is restored, and the placeholder if a password is stored, as LoadRecord shows it.
			if (m_wndChk_UseDefaultCredentials.Checked && m_pDefaultCredentialsRecord != null)
				{
				m_wndEdit_UserName.ReadOnly = true;
				m_wndEdit_Password1.ReadOnly = true;
				m_wndEdit_Password2.ReadOnly = true;

				m_wndEdit_UserName.Text = m_pDefaultCredentialsRecord.UserName;
				m_wndEdit_Password1.Text = m_pDefaultCredentialsRecord.Password;
				m_wndEdit_Password2.Text = m_pDefaultCredentialsRecord.Password;
				}
			else
				{
				m_wndEdit_UserName.ReadOnly = false;
				m_wndEdit_Password1.ReadOnly = false;
				m_wndEdit_Password2.ReadOnly = false;

				m_wndEdit_UserName.Text = m_pCredentialsRecord.UserName;
				string strPswd = String.IsNullOrEmpty (m_pCredentialsRecord.Password) ? "" : m_strHiddenPswd;
				m_wndEdit_Password1.Text = strPswd;
				m_wndEdit_Password2.Text = strPswd;
				}
            
			}

		//--------------------------------------------
		void OnChangeText_Credentials (object sender, EventArgs e)
			{
			// Runs on every change to the user name or either password box, so the result area
			// shows "not tested" as soon as the credentials differ from a successful test.
			if (DoesRequireCredentialTest ())
				{
				m_wndLbl_TestResults.Text = LocalizedStrings.CredentialsNotTested;
				m_wndBM_TestResultsIcon.Image = null;
				}
			else
				{
				UpdateTestResultsByState (m_pCredentialsRecord);
				}
			}

		//--------------------------------------------
		private bool DoesRequireCredentialTest ()
			{
			String strUserName = m_wndEdit_UserName.Text;
			String strPassword1 = m_wndEdit_Password1.Text;
            // Each placeholder is mapped back to the stored password before comparing, so an
            // untouched box counts as unchanged.
            if (strPassword1.Equals(m_strHiddenPswd))
                strPassword1 = m_pCredentialsRecord.Password;
			String strPassword2 = m_wndEdit_Password2.Text;
            if (strPassword2.Equals(m_strHiddenPswd))
                strPassword2 = m_pCredentialsRecord.Password;

            //	If passwords are mis-matching, then no need to test.
			if (!strPassword1.Equals(strPassword2))
				return true;
            // Example: the record tested successfully, the name is still "admin" and both boxes
            // hold the placeholder, so this returns false. Changing the name to "admin2" makes it
            // true again.
            bool bDoTest = true;
			//	If record was already tested, and no change to credentials, then 
			//	no need to re-test.
            if (m_pCredentialsRecord.IsTestedSuccessfully())
                bDoTest = false;

            if (!strUserName.Equals(m_pCredentialsRecord.UserName))
                bDoTest = true;
            if (!strPassword1.Equals(m_pCredentialsRecord.Password))
                bDoTest = true;
            
			return bDoTest;
			}

         
        public bool validateUserInput()
        {
            // validateUserInput is the gate for the hosting dialog. It fails on any field error,
            // or on credentials that still need a successful test, which also shows the critical
            // icon.
            if (!validateControls())
                return false;

            if (DoesRequireCredentialTest())
            {
                m_wndLbl_TestResults.Text = LocalizedStrings.CredentialsNotTested;
                m_wndBM_TestResultsIcon.Image = AuthConsoleResources.HP_Icon_critical_15_ST;
                return false;
            }
            else
                Log.LogMessage("UserCtrl_ManagementGroupCredentials::validateUserInput - MG: " + m_pCredentialsRecord.ToString());
            return true;
        }

        /// <summary>
        /// Do a comprehensive user input validation check for all the controls.
        /// Returns true if all controls are validated.
        /// </summary>
        /// <returns></returns>
        private bool validateControls()
        {
            Log.LogMessage("UserCtrl_ManagementGroupCredentials - validateControls");
            // ValidateChildren raises Validating on the child boxes, so each handler sets or
            // clears its errorProvider1 message before the walk below reads them.
            this.ValidateChildren();
            bool valid = true;
            
            recursiveControlCheck(this.Controls, ref valid);
            return valid;
        }

        /// <summary>
        /// Depth-first walk that stops at the first control with a non-empty error message.
        /// </summary>
        private void recursiveControlCheck(Control.ControlCollection controls, ref bool valid)
        {
            foreach (Control control in new System.Collections.ArrayList(controls))
            {
                String s = errorProvider1.GetError(control);
                if (s.Length > 0)
                {
                    valid = false;
                    return;
                }
                recursiveControlCheck(control.Controls, ref valid);
                if (!valid)
                    return;
            }
        }

        private void manGroupTextBox_Validating(object sender, CancelEventArgs e)
        {
            string text = ((TextBox)sender).Text;
            // The group name only has to be non-empty.
            if (text.Length > 0)
                errorProvider1.SetError((Control)sender, null);
            else
                errorProvider1.SetError((Control)sender, LocalizedStrings.IncorrectFormat);
        }

        private void usernameTextBox_Validating(object sender, CancelEventArgs e)
        {
            string text = ((TextBox)sender).Text;
            // Needs 3 to 40 characters starting with a letter: "ab1" passes, while "jo" and "1abc"
            // fail.
            if ((text.Length >= 3 && text.Length <= 40 && char.IsLetter(text[0])))
                errorProvider1.SetError((Control)sender, null);
            else
                errorProvider1.SetError((Control)sender, LocalizedStrings.IncorrectFormat);
        }

        private void passwordTextBox_Validating(object sender, CancelEventArgs e)
        {
            string text = ((TextBox)sender).Text;
            // Needs 5 to 40 characters; the ten-character placeholder passes.
            if ((text.Length >= 5 && text.Length <= 40))
                errorProvider1.SetError((Control)sender, null);
            else
                errorProvider1.SetError((Control)sender, LocalizedStrings.IncorrectFormat);
        }

        private void passwordTextBox2_Validating(object sender, CancelEventArgs e)
        {
            string pass1 = m_wndEdit_Password1.Text;
            string pass2 = m_wndEdit_Password2.Text;

            // Compares the raw box texts, so two placeholders count as matching.
            bool same = pass1.Equals(pass2);
            if (same == true)
                errorProvider1.SetError((Control)sender, null);
            else
                errorProvider1.SetError((Control)sender, LocalizedStrings.PasswordsNoMatch);
        }

        void OnBtnClicked_TestCredentials(object sender, EventArgs e)
        {
            if (!validateControls())
                return;

            // The test runs on a copy, so a failed test leaves m_pCredentialsRecord untouched.
            MGRecord recToTest = new MGRecord(m_pCredentialsRecord);

            recToTest.MGName = m_wndEdit_MGName.Text;
            recToTest.UserName = m_wndEdit_UserName.Text;
            String s = m_wndEdit_Password1.Text;
            // If the box still holds the placeholder, the copy keeps the stored password.
            if (!s.Equals(m_strHiddenPswd))
            {
                recToTest.Password = s;
            }

            PopupDlg_IpAddressList iplist = new PopupDlg_IpAddressList(recToTest.IPAddrList);
            DialogResult result = iplist.ShowDialog();
            // Cancelling the address list ends the test with nothing changed.
            if (result == System.Windows.Forms.DialogResult.Cancel)
                return;

            List<string> newIPList = iplist.GetIPAddressList();
            Log.LogMessage("The IP list is: " + EVLATROTools.EVLATROUtils.IPListToString(newIPList));
            recToTest.IPAddrList = newIPList;

            m_wndLbl_TestResults.Text = "";
            m_wndBM_TestResultsIcon.Image = null;
            // Repaints before the blocking call so the previous result disappears.
            this.Refresh();
            
            Log.LogMessage("The IP list is: " + EVLATROTools.EVLATROUtils.IPListToString(recToTest.IPAddrList));
            // No call is made with an empty list; instead the copy is marked emptyIPList.
            if (recToTest.IPAddrList.Count == 0)
            {
                recToTest.SetState(MGRecord.MGRecordState.emptyIPList);
                Log.LogMessage("UserCtrl_ManagementGroupCredentials - Error: IP List is empty");
            }
            else
            {
                // The test runs on the UI thread. The button is disabled and the wait cursor shown
                // until it returns, and Update forces the in-progress label to paint first.
                m_wndBtn_Test.Enabled = false;
                
                Cursor.Current = Cursors.WaitCursor;
                m_wndLbl_TestResults.Text = LocalizedStrings.DlgMG_Lbl_TestInProgress;
                
                m_wndLbl_TestResults.Update();
                string userPermissions = "";
                m_strLastTestResults = "";
                // A true return means the test completed. userPermissions tells success from a
                // permission problem, and the detail text goes straight into m_strLastTestResults.
                bool testResult = GaucheService.testCredentials (recToTest, out userPermissions, out m_strLastTestResults);
                if (testResult)
                    // we finished the test
                {
                    // Only these exact permissions count as success. The whole copy, including the
                    // chosen addresses and the typed password, then replaces the edited record.
                    if (userPermissions == "fffr")    // The test is a success!
                    {
                        recToTest.SetState(MGRecord.MGRecordState.loginSuccess);
                        m_pCredentialsRecord.CopyFrom(recToTest);
                        m_bWasModifiedOrTested = true;
                    }
                    else
                    {
                        // The test completed with any other permissions. The edited record stays as
                        // it was, so the credentials still count as needing a test.
                        recToTest.SetState(MGRecord.MGRecordState.permissionError);
                    }

                }
                else
                {
                    // On loginFailure the label shows m_strLastTestResults when it is non-empty,
                    // otherwise the generic error text.
                    recToTest.SetState(MGRecord.MGRecordState.loginFailure);
                }
                Cursor.Current = Cursors.Default;
                m_wndBtn_Test.Enabled = true;
            }
			UpdateTestResultsByState (recToTest);
			}

		//--------------------------------------------
		private void UpdateTestResultsByState (MGRecord pRec)
			{
			// Any state not listed, such as an untested record, shows "not tested" with no icon.
			switch (pRec.GetState ())
				{
				case MGRecord.MGRecordState.emptyIPList:
					m_wndBM_TestResultsIcon.Image = AuthConsoleResources.HP_Icon_critical_15_ST;
					m_wndLbl_TestResults.Text = LocalizedStrings.DlgMG_TestErrorEmptyIPList;
					break;

                case MGRecord.MGRecordState.permissionError:
                    m_wndLbl_TestResults.Text = LocalizedStrings.InsufficientPrivileges;
                    m_wndBM_TestResultsIcon.Image = AuthConsoleResources.HP_Icon_critical_15_ST;
                    break;

				case MGRecord.MGRecordState.loginSuccess:
					m_wndLbl_TestResults.Text = LocalizedStrings.DlgMG_Lbl_TestCredentialsSucceeded;
					m_wndBM_TestResultsIcon.Image = AuthConsoleResources.HP_Icon_normal_15_ST;
					break;

				case MGRecord.MGRecordState.loginFailure:
                    m_wndLbl_TestResults.Text = LocalizedStrings.ErrorOccurred;
                    if (m_strLastTestResults.Length > 0)
                        m_wndLbl_TestResults.Text = m_strLastTestResults;
					m_wndBM_TestResultsIcon.Image = AuthConsoleResources.HP_Icon_critical_15_ST;
					break;

				default:
					m_wndLbl_TestResults.Text = LocalizedStrings.CredentialsNotTested;
					m_wndBM_TestResultsIcon.Image = null;
					break;
				}
			}

		//--------------------------------------------
		private void OnEnter (object sender, EventArgs e)
			{
			// Reapplies the focus rule whenever the panel gains focus.
			AdjustFocus ();
			}
		}
	}
