 /*
  * Loads every display string of the snap-in once, from one embedded resource table, into public
  * static fields. The static field initializers run in textual order during type initialization.
  * The two null fields at the top come first. Then each string field calls getString, which
  * creates the ResourceManager on its first call and looks up its key under the thread's current
  * UI culture. Callers read the fields directly, so the texts stay fixed for the life of the
  * AppDomain once the class is first touched, and several keys feed more than one field.
  */
 using System;
using System.Globalization;
using System.Resources;
using System.Reflection;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
    /// <summary>
    /// Has no instance state. The string fields are plain public statics rather than readonly, so
    /// any code can reassign a text after initialization.
    /// </summary>
    public class LocalizedStrings
    {

		/// <summary>
		/// Must stay declared above the string fields. Initializers run in textual order, so an
		/// explicit null initializer placed after them would wipe the manager that the first
		/// getString call already built, and the next call would build a second one.
		/// </summary>
		private static ResourceManager resourceManager = null;
		/// <summary>
		/// Records which UI culture was current when the manager was created. Only
		/// GetResourceManagerInfo reads it; it is never passed to GetString.
		/// </summary>
		private static CultureInfo m_CurrentThreadCulture = null;

		/// <summary>
		/// Called only from the field initializers below, so it runs inside the type initializer,
		/// which the runtime runs once per AppDomain. The null check therefore creates the manager
		/// exactly once, as long as the field order above is kept.
		/// </summary>
		private static string getString(string tag)
		{
			if (resourceManager == null)
			{
				// The resources are build-time tagged since the MMC may
				// switch the UI language on us at run-time and we want
				// to make sure that we pick the resouce for the correct UI language.
				m_CurrentThreadCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
				// Looks for the embedded AuthConsoleResources table in this assembly by its full
				// manifest name. If that name stops matching, the first GetString throws
				// MissingManifestResourceException, which reaches callers as a
				// TypeInitializationException on their first use of the class.
				resourceManager = new ResourceManager("IXVEVO.SolteDex.SAN.AuthenticationConsole.AuthConsoleResources", System.Reflection.Assembly.GetExecutingAssembly());
			}

            // GetString with no culture argument uses the calling thread's CurrentUICulture at
            // that moment and falls back through parent cultures to the neutral table. It returns
            // null for a key that no table contains, so a missing key leaves its field null
            // instead of failing.
            return resourceManager.GetString(tag);
		}

		/// <summary>
		/// Reading m_CurrentThreadCulture forces type initialization first, so every initializer
		/// has already called getString and the culture is set. The result is the culture name, for
		/// example en-US.
		/// </summary>
		public static string GetResourceManagerInfo()
		{
			return m_CurrentThreadCulture.ToString();
		}

        // Misc strings
        //
        public static string Wizard                     = getString("String001");
        /// <summary>
        /// Each initializer passes a resource key, not display text. Renaming a field leaves its
        /// text unchanged, but pointing a field at another key changes what it shows, and editing
        /// one key's text changes every field that reads that key.
        /// </summary>
        public static string LaunchingWizard            = getString("String002");
		public static string ManagementGroupProperties   = getString("String003");
		public static string Delete                      = getString("String004");
		public static string NewDefault                  = getString("String005");
		public static string NewManagementGroup          = getString("String006");
        public static string IpAddressDialog             = getString("String007");

        // String resources for VMware Options (Support logs folder) and Backup Options (PAM)
        //
        public static string Menu_SupportLogs               = getString("String055");
        public static string Menu_SupportLogsDescription    = getString("String056");
        public static string Menu_VMWareOptions             = getString("String061");
        public static string Menu_VMWareOptionsDescription  = getString("String062");

        // String ID's for the MMC Preferences dialog
        //
        public static string DlgPref_Title                          = getString("String068");
        //    General Backup Options group box
        public static string DlgPref_GBBackupType                   = getString("String096");
        //        Default backup type drop down and hints
        public static string DlgPref_LabelText_BackupType           = getString("String099");
        public static string DlgPref_ComboText_BackupType_Full      = getString("String073");
        public static string DlgPref_ComboText_BackupType_Incremental   = getString("String074");
        public static string DlgPref_ComboText_BackupType_Differential  = getString("String075");
        public static string DlgPref_ComboText_BackupType_Log           = getString("String076");
        public static string DlgPref_ComboText_BackupType_Copy          = getString("String077");
        public static string DlgPref_LabelText_HintBackupTypeFull           = getString("String078");
        public static string DlgPref_LabelText_HintBackupTypeIncremental    = getString("String079");
        public static string DlgPref_LabelText_HintBackupTypeDifferential   = getString("String080");
        public static string DlgPref_LabelText_HintBackupTypeLog            = getString("String081");
        public static string DlgPref_LabelText_HintBackupTypeCopy           = getString("String082");
        public static string DlgPref_LabelText_HintBackupTypeDefaultHint    = getString("String083");
        //    Support Logs Configuration group box
        //                  N.B. Related strings use "Menu_SupportLogsDescription", "Menu_SupportLogs", "Browse"
        //                  to avoid duplicating strings (Support Logs is edited in both dialogs).
        public static string DlgPref_GBSupportLogCfg                = getString("String097");
        public static string DlgPref_CheckBoxText_EnableSupportLogs = getString("String057");
        public static string DlgPref_LabelText_SupportLogsDirectory     = getString("String058");
        public static string DlgPref_LabelText_MaxLogFileSize           = getString("String098");
        public static string DlgPref_Btn_DeleteOldLogs                  = getString("String108");

        //        Server assignment - inherit server assignment check box on Auth Console
        public static string DlgPref_CheckBoxText_InheritServerAssignments = getString("String095");

        // String ID's for the MMC VMware Options dialog
        //
        public static string DlgVMware_Title                        = getString("String067");
        public static string DlgVMWare_CheckBox_VMWareMemorySnapEnabled   = getString("String064");
        public static string DlgVMWare_CheckBox_VMWareQuiesceGuestEnabled = getString("String066");
        //    vCenter VIM login HTTPS port (non-wizmo create-mgt-grp dialog)
        public static string DlgVMWare_ErrMsg_InvalidVCenterHttpsPortMsg    = getString("String069");
        public static string DlgVMWare_MsgBoxTitle_InvalidVCenterHttpsPort  = getString("String070");
        public static string DlgVMWare_Lbl_VCenterHttpsPort                 = getString("String071");
        public static string DlgVMWare_Lbl_VCenterHttpsPortHint             = getString("String072");
        // --- Strings reused from New Management Group MMC node create dialog
        public static string DlgVMWare_Lbl_VCenterLoginUserName     = getString("String018");
        public static string DlgVMWare_Lbl_VCenterLoginPassword     = getString("String019");
        public static string DlgVMWare_Lbl_VCenterLoginPassword2    = getString("String020");
        public static string DlgVMWare_Btn_VCenterLoginTest         = getString("String028");
        public static string DlgVMWare_ErrorMsg_VCenterLoginPasswordMismatch    = getString("String040");
        //        Secrets must be non-empty. Uses same strings as
        //        New Mgt Group dialog for username and password
		public static string DlgVMWare_ErrorMsg_VCenterLoginPasswordIsEmpty     = getString("String102");   // Uses same as user name
		/// <summary>
		/// Reads the same key as the field above, so both empty-field errors show identical text.
		/// Giving them distinct messages needs a new key in the resource table, not only an edit to
		/// one entry.
		/// </summary>
		public static string DlgVMWare_ErrorMsg_VCenterLoginUserNameIsEmpty     = getString("String102");
		public static string DlgVMWare_Msg_VCenterLoginTestSuccess      = getString("String030");
		public static string DlgVMWare_ErrorMsg_VCenterLoginTestFailed = getString("String031");
		public static string DlgVMWare_MsgTitle_CredentialTest = getString("String103");
        public static string DlgVMWare_GB_VCenterServicesLogin      = getString("String104");


        //        'Address list is empty' error msg when testing credentials (New and Props dialog)
        public static string DlgMG_TestErrorEmptyIPList         = getString("String100");

        // String ID's for the MMC IP address list editor dialog
        //
        public static string DlgIPAddr_LabelText_HintIPAddressList   = getString("String089");


        public static string WizardCaption                    = getString("String008");
        public static string PropertiesCaption                = getString("String009");
        public static string DeleteCaption                    = getString("String010");
		public static string NewDefaultCaption				  = getString("String011");
		public static string NewManagementGroupCaption		  = getString("String012");

        // String used as the 'restart to apply new privs/setting-changes' dialogbox
        public static string RestartServiceMsgBox             = getString("String065");

        // MMC top node
        public static string AuthenticationConsole        = getString("String013");

        // Root/parent node for MMC list view
        public static string ManagementGroups             = getString("String014");

        // Management Group list view column headers
        public static string MMCListViewColumn_ManagementGroup    = getString("String015");
        /// <summary>
        /// Shares its key with DlgVMWare_Lbl_VCenterLoginUserName, and the password column shares
        /// its key with the vCenter password label. Editing either resource entry therefore changes
        /// both the list view header and the dialog label.
        /// </summary>
        public static string MMCListViewColumn_Username           = getString("String018");
        public static string MMCListViewColumn_Password           = getString("String019");

        public static string MMCListViewColumn_Status          = getString("String090");

        // Check box string for local node specific login information
        public static string UseDefault                   = getString("String016");

        // "Default" as displayed in the MMC list view for default creds
        public static string Default                      = getString("String017");

        // Dialog Data item strings
        public static string ConfirmPassword              = getString("String020");

        // Misc strings
        public static string Error                        = getString("String021");
        public static string IpAddress                    = getString("String022");
        public static string OK                           = getString("String023");
        public static string Cancel                       = getString("String024");
        public static string Back                         = getString("String025");
        public static string Next                         = getString("String026");
        public static string Done                         = getString("String027");
        /// <summary>
        /// Shares its key with DlgVMWare_Btn_VCenterLoginTest. The IP address dialog also uses this
        /// field as its window title.
        /// </summary>
        public static string Test                         = getString("String028");
        public static string Skip                         = getString("String053");
        public static string Browse                       = getString("String059");

        // Management Group list view colum status text
        public static string MMCListViewColumStatus_LoginSuccess = getString("String091");
        public static string MMCListViewColumStatus_Permissions = getString("String092");
        public static string MMCListViewColumStatus_LoginFailure = getString("String093");
        public static string MMCListViewColumStatus_UnknownIP = getString("String094");

        // Dialog Actions Title and Status Msgs
        public static string TestAlt                      = getString("String043");
        public static string DlgMG_Lbl_TestInProgress     = getString("String029");
        /// <summary>
        /// These two status texts read the same keys as the vCenter credential-test success and
        /// failure messages, so both dialogs report test results in the same words.
        /// </summary>
        public static string DlgMG_Lbl_TestCredentialsSucceeded = getString("String030");
        public static string DlgMG_Lbl_TestCredentialsFailed = getString("String031");
        public static string WizardDeleteWarning          = getString("String032");
        public static string WizardLongTimeWarning        = getString("String033");
        public static string ErrorMessageViewInfo         = getString("String034");
        public static string DlgDefaultCredentials_Lbl_Header = getString("String035");

        // Management Group dialog labels
        public static string DlgMG_Lbl_ManagementGroupControlIntro1 = getString("String101");
        public static string DlgMG_Lbl_ManagementGroupControlIntro2 = getString("String036");
        public static string IpAddressIntro               = getString("String037");
        public static string DlgMG_Lbl_ManagementGroupName= getString("String045");
        public static string DlgMG_Chk_UseDefault         = getString("String046");
        public static string DlgMG_Lbl_UserName           = getString("String047");
        public static string DlgMG_Lbl_Password           = getString("String048");
        public static string DlgMG_Lbl_ConfirmPassword    = getString("String049");

        public static string SubnetOnly                   = getString("String050");
        public static string AddGroupCacheCredential      = getString("String054");
        public static string WarningMsg_VSSServicesMustBeRestarted = getString("String063");

        public static string SelectLocalDrive             = getString("String060");

        public static string DlgWizardSummary_Title       = getString("String105");
        public static string DlgWizard_Msg_NoModifications = getString("String106");

        public static string CannotOpenDialogs            = getString("String038");
		/// <summary>
		/// The IP address dialog's error provider shows this next to the text box when any entry
		/// fails the address check.
		/// </summary>
		public static string IncorrectFormat              = getString("String039");
		/// <summary>
		/// Same key as DlgVMWare_ErrorMsg_VCenterLoginPasswordMismatch, so both dialogs show one
		/// mismatch message.
		/// </summary>
		public static string PasswordsNoMatch             = getString("String040");
		public static string ErrorOccurred                = getString("String041");

        // -------------- Error exception strings (did not merit their own dialog) -------------- //
        //
        public static string ErrorMsg_FailedToStopService_VSS            = getString("String084");
        public static string ErrorMsg_FailedToStopService_CIM            = getString("String085");
        public static string ErrorMsg_FailedToStartService_VSS            = getString("String086");
        public static string ErrorMsg_FailedToStartService_CIM            = getString("String087");
        public static string ErrorMsg_ManagmentGroupNameDoesNotMatch      = getString("String088");
        public static string ErrorMsg_FailedToDiscoverManagementGroups      = getString("String107");

        public static string NoCredentialsFound           = getString("String042");
        public static string CredentialsNotTested         = getString("String051");
        public static string InsufficientPrivileges       = getString("String052");
        public static string IpAddressAlt                 = getString("String044");
        /// <summary>
        /// These five fields read the same keys as the DlgMG_ labels for group name, use-default
        /// check box, user name, password and confirmation. The default-credentials dialog and the
        /// management group dialog therefore always show matching labels.
        /// </summary>
        public static string DlgDefaultCredentials_Lbl_ManagementGroup = getString("String045");
        public static string DlgDefaultCredentials_Chk_UseDefault = getString("String046");
        public static string DlgDefaultCredentials_Lbl_Username = getString("String047");
        public static string DlgDefaultCredentials_Lbl_Password = getString("String048");
        public static string DlgDefaultCredentials_Lbl_ConfirmPassword = getString("String049");
        /// <summary>
        /// A const, so its value is copied into calling assemblies at build time and is never
        /// localized. Callers append it to a label text, as the IP address dialog does with
        /// IpAddressAlt.
        /// </summary>
        public const string Colon = ":";
    }
}
