/*
 * Places a single line of text from a palette button. The handler reads the chosen height, locks
 * the active drawing and asks for an insertion point. It then adds the standard layer for that
 * height, makes it current for the text and sets the previous layer back.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Geometry;
using ZalsaLor;

namespace BlockPalette
{
    /// <summary>
    /// Palette panel that writes a line of text at a picked point, at one of the standard text heights, on
    /// the standard text layer of that height. The user's current layer comes back afterwards, as after a
    /// block insert.
    /// </summary>
    public class EnterText : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textBoxText;
        private System.Windows.Forms.ComboBox comboBoxHeight;
        private System.Windows.Forms.Button buttonPlaceText;

        public EnterText()
        {
            InitializeComponent();
        }

        private void buttonPlaceText_Click(object sender, EventArgs e)
        {
            // The invariant culture makes the items parse with a dot decimal whatever the user's
            // locale, e.g. "3.5" gives 3.5. The list starts at index 0, so an item is selected
            // from the start.
            double height = Convert.ToDouble(comboBoxHeight.SelectedItem, CultureInfo.InvariantCulture);

            // The palette is modeless, so the drawing is locked while it changes.
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            using (acDoc.LockDocument())
            {
                bool cancelled;
                Point3d insertpt = Utilities.Get3dPt("Select the text insertion point :", out cancelled);
                // A cancelled pick leaves before any layer is changed; the using block still
                // releases the lock.
                if (cancelled)
                    return;

                LayerInfo l = LayerTools.GetStandardLayerInfo(LayerTools.SetStandardTextLayer(height));
                LayerTools.AddALayer(l.Name, l.ColourNumber, l.LineType, l.LineWeightIndex, l.PlotStyle, l.Description);

                // The current layer is read before the switch so it can be put back once the text
                // is added.
                string currentlayer = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("CLAYER").ToString();
                LayerTools.SetLayerCurrent(l.Name);
                Utilities.AddDTEXT(insertpt, textBoxText.Text, height, 0);
                LayerTools.SetLayerCurrent(currentlayer);
            }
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
            textBoxText = new System.Windows.Forms.TextBox();
            comboBoxHeight = new System.Windows.Forms.ComboBox();
            buttonPlaceText = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // textBoxText
            // 
            textBoxText.Location = new System.Drawing.Point(5, 5);
            textBoxText.Name = "textBoxText";
            textBoxText.Size = new System.Drawing.Size(200, 20);
            textBoxText.TabIndex = 0;
            // 
            // comboBoxHeight
            // 
            comboBoxHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxHeight.Items.AddRange(new object[] { "2.5", "3.5", "5.0" });
            comboBoxHeight.Location = new System.Drawing.Point(5, 31);
            comboBoxHeight.Name = "comboBoxHeight";
            comboBoxHeight.Size = new System.Drawing.Size(80, 21);
            comboBoxHeight.TabIndex = 1;
            comboBoxHeight.SelectedIndex = 0;
            // 
            // buttonPlaceText
            // 
            buttonPlaceText.Location = new System.Drawing.Point(91, 30);
            buttonPlaceText.Name = "buttonPlaceText";
            buttonPlaceText.Size = new System.Drawing.Size(114, 23);
            buttonPlaceText.TabIndex = 2;
            buttonPlaceText.Text = "Place Text";
            buttonPlaceText.Click += new System.EventHandler(buttonPlaceText_Click);
            // 
            // EnterText
            // 
            Controls.Add(textBoxText);
            Controls.Add(comboBoxHeight);
            Controls.Add(buttonPlaceText);
            Name = "EnterText";
            Size = new System.Drawing.Size(212, 453);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
