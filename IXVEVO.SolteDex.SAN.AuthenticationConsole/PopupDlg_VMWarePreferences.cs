/*
 * Runs a fixed-size dialog that reads snapshot options, the HTTPS port and the stored user name
 * through EVLATRORegistry when it loads, and writes the port and checkbox options back when OK is
 * pressed. OnLoad caches the loaded port in m_iVCenterPort, and OnOK puts that value back into the
 * port box when the typed port is rejected. The Test button is the only path that stores
 * credentials, and it does so only after a login succeeds. Cancel writes nothing.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using EVLATROTools;
using EVLATRO.Vim;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
	public class PopupDlg_VMWarePreferences : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox m_wndChk_EnableMemorySnap;
		private System.Windows.Forms.Button m_wndBtn_OK;
		private System.Windows.Forms.Button m_wndBtn_Cancel;
		private System.Windows.Forms.CheckBox m_wndChk_QuiesceGuestOS;
		private System.Windows.Forms.Label m_wndLbl_VCenterHttpsPort;
		private System.Windows.Forms.TextBox m_wndEdit_HttpsPort;
		private System.Windows.Forms.Label m_wndLbl_VCenterHttpsPortHint;
		private System.Windows.Forms.GroupBox m_wndGB_TestVCenterLogin;
		private System.Windows.Forms.Label m_wndLbl_UserName;
		private System.Windows.Forms.TextBox m_wndEdit_Password2;
		private System.Windows.Forms.Label m_wndLbl_Password2;
		private System.Windows.Forms.Button m_wndBtn_TestLogin;
		private System.Windows.Forms.TextBox m_wndEdit_Password;
		private System.Windows.Forms.TextBox m_wndEdit_Username;
		private System.Windows.Forms.Label m_wndLbl_Password;

		/// <summary>
		/// Holds the port read from the registry. 443 is used only until OnLoad replaces it, and
		/// OnOK restores the port box from this value when input is rejected.
		/// </summary>
		private int m_iVCenterPort = 443;

		public PopupDlg_VMWarePreferences()
		{
			InitializeComponent();
		}

		private void OnLoad(object sender, System.EventArgs e)
		{
			Text = LocalizedStrings.DlgVMware_Title;
			m_wndChk_EnableMemorySnap.Checked = IsMemorySnapshotsEnabled();
			m_wndChk_EnableMemorySnap.Text = LocalizedStrings.DlgVMWare_CheckBox_VMWareMemorySnapEnabled;
			m_wndChk_QuiesceGuestOS.Checked = IsQuiesceGuestOSEnabled();
			m_wndChk_QuiesceGuestOS.Text = LocalizedStrings.DlgVMWare_CheckBox_VMWareQuiesceGuestEnabled;

			m_wndLbl_VCenterHttpsPort.Text = LocalizedStrings.DlgVMWare_Lbl_VCenterHttpsPort;
			m_wndLbl_VCenterHttpsPortHint.Text = LocalizedStrings.DlgVMWare_Lbl_VCenterHttpsPortHint;
			m_iVCenterPort = GetVCenterPort();
			m_wndEdit_HttpsPort.Text = m_iVCenterPort.ToString();

			m_wndGB_TestVCenterLogin.Text = LocalizedStrings.DlgVMWare_GB_VCenterServicesLogin;
			m_wndLbl_UserName.Text = LocalizedStrings.DlgVMWare_Lbl_VCenterLoginUserName;
			m_wndLbl_Password.Text = LocalizedStrings.DlgVMWare_Lbl_VCenterLoginPassword;
			m_wndLbl_Password2.Text = LocalizedStrings.DlgVMWare_Lbl_VCenterLoginPassword2;
			m_wndBtn_TestLogin.Text = LocalizedStrings.DlgVMWare_Btn_VCenterLoginTest;

			string strVCenterAdmin;
			string strVCenterPwd;
			// The stored password is never copied into the dialog. When a user name exists, both
			// password boxes get the same six-asterisk text so the user can see that credentials
			// are saved.
			EVLATRORegistry.AASM_GetVMwareCredentials(out strVCenterAdmin, out strVCenterPwd);
			m_wndEdit_Username.Text = strVCenterAdmin;
			if (!String.IsNullOrEmpty(strVCenterAdmin))
			{
				m_wndEdit_Password.Text = "******";
				m_wndEdit_Password2.Text = "******";
			}

			m_wndBtn_OK.Text = LocalizedStrings.OK;
			m_wndBtn_Cancel.Text = LocalizedStrings.Cancel;

			// Makes Enter run OnOK, so pressing Enter goes through the same port check as clicking
			// OK.
			AcceptButton = m_wndBtn_OK;
			m_wndBtn_OK.Focus();
		}

		private bool IsMemorySnapshotsEnabled()
		{
			return EVLATRORegistry.AASM_IsMemorySnapshotsEnabled();
		}

		private void SetMemorySnapshotsEnabled(bool bEnabled)
		{
			EVLATRORegistry.AASM_SetMemorySnapshotsEnabled(bEnabled);
		}

		private bool IsQuiesceGuestOSEnabled()
		{
			return EVLATRORegistry.AASM_IsQuiesceGuestOSEnabled();
		}

		private void SetQuiesceGuestOSEnabled(bool bEnabled)
		{
			EVLATRORegistry.AASM_SetQuiesceGuestOSEnabled(bEnabled);
		}

		private int GetVCenterPort()
		{
			return EVLATRORegistry.AASM_GetVCenterPort();
		}

		private void SetVCenterPort(int iPort)
		{
			EVLATRORegistry.AASM_SetVCenterPort(iPort);
		}

		/// <summary>
		/// Checks run in a fixed order: the user name is not empty, the password is not empty, and
		/// both password boxes match. Each failure shows an error and returns before any connection
		/// is made.
		/// </summary>
		private void OnBtnClick_TestLogin(object sender, System.EventArgs e)
		{
			string strUserName = m_wndEdit_Username.Text;
			string strPassword = m_wndEdit_Password.Text;
			string strPassword2 = m_wndEdit_Password2.Text;
			string strHttpsPort = m_wndEdit_HttpsPort.Text;

			if (String.IsNullOrEmpty(strUserName))
			{
				MessageBox.Show(this, LocalizedStrings.DlgVMWare_ErrorMsg_VCenterLoginUserNameIsEmpty, LocalizedStrings.DlgVMWare_MsgTitle_CredentialTest,
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (String.IsNullOrEmpty(strPassword))
			{
				MessageBox.Show(this, LocalizedStrings.DlgVMWare_ErrorMsg_VCenterLoginPasswordIsEmpty, LocalizedStrings.DlgVMWare_MsgTitle_CredentialTest,
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (strPassword != strPassword2)
			{
				MessageBox.Show(this, LocalizedStrings.DlgVMWare_ErrorMsg_VCenterLoginPasswordMismatch, LocalizedStrings.DlgVMWare_MsgTitle_CredentialTest,
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			VimClient vc = new VimClient(Log.m_dbgLogger);

			// The wait cursor covers the blocking Connect and Login calls. It is reset after the
			// try/catch, so it is restored whether they succeed or throw.
			Cursor.Current = Cursors.WaitCursor;

			bool bLoginResult = false;
			try
			{
				string httpsUrl = "https://127.0.0.1:" + strHttpsPort + "/sdk";
				Log.LogMessage("VMware - Trying to connect to: " + httpsUrl + "\r\nUser: " + strUserName);
				vc.Connect(httpsUrl);

				Log.LogMessage("VMware - test connect successful");
				UserSession us = vc.Login(strUserName, strPassword);
				// A null session counts as a failed login, the same as an exception. Credentials
				// are written only on this branch.
				if (us != null)
				{
					bLoginResult = true;
					Log.LogMessage("VMware - test login successful");

					// Save the vCenter username & password.
					EVLATRORegistry.AASM_SetVMwareCredentials(strUserName, strPassword);
					// The test's session is logged out and dropped.
					vc.Disconnect();
				}
				else
				{
					Log.LogMessage("VMware - test login failed");
				}
			}
			catch(System.Exception ex)
			{
				// Any exception from Connect or Login is logged here, and bLoginResult stays
				// false, so the failure message follows.
				Log.LogError("VMware - test login failed", ex);
			}

			Cursor.Current = Cursors.Default;

			if (bLoginResult)
			{
				MessageBox.Show(this, LocalizedStrings.DlgVMWare_Msg_VCenterLoginTestSuccess, LocalizedStrings.DlgVMWare_MsgTitle_CredentialTest,
				                MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				MessageBox.Show(this, LocalizedStrings.DlgVMWare_ErrorMsg_VCenterLoginTestFailed, LocalizedStrings.DlgVMWare_MsgTitle_CredentialTest,
				                MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Convert.ToInt32 throws for empty or non-numeric text and for values beyond Int32. Those
		/// cases and out-of-range numbers take the same path: the port box is reset to the loaded
		/// port, a message is shown, and the dialog stays open. For example, "70000" fails the
		/// range check and "abc" throws.
		/// </summary>
		private void OnOK(object sender, System.EventArgs e)
		{
			try
			{
				int iInputPort = Convert.ToInt32(m_wndEdit_HttpsPort.Text);
				if (iInputPort < 1 || iInputPort > 65535)
				{
					m_wndEdit_HttpsPort.Text = m_iVCenterPort.ToString();
					MessageBox.Show(this, LocalizedStrings.DlgVMWare_ErrMsg_InvalidVCenterHttpsPortMsg,
						LocalizedStrings.DlgVMWare_MsgBoxTitle_InvalidVCenterHttpsPort, MessageBoxButtons.OK);
					return;
				}
				SetVCenterPort(iInputPort);
			}
			catch
			{
				m_wndEdit_HttpsPort.Text = m_iVCenterPort.ToString();
				MessageBox.Show(this, LocalizedStrings.DlgVMWare_ErrMsg_InvalidVCenterHttpsPortMsg,
					LocalizedStrings.DlgVMWare_MsgBoxTitle_InvalidVCenterHttpsPort, MessageBoxButtons.OK);
				return;
			}

			// Reached only after the port is saved, so a rejected port also leaves both checkbox
			// settings unsaved.
			SetMemorySnapshotsEnabled(m_wndChk_EnableMemorySnap.Checked);
			SetQuiesceGuestOSEnabled(m_wndChk_QuiesceGuestOS.Checked);
			Close();
		}

		/// <summary>
		/// Releases the designer component container along with the form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer generated code

		/// <summary>
		/// Every Text value set here is replaced with a localized string in OnLoad. This method
		/// also wires the Load and Click handlers that drive the dialog, and sets the password
		/// masking.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupDlg_VMWarePreferences));
			this.m_wndChk_EnableMemorySnap = new System.Windows.Forms.CheckBox();
			this.m_wndBtn_OK = new System.Windows.Forms.Button();
			this.m_wndBtn_Cancel = new System.Windows.Forms.Button();
			this.m_wndChk_QuiesceGuestOS = new System.Windows.Forms.CheckBox();
			this.m_wndLbl_VCenterHttpsPort = new System.Windows.Forms.Label();
			this.m_wndEdit_HttpsPort = new System.Windows.Forms.TextBox();
			this.m_wndLbl_VCenterHttpsPortHint = new System.Windows.Forms.Label();
			this.m_wndGB_TestVCenterLogin = new System.Windows.Forms.GroupBox();
			this.m_wndLbl_UserName = new System.Windows.Forms.Label();
			this.m_wndLbl_Password = new System.Windows.Forms.Label();
			this.m_wndEdit_Username = new System.Windows.Forms.TextBox();
			this.m_wndEdit_Password = new System.Windows.Forms.TextBox();
			this.m_wndBtn_TestLogin = new System.Windows.Forms.Button();
			this.m_wndEdit_Password2 = new System.Windows.Forms.TextBox();
			this.m_wndLbl_Password2 = new System.Windows.Forms.Label();
			this.m_wndGB_TestVCenterLogin.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_wndChk_EnableMemorySnap
			// 
			this.m_wndChk_EnableMemorySnap.AutoSize = true;
			this.m_wndChk_EnableMemorySnap.Location = new System.Drawing.Point(20, 20);
			this.m_wndChk_EnableMemorySnap.Margin = new System.Windows.Forms.Padding(2);
			this.m_wndChk_EnableMemorySnap.Name = "m_wndChk_EnableMemorySnap";
			this.m_wndChk_EnableMemorySnap.Size = new System.Drawing.Size(215, 17);
			this.m_wndChk_EnableMemorySnap.TabIndex = 0;
			this.m_wndChk_EnableMemorySnap.Text = "1Snapshot the virtual machine\'s memory";
			this.m_wndChk_EnableMemorySnap.UseVisualStyleBackColor = true;
			// 
			// m_wndBtn_OK
			// 
			this.m_wndBtn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_wndBtn_OK.AutoSize = true;
			this.m_wndBtn_OK.Location = new System.Drawing.Point(177, 355);
			this.m_wndBtn_OK.Name = "m_wndBtn_OK";
			this.m_wndBtn_OK.Size = new System.Drawing.Size(75, 23);
			this.m_wndBtn_OK.TabIndex = 7;
			this.m_wndBtn_OK.Text = "1OK";
			this.m_wndBtn_OK.UseVisualStyleBackColor = true;
			this.m_wndBtn_OK.Click += new System.EventHandler(this.OnOK);
			// 
			// m_wndBtn_Cancel
			// 
			this.m_wndBtn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_wndBtn_Cancel.AutoSize = true;
			this.m_wndBtn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_wndBtn_Cancel.Location = new System.Drawing.Point(258, 355);
			this.m_wndBtn_Cancel.Name = "m_wndBtn_Cancel";
			this.m_wndBtn_Cancel.Size = new System.Drawing.Size(75, 23);
			this.m_wndBtn_Cancel.TabIndex = 6;
			this.m_wndBtn_Cancel.Text = "1Cancel";
			this.m_wndBtn_Cancel.UseVisualStyleBackColor = true;
			// 
			// m_wndChk_QuiesceGuestOS
			// 
			this.m_wndChk_QuiesceGuestOS.AutoSize = true;
			this.m_wndChk_QuiesceGuestOS.Location = new System.Drawing.Point(20, 47);
			this.m_wndChk_QuiesceGuestOS.Margin = new System.Windows.Forms.Padding(2);
			this.m_wndChk_QuiesceGuestOS.Name = "m_wndChk_QuiesceGuestOS";
			this.m_wndChk_QuiesceGuestOS.Size = new System.Drawing.Size(306, 17);
			this.m_wndChk_QuiesceGuestOS.TabIndex = 1;
			this.m_wndChk_QuiesceGuestOS.Text = "1Quiesce guest file system (Needs VMWare Tools installed)";
			this.m_wndChk_QuiesceGuestOS.UseVisualStyleBackColor = true;
			// 
			// m_wndLbl_VCenterHttpsPort
			// 
			this.m_wndLbl_VCenterHttpsPort.AutoSize = true;
			this.m_wndLbl_VCenterHttpsPort.Location = new System.Drawing.Point(17, 81);
			this.m_wndLbl_VCenterHttpsPort.Name = "m_wndLbl_VCenterHttpsPort";
			this.m_wndLbl_VCenterHttpsPort.Size = new System.Drawing.Size(163, 13);
			this.m_wndLbl_VCenterHttpsPort.TabIndex = 2;
			this.m_wndLbl_VCenterHttpsPort.Text = "Virtual Center Https Port Number:";
			// 
			// m_wndEdit_HttpsPort
			// 
			this.m_wndEdit_HttpsPort.Location = new System.Drawing.Point(20, 97);
			this.m_wndEdit_HttpsPort.Name = "m_wndEdit_HttpsPort";
			this.m_wndEdit_HttpsPort.Size = new System.Drawing.Size(100, 20);
			this.m_wndEdit_HttpsPort.TabIndex = 3;
			// 
			// m_wndLbl_VCenterHttpsPortHint
			// 
			this.m_wndLbl_VCenterHttpsPortHint.AutoSize = true;
			this.m_wndLbl_VCenterHttpsPortHint.Location = new System.Drawing.Point(126, 100);
			this.m_wndLbl_VCenterHttpsPortHint.Name = "m_wndLbl_VCenterHttpsPortHint";
			this.m_wndLbl_VCenterHttpsPortHint.Size = new System.Drawing.Size(145, 13);
			this.m_wndLbl_VCenterHttpsPortHint.TabIndex = 4;
			this.m_wndLbl_VCenterHttpsPortHint.Text = "(1 - 65535, the default is 443)";
			// 
			// m_wndGB_TestVCenterLogin
			// 
			this.m_wndGB_TestVCenterLogin.Controls.Add(this.m_wndEdit_Password2);
			this.m_wndGB_TestVCenterLogin.Controls.Add(this.m_wndLbl_Password2);
			this.m_wndGB_TestVCenterLogin.Controls.Add(this.m_wndBtn_TestLogin);
			this.m_wndGB_TestVCenterLogin.Controls.Add(this.m_wndEdit_Password);
			this.m_wndGB_TestVCenterLogin.Controls.Add(this.m_wndEdit_Username);
			this.m_wndGB_TestVCenterLogin.Controls.Add(this.m_wndLbl_Password);
			this.m_wndGB_TestVCenterLogin.Controls.Add(this.m_wndLbl_UserName);
			this.m_wndGB_TestVCenterLogin.Location = new System.Drawing.Point(20, 140);
			this.m_wndGB_TestVCenterLogin.Name = "m_wndGB_TestVCenterLogin";
			this.m_wndGB_TestVCenterLogin.Size = new System.Drawing.Size(306, 181);
			this.m_wndGB_TestVCenterLogin.TabIndex = 5;
			this.m_wndGB_TestVCenterLogin.TabStop = false;
			this.m_wndGB_TestVCenterLogin.Text = "1Test VCenter Login";
			// 
			// m_wndLbl_UserName
			// 
			this.m_wndLbl_UserName.AutoSize = true;
			this.m_wndLbl_UserName.Location = new System.Drawing.Point(18, 29);
			this.m_wndLbl_UserName.Name = "m_wndLbl_UserName";
			this.m_wndLbl_UserName.Size = new System.Drawing.Size(63, 13);
			this.m_wndLbl_UserName.TabIndex = 0;
			this.m_wndLbl_UserName.Text = "1UserName";
			// 
			// m_wndLbl_Password
			// 
			this.m_wndLbl_Password.AutoSize = true;
			this.m_wndLbl_Password.Location = new System.Drawing.Point(18, 74);
			this.m_wndLbl_Password.Name = "m_wndLbl_Password";
			this.m_wndLbl_Password.Size = new System.Drawing.Size(59, 13);
			this.m_wndLbl_Password.TabIndex = 2;
			this.m_wndLbl_Password.Text = "1Password";
			// 
			// m_wndEdit_Username
			// 
			this.m_wndEdit_Username.Location = new System.Drawing.Point(21, 45);
			this.m_wndEdit_Username.Name = "m_wndEdit_Username";
			this.m_wndEdit_Username.Size = new System.Drawing.Size(160, 20);
			this.m_wndEdit_Username.TabIndex = 1;
			// 
			// m_wndEdit_Password
			// 
			this.m_wndEdit_Password.Location = new System.Drawing.Point(21, 90);
			this.m_wndEdit_Password.Name = "m_wndEdit_Password";
			this.m_wndEdit_Password.PasswordChar = '*';
			this.m_wndEdit_Password.Size = new System.Drawing.Size(160, 20);
			this.m_wndEdit_Password.TabIndex = 3;
			// 
			// m_wndBtn_TestLogin
			// 
			this.m_wndBtn_TestLogin.Location = new System.Drawing.Point(201, 137);
			this.m_wndBtn_TestLogin.Name = "m_wndBtn_TestLogin";
			this.m_wndBtn_TestLogin.Size = new System.Drawing.Size(86, 23);
			this.m_wndBtn_TestLogin.TabIndex = 6;
			this.m_wndBtn_TestLogin.Text = "Test...";
			this.m_wndBtn_TestLogin.UseVisualStyleBackColor = true;
			this.m_wndBtn_TestLogin.Click += new System.EventHandler(this.OnBtnClick_TestLogin);
			// 
			// m_wndEdit_Password2
			// 
			this.m_wndEdit_Password2.Location = new System.Drawing.Point(21, 137);
			this.m_wndEdit_Password2.Name = "m_wndEdit_Password2";
			this.m_wndEdit_Password2.PasswordChar = '*';
			this.m_wndEdit_Password2.Size = new System.Drawing.Size(160, 20);
			this.m_wndEdit_Password2.TabIndex = 5;
			// 
			// m_wndLbl_Password2
			// 
			this.m_wndLbl_Password2.AutoSize = true;
			this.m_wndLbl_Password2.Location = new System.Drawing.Point(18, 121);
			this.m_wndLbl_Password2.Name = "m_wndLbl_Password2";
			this.m_wndLbl_Password2.Size = new System.Drawing.Size(97, 13);
			this.m_wndLbl_Password2.TabIndex = 4;
			this.m_wndLbl_Password2.Text = "1Confirm Password";
			// 
			// PopupDlg_VMWarePreferences
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(345, 390);
			this.Controls.Add(this.m_wndGB_TestVCenterLogin);
			this.Controls.Add(this.m_wndLbl_VCenterHttpsPortHint);
			this.Controls.Add(this.m_wndEdit_HttpsPort);
			this.Controls.Add(this.m_wndLbl_VCenterHttpsPort);
			this.Controls.Add(this.m_wndChk_QuiesceGuestOS);
			this.Controls.Add(this.m_wndBtn_OK);
			this.Controls.Add(this.m_wndBtn_Cancel);
			this.Controls.Add(this.m_wndChk_EnableMemorySnap);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "PopupDlg_VMWarePreferences";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "VMWare Snapshot Options";
			this.Load += new System.EventHandler(this.OnLoad);
			this.m_wndGB_TestVCenterLogin.ResumeLayout(false);
			this.m_wndGB_TestVCenterLogin.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
