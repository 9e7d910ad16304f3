/*
 * Settings of the product kept in the registry under one key of LocalMachine. Each getter returns
 * its default while the value is unset (vCenter port 443, support logs off, ...). The vCenter
 * credentials live in the credential cache under the name AASM_GetVMwareCredentialCacheName
 * returns. Support logs are one switch and one folder for every application; each application
 * writes its files under its own base name there.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace EVLATROTools
{
    public class EVLATRORegistry
    {
        public const string PRODUCT_KEY = @"SOFTWARE\EVLATRO\SolteDex";

        /// <summary>Held around each use of the registry here, and by whoever deletes these keys
        /// directly: Mono's registry loses or breaks keys when a key tree is deleted while another
        /// thread reads it, as the console's worker reads the credential cache while a row is deleted.</summary>
        public static readonly object RegistryLock = new object();

        public enum SupportLogsApp { AuthenticationConsole, VSS, iSCSI, VSSProvider, CIMService }

        private static int GetInt(string strName, int iDefault)
        {
            lock (RegistryLock)
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(PRODUCT_KEY))
            {
                return (key == null) ? iDefault : Convert.ToInt32(key.GetValue(strName, iDefault));
            }
        }

        private static void SetValue(string strName, object value)
        {
            lock (RegistryLock)
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(PRODUCT_KEY))
            {
                key.SetValue(strName, value);
            }
        }

        public static int AASM_GetVCenterPort() { return GetInt("VCenterPort", 443); }
        public static void AASM_SetVCenterPort(int iPort) { SetValue("VCenterPort", iPort); }

        public static bool AASM_IsMemorySnapshotsEnabled() { return GetInt("MemorySnapshotsEnabled", 0) != 0; }
        public static void AASM_SetMemorySnapshotsEnabled(bool bEnabled) { SetValue("MemorySnapshotsEnabled", bEnabled ? 1 : 0); }

        public static bool AASM_IsQuiesceGuestOSEnabled() { return GetInt("QuiesceGuestOSEnabled", 0) != 0; }
        public static void AASM_SetQuiesceGuestOSEnabled(bool bEnabled) { SetValue("QuiesceGuestOSEnabled", bEnabled ? 1 : 0); }

        public static bool AASM_IsSupportLogsEnabled() { return GetInt("SupportLogsEnabled", 0) != 0; }
        public static void AASM_SetSupportLogsEnabled(bool bEnabled) { SetValue("SupportLogsEnabled", bEnabled ? 1 : 0); }

        public static string AASM_GetSupportLogDirectory()
        {
            lock (RegistryLock)
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(PRODUCT_KEY))
            {
                string strDefault = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "EVLATRO", "Logs");
                return (key == null) ? strDefault : (string)key.GetValue("SupportLogDirectory", strDefault);
            }
        }
        public static void AASM_SetSupportLogDirectory(string strDir) { SetValue("SupportLogDirectory", strDir); }

        public static int AASM_GetMaxSupportLogSize_MB() { return GetInt("MaxSupportLogSize_MB", 10); }
        public static void AASM_SetMaxSupportLogSize_MB(int iSize) { SetValue("MaxSupportLogSize_MB", iSize); }

        public static int AASM_GetRequestorBackupType() { return GetInt("RequestorBackupType", 1); }
        public static void AASM_SetRequestorBackupType(int iType) { SetValue("RequestorBackupType", iType); }

        public static bool AASM_GetVSSDefaultServerAssignmentInheritance() { return GetInt("VSSDefaultServerAssignmentInheritance", 0) != 0; }
        public static void AASM_SetVSSDefaultServerAssignmentInheritance(bool bInherit) { SetValue("VSSDefaultServerAssignmentInheritance", bInherit ? 1 : 0); }

        public static bool AASM_GetVMBlowCommitTestFlag() { return GetInt("VMBlowCommitTestFlag", 0) != 0; }

        /// <summary>Pause of the console's background test loop, in milliseconds.</summary>
        public static int AASM_GetAuthConsoleDiscoverDelay() { return GetInt("AuthConsoleDiscoverDelay", 300000); }

        public static int GetDiscoveryTimeoutInSeconds() { return GetInt("DiscoveryTimeoutInSeconds", 5); }

        public static string AASM_GetVMwareCredentialCacheName() { return "VMware vCenter"; }

        public static bool AASM_GetVMwareCredentials(out string strUserName, out string strPassword)
        {
            EvlatroCredentialRecord pRec;
            bool bFound = EvlatroCredentialCache.getCredentials(AASM_GetVMwareCredentialCacheName(), out pRec) == EvlatroCredentialCache.CACHE_ERROR_CODES.CREDCACHE_SUCCESS;
            strUserName = bFound ? pRec.getUserName() : "";
            strPassword = bFound ? pRec.getPassword() : "";
            return bFound;
        }

        public static void AASM_SetVMwareCredentials(string strUserName, string strPassword)
        {
            EvlatroCredentialRecord pRec = new EvlatroCredentialRecord();
            pRec.Initialize(AASM_GetVMwareCredentialCacheName(), strUserName, strPassword, null);
            pRec.Save();
        }

        public static bool IsSupportLogsEnabled(SupportLogsApp eApp) { return AASM_IsSupportLogsEnabled(); }

        public static bool GetSupportLogDirectory(SupportLogsApp eApp, ref string strDir)
        {
            strDir = AASM_GetSupportLogDirectory();
            return !String.IsNullOrEmpty(strDir);
        }

        /// <summary>Turns a base file name into the full path of its log file in the support log folder.</summary>
        public static void CreateLogFilePath(SupportLogsApp eApp, ref string strFile)
        {
            strFile = Path.Combine(AASM_GetSupportLogDirectory(), strFile + ".log");
        }

        public static string TranslateSupportLogsAppToBaseFileName(SupportLogsApp eApp)
        {
            return (eApp == SupportLogsApp.AuthenticationConsole) ? "AuthConsole" : eApp.ToString();
        }

        /// <summary>Local time down to milliseconds; the last four characters are ".fff".</summary>
        public static string CreateStandardFormatSupportLogTimeStamp()
        {
            return DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss.fff");
        }
    }
}
