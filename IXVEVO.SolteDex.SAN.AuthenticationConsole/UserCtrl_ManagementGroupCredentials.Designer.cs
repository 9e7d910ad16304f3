namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
	partial class UserCtrl_ManagementGroupCredentials
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.PictureBox m_wndBM_TestResultsIcon;
		private System.Windows.Forms.TextBox m_wndEdit_Password2;
		private System.Windows.Forms.Label m_wndLbl_Pswd2;
		private System.Windows.Forms.Label m_wndLbl_Pswd1;
		private System.Windows.Forms.Label m_wndLbl_UserName;
		private System.Windows.Forms.TextBox m_wndEdit_UserName;
		private System.Windows.Forms.TextBox m_wndEdit_Password1;
		private System.Windows.Forms.Button m_wndBtn_Test;
		private System.Windows.Forms.Label m_wndLbl_TestResults;
		private System.Windows.Forms.TextBox m_wndEdit_MGName;
		private System.Windows.Forms.CheckBox m_wndChk_UseDefaultCredentials;
		private System.Windows.Forms.Label m_wndLbl_Header;
		private System.Windows.Forms.Label m_wndLbl_MangementGroupName;

		protected override void Dispose (bool disposing)
			{
			if (disposing && components != null)
				{
				components.Dispose ();
				}
			base.Dispose (disposing);
			}

		private void InitializeComponent ()
			{
			this.components = new System.ComponentModel.Container ();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider (this.components);
			this.m_wndChk_UseDefaultCredentials = new System.Windows.Forms.CheckBox ();
			this.m_wndEdit_MGName = new System.Windows.Forms.TextBox ();
			this.m_wndLbl_MangementGroupName = new System.Windows.Forms.Label ();
			this.m_wndLbl_TestResults = new System.Windows.Forms.Label ();
			this.m_wndBtn_Test = new System.Windows.Forms.Button ();
			this.m_wndEdit_Password1 = new System.Windows.Forms.TextBox ();
			this.m_wndEdit_UserName = new System.Windows.Forms.TextBox ();
			this.m_wndLbl_UserName = new System.Windows.Forms.Label ();
			this.m_wndLbl_Pswd1 = new System.Windows.Forms.Label ();
			this.m_wndLbl_Header = new System.Windows.Forms.Label ();
			this.m_wndLbl_Pswd2 = new System.Windows.Forms.Label ();
			this.m_wndEdit_Password2 = new System.Windows.Forms.TextBox ();
			this.m_wndBM_TestResultsIcon = new System.Windows.Forms.PictureBox ();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit ();
			((System.ComponentModel.ISupportInitialize)(this.m_wndBM_TestResultsIcon)).BeginInit ();
			this.SuspendLayout ();
			//
			// errorProvider1
			//
			this.errorProvider1.ContainerControl = this;
			//
			// m_wndChk_UseDefaultCredentials
			//
			this.m_wndChk_UseDefaultCredentials.AutoSize = true;
			this.m_wndChk_UseDefaultCredentials.Location = new System.Drawing.Point (15, 137);
			this.m_wndChk_UseDefaultCredentials.Name = "m_wndChk_UseDefaultCredentials";
			this.m_wndChk_UseDefaultCredentials.Size = new System.Drawing.Size (146, 17);
			this.m_wndChk_UseDefaultCredentials.TabIndex = 3;
			this.m_wndChk_UseDefaultCredentials.Text = "1Use default credentials: ";
			this.m_wndChk_UseDefaultCredentials.UseVisualStyleBackColor = true;
			this.m_wndChk_UseDefaultCredentials.CheckedChanged += new System.EventHandler (this.OnCheckChanged_UseDefaultCredentials);
			//
			// m_wndEdit_MGName
			//
			this.m_wndEdit_MGName.Location = new System.Drawing.Point (15, 107);
			this.m_wndEdit_MGName.MaxLength = 40;
			this.m_wndEdit_MGName.Name = "m_wndEdit_MGName";
			this.m_wndEdit_MGName.Size = new System.Drawing.Size (290, 20);
			this.m_wndEdit_MGName.TabIndex = 2;
			this.m_wndEdit_MGName.Validating += new System.ComponentModel.CancelEventHandler (this.manGroupTextBox_Validating);
			//
			// m_wndLbl_MangementGroupName
			//
			this.m_wndLbl_MangementGroupName.AutoSize = true;
			this.m_wndLbl_MangementGroupName.Location = new System.Drawing.Point (15, 89);
			this.m_wndLbl_MangementGroupName.Name = "m_wndLbl_MangementGroupName";
			this.m_wndLbl_MangementGroupName.Size = new System.Drawing.Size (108, 13);
			this.m_wndLbl_MangementGroupName.TabIndex = 1;
			this.m_wndLbl_MangementGroupName.Text = "1Management group:";
			//
			// m_wndLbl_TestResults
			//
			this.m_wndLbl_TestResults.Location = new System.Drawing.Point (15, 392);
			this.m_wndLbl_TestResults.Name = "m_wndLbl_TestResults";
			this.m_wndLbl_TestResults.Size = new System.Drawing.Size (368, 41);
			this.m_wndLbl_TestResults.TabIndex = 11;
			this.m_wndLbl_TestResults.Text = "1Test succeeded.  The credentials are valid.";
			//
			// m_wndBtn_Test
			//
			this.m_wndBtn_Test.AutoSize = true;
			this.m_wndBtn_Test.Location = new System.Drawing.Point (15, 360);
			this.m_wndBtn_Test.Name = "m_wndBtn_Test";
			this.m_wndBtn_Test.Size = new System.Drawing.Size (80, 23);
			this.m_wndBtn_Test.TabIndex = 10;
			this.m_wndBtn_Test.Text = "1Test";
			this.m_wndBtn_Test.UseVisualStyleBackColor = true;
			this.m_wndBtn_Test.Click += new System.EventHandler (this.OnBtnClicked_TestCredentials);
			//
			// m_wndEdit_Password1
			//
			this.m_wndEdit_Password1.Location = new System.Drawing.Point (15, 258);
			this.m_wndEdit_Password1.MaxLength = 40;
			this.m_wndEdit_Password1.Name = "m_wndEdit_Password1";
			this.m_wndEdit_Password1.PasswordChar = '*';
			this.m_wndEdit_Password1.Size = new System.Drawing.Size (290, 20);
			this.m_wndEdit_Password1.TabIndex = 7;
			this.m_wndEdit_Password1.UseSystemPasswordChar = true;
			this.m_wndEdit_Password1.TextChanged += new System.EventHandler (this.OnChangeText_Credentials);
			this.m_wndEdit_Password1.Validating += new System.ComponentModel.CancelEventHandler (this.passwordTextBox_Validating);
			//
			// m_wndEdit_UserName
			//
			this.m_wndEdit_UserName.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.m_wndEdit_UserName.Location = new System.Drawing.Point (15, 209);
			this.m_wndEdit_UserName.MaxLength = 40;
			this.m_wndEdit_UserName.Name = "m_wndEdit_UserName";
			this.m_wndEdit_UserName.Size = new System.Drawing.Size (290, 20);
			this.m_wndEdit_UserName.TabIndex = 5;
			this.m_wndEdit_UserName.TextChanged += new System.EventHandler (this.OnChangeText_Credentials);
			this.m_wndEdit_UserName.Validating += new System.ComponentModel.CancelEventHandler (this.usernameTextBox_Validating);
			//
			// m_wndLbl_UserName
			//
			this.m_wndLbl_UserName.AutoSize = true;
			this.m_wndLbl_UserName.Location = new System.Drawing.Point (15, 191);
			this.m_wndLbl_UserName.Name = "m_wndLbl_UserName";
			this.m_wndLbl_UserName.Size = new System.Drawing.Size (64, 13);
			this.m_wndLbl_UserName.TabIndex = 4;
			this.m_wndLbl_UserName.Text = "1Username:";
			//
			// m_wndLbl_Pswd1
			//
			this.m_wndLbl_Pswd1.AutoSize = true;
			this.m_wndLbl_Pswd1.Location = new System.Drawing.Point (15, 240);
			this.m_wndLbl_Pswd1.Name = "m_wndLbl_Pswd1";
			this.m_wndLbl_Pswd1.Size = new System.Drawing.Size (62, 13);
			this.m_wndLbl_Pswd1.TabIndex = 6;
			this.m_wndLbl_Pswd1.Text = "1Password:";
			//
			// m_wndLbl_Header
			//
			this.m_wndLbl_Header.Location = new System.Drawing.Point (15, 15);
			this.m_wndLbl_Header.Name = "m_wndLbl_Header";
			this.m_wndLbl_Header.Size = new System.Drawing.Size (368, 62);
			this.m_wndLbl_Header.TabIndex = 0;
			this.m_wndLbl_Header.Text = "1Can we simplify the intro text here?";
			//
			// m_wndLbl_Pswd2
			//
			this.m_wndLbl_Pswd2.AutoSize = true;
			this.m_wndLbl_Pswd2.Location = new System.Drawing.Point (15, 287);
			this.m_wndLbl_Pswd2.Name = "m_wndLbl_Pswd2";
			this.m_wndLbl_Pswd2.Size = new System.Drawing.Size (100, 13);
			this.m_wndLbl_Pswd2.TabIndex = 8;
			this.m_wndLbl_Pswd2.Text = "1Confirm Password:";
			//
			// m_wndEdit_Password2
			//
			this.m_wndEdit_Password2.Location = new System.Drawing.Point (15, 306);
			this.m_wndEdit_Password2.MaxLength = 40;
			this.m_wndEdit_Password2.Name = "m_wndEdit_Password2";
			this.m_wndEdit_Password2.PasswordChar = '*';
			this.m_wndEdit_Password2.Size = new System.Drawing.Size (290, 20);
			this.m_wndEdit_Password2.TabIndex = 9;
			this.m_wndEdit_Password2.UseSystemPasswordChar = true;
			this.m_wndEdit_Password2.TextChanged += new System.EventHandler (this.OnChangeText_Credentials);
			this.m_wndEdit_Password2.Validating += new System.ComponentModel.CancelEventHandler (this.passwordTextBox2_Validating);
			//
			// m_wndBM_TestResultsIcon
			//
			this.m_wndBM_TestResultsIcon.Location = new System.Drawing.Point (101, 360);
			this.m_wndBM_TestResultsIcon.Name = "m_wndBM_TestResultsIcon";
			this.m_wndBM_TestResultsIcon.Padding = new System.Windows.Forms.Padding (0, 5, 0, 0);
			this.m_wndBM_TestResultsIcon.Size = new System.Drawing.Size (22, 23);
			this.m_wndBM_TestResultsIcon.TabIndex = 14;
			this.m_wndBM_TestResultsIcon.TabStop = false;
			//
			// UserCtrl_ManagementGroupCredentials
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add (this.m_wndEdit_Password2);
			this.Controls.Add (this.m_wndEdit_Password1);
			this.Controls.Add (this.m_wndEdit_UserName);
			this.Controls.Add (this.m_wndLbl_Pswd2);
			this.Controls.Add (this.m_wndBtn_Test);
			this.Controls.Add (this.m_wndLbl_Pswd1);
			this.Controls.Add (this.m_wndLbl_TestResults);
			this.Controls.Add (this.m_wndLbl_Header);
			this.Controls.Add (this.m_wndLbl_MangementGroupName);
			this.Controls.Add (this.m_wndLbl_UserName);
			this.Controls.Add (this.m_wndEdit_MGName);
			this.Controls.Add (this.m_wndChk_UseDefaultCredentials);
			this.Controls.Add (this.m_wndBM_TestResultsIcon);
			this.Name = "UserCtrl_ManagementGroupCredentials";
			this.Size = new System.Drawing.Size (400, 450);
			this.Load += new System.EventHandler (this.OnLoad);
			this.Enter += new System.EventHandler (this.OnEnter);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit ();
			((System.ComponentModel.ISupportInitialize)(this.m_wndBM_TestResultsIcon)).EndInit ();
			this.ResumeLayout (false);
			this.PerformLayout ();
			}
	}
}
