/*
 * The credential cache: one registry key under the product's key. Each management group's record
 * is a subkey named after the group (the registry may change the key name's case, so the name is
 * also kept as a value); the default record (empty group name) sits in the cache key
 * itself. getAllCredentials returns the named records.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace EVLATROTools
{
    /// <summary>
    /// Static access to the credential records kept in the registry; each method below takes
    /// EVLATRORegistry.RegistryLock around its registry work, and getAllCredentials re-enters it
    /// through getCredentials on the same thread.
    /// </summary>
    public class EvlatroCredentialCache
    {
        public enum CACHE_ERROR_CODES { CREDCACHE_SUCCESS = 0, CREDCACHE_NOT_FOUND }

        private const string CACHE_KEY = EVLATRORegistry.PRODUCT_KEY + @"\Credentials";

        /// <summary>
        /// Maps a group name to its record key: "" gives the cache key itself, "MG1" gives
        /// CACHE_KEY + "\MG1". The name must not be null, since its Length is read.
        /// </summary>
        internal static string RecordKeyName(string strMGName)
        {
            return (strMGName.Length == 0) ? CACHE_KEY : CACHE_KEY + "\\" + strMGName;
        }

        /// <summary>
        /// A key without a UserName value counts as not found, so the cache key holding only named
        /// subkeys has no default record; pRec stays null then.
        /// </summary>
        internal static CACHE_ERROR_CODES getCredentials(string strMGName, out EvlatroCredentialRecord pRec)
        {
            pRec = null;
            lock (EVLATRORegistry.RegistryLock)
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(RecordKeyName(strMGName)))
            {
                if (key == null || key.GetValue("UserName") == null)
                    return CACHE_ERROR_CODES.CREDCACHE_NOT_FOUND;
                pRec = new EvlatroCredentialRecord();
                // The group name comes from the stored ManagementGroup value, not the key name,
                // whose case the registry may change; a missing IPAddresses value yields an empty
                // list.
                pRec.Initialize((string)key.GetValue("ManagementGroup", ""), (string)key.GetValue("UserName"), (string)key.GetValue("Password"),
                                new List<string>((string[])key.GetValue("IPAddresses", new string[0])));
            }
            return CACHE_ERROR_CODES.CREDCACHE_SUCCESS;
        }

        public static CACHE_ERROR_CODES getDefaultCredentials(out EvlatroCredentialRecord pRec)
        {
            return getCredentials("", out pRec);
        }

        /// <summary>
        /// Only subkeys are enumerated, so the default record in the cache key itself is never
        /// returned; a missing cache key gives an empty list, and subkeys without UserName are
        /// skipped.
        /// </summary>
        public static List<EvlatroCredentialRecord> getAllCredentials()
        {
            List<EvlatroCredentialRecord> pRecords = new List<EvlatroCredentialRecord>();
            lock (EVLATRORegistry.RegistryLock)
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(CACHE_KEY))
            {
                foreach (string strName in (key == null) ? new string[0] : key.GetSubKeyNames())
                {
                    EvlatroCredentialRecord pRec;
                    if (getCredentials(strName, out pRec) == CACHE_ERROR_CODES.CREDCACHE_SUCCESS)
                        pRecords.Add(pRec);
                }
            }
            return pRecords;
        }

        /// <summary>
        /// Reports not found only when the cache key itself is missing; removing an absent group
        /// still returns success because deletes are told not to throw.
        /// </summary>
        public static CACHE_ERROR_CODES removeCredentials(string strMGName)
        {
            lock (EVLATRORegistry.RegistryLock)
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(CACHE_KEY, true))
            {
                if (key == null)
                    return CACHE_ERROR_CODES.CREDCACHE_NOT_FOUND;
                if (strMGName.Length > 0)
                {
                    key.DeleteSubKeyTree(strMGName, false);
                }
                else
                {
                    // The default record shares the cache key with the named subkeys, so only its
                    // four values are deleted, not the key.
                    key.DeleteValue("ManagementGroup", false);
                    key.DeleteValue("UserName", false);
                    key.DeleteValue("Password", false);
                    key.DeleteValue("IPAddresses", false);
                }
            }
            return CACHE_ERROR_CODES.CREDCACHE_SUCCESS;
        }
    }
}
