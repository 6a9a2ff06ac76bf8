/*
 * Finds Outlook Express mail stores and Windows Address Book files for the current user by reading
 * HKEY_CURRENT_USER. GetStoreFolder turns each identity subkey into a store folder path and passes
 * the whole array to GetDBXFilesInPath. That method lists the .dbx files in each folder, minus
 * three skipped names. GetStoreAddressBooks separately collects registry values that name .wab
 * files. Both public methods swallow every exception and return whatever list they hold, so
 * callers get an empty or partial list instead of an error.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace OutlookNExpress
{
    internal static class DBXFiles
    {
        /// <summary>
        /// Relative path appended below each identity subkey, giving
        /// Identities\X\Software\Microsoft\Outlook Express for an identity subkey X.
        /// </summary>
        const string STORE_FOLDER_KEY = "Software\\Microsoft\\Outlook Express";

        /// <summary>
        /// Retrieves the DBX files found in the store folders listed in the registry
        /// </summary>
        public static List<string> GetStoreFolder()
        {
            RegistryKey currentUser = Registry.CurrentUser;
            // Holds one entry per identity: first a registry path, then, once the second loop
            // opens that key, the Store Root value read from it. If Identities is missing it stays
            // null; the foreach in GetDBXFilesInPath then throws, that method's outer catch
            // swallows it, and an empty list is returned.
            string[] keyNames = null;
            string[] subKeys = null;
            // Shared by all iterations, but it is read only when the key opened in that same
            // iteration, so an array left over from an earlier identity is never used.
            string[] dbxkeyvalues = null;
            try
            {
                RegistryKey identitiesKey = currentUser.OpenSubKey("Identities");
                if (identitiesKey != null)
                {
                    subKeys = identitiesKey.GetSubKeyNames();
                    identitiesKey.Close();

                    if (subKeys.Length > 0)
                    {
                        keyNames = new string[subKeys.Length];
                        for (int i = 0; i < subKeys.Length; i++)
                        {
                            keyNames[i] = "Identities\\" + subKeys[i] + "\\" + STORE_FOLDER_KEY;
                            using (RegistryKey rKey = currentUser.OpenSubKey(keyNames[i]))
                            {
                                if (rKey != null)
                                {
                                    dbxkeyvalues = rKey.GetSubKeyNames();
                                    rKey.Close();
                                }
                                // Only the first subkey is followed. If the Outlook Express key of
                                // identity X has subkeys Y and Z, the path becomes ...\Outlook
                                // Express\Y and Z is ignored; with no subkeys the path stays at
                                // the Outlook Express key itself.
                                if (rKey != null && dbxkeyvalues.Length > 0)
                                    keyNames[i] = keyNames[i] + "\\" + dbxkeyvalues[0];
                            }
                        }
                        // Second pass: each path is replaced by its Store Root value, or by an
                        // empty string when that value is absent. A path whose key cannot be
                        // opened is passed on unchanged as a registry path.
                        for (int j = 0; j < keyNames.Length; j++)
                        {
                            using (RegistryKey rKey = currentUser.OpenSubKey(keyNames[j]))
                            {
                                if (rKey != null)
                                {
                                    keyNames[j] = rKey.GetValue("Store Root", "").ToString();
                                    rKey.Close();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            // Reached even after an exception in the loops, with whatever keyNames holds at that
            // point.
            return GetDBXFilesInPath(keyNames);
        }

        /// <summary>
        /// It will retrieve WAB file locations from registry
        /// </summary>
        public static List<string> GetStoreAddressBooks()
        {
            RegistryKey rKey = Registry.CurrentUser;
            // Values from both keys are appended in order without de-duplication, so a path named
            // under both keys appears twice.
            List<string> strWAB = new List<string>();
            try
            {
                string[] keyValues = null;
                // Every value under this key is checked whatever its name; only text ending in
                // .wab, compared case-insensitively through ToLower, is kept.
                RegistryKey rWABKey = rKey.OpenSubKey("software\\microsoft\\wab");
                string strVal = "";
                if (rWABKey != null)
                {
                    keyValues = rWABKey.GetValueNames();
                    foreach (string val in keyValues)
                    {
                        strVal = rWABKey.GetValue(val).ToString();
                        if (strVal.ToLower().EndsWith(".wab"))
                            strWAB.Add(strVal);
                    }
                    rWABKey.Close();
                }

                // The same filter is applied to the values of this second key.
                rWABKey = rKey.OpenSubKey("software\\microsoft\\wab\\wab4\\Wab File Name");
                if (rWABKey != null)
                {
                    keyValues = rWABKey.GetValueNames();
                    foreach (string val in keyValues)
                    {
                        strVal = rWABKey.GetValue(val).ToString();
                        if (strVal.ToLower().EndsWith(".wab"))
                            strWAB.Add(strVal);
                    }
                    rWABKey.Close();
                }
            }
            catch { }
            return strWAB;
        }

        /// <summary>
        /// Retrieve all DBX files present in the given store root directories,
        /// skipping the folder index, offline and POP3 UIDL files
        /// </summary>
        static List<string> GetDBXFilesInPath(string[] strPath)
        {
            List<string> dbxFilesInDirectory = new List<string>();
            try
            {
                string[] dbxFilesListByRegistry = null;
                foreach (string path in strPath)
                {
                    // A missing or unreadable store root skips only that root
                    try
                    {
                        // Only the top level of each root is searched, and the returned names are
                        // full paths built from the root. An empty or nonexistent root makes
                        // GetFiles throw, which lands in this catch.
                        dbxFilesListByRegistry = Directory.GetFiles(path, "*.dbx");
                    }
                    catch
                    {
                        continue;
                    }
                    if (dbxFilesListByRegistry.Length > 0)
                    {
                        foreach (string filename in dbxFilesListByRegistry)
                        {
                            string name = Path.GetFileName(filename).ToLower();
                            // Names are compared in lower case, so FOLDERS.DBX is skipped too.
                            if (name == "folders.dbx" || name == "offline.dbx" || name == "pop3uidl.dbx")
                                continue;

                            dbxFilesInDirectory.Add(filename);
                        }
                    }
                }
            }
            catch { }

            return dbxFilesInDirectory;
        }
    }
}
