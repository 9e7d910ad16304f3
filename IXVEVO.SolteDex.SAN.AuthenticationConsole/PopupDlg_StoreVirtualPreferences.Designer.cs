using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using EVLATROTools;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
	partial class PopupDlg_StoreVirtualPreferences
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PopupDlg_StoreVirtualPreferences ) );
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider( this.components );
			this.m_wndChk_EnableDisableSupportLogs = new System.Windows.Forms.CheckBox();
			this.m_wndBtn_OK = new System.Windows.Forms.Button();
			this.m_wndBtn_Cancel = new System.Windows.Forms.Button();
			this.m_wndEdit_SupportLogsDirectory = new System.Windows.Forms.TextBox();
			this.m_wndLbl_SupportLogsDirectory = new System.Windows.Forms.Label();
			this.m_wndBtn_LogDirBrowse = new System.Windows.Forms.Button();
			this.m_wndGB_SupportLogs = new System.Windows.Forms.GroupBox();
			this.m_wndCB_MaxLogFileSize = new System.Windows.Forms.ComboBox();
			this.m_wndLbl_MaxLogFileSize = new System.Windows.Forms.Label();
			this.m_wndLbl_BackupType = new System.Windows.Forms.Label();
			this.m_wndCB_BackupType = new System.Windows.Forms.ComboBox();
			this.m_wndLbl_SelectedBackupTypeHint = new System.Windows.Forms.Label();
			this.m_wndLbl_DefaultBackupTypeHint = new System.Windows.Forms.Label();
			this.m_wndChk_DefaultServerAssignmentInheritance = new System.Windows.Forms.CheckBox();
			this.m_wndGB_BackupType = new System.Windows.Forms.GroupBox();
			this.m_wndBtn_DeleteOldLogs = new System.Windows.Forms.Button();
			( (System.ComponentModel.ISupportInitialize)( this.errorProvider1 ) ).BeginInit();
			this.m_wndGB_SupportLogs.SuspendLayout();
			this.m_wndGB_BackupType.SuspendLayout();
			this.SuspendLayout();
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// m_wndChk_EnableDisableSupportLogs
			// 
			this.m_wndChk_EnableDisableSupportLogs.AutoSize = true;
			this.m_wndChk_EnableDisableSupportLogs.CausesValidation = false;
			this.errorProvider1.SetIconAlignment( this.m_wndChk_EnableDisableSupportLogs, System.Windows.Forms.ErrorIconAlignment.TopRight );
			this.m_wndChk_EnableDisableSupportLogs.Location = new System.Drawing.Point( 17, 23 );
			this.m_wndChk_EnableDisableSupportLogs.Name = "m_wndChk_EnableDisableSupportLogs";
			this.m_wndChk_EnableDisableSupportLogs.Size = new System.Drawing.Size( 125, 17 );
			this.m_wndChk_EnableDisableSupportLogs.TabIndex = 0;
			this.m_wndChk_EnableDisableSupportLogs.Text = "1Enable support logs";
			this.m_wndChk_EnableDisableSupportLogs.UseVisualStyleBackColor = true;
			// 
			// m_wndBtn_OK
			// 
			this.m_wndBtn_OK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_wndBtn_OK.AutoSize = true;
			this.m_wndBtn_OK.Location = new System.Drawing.Point( 348, 411 );
			this.m_wndBtn_OK.Name = "m_wndBtn_OK";
			this.m_wndBtn_OK.Size = new System.Drawing.Size( 75, 23 );
			this.m_wndBtn_OK.TabIndex = 3;
			this.m_wndBtn_OK.Text = "1OK";
			this.m_wndBtn_OK.UseVisualStyleBackColor = true;
			this.m_wndBtn_OK.Click += new System.EventHandler( this.OnOK );
			// 
			// m_wndBtn_Cancel
			// 
			this.m_wndBtn_Cancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_wndBtn_Cancel.AutoSize = true;
			this.m_wndBtn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_wndBtn_Cancel.Location = new System.Drawing.Point( 429, 411 );
			this.m_wndBtn_Cancel.Name = "m_wndBtn_Cancel";
			this.m_wndBtn_Cancel.Size = new System.Drawing.Size( 75, 23 );
			this.m_wndBtn_Cancel.TabIndex = 4;
			this.m_wndBtn_Cancel.Text = "1Cancel";
			this.m_wndBtn_Cancel.UseVisualStyleBackColor = true;
			// 
			// m_wndEdit_SupportLogsDirectory
			// 
			this.m_wndEdit_SupportLogsDirectory.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_wndEdit_SupportLogsDirectory.Location = new System.Drawing.Point( 17, 71 );
			this.m_wndEdit_SupportLogsDirectory.Margin = new System.Windows.Forms.Padding( 3, 3, 20, 3 );
			this.m_wndEdit_SupportLogsDirectory.Name = "m_wndEdit_SupportLogsDirectory";
			this.m_wndEdit_SupportLogsDirectory.ReadOnly = true;
			this.m_wndEdit_SupportLogsDirectory.Size = new System.Drawing.Size( 463, 20 );
			this.m_wndEdit_SupportLogsDirectory.TabIndex = 2;
			this.m_wndEdit_SupportLogsDirectory.TabStop = false;
			this.m_wndEdit_SupportLogsDirectory.Validating += new System.ComponentModel.CancelEventHandler( this.SupportLogsDirectoryTextBox_Validating );
			// 
			// m_wndLbl_SupportLogsDirectory
			// 
			this.m_wndLbl_SupportLogsDirectory.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_wndLbl_SupportLogsDirectory.AutoSize = true;
			this.m_wndLbl_SupportLogsDirectory.Location = new System.Drawing.Point( 17, 50 );
			this.m_wndLbl_SupportLogsDirectory.Name = "m_wndLbl_SupportLogsDirectory";
			this.m_wndLbl_SupportLogsDirectory.Size = new System.Drawing.Size( 118, 13 );
			this.m_wndLbl_SupportLogsDirectory.TabIndex = 1;
			this.m_wndLbl_SupportLogsDirectory.Text = "1Support logs directory:";
			// 
			// m_wndBtn_LogDirBrowse
			// 
			this.m_wndBtn_LogDirBrowse.Location = new System.Drawing.Point( 405, 97 );
			this.m_wndBtn_LogDirBrowse.Name = "m_wndBtn_LogDirBrowse";
			this.m_wndBtn_LogDirBrowse.Size = new System.Drawing.Size( 75, 23 );
			this.m_wndBtn_LogDirBrowse.TabIndex = 3;
			this.m_wndBtn_LogDirBrowse.Text = "1Browse";
			this.m_wndBtn_LogDirBrowse.UseVisualStyleBackColor = true;
			this.m_wndBtn_LogDirBrowse.Click += new System.EventHandler( this.OnBtnClicked_BrowseLogDirectory );
			// 
			// m_wndGB_SupportLogs
			// 
			this.m_wndGB_SupportLogs.Controls.Add( this.m_wndBtn_DeleteOldLogs );
			this.m_wndGB_SupportLogs.Controls.Add( this.m_wndCB_MaxLogFileSize );
			this.m_wndGB_SupportLogs.Controls.Add( this.m_wndLbl_MaxLogFileSize );
			this.m_wndGB_SupportLogs.Controls.Add( this.m_wndBtn_LogDirBrowse );
			this.m_wndGB_SupportLogs.Controls.Add( this.m_wndLbl_SupportLogsDirectory );
			this.m_wndGB_SupportLogs.Controls.Add( this.m_wndChk_EnableDisableSupportLogs );
			this.m_wndGB_SupportLogs.Controls.Add( this.m_wndEdit_SupportLogsDirectory );
			this.m_wndGB_SupportLogs.Location = new System.Drawing.Point( 12, 174 );
			this.m_wndGB_SupportLogs.Name = "m_wndGB_SupportLogs";
			this.m_wndGB_SupportLogs.Size = new System.Drawing.Size( 492, 176 );
			this.m_wndGB_SupportLogs.TabIndex = 1;
			this.m_wndGB_SupportLogs.TabStop = false;
			this.m_wndGB_SupportLogs.Text = "1Support Log Configuration";
			// 
			// m_wndCB_MaxLogFileSize
			// 
			this.m_wndCB_MaxLogFileSize.FormattingEnabled = true;
			this.m_wndCB_MaxLogFileSize.Location = new System.Drawing.Point( 21, 123 );
			this.m_wndCB_MaxLogFileSize.Name = "m_wndCB_MaxLogFileSize";
			this.m_wndCB_MaxLogFileSize.Size = new System.Drawing.Size( 108, 21 );
			this.m_wndCB_MaxLogFileSize.TabIndex = 5;
			// 
			// m_wndLbl_MaxLogFileSize
			// 
			this.m_wndLbl_MaxLogFileSize.AutoSize = true;
			this.m_wndLbl_MaxLogFileSize.Location = new System.Drawing.Point( 14, 107 );
			this.m_wndLbl_MaxLogFileSize.Name = "m_wndLbl_MaxLogFileSize";
			this.m_wndLbl_MaxLogFileSize.Size = new System.Drawing.Size( 121, 13 );
			this.m_wndLbl_MaxLogFileSize.TabIndex = 4;
			this.m_wndLbl_MaxLogFileSize.Text = "1Max Log File Size (MB)";
			// 
			// m_wndLbl_BackupType
			// 
			this.m_wndLbl_BackupType.AutoSize = true;
			this.m_wndLbl_BackupType.Location = new System.Drawing.Point( 13, 23 );
			this.m_wndLbl_BackupType.Name = "m_wndLbl_BackupType";
			this.m_wndLbl_BackupType.Size = new System.Drawing.Size( 110, 13 );
			this.m_wndLbl_BackupType.TabIndex = 0;
			this.m_wndLbl_BackupType.Text = "1Select Backup Type";
			// 
			// m_wndCB_BackupType
			// 
			this.m_wndCB_BackupType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_wndCB_BackupType.FormattingEnabled = true;
			this.m_wndCB_BackupType.Location = new System.Drawing.Point( 16, 39 );
			this.m_wndCB_BackupType.Name = "m_wndCB_BackupType";
			this.m_wndCB_BackupType.Size = new System.Drawing.Size( 240, 21 );
			this.m_wndCB_BackupType.TabIndex = 1;
			this.m_wndCB_BackupType.SelectedIndexChanged += new System.EventHandler( this.OnSelIndexChanged_BackupType );
			// 
			// m_wndLbl_SelectedBackupTypeHint
			// 
			this.m_wndLbl_SelectedBackupTypeHint.Location = new System.Drawing.Point( 16, 64 );
			this.m_wndLbl_SelectedBackupTypeHint.Name = "m_wndLbl_SelectedBackupTypeHint";
			this.m_wndLbl_SelectedBackupTypeHint.Size = new System.Drawing.Size( 449, 75 );
			this.m_wndLbl_SelectedBackupTypeHint.TabIndex = 2;
			this.m_wndLbl_SelectedBackupTypeHint.Text = "1Hint for backup type: Full backup: all files, regardless of whether they have bee" +
				"n marked as backed up or not, are saved. This is the default backup type and sch" +
				"ema, and all writers support it. ";
			// 
			// m_wndLbl_DefaultBackupTypeHint
			// 
			this.m_wndLbl_DefaultBackupTypeHint.AutoSize = true;
			this.m_wndLbl_DefaultBackupTypeHint.Location = new System.Drawing.Point( 262, 42 );
			this.m_wndLbl_DefaultBackupTypeHint.Name = "m_wndLbl_DefaultBackupTypeHint";
			this.m_wndLbl_DefaultBackupTypeHint.Size = new System.Drawing.Size( 122, 13 );
			this.m_wndLbl_DefaultBackupTypeHint.TabIndex = 3;
			this.m_wndLbl_DefaultBackupTypeHint.Text = "1(Default is Full Backup)";
			// 
			// m_wndChk_DefaultServerAssignmentInheritance
			// 
			this.m_wndChk_DefaultServerAssignmentInheritance.AutoSize = true;
			this.m_wndChk_DefaultServerAssignmentInheritance.Location = new System.Drawing.Point( 12, 366 );
			this.m_wndChk_DefaultServerAssignmentInheritance.Name = "m_wndChk_DefaultServerAssignmentInheritance";
			this.m_wndChk_DefaultServerAssignmentInheritance.Size = new System.Drawing.Size( 383, 17 );
			this.m_wndChk_DefaultServerAssignmentInheritance.TabIndex = 2;
			this.m_wndChk_DefaultServerAssignmentInheritance.Text = "1Copy volume server assignments to snapshots for 3rd party VSS snapshots";
			this.m_wndChk_DefaultServerAssignmentInheritance.UseVisualStyleBackColor = true;
			// 
			// m_wndGB_BackupType
			// 
			this.m_wndGB_BackupType.Controls.Add( this.m_wndLbl_SelectedBackupTypeHint );
			this.m_wndGB_BackupType.Controls.Add( this.m_wndLbl_BackupType );
			this.m_wndGB_BackupType.Controls.Add( this.m_wndLbl_DefaultBackupTypeHint );
			this.m_wndGB_BackupType.Controls.Add( this.m_wndCB_BackupType );
			this.m_wndGB_BackupType.Location = new System.Drawing.Point( 12, 12 );
			this.m_wndGB_BackupType.Name = "m_wndGB_BackupType";
			this.m_wndGB_BackupType.Size = new System.Drawing.Size( 492, 156 );
			this.m_wndGB_BackupType.TabIndex = 0;
			this.m_wndGB_BackupType.TabStop = false;
			this.m_wndGB_BackupType.Text = "1Snapshot Backup Type";
			// 
			// m_wndBtn_DeleteOldLogs
			// 
			this.m_wndBtn_DeleteOldLogs.Location = new System.Drawing.Point( 349, 147 );
			this.m_wndBtn_DeleteOldLogs.Name = "m_wndBtn_DeleteOldLogs";
			this.m_wndBtn_DeleteOldLogs.Size = new System.Drawing.Size( 131, 23 );
			this.m_wndBtn_DeleteOldLogs.TabIndex = 6;
			this.m_wndBtn_DeleteOldLogs.Text = "1Delete Old Logs";
			this.m_wndBtn_DeleteOldLogs.UseVisualStyleBackColor = true;
			this.m_wndBtn_DeleteOldLogs.Click += new System.EventHandler( this.OnBtnClicked_DeleteOldLogs );
			// 
			// PopupDlg_StoreVirtualPreferences
			// 
			this.AcceptButton = this.m_wndBtn_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_wndBtn_Cancel;
			this.ClientSize = new System.Drawing.Size( 516, 446 );
			this.Controls.Add( this.m_wndGB_BackupType );
			this.Controls.Add( this.m_wndChk_DefaultServerAssignmentInheritance );
			this.Controls.Add( this.m_wndGB_SupportLogs );
			this.Controls.Add( this.m_wndBtn_OK );
			this.Controls.Add( this.m_wndBtn_Cancel );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.Name = "PopupDlg_StoreVirtualPreferences";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PopupDlgSupportLogs";
			this.Load += new System.EventHandler( this.OnLoad );
			( (System.ComponentModel.ISupportInitialize)( this.errorProvider1 ) ).EndInit();
			this.m_wndGB_SupportLogs.ResumeLayout( false );
			this.m_wndGB_SupportLogs.PerformLayout();
			this.m_wndGB_BackupType.ResumeLayout( false );
			this.m_wndGB_BackupType.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion // Windows Form Designer generated code
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.Button m_wndBtn_OK;
		private System.Windows.Forms.Button m_wndBtn_Cancel;
		private System.Windows.Forms.CheckBox m_wndChk_EnableDisableSupportLogs;
		private System.Windows.Forms.Button m_wndBtn_LogDirBrowse;
		private System.Windows.Forms.Label m_wndLbl_SupportLogsDirectory;
		private System.Windows.Forms.TextBox m_wndEdit_SupportLogsDirectory;
		private System.Windows.Forms.ComboBox m_wndCB_BackupType;
		private System.Windows.Forms.Label m_wndLbl_BackupType;
		private System.Windows.Forms.GroupBox m_wndGB_SupportLogs;
		private System.Windows.Forms.Label m_wndLbl_SelectedBackupTypeHint;
		private System.Windows.Forms.ComboBox m_wndCB_MaxLogFileSize;
		private System.Windows.Forms.Label m_wndLbl_MaxLogFileSize;
		private System.Windows.Forms.Label m_wndLbl_DefaultBackupTypeHint;
		private System.Windows.Forms.GroupBox m_wndGB_BackupType;
		private System.Windows.Forms.CheckBox m_wndChk_DefaultServerAssignmentInheritance;
		private System.Windows.Forms.Button m_wndBtn_DeleteOldLogs;
	}
}
