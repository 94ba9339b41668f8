///////////////////////////////////////////////////////////////////////////////////////////////////////////////
using System;
using System.IO;
using System.Management;
using GARDANIA_Tools;
using System.Windows.Forms;
using System.Collections.Generic;
using MessageBox = System.Windows.Forms.MessageBox;
using Windows7.DesktopIntegration; 

namespace SellaTia
{
    public partial class GARDANIA_Configure
    {
        /// <summary>
        /// Set in the constructor to the folder holding the running executable, without the file
        /// name.
        /// </summary>
        public string appPath = string.Empty;  // App path where app is located
        public string acadExePath = string.Empty;  // Full path to AutoCAD executable
        public string acadWindowCaption = string.Empty;
        public Dictionary<string, string> AcadProcs; // Key = PID, Value = User
        /// <summary>
        /// Filled with exactly three entries by the constructor, keyed "AutoCAD", "Map" and
        /// "Civil".
        /// </summary>
        public Dictionary<string, string> GARDANIAProfileNames = new Dictionary<string, string>(); // Key = Prof Type, Value = Profile Name

        private float VersionNumber = 5.3f;
        public ProfileData profData = new ProfileData();

        public dynamic acAppObj;
        public string acadVersion = string.Empty;
        public dynamic prefs;
        public string bannerText = string.Empty;
        public string dtShortcutText = string.Empty;
        public string dtScTarget = string.Empty;
        public string dtScArgs = string.Empty;
        public string mapIconPath = string.Empty;
        public string civIconPath = string.Empty;
        public ProfileData oldData;
        public List<string> Profiles;
        public string defaultProfileToLoad = string.Empty;
        public bool CloseForm;

        /// <summary>
        /// Fills the profile-name table and the app folder, creates the process table, then calls
        /// GetRunningAcad last so those fields are ready when it runs.
        /// </summary>
        public GARDANIA_Configure()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so these three keys must
            // stay distinct.
            GARDANIAProfileNames.Add("AutoCAD", "GARDANIA_ACAD");
            GARDANIAProfileNames.Add("Map", "GARDANIA_MAP");
            GARDANIAProfileNames.Add("Civil", "GARDANIA_C3D");

            // GetDirectoryName drops the file name, so an executable at C:\Tools\SellaTia.exe
            // gives C:\Tools.
            appPath = Path.GetDirectoryName(Application.ExecutablePath.ToString());
            // Created before GetRunningAcad runs, so that call finds an empty, non-null dictionary
            // rather than null.
            AcadProcs = new Dictionary<string, string>();

            // Both the screen and the silent setup start from the running AutoCAD.
            GetRunningAcad();
        }
    }
}
