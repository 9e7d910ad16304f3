/*
 * Small helpers shared by the parts: the administrator check, password scrubbing for Gauche XML
 * written to logs, IP address lists as text, the local-folder check, and the host's services.
 * A service is looked up by its key under SYSTEM\CurrentControlSet\Services; status, start and
 * stop go through the service controller and report false where it cannot act.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Principal;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace EVLATROTools
{
    public class EVLATROUtils
    {
        private const string VSS_SERVICE_NAME = "EvlatroVSS";
        private const string CIM_SERVICE_NAME = "EvlatroCIM";

        public static bool IsAdministrator()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>Replaces the value of every password attribute with asterisks.</summary>
        public static string ScrubPasswordFromGaucheText(string strText)
        {
            return (strText == null) ? null : Regex.Replace(strText, "(password\\s*=\\s*)(['\"])(.*?)\\2", "$1$2******$2", RegexOptions.IgnoreCase);
        }

        public static string IPListToString(List<string> pIPList)
        {
            return (pIPList == null) ? "" : String.Join(", ", pIPList);
        }

        /// <summary>Splits at commas, semicolons and white space; empty entries are dropped.</summary>
        public static List<string> StringToIPList(string strIPList)
        {
            return new List<string>((strIPList ?? "").Split(new char[] { ',', ';', ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>True for a rooted path on a fixed local drive; false for network shares.</summary>
        public static bool IsDriveTypeLocal(string strPath)
        {
            try
            {
                return Path.IsPathRooted(strPath) && !strPath.StartsWith(@"\\") && new DriveInfo(Path.GetPathRoot(strPath)).DriveType == DriveType.Fixed;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool DoesServiceExist(string strServiceName)
        {
            lock (EVLATRORegistry.RegistryLock)
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + strServiceName))
            {
                return key != null;
            }
        }

        public static bool GetServiceStatus(string strServiceName, out ServiceControllerStatus status)
        {
            status = ServiceControllerStatus.Stopped;
            try
            {
                using (ServiceController sc = new ServiceController(strServiceName))
                {
                    status = sc.Status;
                }
                return true;
            }
            catch (Exception)
            {
                // Also NotImplementedException where the runtime has no service controller.
                return false;
            }
        }

        private static bool ControlService(string strServiceName, bool bStart)
        {
            try
            {
                using (ServiceController sc = new ServiceController(strServiceName))
                {
                    if (bStart)
                        sc.Start();
                    else
                        sc.Stop();
                    sc.WaitForStatus(bStart ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool StartVSSService() { return ControlService(VSS_SERVICE_NAME, true); }
        public static bool StopVSSService() { return ControlService(VSS_SERVICE_NAME, false); }
        public static bool StartCIMService() { return ControlService(CIM_SERVICE_NAME, true); }
        public static bool StopCIMService() { return ControlService(CIM_SERVICE_NAME, false); }
    }
}
