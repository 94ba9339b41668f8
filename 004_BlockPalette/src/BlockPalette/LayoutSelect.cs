/*
 * Builds a modal picker of the drawing's paper-space layouts. The constructor fills the list from
 * a read of the layout dictionary and selects the first entry. OK, or a double-click on the list,
 * copies the selection into SelectedLayout and sets DialogResult to OK. Cancel ends with
 * DialogResult.Cancel and leaves SelectedLayout unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;

namespace BlockPalette
{
    /// <summary>
    /// Lists the paper-space layouts of the current drawing in tab order. SelectedLayout is the chosen name,
    /// or null when the dialog is cancelled.
    /// </summary>
    public class LayoutSelect : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox listBoxLayouts;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        public string SelectedLayout { get; private set; }

        public LayoutSelect()
        {
            InitializeComponent();

            listBoxLayouts.Items.AddRange(GetPaperSpaceLayouts());
            // Preselecting the first layout lets OK return a name without a click; with no
            // paper-space layouts nothing is selected, and OK yields null.
            if (listBoxLayouts.Items.Count > 0)
                listBoxLayouts.SelectedIndex = 0;
        }

        private static string[] GetPaperSpaceLayouts()
        {
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;
            // Keyed by TabOrder so Values come out in tab order, e.g. tab orders 2 and 1 give the
            // layout at 1 first; Add throws if two layouts share a tab order.
            SortedList<int, string> layoutNames = new SortedList<int, string>();

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                DBDictionary layouts = (DBDictionary)tr.GetObject(db.LayoutDictionaryId, OpenMode.ForRead);
                foreach (DBDictionaryEntry entry in layouts)
                {
                    Layout layout = (Layout)tr.GetObject(entry.Value, OpenMode.ForRead);
                    // The Model layout is model space, not a layout to insert into.
                    if (!layout.ModelType)
                        layoutNames.Add(layout.TabOrder, layout.LayoutName);
                }
                tr.Commit();
            }

            return layoutNames.Values.ToArray();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            SelectedLayout = (string)listBoxLayouts.SelectedItem;
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            listBoxLayouts = new System.Windows.Forms.ListBox();
            buttonOK = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // listBoxLayouts
            // 
            listBoxLayouts.Location = new System.Drawing.Point(12, 12);
            listBoxLayouts.Name = "listBoxLayouts";
            listBoxLayouts.Size = new System.Drawing.Size(180, 134);
            listBoxLayouts.TabIndex = 0;
            listBoxLayouts.DoubleClick += new System.EventHandler(buttonOK_Click);
            // 
            // buttonOK
            // 
            buttonOK.Location = new System.Drawing.Point(12, 156);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new System.Drawing.Size(85, 25);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.Click += new System.EventHandler(buttonOK_Click);
            // 
            // buttonCancel
            // 
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(107, 156);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(85, 25);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = "Cancel";
            // 
            // LayoutSelect
            // 
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(204, 193);
            Controls.Add(listBoxLayouts);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "LayoutSelect";
            Text = "Select Layout";
            ResumeLayout(false);
        }
    }
}
