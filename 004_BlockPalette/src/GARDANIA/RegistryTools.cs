using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace GARDANIA
{
    public static class RegistryTools
    {

        /// <summary>
        /// These map one-to-one onto the five registry hives. Each switch in this class handles
        /// exactly these members.
        /// </summary>
        public enum RegistryRoots
        {
            Classes_Root,
            Current_User,
            Local_Machine,
            Users,
            Current_Config,
        }


        /// <summary>
        /// Builds the add-in's settings path from the CurVer value under Software\Autodesk\AutoCAD,
        /// then the CurVer value under that version's key. With values A and B the result is
        /// HKEY_CURRENT_USER\Software\Autodesk\AutoCAD\A\B\GARDANIA. It returns an empty string if
        /// either read reports failure.
        /// </summary>
        public static string GARDANIARegistryPath()
        {
            string root = @"Software\Autodesk\AutoCAD";
            string v1;
            string v2;
            string result = string.Empty;

            // The second read depends on v1, so the order matters. The && skips it when the first
            // read fails.
            if (ReadRegistryKey(out v1, RegistryRoots.Current_User, root, "CurVer") &&
                ReadRegistryKey(out v2, RegistryRoots.Current_User, string.Format(@"{0}\{1}", root, v1), "CurVer"))
            {
                // The root name prefix makes this a full path, which is the form the string
                // overloads and KeyExists(string) expect.
                result = string.Format(@"{0}\{1}\{2}\{3}\GARDANIA", Registry.CurrentUser.ToString(), root, v1, v2);
            }

            return result;
        }

        /// <summary>
        /// Adds/Edits a registry key, string value type only will use the the "SetValue" property in registry classes.  If used to edit an existing key,
        /// it's advised to use the "ReadRegistryKey" function 1st to capture the current value.
        /// </summary>
        /// <param name="RegRoot">Specifies which root level key to start looking at. </param>
        /// <param name="BaseKey">Name of the key you want to check the values of</param>
        /// <param name="NewKey">Name of the new key you want to create or edit.</param>
        /// <param name="KeyValue">Value you want to set for this key.</param>
        public static void AddEditRegistryKey(RegistryRoots RegRoot = RegistryRoots.Current_User, string BaseKey = "", string NewKey = "", string KeyValue = "")
        {
            //Check to see if the main key name value was given
            if (!String.IsNullOrEmpty(BaseKey))
            {
                //Check to see if the new key name value was given
                if (!String.IsNullOrEmpty(NewKey))
                {
                    //Open the registry and write the value.
                    switch (RegRoot)
                    {
                        // CreateSubKey opens the key if it exists, or creates it and any missing
                        // parents, so repeated calls overwrite NewKey. These writes use the
                        // process's default registry view, not the one SetRoot picks.
                        case RegistryRoots.Classes_Root:
                            RegistryKey ClRoot = Registry.ClassesRoot.CreateSubKey(BaseKey);
                            // A string argument is stored as a string value, replacing any
                            // existing value of any type under that name.
                            ClRoot.SetValue(NewKey, KeyValue);
                            break;
                        case RegistryRoots.Current_User:
                            RegistryKey CuRoot = Registry.CurrentUser.CreateSubKey(BaseKey);
                            CuRoot.SetValue(NewKey, KeyValue);
                            break;
                        case RegistryRoots.Local_Machine:
                            RegistryKey LmRoot = Registry.LocalMachine.CreateSubKey(BaseKey);
                            LmRoot.SetValue(NewKey, KeyValue);
                            break;
                        case RegistryRoots.Users:
                            RegistryKey UsRoot = Registry.Users.CreateSubKey(BaseKey);
                            UsRoot.SetValue(NewKey, KeyValue);
                            break;
                        case RegistryRoots.Current_Config:
                            RegistryKey ccRoot = Registry.CurrentConfig.CreateSubKey(BaseKey);
                            ccRoot.SetValue(NewKey, KeyValue);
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

        // overload for use with full path if desired
        //  "Registry.SetValue" method
        public static void AddEditRegistryKey(string BaseKey = "", string ValueKey = "", string KeyValue = "")
        {
            if (!String.IsNullOrEmpty(BaseKey))
            {
                if (!String.IsNullOrEmpty(ValueKey))
                {
                    // BaseKey must begin with a full root name such as HKEY_CURRENT_USER.
                    // Otherwise Registry.SetValue throws, and nothing here catches it. Missing
                    // keys on the path are created.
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
        /// Reads the name value of a subkey in the registry, returns result to value parameter, but you can still access the 
        /// value it returns if you are checking to see if a key is there or not.
        /// </summary>
        /// <param name="KeyValue">This parameter returns the current value of the key.</param>
        /// <param name="RegRoot">Specifies which root level key to start looking at. </param>
        /// <param name="BaseKey">Name of the key you want to check the values of</param>
        /// <param name="ValueKey">Value name you want check the value of.</param>
        public static bool ReadRegistryKey(out string KeyValue, RegistryRoots RegRoot = RegistryRoots.Current_User, string BaseKey = "", string ValueKey = "")
        {
            //Set a default out in case it doesn't find the Key
            KeyValue = string.Empty;
            // The call returns true whenever no exception occurs. If BaseKey is missing it still
            // returns true with KeyValue left empty. If the key exists but ValueKey does not,
            // GetValue gives null, ToString throws, and the call returns false.
            RegistryKey regRoot;
            bool i;
            //Check to see if the main key name value was given else return with a message box.
            if (!String.IsNullOrEmpty(BaseKey))
            {
                //Check to see if the Value key name value was given else return with a message box.
                if (!String.IsNullOrEmpty(ValueKey))
                {
                    //Get 64bit or 32bit root key in case it is needed
                    regRoot = SetRoot(RegRoot);

                    try
                    {
                        //Open the registry and look for the desired key
                        regRoot = regRoot.OpenSubKey(BaseKey);

                        //Check if the Key is there else leave the value as an empty string
                        if (regRoot != null)
                        {
                            KeyValue = regRoot.GetValue(ValueKey).ToString();
                        }

                        i = true;

                    }
                    catch (Exception) //I know it's not reccomended to catch exceptions that won't actually do anyting, but for simplicity sake
                    {
                        i = false;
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

            return i;
        }


        // overload for using full path to key if desired
        // use "Registry.GetValue" command version
        public static bool ReadRegistryKey(out string KeyValue, string BaseKey = "", string ValueKey = "")
        {
            //Set a default out in case it doesn't find the Key
            KeyValue = string.Empty;
            // Registry.GetValue returns null when the key or the value is missing, so ToString
            // throws and the call returns false. A BaseKey that does not start with a valid root
            // name also ends up here as false.
            bool i;

            //Check to see if the main key name value was given else return with a message box.
            if (!String.IsNullOrEmpty(BaseKey))
            {
                //Check to see if the Value key name value was given else return with a message box.
                if (!String.IsNullOrEmpty(ValueKey))
                {
                    try
                    {
                            KeyValue = Registry.GetValue(BaseKey, ValueKey, null).ToString();

                        i = true;

                    }
                    catch (Exception) //I know it's not reccomended to catch exceptions that won't actually do anyting, but for simplicity sake
                    {
                        i = false;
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

            return i;
        }

        /// <summary>
        /// Returns false for any enum value not handled below, since checkKey stays null. These
        /// lookups use the process's default registry view, not the one SetRoot picks.
        /// </summary>
        public static bool KeyExists(RegistryRoots RegRoot, string SearchKey)
        {
            RegistryKey checkKey = null;
          
            //Open the registry and look for the desired key
            switch(RegRoot)
            {
                case RegistryRoots.Classes_Root:
                    checkKey = Registry.ClassesRoot.OpenSubKey(SearchKey);
                break;
                case RegistryRoots.Current_User:
                    checkKey = Registry.CurrentUser.OpenSubKey(SearchKey);
                    break;
                case RegistryRoots.Local_Machine:
                    checkKey = Registry.LocalMachine.OpenSubKey(SearchKey);
                    break;
                case RegistryRoots.Users:
                    checkKey = Registry.Users.OpenSubKey(SearchKey);
                    break;
                case RegistryRoots.Current_Config:
                    checkKey = Registry.CurrentConfig.OpenSubKey(SearchKey);
                    break;
            }

           
            //Check if the Key is there
            return checkKey != null;
        }

        /// <summary>
        /// Only full root names match, and the match is case-sensitive. Abbreviations such as HKCU,
        /// lowercase names, or paths without a root prefix return false. A null SearchKey throws.
        /// </summary>
        public static bool KeyExists(string SearchKey)
        {
            //Check full Key Path to see what root key location is being checked.
            if (SearchKey.StartsWith("HKEY_CLASSES_ROOT"))
            {
                // Replace strips the root prefix, so HKEY_CLASSES_ROOT\Foo becomes Foo. A bare
                // root name with no trailing backslash is left unchanged and looked up as a subkey
                // of that name.
                return KeyExists(RegistryRoots.Classes_Root, SearchKey.Replace(@"HKEY_CLASSES_ROOT\",""));
            }
            else if (SearchKey.StartsWith("HKEY_CURRENT_USER"))
            {
                return KeyExists(RegistryRoots.Current_User, SearchKey.Replace(@"HKEY_CURRENT_USER\", ""));
            }
            else if (SearchKey.StartsWith("HKEY_LOCAL_MACHINE"))
            {
                return KeyExists(RegistryRoots.Local_Machine, SearchKey.Replace(@"HKEY_LOCAL_MACHINE\", ""));
            }
            else if (SearchKey.StartsWith("HKEY_USERS"))
            {
                return KeyExists(RegistryRoots.Users, SearchKey.Replace(@"HKEY_USERS\", ""));
            }
            else if (SearchKey.StartsWith("HKEY_CURRENT_CONFIG"))
            {
                return KeyExists(RegistryRoots.Current_Config, SearchKey.Replace(@"HKEY_CURRENT_CONFIG\", ""));
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Any value outside the five enum members falls through the switch and returns null.
        /// </summary>
        private static RegistryKey SetRoot(RegistryRoots RegRoot)
        {
            RegistryKey tRoot = null;

            switch (RegRoot)
            {
                case RegistryRoots.Classes_Root:
                    if (Environment.Is64BitOperatingSystem)
                    {
                        tRoot = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry64);
                    }
                    else
                    {
                        tRoot = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32);
                    }

                    break;
                case RegistryRoots.Current_User:
                    if (Environment.Is64BitOperatingSystem)
                    {
                        tRoot = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64);
                    }
                    else
                    {
                        tRoot = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32);
                    }

                    break;
                case RegistryRoots.Local_Machine:
                    if (Environment.Is64BitOperatingSystem)
                    {
                        tRoot = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                    }
                    else
                    {
                        tRoot = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                    }

                    break;
                case RegistryRoots.Users:
                    if (Environment.Is64BitOperatingSystem)
                    {
                        tRoot = RegistryKey.OpenBaseKey(RegistryHive.Users, RegistryView.Registry64);
                    }
                    else
                    {
                        tRoot = RegistryKey.OpenBaseKey(RegistryHive.Users, RegistryView.Registry32);
                    }

                    break;
                case RegistryRoots.Current_Config:
                    if (Environment.Is64BitOperatingSystem)
                    {
                        tRoot = RegistryKey.OpenBaseKey(RegistryHive.CurrentConfig, RegistryView.Registry64);
                    }
                    else
                    {
                        tRoot = RegistryKey.OpenBaseKey(RegistryHive.CurrentConfig, RegistryView.Registry32);
                    }

                    break;
            }

            return tRoot;
        }
    }
}
