/*
 * Shows a fixed-size window holding one rich-text box, which is filled with a formatted
 * instructions message when the form loads. The text is set through Utilities.SetRTFMessage, which
 * runs the assignment on the box's own thread.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace XRefDrawOrder
{
    public class Instructions : Form
    {
        RichTextBox InstructionsRTF;

        public Instructions()
        {
            this.Initialise();
        }

        void Initialise()
        {
            this.InstructionsRTF = new RichTextBox();
            this.InstructionsRTF.Location = new Point(5,5);
            this.InstructionsRTF.Size = new Size(470, 150);

            // The client area wraps the box with a 5-pixel margin. The box spans 5 to 475 across
            // and 5 to 155 down, so the client size becomes 480 by 160.
            this.ClientSize = new Size(InstructionsRTF.Right + 5, InstructionsRTF.Bottom + 5);

            this.Controls.Add(InstructionsRTF);

            this.Load += new System.EventHandler(Instructions_Load);
        }

        void Instructions_Load(object sender, System.EventArgs e)
        {
            string RTFText = @"{\rtf1\ansi\ansicpg1252\deff0\deflang3081{\fonttbl{\f0\fswiss\fprq2\fcharset0 Microsoft Sans Serif;}{\f1\froman\fprq2\fcharset2 Symbol;}{\f2\fnil\fcharset0 Calibri;}}{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\ri-20\b\f0\fs24 Instructions\b0\par\fs17 Below is a list of XRefs in this drawing.\par\par You can drag and drop each XRef to re-order them.  \par\pard\ri-20\tx284\f1\'b7\tab\f0 The dragged XRef will be placed above the item you drop it onto.\par\f1\'b7\tab\f0 If you drag an XRef past the end of the list, it will be placed at the bottom of the list.\par\pard\ri-20\par\pard\ri-20\sa200\sl276\slmult1 Click Update to commit the reordered list to the drawing.\lang9\f2\fs22\par}";

            // The text is set in Load and not in the constructor so that the box's handle already
            // exists, which the Invoke inside SetRTFMessage needs.
            Utilities.SetRTFMessage(this.InstructionsRTF, RTFText);
        }
    }
}
