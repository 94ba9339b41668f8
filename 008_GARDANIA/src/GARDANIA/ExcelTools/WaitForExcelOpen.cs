using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GARDANIA.ExcelTools
{
    /// <summary>
    /// Creates a screen representation of a message to tell the user that Excel is opening.
    /// </summary>
    public class WaitForExcelOpen : Form
    {
        #region Properties

        /// <summary>
        /// Defines the text box in the form that is used to display the message
        /// </summary>
        public TextBox MessageText { get; set; }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public WaitForExcelOpen()
        {
            FormBorderStyle = FormBorderStyle.None;
            ClientSize = new Size(388, 90);
            StartPosition = FormStartPosition.Manual;
            // Manual start position is required for this to take effect; the form opens at the
            // cursor, not centred.
            Location = MousePosition;
            BackColor = Color.Black;
            Shown += WaitForm_Shown;

            MessageText = new TextBox();
            MessageText.Multiline = true;
            MessageText.Location = new Point(5, 5);
            MessageText.Size = new Size(378, 80);
            MessageText.Font = new Font(MessageText.Font.FontFamily, 16, FontStyle.Bold);
            MessageText.BackColor = Color.Red;
            MessageText.ForeColor = Color.White;
            MessageText.Text = "Opening Excel spreadsheet and gathering data.";
            // Moves the caret to the end so the text is not shown selected when the form appears.
            MessageText.Select(MessageText.Text.Length, 0);
            Controls.Add(MessageText);

            // Keeps the message above the spreadsheet window while it opens.
            TopMost = true;
        }

        /// <summary>
        /// Starts a task to wait until Excel opens then closes this form
        /// </summary>
        /// <param name="sender">Parent of this event</param>
        /// <param name="e">Event arguments</param>
        private void WaitForm_Shown(object sender, EventArgs e)
        {
            // The wait runs off the UI thread so the form can paint; it is started on Shown so the
            // window handle exists before Invoke is called.
            _ = Task.Run(() =>
            {
                // Busy loop with no delay: it spins a core until ExcelInfo.ExcelWorkBook is set,
                // and never ends if that stays null.
                do { }
                while (ExcelInfo.ExcelWorkBook == null);
                // Close must run on the UI thread that owns the form, hence Invoke.
                Invoke(new Action(() => Close()));
            });
        }
    }
}
