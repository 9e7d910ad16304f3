/*
 * Root scope node that holds the console's commands and passes each one to the list view. Its
 * constructor adds the commands only when asked to, which the snap-in does for administrators, and
 * adds the VMware options command only if the service named by
 * GaucheService.VMWARE_VPXD_SERVICE_NAME exists. The list view registers itself through
 * setManagementGroupListView during its initialization; until then every command only shows a
 * message that dialogs cannot be opened.
 */
using EVLATROTools;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using System;


namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
	/// <summary>
	/// MasterScopeNode is the parent scope node of all other nodes
    /// which are added to the AuthenticationConsole.
	/// </summary>
	public class MasterScopeNode : ScopeNode
	{
		/// <summary>
		/// Null until ManagementGroupListView registers itself in OnInitialize; for
		/// non-administrators that view is never created and no commands are added.
		/// </summary>
		private ManagementGroupListView view;
		/// <summary>
		/// Action tags matched in OnSyncAction.
		/// </summary>
		private const string TAG_LAUNCH_WIZARD = "LaunchWizard";
		private const string TAG_CREATE_DEFAULT = "CreateDefault";
		private const string TAG_CREATE_MAN_GROUP = "CreateManagementGroup";
		private const string TAG_SUPPORT_LOGS = "SupportLogs";
		private const string TAG_VMWARE_MEMORY_SNAPS = "VMware Integration Options";

		//
		// The constructors..
		//
		public MasterScopeNode(bool showActionItems)
		{
			Log.LogMessage("MasterScopeNode CTor..start.");
			if (showActionItems)
			{
				// Add a Wizard action
				this.ActionsPaneItems.Add( new SyncAction( LocalizedStrings.Wizard, LocalizedStrings.WizardCaption, AuthenticationConsoleSnapIn.IMAGE_IDX_NODE, TAG_LAUNCH_WIZARD ) );
				this.ActionsPaneItems.Add( new SyncAction( LocalizedStrings.NewDefault, LocalizedStrings.NewDefaultCaption, AuthenticationConsoleSnapIn.IMAGE_IDX_DEFAULT, TAG_CREATE_DEFAULT ) );
				this.ActionsPaneItems.Add( new SyncAction( LocalizedStrings.NewManagementGroup, LocalizedStrings.NewManagementGroupCaption, AuthenticationConsoleSnapIn.IMAGE_IDX_NODE, TAG_CREATE_MAN_GROUP ) );

			    // Add support log menu item
			    this.ActionsPaneItems.Add(new SyncAction(LocalizedStrings.Menu_SupportLogs, LocalizedStrings.Menu_SupportLogsDescription, AuthenticationConsoleSnapIn.IMAGE_IDX_NODE, TAG_SUPPORT_LOGS));

				// The status is only logged; whether the command is added depends on
				// DoesServiceExist below.
				System.ServiceProcess.ServiceControllerStatus serviceStatus;
				EVLATROUtils.GetServiceStatus(GaucheService.VMWARE_VPXD_SERVICE_NAME, out serviceStatus);
				Log.LogMessage("The " + GaucheService.VMWARE_VPXD_SERVICE_NAME + " service status is: " + serviceStatus.ToString());

				// Only when the service exists is the VMware options command offered.
				if (EVLATROUtils.DoesServiceExist(GaucheService.VMWARE_VPXD_SERVICE_NAME))
				{
					this.ActionsPaneItems.Add(new SyncAction(LocalizedStrings.Menu_VMWareOptions, LocalizedStrings.Menu_VMWareOptionsDescription, AuthenticationConsoleSnapIn.IMAGE_IDX_NODE, TAG_VMWARE_MEMORY_SNAPS));
				}
			
			}
			Log.LogMessage("MasterScopeNode CTor..done.");
		} //end CTor..

		public void setManagementGroupListView(ManagementGroupListView view)
		{
			this.view = view;
		}

		/// <summary>
		/// With no view a message box is shown, and every case below then does nothing.
		/// </summary>
		protected override void OnSyncAction(SyncAction action, SyncStatus status)
		{	
            if (view == null)
            {
                // yes, it shall ever happen? but if admin changes the udnerlynig record, exceptions would occur (if clicking in the console window..), then it would try to display
                // MB here into invalid owner test no test..
                // but this is cold case..
                MessageBoxParameters mbParm = new MessageBoxParameters();
                mbParm.Caption = LocalizedStrings.AuthenticationConsole;
                mbParm.Text = LocalizedStrings.CannotOpenDialogs;
                this.SnapIn.Console.ShowDialog(mbParm);
            }


			switch((string)action.Tag)
			{
				case TAG_LAUNCH_WIZARD:
					if (view != null)
					{
						// A cancelable status lets ShowManagementGroupWizard stop its discovery
						// thread when the user cancels.
						status.Title = LocalizedStrings.LaunchingWizard;
						status.CanCancel = true;
						view.ShowManagementGroupWizard(status);
					}
				
					break;

				case TAG_CREATE_DEFAULT:
					if (view != null)
					{
						view.ShowDefaultPropertiesDialog();
					}
					break;

				case TAG_CREATE_MAN_GROUP:
					if (view != null)
					{
						view.ShowNewManagementGroupDialog();
					}
					break;

				// The support-logs command opens the StoreVirtual preferences dialog.
				case TAG_SUPPORT_LOGS:
					if (view != null)
					{
						view.ShowStoreVirtualPreferencesDialog();
					}
					break;

				case TAG_VMWARE_MEMORY_SNAPS:
					if (view != null)
					{
						view.ShowVMWareIntegrationOptionsDialog();
					}
					break;
			}
		}
	}
}
