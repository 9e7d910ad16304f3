/*
 * One test per console job (JOBS.md A1-A11), each through the snap-in as the host stand-in joins
 * it: the snap-in loaded from its assembly, the root node's default view created and initialized
 * (which starts its worker), commands run through OnSyncAction and OnSelectionAction, and the
 * dialogs they open filled and confirmed through their controls. Tests answer from the Lab.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVLATROTools;
using IXVEVO.SolteDex.SAN.AuthenticationConsole;
using ManagementConsoleHost;
using Microsoft.ManagementConsole;
using Microsoft.Win32;
using Xunit;
using static Tests.AuthenticationConsole.ConsoleTest;

namespace Tests.AuthenticationConsole
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, which these tests need because each
    /// clears and rewrites the same registry keys; the collection's fixture supplies the ConsoleLab
    /// through the constructor.
    /// </summary>
    [Collection("Console")]
    public class ConsoleJobTests
    {
        readonly ConsoleLab m_lab;

        public ConsoleJobTests(ConsoleLab lab) { m_lab = lab; }

        [Fact]
        public void A1_OpenConsole_ShowsCommandsAndStoredCredentialsDefaultFirst()
        {
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
            string strNoCredentials = null;
            // With the product key cleared no credentials are stored, and a form is expected to
            // open along with the view; its handler records that form's title and closes it so the
            // test can go on.
            OpenView(Load(), f => { strNoCredentials = f.Text; f.Close(); });
            Assert.Equal("Authentication Console", strNoCredentials);

            Store("GroupA", "admin", "secret1", "127.0.0.2");
            Store("", "defuser", "secret2");
            EVLATRORegistry.AASM_SetVMwareCredentials("vcadmin", "secret3");
            SnapIn snapIn = Load();
            MmcListView view = OpenView(snapIn);

            Assert.Equal("Authentication Console", snapIn.RootNode.DisplayName);
            // Only the first four action tags of the root pane are compared; items after them,
            // such as the one A9 runs, are not checked here.
            Assert.Equal(new[] { "LaunchWizard", "CreateDefault", "CreateManagementGroup", "SupportLogs" },
                         snapIn.RootNode.ActionsPaneItems.Select(a => (string)a.Tag).Take(4));
            // The default credentials were stored after GroupA, yet row 0 is expected to be
            // (Default) with defuser as its first sub-item, so the default row comes first
            // whatever the order of storing.
            Assert.Equal(new[] { "(Default)", "GroupA" }, view.ResultNodes.Select(n => n.DisplayName));
            Assert.Equal("defuser", view.ResultNodes[0].SubItemDisplayNames[0]);
        }

        [Fact]
        public void A2_WorkerPass_StatusesFromLab_AddressesFromDiscovery_SuccessSaved()
        {
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
            HostFacts();
            Store("Alpha", "admin", "Alpha-adm1n");
            Store("Beta", "operator", "Beta-0per", "127.0.0.21");
            Store("Delta", "admin", "Wrong-pw", "127.0.0.22");
            Store("Gamma", "admin", "Alpha-adm1n");
            MmcListView view = OpenView(Load());

            // Alpha has no addresses: it succeeds only on the pass that discovers, the worker's last change.
            WaitFor(() => Status(view, "Alpha") == LocalizedStrings.MMCListViewColumStatus_LoginSuccess);
            // Each expected status follows from what was stored: Alpha's password is right and
            // discovery supplies its addresses, Beta logs in as operator and meets a permission
            // error, Delta's password is wrong, and Gamma reuses Alpha's password but is expected
            // to have no known address, giving UnknownIP.
            Assert.Equal(new[] { LocalizedStrings.MMCListViewColumStatus_LoginSuccess, LocalizedStrings.MMCListViewColumStatus_Permissions,
                                 LocalizedStrings.MMCListViewColumStatus_LoginFailure, LocalizedStrings.MMCListViewColumStatus_UnknownIP },
                         new[] { "Alpha", "Beta", "Delta", "Gamma" }.Select(n => Status(view, n)));
            // Alpha was stored without addresses, so the two expected here are the ones discovery
            // supplied and the successful pass saved into the cache.
            Assert.Equal(new[] { "127.0.0.11", "127.0.0.12" },
                         EvlatroCredentialCache.getAllCredentials().Single(r => r.getManagementGroupName() == "Alpha").getIPAddrList());
        }

        [Fact]
        public void A3_Wizard_PagesOfDiscoveredGroups_TestedSavedAsRows()
        {
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
            ClearKey(INTERFACES);
            SnapIn snapIn = Load();
            WaitForDiscovery(OpenView(snapIn, f => f.Close()));
            Form notice = null;
            Run(snapIn, "LaunchWizard", f => { notice = f; f.Close(); });
            // Without the interfaces key and without HostFacts there is nothing for the wizard to
            // offer, so the action is expected to open a notice titled Wizard rather than the
            // wizard itself.
            Assert.False(notice is PopupDlg_CredentialWizard);
            Assert.Equal(LocalizedStrings.Wizard, notice.Text);

            HostFacts();
            snapIn = Load();
            MmcListView view = OpenView(snapIn, f => f.Close());
            WaitForDiscovery(view);
            List<string> pages = new List<string>(), summary = null;
            // Each TestCredentials call inside the wizard is matched by one Addresses() handler,
            // two in all, and the last handler reads the summary list and confirms it.
            Run(snapIn, "LaunchWizard", f =>
            {
                // Records the group name shown on the wizard's current page, so the list traces
                // where Skip, Back and Next lead.
                System.Action page = () => pages.Add(Get<TextBox>(f, "m_wndEdit_MGName").Text);
                page();
                Press(f, "m_wndBtn_Skip");
                page();
                Press(f, "m_wndBtn_Back");
                TestCredentials(f, "admin", "Alpha-adm1n");
                Press(f, "m_wndBtn_Next");
                page();
                TestCredentials(f, "backup", "Beta-b4ckup");
                Press(f, "m_wndBtn_Done");
            }, Addresses(), Addresses(), f =>
            {
                summary = Get<ListView>(f, "m_wndLV_Summary").Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
                Press(f, "m_wndBtn_OK");
            });

            // Trace of the pages: Alpha first; Skip moves to Beta; Back returns to Alpha, whose
            // credentials are tested; Next reaches Beta again, giving Alpha, Beta, Beta, while the
            // summary and rows hold each tested group once.
            Assert.Equal(new[] { "Alpha", "Beta", "Beta" }, pages);
            Assert.Equal(new[] { "Alpha", "Beta" }, summary);
            Assert.Equal(new[] { "Alpha", "Beta" }, view.ResultNodes.Select(n => n.DisplayName));
            Assert.Equal(new[] { "Alpha admin 127.0.0.11", "Beta backup 127.0.0.21" },
                         EvlatroCredentialCache.getAllCredentials().Select(r => r.getManagementGroupName() + " " + r.getUserName() + " " + r.getIPAddrList()[0]).OrderBy(s => s));
        }

        [Fact]
        public void A4_DefaultCredentials_SavedAndShownOnTop()
        {
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
            Store("GroupA", "admin", "secret1", "127.0.0.2");
            SnapIn snapIn = Load();
            MmcListView view = OpenView(snapIn);

            Run(snapIn, "CreateDefault", f =>
            {
                Enter(f, "m_wndEdit_UserName", "defuser");
                Enter(f, "m_wndEdit_Password1", "secret2");
                Enter(f, "m_wndEdit_Password2", "secret2");
                Press(f, "m_wndBtn_OK");
            });
            // The default record was created after GroupA existed, and its row is still expected
            // on top.
            Assert.Equal("(Default)", view.ResultNodes[0].DisplayName);

            string strShownUser = null;
            // Only the user name changes in the properties dialog, so the row is expected to show
            // defuser2 while the saved password stays secret2.
            RunOnRows(view, "Properties", new[] { 0 }, f =>
            {
                strShownUser = Get<TextBox>(f, "m_wndEdit_UserName").Text;
                Enter(f, "m_wndEdit_UserName", "defuser2");
                Press(f, "m_wndBtn_OK");
            });
            EvlatroCredentialRecord pRec;
            EvlatroCredentialCache.getDefaultCredentials(out pRec);
            Assert.Equal("defuser", strShownUser);
            Assert.Equal("defuser2", view.ResultNodes[0].SubItemDisplayNames[0]);
            Assert.Equal(new[] { "defuser2", "secret2" }, new[] { pRec.getUserName(), pRec.getPassword() });
        }

        [Fact]
        public void A5_NewGroup_TestedAddedAsRowAndSaved()
        {
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
            SnapIn snapIn = Load();
            MmcListView view = OpenView(snapIn, f => f.Close());
            // The worker reads the stored credentials right after it discovers, before this record exists.
            WaitForDiscovery(view);

            Run(snapIn, "CreateManagementGroup", f =>
            {
                Enter(f, "m_wndEdit_MGName", "Beta");
                TestCredentials(f, "admin", "Beta-adm1n");
                Press(f, "m_wndBtn_OK");
            }, Addresses("127.0.0.21"));
            // Sub-items hold the user name and then the status, so this single row shows that the
            // new group was tested successfully and added to the list.
            Assert.Equal(new[] { "Beta admin " + LocalizedStrings.MMCListViewColumStatus_LoginSuccess },
                         view.ResultNodes.Select(n => n.DisplayName + " " + string.Join(" ", n.SubItemDisplayNames)));
            EvlatroCredentialRecord pRec = EvlatroCredentialCache.getAllCredentials().Single();
            Assert.Equal(new[] { "Beta", "admin", "127.0.0.21" }, new[] { pRec.getManagementGroupName(), pRec.getUserName(), pRec.getIPAddrList().Single() });
        }

        [Fact]
        public void A6_GroupProperties_FilledFromRow_SavedOnlyWhenTested()
        {
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
            HostFacts();
            Store("Beta", "operator", "Beta-0per");
            MmcListView view = OpenView(Load());
            // The worker's last change: the permission error once discovery gave the addresses.
            WaitFor(() => Status(view, "Beta") == LocalizedStrings.MMCListViewColumStatus_Permissions);
            string strName = null, strUser = null;
            bool bStillOpen = false;

            RunOnRows(view, "Properties", new[] { 0 }, f =>
            {
                strName = Get<TextBox>(f, "m_wndEdit_MGName").Text;
                strUser = Get<TextBox>(f, "m_wndEdit_UserName").Text;
                Enter(f, "m_wndEdit_UserName", "backup");
                // This OK comes before the changed credentials are tested, so the dialog is
                // expected to stay open, as bStillOpen records; only after TestCredentials does
                // the second OK close it and save.
                Press(f, "m_wndBtn_OK");
                bStillOpen = f.Visible;
                TestCredentials(f, "backup", "Beta-b4ckup");
                Press(f, "m_wndBtn_OK");
            }, Addresses());
            // The dialog is expected to be filled from the row: the group Beta and the stored user
            // operator.
            Assert.Equal(new[] { "Beta", "operator" }, new[] { strName, strUser });
            Assert.True(bStillOpen);
            Assert.Equal("backup", view.ResultNodes[0].SubItemDisplayNames[0]);
            EvlatroCredentialRecord pRec = EvlatroCredentialCache.getAllCredentials().Single();
            // Beta was stored without addresses, so the three expected here come from discovery,
            // joined by IPListToString with a comma and a space.
            Assert.Equal("backup 127.0.0.21, 127.0.0.22, 127.0.0.23", pRec.getUserName() + " " + EVLATROUtils.IPListToString(pRec.getIPAddrList()));
        }

        [Fact]
        public void A7_DeleteRows_RemovesRowsAndCachedCredentials()
        {
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
            Store("", "defuser", "secret2");
            Store("GroupA", "admin", "secret1", "127.0.0.2");
            Store("GroupB", "admin", "secret1", "127.0.0.3");
            MmcListView view = OpenView(Load());

            // Rows 0 and 1 are the default row, shown first, and GroupA; deleting both is expected
            // to leave only GroupB and to remove the default credentials, so getDefaultCredentials
            // no longer returns success.
            RunOnRows(view, "Delete", new[] { 0, 1 });
            EvlatroCredentialRecord pRec;
            Assert.Equal(new[] { "GroupB" }, view.ResultNodes.Select(n => n.DisplayName));
            Assert.Equal(new[] { "GroupB" }, EvlatroCredentialCache.getAllCredentials().Select(r => r.getManagementGroupName()));
            Assert.NotEqual(EvlatroCredentialCache.CACHE_ERROR_CODES.CREDCACHE_SUCCESS, EvlatroCredentialCache.getDefaultCredentials(out pRec));
        }

        [Fact]
        public void A8_Preferences_SavedAndOldLogsDeleted()
        {
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
            Store("GroupA", "admin", "secret1", "127.0.0.2");
            string strDir = Path.Combine(Path.GetTempPath(), "a8logs");
            Directory.CreateDirectory(strDir);
            // All six files start out holding old; after the deletion only other.txt is expected
            // to keep that content.
            foreach (string strFile in new[] { "AuthConsole.log", "VSS_1.log", "iSCSI.log", "VSSProvider.log", "CIMService.log", "other.txt" })
                File.WriteAllText(Path.Combine(strDir, strFile), "old");
            EVLATRORegistry.AASM_SetSupportLogDirectory(strDir);
            SnapIn snapIn = Load();
            OpenView(snapIn);

            Run(snapIn, "SupportLogs", f =>
            {
                Press(f, "m_wndBtn_DeleteOldLogs");
                // Index 2 of the backup-type box is expected to be saved as backup type 3.
                Get<ComboBox>(f, "m_wndCB_BackupType").SelectedIndex = 2;
                Get<CheckBox>(f, "m_wndChk_EnableDisableSupportLogs").Checked = true;
                Get<CheckBox>(f, "m_wndChk_DefaultServerAssignmentInheritance").Checked = true;
                Enter(f, "m_wndCB_MaxLogFileSize", "20");
                Press(f, "m_wndBtn_OK");
            }, Answer(DialogResult.No));
            SnapInHost.Shutdown(snapIn);

            // Files are matched by content, so a log that the console writes anew after the old
            // one was deleted is not counted as old.
            Assert.Equal(new[] { "other.txt" }, Directory.GetFiles(strDir).Where(s => File.ReadAllText(s) == "old").Select(Path.GetFileName));
            Assert.Equal(3, EVLATRORegistry.AASM_GetRequestorBackupType());
            Assert.True(EVLATRORegistry.AASM_IsSupportLogsEnabled());
            Assert.True(EVLATRORegistry.AASM_GetVSSDefaultServerAssignmentInheritance());
            Assert.Equal(20, EVLATRORegistry.AASM_GetMaxSupportLogSize_MB());
            Directory.Delete(strDir, true);
            // The key is cleared again so that the log directory and settings written here do not
            // carry into later tests.
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
        }

        [Fact]
        public void A9_VCenterOptions_TestLogsInToLabAndSaves()
        {
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
            // The lab's VimPort is handed to HostFacts, and the options dialog is expected to show
            // it in its port box and save it.
            HostFacts(m_lab.Lab.VimPort);
            SnapIn snapIn = Load();
            OpenView(snapIn, f => f.Close());
            string strPort = null;
            // Starts true so that the test fails if the check after the mismatched passwords is
            // never reached.
            bool bSavedOnMismatch = true;

            Run(snapIn, "VMware Integration Options", f =>
            {
                strPort = Get<TextBox>(f, "m_wndEdit_HttpsPort").Text;
                Enter(f, "m_wndEdit_Username", "administrator");
                Enter(f, "m_wndEdit_Password", "Vc-adm1n");
                Enter(f, "m_wndEdit_Password2", "Vc-adm1n2");
                Press(f, "m_wndBtn_TestLogin");
                string strUser, strPassword;
                // Password and confirmation differ at this press, so AASM_GetVMwareCredentials is
                // expected to find nothing stored yet.
                bSavedOnMismatch = EVLATRORegistry.AASM_GetVMwareCredentials(out strUser, out strPassword);
                Enter(f, "m_wndEdit_Password2", "Vc-adm1n");
                Press(f, "m_wndBtn_TestLogin");
                Get<CheckBox>(f, "m_wndChk_EnableMemorySnap").Checked = true;
                Get<CheckBox>(f, "m_wndChk_QuiesceGuestOS").Checked = true;
                Press(f, "m_wndBtn_OK");
            }, Answer(DialogResult.OK), Answer(DialogResult.OK));

            string strSavedUser, strSavedPassword;
            Assert.Equal(m_lab.Lab.VimPort.ToString(), strPort);
            Assert.False(bSavedOnMismatch);
            Assert.True(EVLATRORegistry.AASM_GetVMwareCredentials(out strSavedUser, out strSavedPassword));
            Assert.Equal(new[] { "administrator", "Vc-adm1n" }, new[] { strSavedUser, strSavedPassword });
            Assert.True(EVLATRORegistry.AASM_IsMemorySnapshotsEnabled() && EVLATRORegistry.AASM_IsQuiesceGuestOSEnabled());
            Assert.Equal(m_lab.Lab.VimPort, EVLATRORegistry.AASM_GetVCenterPort());
        }

        [Fact]
        public void A10_SupportLogs_ConsoleAndGaucheDebugLogsInFolder()
        {
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
            string strDir = Path.Combine(Path.GetTempPath(), "a10logs");
            // Logging is enabled and pointed at the folder before the snap-in loads; the test does
            // not create the folder itself, so the files read below come from the console.
            EVLATRORegistry.AASM_SetSupportLogsEnabled(true);
            EVLATRORegistry.AASM_SetSupportLogDirectory(strDir);
            Store("Beta", "operator", "Beta-0per", "127.0.0.21");
            SnapIn snapIn = Load();
            MmcListView view = OpenView(snapIn);
            // Waiting for Beta's permission status means its credential test has run, so both logs
            // hold its entries before shutdown.
            WaitFor(() => Status(view, "Beta") == LocalizedStrings.MMCListViewColumStatus_Permissions);
            SnapInHost.Shutdown(snapIn);

            Assert.Contains("testing credentials for MG: Beta", File.ReadAllText(Path.Combine(strDir, "AuthConsole.log")));
            // The second log is expected to hold the credential-test request sent for Beta's
            // stored address 127.0.0.21.
            Assert.Contains("<command method=\"testCredentials\"><login nsm=\"127.0.0.21\"", File.ReadAllText(Path.Combine(strDir, "AuthConsole-Gauche.log")));
            Directory.Delete(strDir, true);
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
        }

        [Fact]
        public void A11_Installer_RegistersSnapInWhereHostFindsIt()
        {
            const string strGuid = "{7D28F5C8-6079-49e7-9667-C8480AA4DF2F}";
            // Clearing the registration key first means the values checked below can only come
            // from this install.
            ClearKey(SnapInInstaller.REGISTRY_KEY);
            new InstallUtilSupport().Install(new Hashtable());
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SnapInInstaller.REGISTRY_KEY + "\\" + strGuid))
            {
                Assert.Equal("IXVEVO StoreVirtual Authentication Console", key.GetValue("DisplayName"));
                Assert.Equal("IXVEVO StoreVirtual Authentication Console", key.GetValue("Description"));
                Assert.Equal(typeof(InstallUtilSupport).Assembly.Location, key.GetValue("Assembly"));
            }
            // No file carries the GUID as its name, so LoadSnapIn reads the Assembly value just
            // written under the GUID and loads the snap-in from that path.
            Assert.IsType<AuthenticationConsoleSnapIn>(SnapInHost.LoadSnapIn(strGuid));
        }
    }
}
