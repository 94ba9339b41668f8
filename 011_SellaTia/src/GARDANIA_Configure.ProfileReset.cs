using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices; //has latebound for COM and Marshal
using System.Management;

using Shell32;



namespace SellaTia
{
    #region GARDANIA CLASS

    public partial class GARDANIA_Configure
    {

        /// <summary>
        /// Picks the edition profile from the window caption, re-imports it from
        /// defaultProfileToLoad and makes it active. Returns false only when switching the active
        /// profile throws; the delete, import and rename calls have no handler, so their exceptions
        /// reach the caller.
        /// </summary>
        private bool CheckGARDANIAProfileExistsAndReset(List<string> Profiles)
        {
            bool ret = true;
            string gardaniaProfileName=string.Empty;

            // Caption matching is case-insensitive and "map" is tested before "civil", so a
            // caption containing both words selects the Map profile. Any other caption falls back
            // to the AutoCAD entry.
            if (acadWindowCaption.ToLower().Contains("map"))
                gardaniaProfileName = GARDANIAProfileNames["Map"];
            else if (acadWindowCaption.ToLower().Contains("civil"))
                gardaniaProfileName = GARDANIAProfileNames["Civil"];
            else
                gardaniaProfileName = GARDANIAProfileNames["AutoCAD"];

            //Check if the profile name is a match for one in the profile list
            if (Profiles.Contains(gardaniaProfileName))
            {                
                // IndexOf returns the first match; Contains has already ruled out -1.
                int activeProfileIndex = Profiles.IndexOf(gardaniaProfileName);               
                  
                 // With two or more entries, a neighbour at index-1 or index+1 always exists. For
                 // example, index 0 of 3 activates index 1, and index 2 of 3 activates index 1.
                 if (Profiles.Count > 1){
                    try
                    {
                    //AutoCAD cannot delete the active profile, so switch to a neighbouring profile first

                        //If the profile is not the first in the list, activate the one before it
                        if (activeProfileIndex > 0)
                        {                
                            prefs.Profiles.ActiveProfile = Profiles[activeProfileIndex - 1];

                            
                        }else
                        {
                            //Otherwise activate the one after it
                            prefs.Profiles.ActiveProfile = Profiles[activeProfileIndex + 1];
                            
                        }
                    }
                    catch (COMException ex){
                        ExceptionToMessageBox_COM(ex);
                        ExceptionToDebug_COM(ex);
                        return false;
                    }
                    catch (System.Exception ex)
                    {
                        ExceptionToMessageBox_General();
                        ExceptionToDebug_General(ex);
                        return false;
                    }                                 

                    // previousProfile and activeProfile are read back but never used afterwards.
                    string previousProfile = prefs.Profiles.ActiveProfile;

                    //The profile is no longer active and can now be deleted
                    prefs.Profiles.DeleteProfile(gardaniaProfileName);

                    //Load the profile file again
                    prefs.Profiles.ImportProfile(gardaniaProfileName, defaultProfileToLoad, true);  

                    //Make the freshly loaded profile active
                    prefs.Profiles.ActiveProfile = gardaniaProfileName;
                    string activeProfile = prefs.Profiles.ActiveProfile;

                }else{
                    //It is the only profile: rename it, load a fresh copy and then delete the renamed one

                    prefs.Profiles.RenameProfile(gardaniaProfileName, gardaniaProfileName + "_old");

                    try
                    {
                        // A profile cannot be deleted while it is active, so the renamed copy is
                        // made active first. Only after the fresh import has been activated does
                        // it become free to delete.
                        prefs.Profiles.ActiveProfile = gardaniaProfileName + "_old";
                    }
                    catch (COMException ex)
                    {
                        ExceptionToMessageBox_COM(ex);
                        ExceptionToDebug_COM(ex);
                        return false;
                    }
                    catch (System.Exception ex)
                    {
                        ExceptionToMessageBox_General();
                        ExceptionToDebug_General(ex);
                        return false;
                    }

                    string previousProfile = prefs.Profiles.ActiveProfile;

                    //Load the profile file
                    prefs.Profiles.ImportProfile(gardaniaProfileName, defaultProfileToLoad, true);

                    //Make the freshly loaded profile active
                    prefs.Profiles.ActiveProfile = gardaniaProfileName;
                    string activeProfile = prefs.Profiles.ActiveProfile;

                    //The renamed profile is no longer active and can now be deleted
                    prefs.Profiles.DeleteProfile(gardaniaProfileName + "_old");
                }
                    
                

            }else{//The profile wasn't in the list, load it as a profile

                // The import runs before the try, so a failure here is not reported through the
                // message box helpers.
                prefs.Profiles.ImportProfile(gardaniaProfileName, defaultProfileToLoad, true);


                try
                {
                    //Finally set the profile now that it has been added
                    prefs.Profiles.ActiveProfile = gardaniaProfileName;
                }
                catch (COMException ex){
                    ExceptionToMessageBox_COM(ex);
                    ExceptionToDebug_COM(ex);
                    return false;
                }
                catch (System.Exception ex){
                    ExceptionToMessageBox_General();
                    ExceptionToDebug_General(ex);
                    return false;
                }  

                string activeProfile = prefs.Profiles.ActiveProfile;
            }           
            // ret is never changed, so every path that reaches here returns true.
            return ret;
        }
    }

    #endregion

}
