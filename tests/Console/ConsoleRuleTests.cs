/*
 * The rules the console jobs rest on, through the first commit's dialogs and GaucheService: the
 * address list refuses a malformed address, the credential dialogs refuse empty and mismatched
 * passwords (Enter accepts the default credentials; a Test with an emptied address list says so),
 * the preferences dialog refuses a non-local folder and leaves an unparsable log size
 * unsaved, the vCenter dialog refuses a port outside 1-65535 or not a number; and, against the
 * Lab, a credential test fails when the address belongs to a group of another name, passes for a
 * domain user without permissions, and a non-full permission is a permission error.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVLATROTools;
using IXVEVO.SolteDex.SAN.AuthenticationConsole;
using Xunit;
using static Tests.AuthenticationConsole.ConsoleTest;

namespace Tests.AuthenticationConsole
{
    /// <summary>
    /// The "Console" collection is defined in ConsoleTest with DisableParallelization, so these
    /// tests share the one ConsoleLab fixture and run one at a time while they clear and write the
    /// same machine registry keys.
    /// </summary>
    [Collection("Console")]
    public class ConsoleRuleTests
    {
        /// <summary>
        /// Enters each password pair, presses OK and returns, per pair, whether the dialog stayed
        /// open and the error shown beside the first password box that has one.
        /// </summary>
        static List<string> PasswordErrors(Form dialog, params string[] passwords)
        {
            // Passwords must come in pairs. With an odd count, passwords[i + 1] throws, and
            // Dialogs rethrows that as the test's failure.
            List<string> errors = new List<string>();
            // The whole sequence is the single step for the one dialog ShowDialog opens, so it has
            // to end by closing that dialog. Otherwise Dialogs reports it as left open after ten
            // idle ticks.
            Dialogs(() => dialog.ShowDialog(), f =>
            {
                // Find with searchAll returns an empty array when the dialog has no group-name
                // box, as in the default-credentials dialog. So the name is set only where the box
                // exists, where Enter's Single() would throw.
                foreach (Control name in f.Controls.Find("m_wndEdit_MGName", true))
                    name.Text = "GroupA";
                // The user name is set once and kept for every pair, so only the passwords change
                // between presses of OK.
                Enter(f, "m_wndEdit_UserName", "admin");
                for (int i = 0; i < passwords.Length; i += 2)
                {
                    Enter(f, "m_wndEdit_Password1", passwords[i]);
                    Enter(f, "m_wndEdit_Password2", passwords[i + 1]);
                    Press(f, "m_wndBtn_OK");
                    // The errors of both boxes are joined. The expected lists hold one message per
                    // pair (IncorrectFormat for "" and "", PasswordsNoMatch for "secret1" and
                    // "secret2"), so each refusal marks only one box.
                    string strError = ErrorOf(Get<TextBox>(f, "m_wndEdit_Password1")) + ErrorOf(Get<TextBox>(f, "m_wndEdit_Password2"));
                    errors.Add((f.Visible ? "open: " : "closed: ") + strError);
                }
                // Cancel ends ShowDialog. Without it the step would leave the dialog up, and
                // Dialogs would fail with "Dialog left open".
                Press(f, "m_wndBtn_Cancel");
            });
            return errors;
        }

        /// <summary>The error text the box's dialog or user control shows beside it.</summary>
        static string ErrorOf(Control box)
        {
            // The loop has no end test. The box must sit under a control that declares
            // errorProvider1, or owner becomes null past the top form and GetType throws.
            for (Control owner = box.Parent; ; owner = owner.Parent)
            {
                // GetField with NonPublic and Instance finds a private field only on the owner's
                // own runtime type, not on its base classes. The nearest owner that declares one
                // wins, so a user control's provider is used before its form's.
                FieldInfo field = owner.GetType().GetField("errorProvider1", BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null)
                    return ((ErrorProvider)field.GetValue(owner)).GetError(box);
            }
        }

        [Fact]
        public void AddressList_RefusesMalformedAddress()
        {
            PopupDlg_IpAddressList dialog = new PopupDlg_IpAddressList(null);
            bool bRefused = false;
            Dialogs(() => dialog.ShowDialog(), f =>
            {
                // 300 is not a valid octet, so OK must leave the dialog visible; bRefused records
                // that.
                Enter(f, "m_wndEdit_IpAddrList", "10.0.0.1, 10.0.300.2");
                Press(f, "m_wndBtn_OK");
                bRefused = f.Visible;
                // Replacing the text with two valid addresses lets the second OK close the dialog,
                // which also ends this step.
                Enter(f, "m_wndEdit_IpAddrList", "10.0.0.1, 10.0.0.2");
                Press(f, "m_wndBtn_OK");
            });
            Assert.True(bRefused);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // The list comes back in typed order, without the space that followed the comma.
            Assert.Equal(new[] { "10.0.0.1", "10.0.0.2" }, dialog.GetIPAddressList());
        }

        [Fact]
        public void DefaultCredentials_RefuseEmptyAndMismatchedPasswords()
        {
            MGRecord pRec = new MGRecord();
            pRec.SetIsDefaultCredentials();
            PopupDlg_DefaultCredentials dialog = new PopupDlg_DefaultCredentials();
            // The dialog works on pRec itself: the assertions read the password straight from it.
            dialog.LoadRecord(pRec);
            Assert.Equal(new[] { "open: " + LocalizedStrings.IncorrectFormat, "open: " + LocalizedStrings.PasswordsNoMatch },
                         PasswordErrors(dialog, "", "", "secret1", "secret2"));
            // Both OKs were refused and the step ended with Cancel, so nothing was written to the
            // record.
            Assert.Equal("", pRec.Password);

            // Enter accepts what was typed.
            dialog = new PopupDlg_DefaultCredentials();
            dialog.LoadRecord(pRec);
            // This step ends without OK or Cancel, so only the Enter key can close the dialog. If
            // Enter did not accept, Dialogs would report the dialog as left open.
            Dialogs(() => dialog.ShowDialog(), f =>
            {
                Enter(f, "m_wndEdit_UserName", "defuser");
                Enter(f, "m_wndEdit_Password1", "secret1");
                Enter(f, "m_wndEdit_Password2", "secret1");
                // Pushing a WM_KEYDOWN for Enter through the focused control's PreProcessMessage
                // runs the form's dialog-key handling, as a real key press would.
                Message enter = Message.Create(f.ActiveControl.Handle, 0x100 /* WM_KEYDOWN */, (System.IntPtr)Keys.Enter, System.IntPtr.Zero);
                f.ActiveControl.PreProcessMessage(ref enter);
            });
            Assert.Equal("secret1", pRec.Password);
        }

        [Fact]
        public void GroupCredentials_RefuseEmptyAndMismatchedPasswords()
        {
            // Starts from an empty product key so that settings written by earlier tests do not
            // reach the dialog.
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
            PopupDlg_MGProperties dialog = new PopupDlg_MGProperties();
            dialog.LoadRecord(null);
            Assert.Equal(new[] { "open: " + LocalizedStrings.IncorrectFormat, "open: " + LocalizedStrings.PasswordsNoMatch },
                         PasswordErrors(dialog, "", "", "secret1", "secret2"));
            Assert.Equal("", dialog.m_pMGRec.Password);

            // A Test with the address list emptied (valid, then cleared) shows that result.
            dialog = new PopupDlg_MGProperties();
            dialog.LoadRecord(null);
            string strShown = null;
            // The second step is for the address list that Test opens from inside the first step.
            // The timer keeps ticking in that nested modal loop, picks up the new form and runs
            // the step on it.
            Dialogs(() => dialog.ShowDialog(), f =>
            {
                Enter(f, "m_wndEdit_MGName", "Alpha");
                TestCredentials(f, "admin", "Alpha-adm1n");
                // The label is read only after Test returns, that is, after the address list has
                // closed and the test has run.
                strShown = Get<Label>(f, "m_wndLbl_TestResults").Text;
                Press(f, "m_wndBtn_Cancel");
            }, f =>
            {
                Enter(f, "m_wndEdit_IpAddrList", "127.0.0.11");
                // The valid address is validated first. Clearing it afterwards checks that a list
                // emptied after validation still reaches the test as empty.
                f.ValidateChildren();
                Addresses("")(f);
            });
            Assert.Equal(LocalizedStrings.DlgMG_TestErrorEmptyIPList, strShown);
        }

        [Fact]
        public void Preferences_RefuseNonLocalFolder_LeaveBadSizeUnsaved()
        {
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
            bool bRefused = false;
            Dialogs(() => new PopupDlg_StoreVirtualPreferences().ShowDialog(), f =>
            {
                // A UNC path is not a local folder, so OK must leave the dialog open.
                Enter(f, "m_wndEdit_SupportLogsDirectory", @"\\server\share\logs");
                Press(f, "m_wndBtn_OK");
                bRefused = f.Visible;
                Enter(f, "m_wndEdit_SupportLogsDirectory", Path.GetTempPath());
                Enter(f, "m_wndCB_MaxLogFileSize", "abc");
                Press(f, "m_wndBtn_OK");
                // Close ends ShowDialog whether or not the second OK closed the dialog, so the
                // step never leaves it open.
                f.Close();
            });
            Assert.True(bRefused);
            Assert.Equal(Path.GetTempPath(), EVLATRORegistry.AASM_GetSupportLogDirectory());
            Assert.Equal(10, EVLATRORegistry.AASM_GetMaxSupportLogSize_MB());
            // Clears again so that the folder saved here does not reach later tests.
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
        }

        [Fact]
        public void VCenterPort_RefusesOutOfRangeAndNotANumber()
        {
            ClearKey(EVLATRORegistry.PRODUCT_KEY);
            // 8443 is stored first, so after each refused entry the box can be checked against it.
            EVLATRORegistry.AASM_SetVCenterPort(8443);
            List<string> shown = new List<string>();
            Dialogs(() => new PopupDlg_VMWarePreferences().ShowDialog(), f =>
            {
                Get<CheckBox>(f, "m_wndChk_EnableMemorySnap").Checked = true;
                // "0" and "65536" lie just outside 1-65535, and "44x" is not a number.
                foreach (string strPort in new[] { "0", "65536", "44x" })
                {
                    Enter(f, "m_wndEdit_HttpsPort", strPort);
                    Press(f, "m_wndBtn_OK");
                    shown.Add((f.Visible ? "open " : "closed ") + Get<TextBox>(f, "m_wndEdit_HttpsPort").Text);
                }
                Press(f, "m_wndBtn_Cancel");
            }, Answer(DialogResult.OK), Answer(DialogResult.OK), Answer(DialogResult.OK));
            Assert.Equal(Enumerable.Repeat("open 8443", 3), shown);
            Assert.Equal(8443, EVLATRORegistry.AASM_GetVCenterPort());
            Assert.False(EVLATRORegistry.AASM_IsMemorySnapshotsEnabled());
        }

        /// <summary>
        /// Builds a one-address record and calls GaucheService.testCredentials directly, with no
        /// dialog involved.
        /// </summary>
        static bool TestAgainstLab(string strGroup, string strUser, string strPassword, string strAddress, out string strPermissions, out string strResults)
        {
            MGRecord pRec = new MGRecord();
            pRec.Initialize(strGroup, strUser, strPassword, new List<string> { strAddress });
            return GaucheService.testCredentials(pRec, out strPermissions, out strResults);
        }

        [Fact]
        public void CredentialTest_FailsForAddressOfGroupWithAnotherName()
        {
            string strPermissions, strResults;
            Assert.False(TestAgainstLab("Gamma", "admin", "Beta-adm1n", "127.0.0.21", out strPermissions, out strResults));
            // The expected text is the mismatch message, then CRLF, then the group name the
            // address belongs to in parentheses.
            Assert.Equal(LocalizedStrings.ErrorMsg_ManagmentGroupNameDoesNotMatch + "\r\n(Beta)", strResults);
        }

        [Fact]
        public void CredentialTest_PassesForDomainUserWithoutPermissions()
        {
            string strPermissions, strResults;
            // strResults is the assertion's message, so a failure shows the service's own text.
            Assert.True(TestAgainstLab("Alpha", "ops@lab.local", "Ops-d0main", "127.0.0.11", out strPermissions, out strResults), strResults);
            Assert.Equal("fffr", strPermissions);
        }

        [Fact]
        public void CredentialTest_NonFullPermissionIsPermissionError()
        {
            PopupDlg_MGProperties dialog = new PopupDlg_MGProperties();
            dialog.LoadRecord(null);
            string strShown = null;
            bool bStillOpen = false;
            Dialogs(() => dialog.ShowDialog(), f =>
            {
                Enter(f, "m_wndEdit_MGName", "Alpha");
                TestCredentials(f, "viewer", "Alpha-v1ew");
                strShown = Get<Label>(f, "m_wndLbl_TestResults").Text;
                Press(f, "m_wndBtn_OK");
                bStillOpen = f.Visible;
                Press(f, "m_wndBtn_Cancel");
            }, Addresses("127.0.0.11"));
            Assert.Equal(LocalizedStrings.InsufficientPrivileges, strShown);
            // OK after a test that ended in a permission error leaves the dialog open; the Cancel
            // press in the step then closes it.
            Assert.True(bStillOpen);
        }
    }
}
