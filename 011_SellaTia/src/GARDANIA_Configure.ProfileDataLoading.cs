/*
 * Shows a status heading in a rich text box, copies path, caption and version from the application
 * object into fields, stores its preferences and fetches the profile list. Profile data is read
 * only when the profile check passes, and the return value reports that check.
 */
using System;
using System.Reflection;

namespace SellaTia {
    public partial class GARDANIA_Configure {

        public bool SetVariablesGetProfileData(System.Windows.Forms.RichTextBox richTextBoxMessages) {
            string msg = string.Empty;
            msg = @"{\rtf1\ansi\ansicpg1252\deff0\deflang3081{\fonttbl{\f0\fnil\fcharset0 Arial;}}{\colortbl ;\red255\green0\blue0;}{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\sa200\sl276\slmult1\cf1\lang9\b\fs28 Setting variables and getting profile data\b0\f1\fs22\par}";
            // Invoke runs the assignment on the control's owning thread and blocks until done, so
            // this method can run on a worker thread.
            richTextBoxMessages.Invoke(new Action(() => {
                richTextBoxMessages.Rtf = msg;
            }));
            bool exitCode = true;
            acadExePath = acAppObj.Path;
            acadWindowCaption = acAppObj.Caption;
            acadVersion = acAppObj.Application.Version;
            Type type = acAppObj.GetType();
            MemberInfo[] memInfo = type.GetMembers();
            PropertyInfo[] props = type.GetProperties();

            foreach (MemberInfo memInfoOf in memInfo) {
            }

            foreach (PropertyInfo p in props) {
                if (p.GetValue(acAppObj, null) != null) {
                    string propText = string.Format(@"{0} ({1})", p.ToString(), p.GetValue(acAppObj, null));
                }
            }

            FieldInfo[] fields = type.GetFields();
            foreach (FieldInfo f in fields) {
                if (f.GetValue(acAppObj) != null) {
                    string fieldText = string.Format(@"{0} ({1})", f.ToString(), f.GetValue(acAppObj));
                }
            }

            SetVersionBasedTextVariables();

            // prefs must be set before the GetProfileData call below, which receives it.
            prefs = acAppObj.Preferences;

            // Get the Profile list
            Profiles = GetProfileList();
            if (CheckGARDANIAProfileExistsAndReset(Profiles)) {

                Profiles = GetProfileList();
                // Read some profile data
                profData.GetProfileData(acAppObj, prefs);
            }
            else {
                // A failed check skips reading profile data and returns false.
                exitCode = false;
            }
            return exitCode;
        }
    }
}
