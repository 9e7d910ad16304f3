/*
 * Registers and sets up the MMC snap-in. The installer class lets InstallUtil register it, and the
 * attributes give its registration identity, about resources and help file. The constructor opens
 * the debug log, loads the icon lists that the IMAGE_IDX constants index, and builds a
 * MasterScopeNode whose view depends on the administrator check: administrators get
 * ManagementGroupListView, everyone else ErrorMessageView. OnShutdown closes the log.
 */
using System;
using EVLATROTools;
using Microsoft.ManagementConsole;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace IXVEVO.SolteDex.SAN.AuthenticationConsole
{
    // To install new version after changing the code a few things must be done:
    //
    // 1) Find the IXVEVO.SolteDex.SAN.AuthenticationConsole.dll in the source-tree
    //    and change the 4th item in the versionnumber, for example 11.5.0.299 
    //    to 11.5.0.300
    //
    // 2)  Find the LHNauthcons.msi and delete it.
    //
    // 3)  Go into IXVEVO SolteDexNetworks/Tools/AuthenticationConsole/ and delete all files.
    //


    // MC Doc: http://support.microsoft.com/default.aspx?scid=kb;en-us;Q316792&sd=tech
    // Don't forget the post build event for the install script etc.

    [RunInstaller(true)]
    public class InstallUtilSupport : SnapInInstaller
    {
        /// <summary>
        /// RunInstaller(true) lets InstallUtil run the SnapInInstaller base to register the
        /// snap-in.
        /// </summary>
        public InstallUtilSupport()
        {
        }
    }

	/// <summary>
	/// The GUID identifies the snap-in in its registration; the numeric ids select strings and
	/// bitmaps in AboutDescription.dll found next to the assembly.
	/// </summary>
	[SnapInSettings("{7D28F5C8-6079-49e7-9667-C8480AA4DF2F}",DisplayName=("IXVEVO StoreVirtual Authentication Console"),Description=("IXVEVO StoreVirtual Authentication Console"))]
	[SnapInAbout("AboutDescription.dll",ApplicationBaseRelative=true,DisplayNameId=201,DescriptionId=202,VendorId=203,VersionId=204,IconId=105,LargeFolderBitmapId=107,SmallFolderBitmapId=106,SmallFolderSelectedBitmapId=106,FolderBitmapsColorMask=0xFF00FF)]
    [SnapInHelpTopic("ApplicationAwareSnapshotManager.chm", ApplicationBaseRelative = true)]
    [SnapInLinkedHelpTopic("ApplicationAwareSnapshotManager.chm", ApplicationBaseRelative = true)]

    public class AuthenticationConsoleSnapIn : SnapIn
    {
        /// <summary>
        /// Help topic for this MMC
        /// </summary>
        public const string HelpTopic = "ApplicationAwareSnapshotManager.chm::/chmoutput/chap_auth_console.html";

        // image list indexes
        public const int IMAGE_IDX_KEY = 0;
        /// <summary>
        /// Each index must equal the position at which the constructor adds that image to
        /// SmallImages; only the first three also exist in LargeImages.
        /// </summary>
        public const int IMAGE_IDX_NODE = 1;
        public const int IMAGE_IDX_DEFAULT = 2;
        public const int IMAGE_IDX_PROPERTIES = 3;
        public const int IMAGE_IDX_DELETE = 4;
        public const int IMAGE_IDX_CAUTION = 5;
        public const int IMAGE_IDX_QUESTION = 6;

		public AuthenticationConsoleSnapIn()
		{
			// Opened first so MasterScopeNode's constructor can already log.
			Log.OpenDebugLogFile();

			// Add some small images
			this.SmallImages.TransparentColor = Color.Magenta;
			// This order fixes the IMAGE_IDX values: key 0, node 1, default 2, properties 3,
			// delete 4, caution 5, question 6.
			this.SmallImages.Add(AuthConsoleResources.key16);
			this.SmallImages.Add(AuthConsoleResources.node16);
			this.SmallImages.Add(AuthConsoleResources.DefaultKey16);
			this.SmallImages.Add(AuthConsoleResources.Properties);
			this.SmallImages.Add(AuthConsoleResources.Delete);
			this.SmallImages.Add(AuthConsoleResources.Caution);
			this.SmallImages.Add(AuthConsoleResources.QuestionIcon);
			
			// Add large images
			this.LargeImages.Add(AuthConsoleResources.key32);
			this.LargeImages.Add(AuthConsoleResources.node32);
			this.LargeImages.Add(AuthConsoleResources.DefaultKey32);

            // Create our special node
            bool isAdmin = EVLATROUtils.IsAdministrator();
			// The same admin flag decides whether the root node gets Actions pane commands and
			// which view it shows.
			MasterScopeNode ourMasterNode = new MasterScopeNode(isAdmin);

			ourMasterNode.DisplayName = LocalizedStrings.AuthenticationConsole;
			ourMasterNode.HelpTopic = AuthenticationConsoleSnapIn.HelpTopic;
			this.RootNode = ourMasterNode;

            if (isAdmin)
            {
                // If we have administrative privileges then we have full access
                MmcListViewDescription listViewDescription = new MmcListViewDescription();
                // MMC creates the list view from this type when the node is shown;
                // ExcludeScopeNodes keeps child scope nodes out of it, so only result rows appear.
                listViewDescription.ViewType = typeof(ManagementGroupListView);
                listViewDescription.DisplayName = LocalizedStrings.ManagementGroups;
                listViewDescription.Options = MmcListViewOptions.ExcludeScopeNodes;
                RootNode.ViewDescriptions.Add(listViewDescription);
                RootNode.ViewDescriptions.DefaultIndex = 0;
            }
            else
            {
                // Otherwise only show an informative error message
                MessageViewDescription msgViewDesc = new MessageViewDescription();
                msgViewDesc.ViewType = typeof(ErrorMessageView);
                msgViewDesc.DisplayName = LocalizedStrings.ManagementGroups;

                RootNode.ViewDescriptions.Add(msgViewDesc);
                RootNode.ViewDescriptions.DefaultIndex = 0;
            }
		}//end CTor..

        /// <summary>
        /// Closes the debug log opened in the constructor once the base shutdown has run.
        /// </summary>
        protected override void OnShutdown(AsyncStatus status)
        {
            base.OnShutdown(status);
            Log.CloseDebugLogFile();
        }	

    } //end class AuthenticationConsoleSNapIn..

    /// <summary>
    /// Informative message when user has not admin privileges
    /// </summary>
    public class ErrorMessageView : MessageView
    {
        /// <summary>
        /// Fixed error view shown instead of the list for users without administrator rights.
        /// </summary>
        public ErrorMessageView()
        {
            Title = LocalizedStrings.AuthenticationConsole;
            BodyText = LocalizedStrings.ErrorMessageViewInfo;
            IconId = MessageViewIcon.Error;
        }
    }
}
