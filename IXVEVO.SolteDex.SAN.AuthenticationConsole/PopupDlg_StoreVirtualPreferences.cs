/*
 * Shows and saves the snapshot backup and support log preferences. The constructor fills the combo
 * boxes with localized text, then LoadFromRegistry selects the saved values and records the
 * original logging flag and log size. When OK is clicked, the child controls are validated and
 * SaveToRegistry writes every setting. A service restart is offered when the logging state
 * changed, or when logging was on and the size changed. The delete-old-logs button works apart
 * from this flow and removes log files from the folder path already stored in the registry.
 */
using System;
using System.Windows.Forms;
using EVLATROTools;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
	public partial class PopupDlg_StoreVirtualPreferences : Form
	{
		#region constructor, init

		public PopupDlg_StoreVirtualPreferences()
		{
			InitializeComponent();
			errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;

			this.Text = LocalizedStrings.DlgPref_Title;

			// init backup type combo box
			m_wndGB_BackupType.Text = LocalizedStrings.DlgPref_GBBackupType;
			m_wndLbl_BackupType.Text = LocalizedStrings.DlgPref_LabelText_BackupType;
			// The order of these four items must match m_iComboBoxBackupTypes, because the
			// selected index is turned into a registry value by its position.
			m_wndCB_BackupType.Items.Add( LocalizedStrings.DlgPref_ComboText_BackupType_Full );
			m_wndCB_BackupType.Items.Add( LocalizedStrings.DlgPref_ComboText_BackupType_Incremental );
			m_wndCB_BackupType.Items.Add( LocalizedStrings.DlgPref_ComboText_BackupType_Differential );
			m_wndCB_BackupType.Items.Add( LocalizedStrings.DlgPref_ComboText_BackupType_Copy );
			m_wndLbl_DefaultBackupTypeHint.Text = LocalizedStrings.DlgPref_LabelText_HintBackupTypeDefaultHint;
			m_wndLbl_SelectedBackupTypeHint.Text = "";

			m_wndCB_BackupType.SelectedIndex = 0;
			// The handler reads only the combo box and ignores its arguments, so passing nulls is
			// enough to show the hint for the default first entry.
			this.OnSelIndexChanged_BackupType( null, null );

			// init logging group box
			m_wndGB_SupportLogs.Text = LocalizedStrings.DlgPref_GBSupportLogCfg;
			m_wndChk_EnableDisableSupportLogs.Text = LocalizedStrings.DlgPref_CheckBoxText_EnableSupportLogs;
			m_wndLbl_SupportLogsDirectory.Text = LocalizedStrings.DlgPref_LabelText_SupportLogsDirectory + ":";
			m_wndBtn_LogDirBrowse.Text = LocalizedStrings.Browse;
			m_wndLbl_MaxLogFileSize.Text = LocalizedStrings.DlgPref_LabelText_MaxLogFileSize;

			// VSS group box
			m_wndChk_DefaultServerAssignmentInheritance.Text = LocalizedStrings.DlgPref_CheckBoxText_InheritServerAssignments;
			m_wndBtn_DeleteOldLogs.Text = LocalizedStrings.DlgPref_Btn_DeleteOldLogs;

			// buttons at bottom of form
			this.m_wndBtn_OK.Text = LocalizedStrings.OK;
			this.m_wndBtn_Cancel.Text = LocalizedStrings.Cancel;

			// populate the combobox with predefined log file sizes
			for( int i = 0; i < m_iDefaultLogFileSizes_MB.Length; i++ )
				m_wndCB_MaxLogFileSize.Items.Add( m_iDefaultLogFileSizes_MB[i].ToString() );

			// load the rest of the settings from the registry
			LoadFromRegistry();
		}

		/// <summary>
		/// Must run after both combo boxes are filled, because it selects entries by index and adds
		/// to the size list.
		/// </summary>
		void LoadFromRegistry()
		{
			// get saved settings from the registry
			bool bLoggingEnabled = EVLATROTools.EVLATRORegistry.AASM_IsSupportLogsEnabled();
			m_wndChk_EnableDisableSupportLogs.Checked = bLoggingEnabled;
			m_wndChk_DefaultServerAssignmentInheritance.Checked = EVLATRORegistry.AASM_GetVSSDefaultServerAssignmentInheritance();
			// Kept so SaveToRegistry can tell whether the user toggled logging, which decides the
			// restart prompt.
			m_bOriginalLoggingEnabled = bLoggingEnabled;

			string strLogsDir = EVLATRORegistry.AASM_GetSupportLogDirectory();
			m_wndEdit_SupportLogsDirectory.Text = strLogsDir;

			int iBackupType = EVLATRORegistry.AASM_GetRequestorBackupType();
			// Registry value 5 matches index 3. If no entry matches, the selection set in the
			// constructor stays. If several match, the last one wins because there is no break.
			for( int i = 0; i < m_iComboBoxBackupTypes.Length; i++ )
			{
				// Changing SelectedIndex fires OnSelIndexChanged_BackupType through the designer
				// wiring, so the hint follows the loaded value.
				if( iBackupType == m_iComboBoxBackupTypes[i] )
				{
					m_wndCB_BackupType.SelectedIndex = i;
				}
			}

			m_iOriginalMaxLogSizeMB = EVLATRORegistry.AASM_GetMaxSupportLogSize_MB();
			for( int i = 0; i < m_iDefaultLogFileSizes_MB.Length; i++ )
			{
				// A stored 10 selects index 3. A stored 7 matches nothing, so on the last pass (i
				// == 9) "7" is added as item 10 and selected. The preset list itself is left
				// unchanged.
				if( m_iDefaultLogFileSizes_MB[i] == m_iOriginalMaxLogSizeMB )
				{
					m_wndCB_MaxLogFileSize.SelectedIndex = i;
					break;
				}
				else if( i == m_iDefaultLogFileSizes_MB.Length - 1 )
				{
					// got through the full list and didn't find the value.. so add the value and select it
					int newIndex = m_wndCB_MaxLogFileSize.Items.Add( m_iOriginalMaxLogSizeMB.ToString() );
					m_wndCB_MaxLogFileSize.SelectedIndex = newIndex;
				}
			}
		}

		#endregion // constructor, init

		void OnLoad( object sender, EventArgs e )
		{
			m_wndCB_BackupType.Focus();
			// Lets Enter trigger OnOK.
			this.AcceptButton = m_wndBtn_OK;
		}

		#region methods for saving the dialog box data to the registry (validation occurs first)

		/// <summary>
		/// Assumes OnOK has already run ValidateChildren. The log folder is written without being
		/// checked again here.
		/// </summary>
		bool SaveToRegistry()
		{ // validation of controls has occurred

			bool bEnableSupportLogs = m_wndChk_EnableDisableSupportLogs.Checked;

			// Only a change from the loaded state counts. Turning logging off and back on saves
			// without a restart.
			if( bEnableSupportLogs != m_bOriginalLoggingEnabled )
			{
				m_bServicesMustRestart = true;
			}

			EVLATRORegistry.AASM_SetSupportLogsEnabled( m_wndChk_EnableDisableSupportLogs.Checked );
			EVLATRORegistry.AASM_SetSupportLogDirectory( m_wndEdit_SupportLogsDirectory.Text );
			EVLATRORegistry.AASM_SetVSSDefaultServerAssignmentInheritance( 
				m_wndChk_DefaultServerAssignmentInheritance.Checked );

			// Applies the logging choice to this process at once, without waiting for a restart.
			if( bEnableSupportLogs )
				Log.OpenDebugLogFile();
			else
				Log.CloseDebugLogFile();

			int iComboIdx = m_wndCB_BackupType.SelectedIndex;
			// The combo box is a drop-down list filled in the constructor, so its index stays
			// within the four-entry table.
			int iBackupTypeInRegistry = m_iComboBoxBackupTypes[iComboIdx];
			EVLATRORegistry.AASM_SetRequestorBackupType( iBackupTypeInRegistry );

			// The size box is editable, so its text may be any typed value and not only a preset.
			string strLogFileSize = m_wndCB_MaxLogFileSize.Text;
			try
			{
				// Non-numeric or empty text such as "abc" makes Convert throw. The error is
				// logged and shown at the box, the size is not saved, and the dialog stays open.
				int iLogSize = Convert.ToInt32( strLogFileSize );
				// A size change flags a restart only when logging was on at load time.
				if( m_bOriginalLoggingEnabled && iLogSize != m_iOriginalMaxLogSizeMB )
				{
					m_bServicesMustRestart = true;
				}
				EVLATRORegistry.AASM_SetMaxSupportLogSize_MB( iLogSize );
			}
			catch( Exception eLogSize )
			{
				Log.LogError( eLogSize );
				errorProvider1.SetError( m_wndCB_MaxLogFileSize, LocalizedStrings.IncorrectFormat );
				return false;
			}
			return true;
		}

		#endregion // methods for saving the dialog box data to the registry (validation occurs first)

		void OnBtnClicked_BrowseLogDirectory( object sender, EventArgs e )
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			dlg.SelectedPath = m_wndEdit_SupportLogsDirectory.Text;
			DialogResult result = dlg.ShowDialog();
			if( result == DialogResult.OK )
			{
				m_wndEdit_SupportLogsDirectory.Text = dlg.SelectedPath;
			}
			dlg.Dispose();
		}

		/// <summary>
		/// Reads m_bValidInput, which only the folder box's Validating handler sets. The form stays
		/// open when that check fails, or when SaveToRegistry refuses the log size.
		/// </summary>
		void OnOK( object sender, EventArgs e )
		{
			this.ValidateChildren();
			if( false == m_bValidInput )
				return;
			else if( !this.SaveToRegistry() )
				return;

			// stop/restart services if necessary
			if( m_bServicesMustRestart )
			{
				DialogResult result = MessageBox.Show( this, LocalizedStrings.WarningMsg_VSSServicesMustBeRestarted,
					LocalizedStrings.RestartServiceMsgBox, MessageBoxButtons.YesNo, MessageBoxIcon.Question );
				if( DialogResult.Yes == result )
				{
					// stop the services
					bool bStopVSS = EVLATROUtils.StopVSSService();
					// A failed stop is reported, and that service is then not started again.
					if( false == bStopVSS )
					{
						MessageBox.Show( LocalizedStrings.ErrorMsg_FailedToStopService_VSS );
					}

					bool bStopCIM = EVLATROUtils.StopCIMService();
					if( false == bStopCIM )
					{
						MessageBox.Show( LocalizedStrings.ErrorMsg_FailedToStopService_CIM );
					}

					// start the services
					bool bStartVSS = true;
					bool bStartCIM = true;
					Cursor.Current = Cursors.WaitCursor;
					if( bStopVSS )
					{
						bStartVSS = EVLATROUtils.StartVSSService();
					}
					if( bStopCIM )
					{
						bStartCIM = EVLATROUtils.StartCIMService();
					}
					Cursor.Current = Cursors.Default;
					if( false == bStartVSS )
					{
						MessageBox.Show( LocalizedStrings.ErrorMsg_FailedToStartService_VSS );
					}
					if( !bStartCIM )
					{
						MessageBox.Show( LocalizedStrings.ErrorMsg_FailedToStartService_CIM );
					}
				}
			}

			// close
			this.Close();
		}

		/// <summary>
		/// The text box is read-only and not a tab stop, so this mainly runs through
		/// ValidateChildren in OnOK. A folder that EVLATROUtils.IsDriveTypeLocal rejects shows the
		/// error icon and blocks saving.
		/// </summary>
		void SupportLogsDirectoryTextBox_Validating( object sender, System.ComponentModel.CancelEventArgs e )
		{
			String strDir = ((TextBox)sender).Text;

			if( EVLATROUtils.IsDriveTypeLocal( strDir ) )
			{
				errorProvider1.SetError( ((Control)sender), null );
				m_bValidInput = true;
			}
			else
			{
				errorProvider1.SetError( ((Control)sender), LocalizedStrings.SelectLocalDrive );
				m_bValidInput = false;
			}
		}

		void OnSelIndexChanged_BackupType( Object sender, EventArgs e )
		{
			int iCurSel = m_wndCB_BackupType.SelectedIndex;
			string strHint = "";

			// The cases follow the combo box order set in the constructor. Index -1 or any other
			// value leaves the hint empty.
			switch( iCurSel )
			{
				case 0:
					strHint = LocalizedStrings.DlgPref_LabelText_HintBackupTypeFull;
					break;

				case 1:
					strHint = LocalizedStrings.DlgPref_LabelText_HintBackupTypeIncremental;
					break;

				case 2:
					strHint = LocalizedStrings.DlgPref_LabelText_HintBackupTypeDifferential;
					break;

				case 3:
					strHint = LocalizedStrings.DlgPref_LabelText_HintBackupTypeCopy;
					break;

				default:
					break;
			}

			m_wndLbl_SelectedBackupTypeHint.Text = strHint;
		}

		void OnBtnClicked_DeleteOldLogs( Object sender, EventArgs e )
		{
			try
			{
				string strLogDir = "";
				// Uses the folder saved in the registry, not the text box, so a folder picked but
				// not yet saved with OK is ignored here.
				if( !EVLATRORegistry.GetSupportLogDirectory( EVLATRORegistry.SupportLogsApp.AuthenticationConsole, ref strLogDir ) )
				{
					Log.LogError( "DeleteOldSupportLogs - Failed to retrieve the support log directory - no action taken" );
					return;
				}

				string strLogBaseFileName = EVLATRORegistry.TranslateSupportLogsAppToBaseFileName( EVLATRORegistry.SupportLogsApp.AuthenticationConsole );
				// Matches every file whose name begins with the application's base name, such as
				// rotated copies, whatever their extension.
				string[] arrFilesToDelete = System.IO.Directory.GetFiles( strLogDir, strLogBaseFileName + "*.*" );
				foreach( string strFile in arrFilesToDelete )
				{
					DeleteFile( strFile );
				}

				strLogBaseFileName = EVLATRORegistry.TranslateSupportLogsAppToBaseFileName( EVLATRORegistry.SupportLogsApp.VSS );
				arrFilesToDelete = System.IO.Directory.GetFiles( strLogDir, strLogBaseFileName + "*.*" );
				foreach( string strFile in arrFilesToDelete )
				{
					DeleteFile( strFile );
				}

				strLogBaseFileName = EVLATRORegistry.TranslateSupportLogsAppToBaseFileName( EVLATRORegistry.SupportLogsApp.iSCSI );
				arrFilesToDelete = System.IO.Directory.GetFiles( strLogDir, strLogBaseFileName + "*.*" );
				foreach( string strFile in arrFilesToDelete )
				{
					DeleteFile( strFile );
				}

				strLogBaseFileName = EVLATRORegistry.TranslateSupportLogsAppToBaseFileName( EVLATRORegistry.SupportLogsApp.VSSProvider );
				arrFilesToDelete = System.IO.Directory.GetFiles( strLogDir, strLogBaseFileName + "*.*" );
				foreach( string strFile in arrFilesToDelete )
				{
					DeleteFile( strFile );
				}

				strLogBaseFileName = EVLATRORegistry.TranslateSupportLogsAppToBaseFileName( EVLATRORegistry.SupportLogsApp.CIMService );
				arrFilesToDelete = System.IO.Directory.GetFiles( strLogDir, strLogBaseFileName + "*.*" );
				foreach( string strFile in arrFilesToDelete )
				{
					DeleteFile( strFile );
				}
			}
			catch( Exception ex )
			{
				// Any exception, such as a missing folder, ends the whole operation and is logged.
				// Applications not yet processed keep their files.
				Log.LogError( "DeleteOldSupportLogs - failed", ex );
				return;
			}
		}

		/// <summary>
		/// Returns false for a null or empty path, true when the file is already gone, and
		/// otherwise whether the file is gone after Delete. A failed delete is logged and returns
		/// false.
		/// </summary>
		static bool DeleteFile( string strFilePath )
		{
			if( String.IsNullOrEmpty( strFilePath ) )
				return false;

            bool bFileDeleted = false;
            if (!System.IO.File.Exists(strFilePath))
                return true;
			try
			{
				System.IO.File.Delete( strFilePath );
                bFileDeleted = !System.IO.File.Exists(strFilePath);
			}
			catch( Exception e )
			{
				Log.LogError( "Failed to delete file: " + strFilePath, e );
			}
			return bFileDeleted;
		}


		#region form variables

		/// <summary>
		/// Set only by SaveToRegistry and never cleared while the form lives.
		/// </summary>
		bool m_bServicesMustRestart;
		/// <summary>
		/// Starts false, so OK saves nothing until the Validating handler has accepted the folder.
		/// </summary>
		bool m_bValidInput;
		bool m_bOriginalLoggingEnabled;
		int m_iOriginalMaxLogSizeMB;

		/// <summary>
		/// Registry values for the backup type combo box, matched to its entries by position.
		/// </summary>
		int[] m_iComboBoxBackupTypes = { 1, 2, 3, 5 };
		/// <summary>
		/// Preset maximum log sizes in MB. LoadFromRegistry may add a stored value that is not in
		/// this list to the combo box.
		/// </summary>
		int[] m_iDefaultLogFileSizes_MB = { 1, 2, 5, 10, 15, 20, 50, 100, 200, 500 };
		#endregion // form variables
	}
}
