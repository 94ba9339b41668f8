/*
 * With no command-line arguments, the program opens the Form1 window. With any argument, it runs
 * setup without a visible form instead: a GARDANIA_Configure instance loads profiles, sets the
 * active one, reads its details, processes paths and runs its shortcut and LISP step, then shows
 * completion instructions. Controls that are never displayed hold lists, paths and messages
 * between these steps, so the calls must keep this order.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace SellaTia
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Boolean noArgs = false;
            // Only the number of arguments is checked; their values are never read.
            if (args.Count() == 0) noArgs = true;

            if (noArgs == true) {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
                return;
            }

            GARDANIA_Configure acadSetup = new GARDANIA_Configure();
            // If CloseForm is true after construction, every setup step is skipped and the program
            // exits without a message.
            if(acadSetup.CloseForm == false)
            {
                ListBox lbProfiles = new ListBox();
                TreeView tvPaths = new TreeView();
                Label lblStatus = new Label();
                RichTextBox richTextBoxMessages = new RichTextBox();
                // The steps fill these controls through Invoke, which needs their window handles.
                IntPtr handle = lbProfiles.Handle;
                handle = lblStatus.Handle;
                handle = richTextBoxMessages.Handle;
                // A false result stops setup before any profile is changed; messages written to
                // this box are not shown on any form.
                if (!acadSetup.SetVariablesGetProfileData(richTextBoxMessages))
                    return;
                acadSetup.ProfilesToListBox(lbProfiles, lblStatus, acadSetup.Profiles);
                // The list's selected item becomes the active profile, so ProfilesToListBox must
                // leave an item selected before its data is read on the next line.
                acadSetup.prefs.Profiles.ActiveProfile = lbProfiles.SelectedItem.ToString();
                acadSetup.profData.GetProfileData(acadSetup.acAppObj, acadSetup.prefs);
                acadSetup.ProfileDetailsToTreeview(tvPaths);
                acadSetup.ProcessGARDANIAPaths(tvPaths);
                acadSetup.ProfileShortcutLISPFiles(acadSetup.acAppObj);
                // {0} is the platform newline and {1} is the shortcut text from the setup object.
                MessageBox.Show(String.Format("The profile has been successsfully created.{0}{0}" +
                    "To complete the configuration:{0}" +
                    "    1) Restart AutoCAD from the new '{1}'{0}" +
                    "       shortcut on your desktop.{0}{0}" +
                    "    2) If the ribbon does not appear, select one of the{0}" +
                    "       standard AutoCAD workspaces (e.g. 2D Drafting & Annotation).{0}{0}" +
                    "    3) Once the workspace is active, activate the GARDANIA tool palettes by{0}" +
                    "       going the the 'View' ribbon tab and selecting 'Tool Palettes'.", Environment.NewLine, acadSetup.dtShortcutText));
            }
        }
    }
}
