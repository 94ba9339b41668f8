using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Windows.Forms;

namespace GARDANIA.Geotechnical.BoreHoles
{
    /// <summary>
    /// Static helpers over Microsoft.Win32.Registry; every member is static, so the class is never
    /// instantiated by the shown code.
    /// </summary>
    internal class RegistryTools
    {
        /// <summary>
        /// Names the five hives; the switch statements below map each member to its Registry field
        /// or its HKEY_ prefix.
        /// </summary>
        public enum RegistryRoots
        {
            Classes_Root,
            Current_User,
            Local_Machine,
            Users,
            Current_Config
        }
        /// <summary>
        /// Default for optional path arguments; a parameter left at this value means "no subkey" in
        /// the child key helpers.
        /// </summary>
        public const string empty = "";
        // need to create objects for each base key and how it appears in regedit for 32 bit and 64 bit systems
        // HKEY_Classes_Root
        public static RegistryKey ClassesRoot32;
        public static RegistryKey ClassesRoot64;
        // HKEY_Current_User
        public static RegistryKey CurrentUser32;
        public static RegistryKey CurrentUser64;
        // HKEY_Local_Machine
        public static RegistryKey LocalMachine32;
        public static RegistryKey LocalMachine64;
        // HKEY_Users
        public static RegistryKey Users32;
        public static RegistryKey Users64;
        // HKEY_Current_Config
        public static RegistryKey CurrentConfig32;
        public static RegistryKey CurrentConfig64;
        /// <summary>
        /// Opens every hive in both the 32 bit and 64 bit views, so a caller can read the
        /// redirected and the native branch explicitly. The keys stay open for the life of the
        /// process and are replaced on each call.
        /// </summary>
        public static void SetLocalKeys()
        {
            // HKEY_Classes_Root
            ClassesRoot32 = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32);
            ClassesRoot64 = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry64);
            // HKEY_Current_User
            CurrentUser32 = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32);
            CurrentUser64 = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
            // HKEY_Local_Machine
            LocalMachine32 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
            LocalMachine64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            // HKEY_Users
            Users32 = RegistryKey.OpenBaseKey(RegistryHive.Users, RegistryView.Registry32);
            Users64 = RegistryKey.OpenBaseKey(RegistryHive.Users, RegistryView.Registry64);
            // HKEY_Current_Config
            CurrentConfig32 = RegistryKey.OpenBaseKey(RegistryHive.CurrentConfig, RegistryView.Registry32);
            CurrentConfig64 = RegistryKey.OpenBaseKey(RegistryHive.CurrentConfig, RegistryView.Registry64);
        }
        // this gets the name of all subkeys in the HKEY_Classes_Root  if the RegistryKey object is created using RegistryKey.OpenBaseKey()
        // #1 If SubKeyPath is blank look at the List of all top level registry keys in the StartKey
        // #2 If SubKeyPath is not blank get the list of registry keys in the subkey
        // this gets the list of RegistryKey objects
        public static List<RegistryKey> GetChildKeys(RegistryKey StartKey, string SubKeyPath = RegistryTools.empty)
        {
            // Each returned key is opened read-only and is left open; the caller owns disposing
            // them.
            List<RegistryKey> ListRKeys = new List<RegistryKey>();
            if (SubKeyPath != RegistryTools.empty)
            {
                // OpenSubKey returns null for a missing path, so the loop below throws a
                // NullReferenceException rather than returning an empty list.
                RegistryKey StartKey2 = StartKey.OpenSubKey(SubKeyPath);
                foreach (string subKey in StartKey2.GetSubKeyNames())
                {
                    RegistryKey childKey = StartKey2.OpenSubKey(subKey, false);
                    ListRKeys.Add(childKey);   // add this registry key to the returned list
                }
            }
            else
            {
                foreach (string key in StartKey.GetSubKeyNames())
                {
                    RegistryKey childKey = StartKey.OpenSubKey(key, false);
                    ListRKeys.Add(childKey);   // add this registry key to the returned list
                }
            }
            return ListRKeys;            
        }
        // this returns the list of key names
        public static List<string> GetChildKeyNames(RegistryKey StartKey, string SubKeyPath = RegistryTools.empty)
        {
            // Names only, so no key handles are left open, unlike GetChildKeys.
            List<string> KeyNames = new List<string>();
            if (SubKeyPath != RegistryTools.empty)
            {
                // A missing SubKeyPath gives null here, so the loop throws instead of returning an
                // empty list.
                RegistryKey StartKey2 = StartKey.OpenSubKey(SubKeyPath);
                foreach (string subKey in StartKey2.GetSubKeyNames())
                {
                    KeyNames.Add(subKey);               // add this key name to the returned list
                }
            }
            else
            {
                foreach (string key in StartKey.GetSubKeyNames())
                {
                   KeyNames.Add(key);                   // add this key name to the returned list
                }
            }
            return KeyNames;
        }
        // does a given registry key have a subkey in it
        // uses the return Key Name list function to determine if the key exists or not
        public static bool ContainsKey(RegistryKey SourceKey, string KeyName)
        {
            // Only direct children are searched, and List.Contains compares with ordinal case, so
            // "software" does not match "SOFTWARE" even though registry names are
            // case-insensitive.
            List<string> TestList = RegistryTools.GetChildKeyNames(SourceKey,"");
            if (TestList.Contains(KeyName))
            {
                return true;
            }
            else if (!TestList.Contains(KeyName))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds the add-in's settings path in two reads: CurVer under AutoCAD gives the release
        /// key, and CurVer under that key gives the product key. For example "R19.1" then
        /// "ACAD-3101:409" gives
        /// HKEY_CURRENT_USER\Software\Autodesk\AutoCAD\R19.1\ACAD-3101:409\GARDANIA. Returns an
        /// empty string if either read fails.
        /// </summary>
        public static string GARDANIARegistryPath()
        {
            string GARDANIAAppsPath = @"Software\Autodesk\AutoCAD";
            // need to call the Registry Version function to get the acad version CurVer value
            string AcadVer, AcadVer2;
            string ReturnString = string.Empty;
            // The second read runs only when the first succeeded, because it needs AcadVer to
            // build its path.
            if (ReadRegistryKey(out AcadVer, RegistryRoots.Current_User, GARDANIAAppsPath, "CurVer") &&
                ReadRegistryKey(out AcadVer2, RegistryRoots.Current_User, GARDANIAAppsPath + @"\" + AcadVer, "CurVer"))
            {
                ReturnString = "HKEY_CURRENT_USER" + @"\" + GARDANIAAppsPath + @"\" + AcadVer + @"\" + AcadVer2 + @"\" + "GARDANIA";
            }
            return ReturnString;
        }
        /// <summary>
        /// Creates BaseKey if it is absent and then writes NewKey as a string value; NewKey names a
        /// value, not a subkey. An empty BaseKey or NewKey shows a message box and writes nothing.
        /// </summary>
        public static void AddEditRegistryKey(RegistryRoots RegRoot = RegistryRoots.Current_User, 
                                                string BaseKey = RegistryTools.empty, 
                                                    string NewKey = RegistryTools.empty, 
                                                        string KeyValue = RegistryTools.empty)
        {
            // check for a basekey no editing in the root directory
            if (!string.IsNullOrEmpty(BaseKey))
            {
                // check for a new key value
                if (!string.IsNullOrEmpty(NewKey))
                {
                    switch (RegRoot)
                    {
                        case RegistryRoots.Classes_Root:
                            RegistryKey ClassesRoot = Registry.ClassesRoot;
                            // CreateSubKey opens an existing key for writing or creates the whole
                            // path. Local_Machine and Classes_Root writes need rights the user may
                            // lack, and then it throws.
                            RegistryKey ClassesRootSubKey = ClassesRoot.CreateSubKey(BaseKey);
                            ClassesRootSubKey.SetValue(NewKey, KeyValue);
                            break;
                        case RegistryRoots.Current_User:
                            RegistryKey CurrentUser = Registry.CurrentUser;
                            RegistryKey CurrentUserSubKey = CurrentUser.CreateSubKey(BaseKey);
                            CurrentUserSubKey.SetValue(NewKey, KeyValue);
                            break;
                        case RegistryRoots.Local_Machine:
                            RegistryKey LocalMachine = Registry.LocalMachine;
                            RegistryKey LocalMachineSubKey = LocalMachine.CreateSubKey(BaseKey);
                            LocalMachineSubKey.SetValue(NewKey, KeyValue);
                            break;
                        case RegistryRoots.Users:
                            RegistryKey Users = Registry.Users;
                            RegistryKey UsersSubKey = Users.CreateSubKey(BaseKey);
                            UsersSubKey.SetValue(NewKey, KeyValue);
                            break;
                        case RegistryRoots.Current_Config:
                            RegistryKey CurrentConfig = Registry.CurrentConfig;
                            RegistryKey CurrentConfigSubKey = CurrentConfig.CreateSubKey(BaseKey);
                            CurrentConfigSubKey.SetValue(NewKey, KeyValue);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    MessageBox.Show("No New Key name provided.  Sorry I won't allow this.");
                    return;
                }
            }
            else
            {
                MessageBox.Show("No Base Key provided.  Sorry I won't allow this.");
                return;
            }
        }
        /// <summary>
        /// Takes a full path beginning with an HKEY_ root name, as returned by
        /// GARDANIARegistryPath. Registry.SetValue creates missing keys along the way.
        /// </summary>
        public static void AddEditRegistryKey(string BaseKey = RegistryTools.empty,
                                              string ValueKey = RegistryTools.empty,
                                                        string KeyValue = RegistryTools.empty)
        {
            // check for a basekey no editing in the root directory
            if (!string.IsNullOrEmpty(BaseKey))
            {
                // check for a new key value
                if (!string.IsNullOrEmpty(ValueKey))
                {
                    Registry.SetValue(BaseKey, ValueKey, KeyValue);
                }
                else
                {
                    MessageBox.Show("No New Key name provided.  Sorry I won't allow this.");
                    return;
                }
            }
            else
            {
                MessageBox.Show("No Base Key provided.  Sorry I won't allow this.");
                return;
            }
        }
        /// <summary>
        /// Returns true only when the value exists; its text goes into KeyValue, which is empty on
        /// failure. An empty BaseKey or ValueKey shows a message box.
        /// </summary>
        public static bool ReadRegistryKey(out string KeyValue, RegistryRoots RegRoot = RegistryRoots.Current_User, string BaseKey = RegistryTools.empty, string ValueKey = RegistryTools.empty)
        {
            KeyValue = string.Empty;
            if (!string.IsNullOrEmpty(BaseKey))
            {
                // check for a value key
                if (!string.IsNullOrEmpty(ValueKey))
                {
                    string MyPath = string.Empty;
                    switch (RegRoot)
                    {
                        case RegistryRoots.Classes_Root:
                            MyPath = "HKEY_CLASSES_ROOT" + @"\" + BaseKey;
                            break;
                        case RegistryRoots.Current_User:
                            MyPath = "HKEY_CURRENT_USER" + @"\" + BaseKey;
                            break;
                        case RegistryRoots.Local_Machine:
                            MyPath = "HKEY_LOCAL_MACHINE" + @"\" + BaseKey;
                            break;
                        case RegistryRoots.Users:
                            MyPath = "HKEY_USERS" + @"\" + BaseKey;
                            break;
                        case RegistryRoots.Current_Config:
                            MyPath = "HKEY_CURRENT_CONFIG" + @"\" + BaseKey;
                            break;
                        default:
                            break;
                    }
                    try
                    {
                        // GetValue returns null for a missing value, and ToString then throws; the
                        // catch turns that into a false return. A missing key gives the same
                        // result.
                        KeyValue = Registry.GetValue(MyPath, ValueKey, null).ToString();
                        return true;   // get the value of the key
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("No Value key provided.");
                    return false;
                }
            }
            else
            {
                MessageBox.Show("No Base Key provided.");
                return false;
            }
        }
        /// <summary>
        /// Same as the root-based overload, but BaseKey must already start with the HKEY_ root
        /// name.
        /// </summary>
        public static bool ReadRegistryKey(out string KeyValue, string BaseKey = RegistryTools.empty, string ValueKey = RegistryTools.empty)
        {
            KeyValue = string.Empty;
            if (!string.IsNullOrEmpty(BaseKey))
            {
                if (!string.IsNullOrEmpty(ValueKey))
                {
                    try
                    {
                        KeyValue = Registry.GetValue(BaseKey, ValueKey, null).ToString();
                        return true;   // get the value of the key
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                else
                {
                    MessageBox.Show("No Value key provided.");
                    return false;
                }
            }
            else
            {
                MessageBox.Show("No Base Key provided.");
                return false;
            }
        }
        /// <summary>
        /// Checks if a registry key exists.
        /// </summary>
        /// <param name="RegRoot">One of the elements of the RegistryRoots enumeration.</param>
        /// <param name="SearchKey">A string containing the fully qualified key name.</param>
        /// <returns>"True" or "False" depending on whether the registry key was found.</returns>
        public static bool KeyExists(RegistryRoots RegRoot, string SearchKey)
        {
            // OpenSubKey returns null when the key is absent. A key that is found is opened but
            // never closed here.
            RegistryKey rk = null;
            switch (RegRoot)
            {
                case RegistryRoots.Classes_Root:
                    rk = Registry.ClassesRoot.OpenSubKey(SearchKey);
                    break;

                case RegistryRoots.Current_User:
                    rk = Registry.CurrentUser.OpenSubKey(SearchKey);
                    break;

                case RegistryRoots.Local_Machine:
                    rk = Registry.LocalMachine.OpenSubKey(SearchKey);
                    break;

                case RegistryRoots.Users:
                    rk = Registry.Users.OpenSubKey(SearchKey);
                    break;

                case RegistryRoots.Current_Config:
                    rk = Registry.CurrentConfig.OpenSubKey(SearchKey);
                    break;

                default:
                    break;
            }
            return (rk != null);
        }
        /// <summary>
        /// Accepts a full path and strips the root prefix before the lookup. A path with no known
        /// root returns false.
        /// </summary>
        public static bool KeyExists(string SearchKey)
        {
            // some sample results
            // HKEY_CLASSES_ROOT\ms-msdt\shell\open\command
            // HKEY_CURRENT_USER\SOFTWARE\Autodesk\AutoCAD\R19.1\ACAD-3101:409\GARDANIA
            // HKEY_LOCAL_MACHINE\HARDWARE\ACPI
            // HKEY_USERS\.DEFAULT\Control Panel\Colors
            // HKEY_CURRENT_CONFIG\System\CurrentControlSet\Control\Class\{4D36E96E-E325-11CE-BFC1-08002BE10318}
            if (SearchKey.StartsWith("HKEY_CLASSES_ROOT"))
            {
                // Replace removes every occurrence of the prefix, not just the leading one; a bare
                // root name with no trailing backslash is passed on unchanged.
                return KeyExists(RegistryRoots.Classes_Root, SearchKey.Replace(@"HKEY_CLASSES_ROOT\",RegistryTools.empty));
            }
            else if (SearchKey.StartsWith("HKEY_CURRENT_USER"))
            {
                return KeyExists(RegistryRoots.Current_User, SearchKey.Replace(@"HKEY_CURRENT_USER\", RegistryTools.empty));
            }
            else if (SearchKey.StartsWith("HKEY_LOCAL_MACHINE"))
            {
                return KeyExists(RegistryRoots.Local_Machine, SearchKey.Replace(@"HKEY_LOCAL_MACHINE\", RegistryTools.empty));
            }
            else if (SearchKey.StartsWith("HKEY_USERS"))
            {
                return KeyExists(RegistryRoots.Users, SearchKey.Replace(@"HKEY_USERS\", RegistryTools.empty));
            }
            else if (SearchKey.StartsWith("HKEY_CURRENT_CONFIG"))
            {
                return KeyExists(RegistryRoots.Current_Config, SearchKey.Replace(@"HKEY_CURRENT_CONFIG\", RegistryTools.empty));
            }
            else
                return false;
        }
        /// <summary>
        /// Treats the last path segment as a value name: the parent key must exist and must hold a
        /// readable value of that name. For example ...\GARDANIA\Foo checks whether the value Foo
        /// exists under ...\GARDANIA.
        /// </summary>
        public static bool SubKeyExists(string SearchKey)
        {
            string MyHKeyRootPath = GetSubPath(SearchKey, -1);
            string sTmpResult;
            if (KeyExists(MyHKeyRootPath) && 
                ReadRegistryKey(out sTmpResult, MyHKeyRootPath, SearchKey.Replace(MyHKeyRootPath + @"\", empty)) == true)
                return true;
            else
                return false;
        }

        #region String Functions
        /// <summary>
        /// A positive NumLevels keeps the first NumLevels segments; zero or a negative value drops
        /// -NumLevels segments from the end. For example, for A\B\C\D, 2 gives A\B and -1 gives
        /// A\B\C. Leading, trailing and doubled backslashes are discarded by the split. Asking for
        /// more segments than exist throws IndexOutOfRangeException.
        /// </summary>
        public static string GetSubPath(string SourcePath, int NumLevels)
        {
            string[] StringArray = SourcePath.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
            string ReturnValue = string.Empty;
            if (Math.Sign(NumLevels) == 1)
            {
                // go up the Path NumLevels number of times
                ReturnValue = StringArray[0];
                for (int i = 1; i < NumLevels; i++)
                {
                    ReturnValue = ReturnValue + @"\" + StringArray[i];
                }
            }
            else
            {
                // go down the path NumLevels number of times
                ReturnValue = StringArray[StringArray.GetUpperBound(0) + NumLevels];
                for (int i = StringArray.GetUpperBound(0) + NumLevels - 1; i >= 0; i--)
                {
                    ReturnValue = StringArray[i] + @"\" + ReturnValue;
                }
            }
            return ReturnValue;
        }
        #endregion
    }
}
