/*
 * Shows a borderless, topmost red-on-black message at the mouse pointer until the given process
 * exits. When the form is first shown, a background task polls the process in a loop and then
 * closes the form on the UI thread.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GARDANIA.Geotechnical.BoreHoles
{
    public class WaitForProcessForm : Form
    {
        #region Properties

        /// <summary>
        /// Message box to display
        /// </summary>
        public TextBox MessageText { get; set; }

        /// <summary>
        /// Process polled by the Shown handler; it must not be null by the time the form is shown.
        /// </summary>
        public Process _ACADProcess { get; set; }

        #endregion

        public WaitForProcessForm(Process ACADProcess)
        {
            _ACADProcess = ACADProcess;
            FormBorderStyle = FormBorderStyle.None;
            ClientSize = new Size(388, 90);
            StartPosition = FormStartPosition.Manual;
            // Location only takes effect because StartPosition is Manual.
            Location = MousePosition;
            BackColor = Color.Black;
            Shown += WaitForm_Shown;

            MessageText = new TextBox();
            MessageText.Multiline = true;
            MessageText.Location = new Point(5, 5);
            MessageText.Size = new Size(378, 80);
            MessageText.Font = new Font(MessageText.Font.FontFamily, 24, FontStyle.Bold);
            MessageText.BackColor = Color.Red;
            MessageText.ForeColor = Color.White;
            MessageText.Text = "Waiting for an AutoCAD process to close.";
            // Places the caret after the last character with nothing selected, so the message is
            // not shown highlighted.
            MessageText.Select(MessageText.Text.Length, 0);
            Controls.Add(MessageText);

            TopMost = true;
        }

        /// <summary>
        /// Starts a task to wait until the AutoCAD process exits then closes this form
        /// </summary>
        /// <param name="sender">Parent of this event</param>
        /// <param name="e">Event arguments</param>
        private void WaitForm_Shown(object sender, EventArgs e)
        {
            _ = Task.Run(() =>
            {
                do { }
                while (!_ACADProcess.HasExited);
                // The loop runs on a thread-pool thread, so Close must go through Invoke to reach
                // the form's own thread.
                Invoke(new Action(() => Close()));
            });
        }
    }
}
