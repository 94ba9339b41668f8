using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Shell32;

namespace SellaTia
{
    public partial class GARDANIA_Configure
    {
        /// <summary>
        /// Connects to AutoCAD through its automation object, trying the newest release first. When
        /// none answers CloseForm is set, as setup cannot go on; the screen tells the user.
        /// </summary>
        private void GetRunningAcad()
        {
            foreach (string progId in new string[] { acad_2017_ID, acad_2015_2016_ID, acad_2013_2014_ID })
            {
                try
                {
                    acAppObj = Microsoft.VisualBasic.Interaction.CreateObject(progId);
                    return;
                }
                catch (Exception ex)
                {
                    ExceptionToDebug_General(ex);
                }
            }
            CloseForm = true;
        }

        /// <summary>
        /// Returns the names of all profiles of the running AutoCAD.
        /// </summary>
        private List<string> GetProfileList()
        {
            object names;
            prefs.Profiles.GetAllProfileNames(out names);
            return ((System.Collections.IEnumerable)names).Cast<object>().Select(n => n.ToString()).ToList();
        }

        /// <summary>
        /// Adds the folder holding acaddoc.lsp and LoaddotNet.lsp to the support paths, so AutoCAD
        /// finds them when it starts with the GARDANIA profile, and shows the paths again.
        /// </summary>
        /// <param name="ProfilePropsTreeView">Treeview object to update</param>
        public void ProcessGARDANIAPaths(TreeView ProfilePropsTreeView)
        {
            // Support paths are held lower-cased (GetProfileData), so the folder is compared and
            // added that way.
            string lispPath = Path.Combine(appPath, @"LISP_DotNet\LISP").ToLower();
            if (!profData.SupportPaths.Contains(lispPath))
                profData.SupportPaths.Add(lispPath);

            ProfileDetailsToTreeview(ProfilePropsTreeView);
        }

        private Folder GetShell32NameSpace(string folder)
        {
            return new Shell().NameSpace(folder);
        }

        private void ExceptionToMessageBox_COM(COMException ex)
        {
            MessageBox.Show(string.Format("AutoCAD reported an error:{2}{2}{0}{2}{2}Error code : {1}", ex.Message, ex.ErrorCode, Environment.NewLine));
        }

        private void ExceptionToDebug_COM(COMException ex)
        {
            Debug.WriteLine(string.Format("COM error {0} : {1}", ex.ErrorCode, ex));
        }

        private void ExceptionToMessageBox_General()
        {
            MessageBox.Show("An error was encountered while setting the AutoCAD profile.");
        }

        private void ExceptionToDebug_General(Exception ex)
        {
            Debug.WriteLine(ex.ToString());
        }
    }
}
