/*
 * Runs the GARDANIA setup screen around one GARDANIA_Configure instance. On load the form either
 * closes at once or fills the banner, the profile list and the settings tree. Configure applies
 * the selected profile, redraws the tree, processes the paths and creates the LISP files, and the
 * form closes when CloseForm comes back true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SellaTia
{
    /// <summary>
    /// The setup screen. On load it shows the GARDANIA profile of the running AutoCAD and its
    /// paths; Configure runs the steps of the silent setup and the screen closes once they
    /// succeed.
    /// </summary>
    public class Form1 : Form
    {
        private GARDANIA_Configure acadSetup = new GARDANIA_Configure();

        private Label lblBanner;
        private Label lblStatus;
        private ListBox lbProfiles;
        private TreeView tvPaths;
        private RichTextBox richTextBoxMessages;
        private Button btnConfigure;
        private Button btnClose;

        public Form1()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblBanner = new Label() { Location = new Point(12, 9), Size = new Size(560, 24), Font = new Font(Font.FontFamily, 12f, FontStyle.Bold) };
            lblStatus = new Label() { Location = new Point(12, 40), Size = new Size(560, 20) };
            lbProfiles = new ListBox() { Location = new Point(12, 63), Size = new Size(560, 43) };
            // The shortcut mode node explains its value in a tooltip.
            tvPaths = new TreeView() { Location = new Point(12, 112), Size = new Size(560, 300), ShowNodeToolTips = true };
            richTextBoxMessages = new RichTextBox() { Location = new Point(12, 418), Size = new Size(560, 60), ReadOnly = true };
            btnConfigure = new Button() { Location = new Point(416, 486), Size = new Size(75, 23), Text = "Configure" };
            btnClose = new Button() { Location = new Point(497, 486), Size = new Size(75, 23), Text = "Close" };
            btnConfigure.Click += new EventHandler(btnConfigure_Click);
            btnClose.Click += new EventHandler(btnClose_Click);

            ClientSize = new Size(584, 521);
            Controls.AddRange(new Control[] { lblBanner, lblStatus, lbProfiles, tvPaths, richTextBoxMessages, btnConfigure, btnClose });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "GARDANIA Customisation Configuration";
            Load += new EventHandler(Form1_Load);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // No AutoCAD answered, or its profile could not be reset: the user is told.
            if (acadSetup.CloseForm)
                MessageBox.Show(string.Format("AutoCAD 2013 to 2017 could not be reached.{0}{0}Start AutoCAD, then run the configuration again.", Environment.NewLine));
            if (acadSetup.CloseForm || !acadSetup.SetVariablesGetProfileData(richTextBoxMessages))
            {
                // The close is queued with BeginInvoke so that it runs after the Load handler
                // returns, not while the form is still loading.
                BeginInvoke(new Action(Close));
                return;
            }
            lblBanner.Text = acadSetup.bannerText;
            acadSetup.ProfilesToListBox(lbProfiles, lblStatus, acadSetup.Profiles);
            acadSetup.ProfileDetailsToTreeview(tvPaths);
            tvPaths.ExpandAll();
            tvPaths.Nodes[0].EnsureVisible();
        }

        private void btnConfigure_Click(object sender, EventArgs e)
        {
            // This needs a selected profile, which ProfilesToListBox selects when the GARDANIA
            // profile is listed. The profile data is then read again so the tree shows the newly
            // active profile.
            acadSetup.prefs.Profiles.ActiveProfile = lbProfiles.SelectedItem.ToString();
            acadSetup.profData.GetProfileData(acadSetup.acAppObj, acadSetup.prefs);
            acadSetup.ProfileDetailsToTreeview(tvPaths);
            acadSetup.ProcessGARDANIAPaths(tvPaths);
            acadSetup.ProfileShortcutLISPFiles(acadSetup.acAppObj);
            if (acadSetup.CloseForm)
                Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
