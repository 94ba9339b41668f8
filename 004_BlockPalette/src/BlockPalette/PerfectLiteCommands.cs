/*
 * Builds a column of eight buttons that drive a LISP add-in inside AutoCAD. The load button first
 * makes sure the add-in folder held in PLEPath is on AutoCAD's support search path. It then sends
 * a load expression for whichever of two LISP files it finds there. The other seven buttons each
 * send a fixed command string to the active drawing through ExecuteCommand. SetButtons lays the
 * buttons out to the width given to the constructor and stores each button's hover text in its
 * Tag. ShowButtonToolTip later reads that Tag, so SetButtons should run before the user hovers
 * over a button.
 */
using Autodesk.AutoCAD.ApplicationServices;
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BlockPalette
{
    public class PerfectLiteCommands : UserControl
    {
        #region Private Variables
        /// <summary>
        /// Panel width received from the Width constructor and used by SetButtons to size every
        /// button; the parameterless constructor leaves it at its default.
        /// </summary>
        private int width;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonLoadPLE;
        private System.Windows.Forms.Button buttonField;
        private System.Windows.Forms.Button buttonCalculate;
        private System.Windows.Forms.Button buttonMove;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonRotate;
        private System.Windows.Forms.Button buttonSetup;
        private System.Windows.Forms.Button buttonDelete;
        private ToolTip buttonToolTip;
        #endregion

        #region Dll Import

        [DllImport("acad.exe", EntryPoint = "acedCmd")]
        extern static int acedCmd(IntPtr vlist);

        #endregion

        #region Constructor
        /// <summary>
        /// Folder that holds the LISP files; it is set by the caller and read by the load button
        /// both for the search-path check and to build the file name.
        /// </summary>
        public string PLEPath = string.Empty;

        public PerfectLiteCommands()
        {
            InitializeComponent();
        }
        public PerfectLiteCommands(int Width)
        {
            InitializeComponent();
            width = Width;
        }
        #endregion

        #region User Action Routines
        /// <summary>
        /// Positions are chained, with each button's Y taken from the previous button's bottom, so
        /// the order of these statements matters. With the fixed heights (30) and spacer (10), the
        /// Y values run 5, 45, 85, 125, then 155, 185 and 215, and finally 255. With width 200
        /// every button is 185 wide.
        /// </summary>
        public void SetButtons()
        {
            // We also need accurate locations to engage our scroll activities
            int vHorizontalIndent = 5;
            int vVerticalSpacer = 10;
            int vNewWidth = width - 15;
            // Setting the button widths equally
            buttonLoadPLE.Width = buttonField.Width = buttonCalculate.Width = buttonMove.Width = buttonRotate.Width = buttonEdit.Width = buttonDelete.Width = buttonSetup.Width = vNewWidth;
            // Setting the button heights equally
            buttonLoadPLE.Height = buttonField.Height = buttonCalculate.Height = buttonMove.Height = buttonRotate.Height = buttonEdit.Height = buttonDelete.Height = buttonSetup.Height = 30;
            // Adjust each buttons new location
            buttonLoadPLE.Location = new System.Drawing.Point(vHorizontalIndent, 5);
            buttonLoadPLE.Tag = "Load the Perfect Lite Interface LISP file.";

            int vY = buttonLoadPLE.Location.Y + buttonLoadPLE.Height + vVerticalSpacer;
            buttonField.Location = new System.Drawing.Point(vHorizontalIndent, vY);
            buttonField.Tag = "Select the lights to be processed.";

            vY = buttonField.Location.Y + buttonField.Height + vVerticalSpacer;
            buttonCalculate.Location = new System.Drawing.Point(vHorizontalIndent, vY);
            buttonCalculate.Tag = "Process the selected lights.";

            vY = buttonCalculate.Location.Y + buttonCalculate.Height + vVerticalSpacer;
            buttonMove.Location = new System.Drawing.Point(vHorizontalIndent, vY);
            buttonMove.Tag = "Use the Perfect Lite move command.";

            // No spacer is added from here through Delete, so Move, Rotate, Edit and Delete sit
            // touching as one group, and the spacer returns before Setup.
            vY = buttonMove.Location.Y + buttonMove.Height;
            buttonRotate.Location = new System.Drawing.Point(vHorizontalIndent, vY);
            buttonRotate.Tag = "Use the Perfect Lite rotate command.";

            vY = buttonRotate.Location.Y + buttonRotate.Height;
            buttonEdit.Location = new System.Drawing.Point(vHorizontalIndent, vY);
            buttonEdit.Tag = "Use the Perfect Lite edit command.";

            vY = buttonEdit.Location.Y + buttonEdit.Height;
            buttonDelete.Location = new System.Drawing.Point(vHorizontalIndent, vY);
            buttonDelete.Tag = "Use the Perfect Lite delete command.";

            vY = buttonDelete.Location.Y + buttonDelete.Height + vVerticalSpacer;
            buttonSetup.Location = new System.Drawing.Point(vHorizontalIndent, vY);
            buttonSetup.Tag = "Configure the Perfect Lite LISP routine.";
        }
        private void buttonLoadPLE_Click(object sender, EventArgs e)
        {
            // Preferences is a COM object, so dynamic is used to reach Files.SupportPath without a
            // typed interop reference.
            dynamic psp = Autodesk.AutoCAD.ApplicationServices.Application.Preferences;

            String supportpath = (string)psp.Files.SupportPath.ToString();

            // The support path is split on ';' and compared in lower case, so the folder is
            // appended only when no entry matches it ignoring case; adding it again would
            // duplicate the entry.
            if (!supportpath.ToLower().Split(';').ToList().Contains(PLEPath.ToLower()))
            {
                supportpath = supportpath + ";" + PLEPath;
                psp.Files.SupportPath = supportpath;

                System.Windows.Forms.MessageBox.Show
                (
                    string.Format("Path to Perfect Lite Interface:{0}    {1}{0}added to search paths.{0}{0}LISP will now be loaded."
                                  , Environment.NewLine
                                  , PLEPath
                    )
                );
            }

            // Now let's force it to load
            String PLESourceName = string.Empty;

            // The Windows file ceplew.lsp is preferred; the older ceple.lsp is loaded only after
            // the user confirms with Yes, and the method stops if neither file exists. Backslashes
            // in the full path are doubled because the path is embedded in a LISP string literal,
            // and the load expression is then sent to the active document.
            if (System.IO.File.Exists(Path.Combine(PLEPath, "ceplew.lsp")))
            {
                PLESourceName = "ceplew.lsp";
            }
            else if (System.IO.File.Exists(Path.Combine(PLEPath, "ceple.lsp")))
            {
                // Make sure we really wnt to load
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;

                if (System.Windows.Forms.MessageBox.Show("The Windows version (ceplew.lsp) was not found.\n\nThe old DOS based version (ceple.lsp) was found.\n\nIs this correct?", "Alert", buttons) == DialogResult.Yes)
                {
                    PLESourceName = "ceple.lsp";
                }
                else
                {
                    return;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Neither the Windows (ceplew.lsp) or DOS (ceple.lsp)\nversions found.\n\nPlease correct and try again");
                return;
            }

            // Apply path
            var PLEFullName = Path.Combine(PLEPath, PLESourceName);

            // String to force load.  
            String StringToSend = String.Format("(load \"{0}\") ", PLEFullName.Replace("\\", "\\\\"));

            // Sending string
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute(StringToSend, false, false, true);
        }
        private void buttonField_Click(object sender, EventArgs e)
        {
            ExecuteCommand("PLEFLD ");
        }
        private void buttonCalculate_Click(object sender, EventArgs e)
        {
            // Each space in a command string acts as Enter on the command line, so this string
            // supplies the command, an extra Enter and a "y" reply to the prompts that follow.
            ExecuteCommand("PLECALC  y ");
        }
        private void buttonMove_Click(object sender, EventArgs e)
        {
            ExecuteCommand("PLEMOVE ");
        }
        private void buttonRotate_Click(object sender, EventArgs e)
        {
            ExecuteCommand("PLEROT ");
        }
        private void buttonEdit_Click(object sender, EventArgs e)
        {
            ExecuteCommand("PLEDD ");
        }
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            ExecuteCommand("PLERASE ");
        }
        private void buttonSetup_Click(object sender, EventArgs e)
        {
            ExecuteCommand("PLESETUP ");
        }
        /// <summary>
        /// Sends the text to the active drawing's command line with echo on; no document is
        /// activated first.
        /// </summary>
        private void ExecuteCommand(string CommandString)
        {
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute(CommandString, false, false, true);
        }
        private void buttonLoadPLE_MouseHover(object sender, EventArgs e)
        {
            ShowButtonToolTip(sender);
        }
        private void buttonField_MouseHover(object sender, EventArgs e)
        {
            ShowButtonToolTip(sender);
        }
        private void buttonCalculate_MouseHover(object sender, EventArgs e)
        {
            ShowButtonToolTip(sender);
        }
        private void buttonMove_MouseHover(object sender, EventArgs e)
        {
            ShowButtonToolTip(sender);
        }
        private void buttonRotate_MouseHover(object sender, EventArgs e)
        {
            ShowButtonToolTip(sender);
        }
        private void buttonEdit_MouseHover(object sender, EventArgs e)
        {
            ShowButtonToolTip(sender);
        }
        private void buttonDelete_MouseHover(object sender, EventArgs e)
        {
            ShowButtonToolTip(sender);
        }
        private void buttonSetup_MouseHover(object sender, EventArgs e)
        {
            ShowButtonToolTip(sender);
        }
        /// <summary>
        /// One shared tooltip, built on the first hover, appears after 250 ms and stays up for 10 s.
        /// </summary>
        private void ShowButtonToolTip(object sender)
        {
            // Every hover handler passes its own button, so the cast holds for all eight callers.
            Button btn = (Button)sender;

            // The tooltip is created on the first hover rather than in InitializeComponent, so it
            // is not owned by components and Dispose releases it separately.
            if (buttonToolTip == null)
            {
                buttonToolTip = new ToolTip()
                {
                    InitialDelay = 250,
                    AutoPopDelay = 10000
                };
            }

            // The tip text is the Tag string written by SetButtons.
            buttonToolTip.SetToolTip(btn, (string)btn.Tag);
        }
        #endregion

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (buttonToolTip != null))
            {
                buttonToolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The locations and sizes set here are replaced whenever SetButtons runs.
        /// </summary>
        private void InitializeComponent()
        {
            buttonLoadPLE = new System.Windows.Forms.Button();
            buttonField = new System.Windows.Forms.Button();
            buttonCalculate = new System.Windows.Forms.Button();
            buttonMove = new System.Windows.Forms.Button();
            buttonEdit = new System.Windows.Forms.Button();
            buttonRotate = new System.Windows.Forms.Button();
            buttonSetup = new System.Windows.Forms.Button();
            buttonDelete = new System.Windows.Forms.Button();
            SuspendLayout();
            //
            // buttonLoadPLE
            //
            buttonLoadPLE.BackColor = System.Drawing.Color.Blue;
            buttonLoadPLE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonLoadPLE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonLoadPLE.ForeColor = System.Drawing.Color.White;
            buttonLoadPLE.Location = new System.Drawing.Point(4, 51);
            buttonLoadPLE.Name = "buttonLoadPLE";
            buttonLoadPLE.Size = new System.Drawing.Size(142, 35);
            buttonLoadPLE.TabIndex = 0;
            buttonLoadPLE.Text = "Load PLE";
            buttonLoadPLE.UseVisualStyleBackColor = false;
            buttonLoadPLE.Click += new System.EventHandler(buttonLoadPLE_Click);
            buttonLoadPLE.MouseHover += new EventHandler(buttonLoadPLE_MouseHover);
            //
            // buttonField
            //
            buttonField.BackColor = System.Drawing.Color.Cyan;
            buttonField.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonField.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonField.Location = new System.Drawing.Point(4, 106);
            buttonField.Name = "buttonField";
            buttonField.Size = new System.Drawing.Size(142, 35);
            buttonField.TabIndex = 1;
            buttonField.Text = "PLE Field";
            buttonField.UseVisualStyleBackColor = false;
            buttonField.Click += new System.EventHandler(buttonField_Click);
            buttonField.MouseHover += new EventHandler(buttonField_MouseHover);
            //
            // buttonCalculate
            //
            buttonCalculate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            buttonCalculate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonCalculate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonCalculate.ForeColor = System.Drawing.Color.White;
            buttonCalculate.Location = new System.Drawing.Point(4, 159);
            buttonCalculate.Name = "buttonCalculate";
            buttonCalculate.Size = new System.Drawing.Size(142, 35);
            buttonCalculate.TabIndex = 2;
            buttonCalculate.Text = "PLE Calculate";
            buttonCalculate.UseVisualStyleBackColor = false;
            buttonCalculate.Click += new System.EventHandler(buttonCalculate_Click);
            buttonCalculate.MouseHover += new EventHandler(buttonCalculate_MouseHover);
            //
            // buttonMove
            //
            buttonMove.BackColor = System.Drawing.Color.Teal;
            buttonMove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonMove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonMove.ForeColor = System.Drawing.Color.White;
            buttonMove.Location = new System.Drawing.Point(2, 200);
            buttonMove.Name = "buttonMove";
            buttonMove.Size = new System.Drawing.Size(142, 35);
            buttonMove.TabIndex = 3;
            buttonMove.Text = "PLE Move";
            buttonMove.UseVisualStyleBackColor = false;
            buttonMove.Click += new System.EventHandler(buttonMove_Click);
            buttonMove.MouseHover += new EventHandler(buttonMove_MouseHover);
            //
            // buttonEdit
            //
            buttonEdit.BackColor = System.Drawing.Color.Olive;
            buttonEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonEdit.ForeColor = System.Drawing.Color.White;
            buttonEdit.Location = new System.Drawing.Point(2, 266);
            buttonEdit.Name = "buttonEdit";
            buttonEdit.Size = new System.Drawing.Size(142, 35);
            buttonEdit.TabIndex = 4;
            buttonEdit.Text = "PLE Edit";
            buttonEdit.UseVisualStyleBackColor = false;
            buttonEdit.Click += new System.EventHandler(buttonEdit_Click);
            buttonEdit.MouseHover += new EventHandler(buttonEdit_MouseHover);
            //
            // buttonRotate
            //
            buttonRotate.BackColor = System.Drawing.Color.Green;
            buttonRotate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonRotate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonRotate.ForeColor = System.Drawing.Color.White;
            buttonRotate.Location = new System.Drawing.Point(2, 232);
            buttonRotate.Name = "buttonRotate";
            buttonRotate.Size = new System.Drawing.Size(142, 35);
            buttonRotate.TabIndex = 5;
            buttonRotate.Text = "PLE Rotate";
            buttonRotate.UseVisualStyleBackColor = false;
            buttonRotate.Click += new System.EventHandler(buttonRotate_Click);
            buttonRotate.MouseHover += new EventHandler(buttonRotate_MouseHover);
            //
            // buttonSetup
            //
            buttonSetup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            buttonSetup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonSetup.ForeColor = System.Drawing.Color.White;
            buttonSetup.Location = new System.Drawing.Point(4, 340);
            buttonSetup.Name = "buttonSetup";
            buttonSetup.Size = new System.Drawing.Size(142, 35);
            buttonSetup.TabIndex = 6;
            buttonSetup.Text = "PLE Setup";
            buttonSetup.UseVisualStyleBackColor = false;
            buttonSetup.Click += new System.EventHandler(buttonSetup_Click);
            buttonSetup.MouseHover += new EventHandler(buttonSetup_MouseHover);
            //
            // buttonDelete
            //
            buttonDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            buttonDelete.ForeColor = System.Drawing.Color.White;
            buttonDelete.Location = new System.Drawing.Point(3, 299);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new System.Drawing.Size(142, 35);
            buttonDelete.TabIndex = 7;
            buttonDelete.Text = "PLE Delete";
            buttonDelete.UseVisualStyleBackColor = false;
            buttonDelete.Click += new System.EventHandler(buttonDelete_Click);
            buttonDelete.MouseHover += new EventHandler(buttonDelete_MouseHover);
            //
            // PerfectLiteCommands
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(buttonDelete);
            Controls.Add(buttonSetup);
            Controls.Add(buttonRotate);
            Controls.Add(buttonEdit);
            Controls.Add(buttonMove);
            Controls.Add(buttonCalculate);
            Controls.Add(buttonField);
            Controls.Add(buttonLoadPLE);
            Name = "PerfectLiteCommands";
            Size = new System.Drawing.Size(151, 390);
            ResumeLayout(false);
        }

        #endregion
    }
}
