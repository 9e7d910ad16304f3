/*
 * One test per console job (JOBS.md A1, A4, A6, A7, A8, A11), each through the snap-in as the
 * host stand-in joins it: the snap-in loaded from its assembly, the root node's default view
 * created and initialized, commands run through OnSyncAction and OnSelectionAction, and the
 * dialogs they open filled and confirmed through their controls.
 */
using System.Collections;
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
    [Collection("Console")]
    public class ConsoleJobTests
    {
        [Fact]
        public void A1_OpenConsole_ShowsCommandsAndStoredCredentialsDefaultFirst()
        {
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
            string strNoCredentials = null;
            OpenView(Load(), f => { strNoCredentials = f.Text; f.Close(); });
            Assert.Equal("Authentication Console", strNoCredentials);

            Store("GroupA", "admin", "secret1", "127.0.0.2");
            Store("", "defuser", "secret2");
            EVLATRORegistry.AASM_SetVMwareCredentials("vcadmin", "secret3");
            SnapIn snapIn = Load();
            MmcListView view = OpenView(snapIn);

            Assert.Equal("Authentication Console", snapIn.RootNode.DisplayName);
            Assert.Equal(new[] { "LaunchWizard", "CreateDefault", "CreateManagementGroup", "SupportLogs" },
                         snapIn.RootNode.ActionsPaneItems.Select(a => (string)a.Tag).Take(4));
            Assert.Equal(new[] { "(Default)", "GroupA" }, view.ResultNodes.Select(n => n.DisplayName));
            Assert.Equal("defuser", view.ResultNodes[0].SubItemDisplayNames[0]);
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
            Assert.Equal("(Default)", view.ResultNodes[0].DisplayName);

            string strShownUser = null;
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
        public void A6_GroupProperties_FilledFromRow_UntestedEditNotSaved()
        {
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
            Store("GroupA", "admin", "secret1", "127.0.0.2");
            MmcListView view = OpenView(Load());
            string strName = null, strUser = null;
            bool bStillOpen = false;

            RunOnRows(view, "Properties", new[] { 0 }, f =>
            {
                strName = Get<TextBox>(f, "m_wndEdit_MGName").Text;
                strUser = Get<TextBox>(f, "m_wndEdit_UserName").Text;
                Enter(f, "m_wndEdit_UserName", "admin2");
                Press(f, "m_wndBtn_OK");
                bStillOpen = f.Visible;
                Press(f, "m_wndBtn_Cancel");
            });
            Assert.Equal(new[] { "GroupA", "admin" }, new[] { strName, strUser });
            Assert.True(bStillOpen);
            Assert.Equal("admin", EvlatroCredentialCache.getAllCredentials().Single().getUserName());
        }

        [Fact]
        public void A7_DeleteRows_RemovesRowsAndCachedCredentials()
        {
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
            Store("", "defuser", "secret2");
            Store("GroupA", "admin", "secret1", "127.0.0.2");
            Store("GroupB", "admin", "secret1", "127.0.0.3");
            MmcListView view = OpenView(Load());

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
            foreach (string strFile in new[] { "AuthConsole.log", "VSS_1.log", "iSCSI.log", "VSSProvider.log", "CIMService.log", "other.txt" })
                File.WriteAllText(Path.Combine(strDir, strFile), "old");
            EVLATRORegistry.AASM_SetSupportLogDirectory(strDir);
            SnapIn snapIn = Load();
            OpenView(snapIn);

            Run(snapIn, "SupportLogs", f =>
            {
                Press(f, "m_wndBtn_DeleteOldLogs");
                Get<ComboBox>(f, "m_wndCB_BackupType").SelectedIndex = 2;
                Get<CheckBox>(f, "m_wndChk_EnableDisableSupportLogs").Checked = true;
                Get<CheckBox>(f, "m_wndChk_DefaultServerAssignmentInheritance").Checked = true;
                Enter(f, "m_wndCB_MaxLogFileSize", "20");
                Press(f, "m_wndBtn_OK");
            }, Answer(DialogResult.No));
            SnapInHost.Shutdown(snapIn);

            Assert.Equal(new[] { "other.txt" }, Directory.GetFiles(strDir).Where(s => File.ReadAllText(s) == "old").Select(Path.GetFileName));
            Assert.Equal(3, EVLATRORegistry.AASM_GetRequestorBackupType());
            Assert.True(EVLATRORegistry.AASM_IsSupportLogsEnabled());
            Assert.True(EVLATRORegistry.AASM_GetVSSDefaultServerAssignmentInheritance());
            Assert.Equal(20, EVLATRORegistry.AASM_GetMaxSupportLogSize_MB());
            Directory.Delete(strDir, true);
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
        }

        [Fact]
        public void A11_Installer_RegistersSnapInWhereHostFindsIt()
        {
            const string strGuid = "{7D28F5C8-6079-49e7-9667-C8480AA4DF2F}";
            ClearKey(SnapInInstaller.REGISTRY_KEY);
            new InstallUtilSupport().Install(new Hashtable());
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SnapInInstaller.REGISTRY_KEY + "\\" + strGuid))
            {
                Assert.Equal("IXVEVO StoreVirtual Authentication Console", key.GetValue("DisplayName"));
                Assert.Equal("IXVEVO StoreVirtual Authentication Console", key.GetValue("Description"));
                Assert.Equal(typeof(InstallUtilSupport).Assembly.Location, key.GetValue("Assembly"));
            }
            Assert.IsType<AuthenticationConsoleSnapIn>(SnapInHost.LoadSnapIn(strGuid));
        }
    }
}
