/*
 * Shows a single PropertyGrid that fills a form titled Block Properties, with its toolbar hidden;
 * the grid is public so callers choose what it displays.
 */
using System.Windows.Forms;

namespace BlockPalette
{
    public class PropertiesView : Form
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.PropertyGrid propertyGrid;

        public PropertiesView()
        {
            InitializeComponent();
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
            propertyGrid = new System.Windows.Forms.PropertyGrid();
            SuspendLayout();
            // 
            // propertyGrid
            // 
            propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            propertyGrid.Location = new System.Drawing.Point(0, 0);
            propertyGrid.Name = "propertyGrid";
            propertyGrid.Size = new System.Drawing.Size(284, 262);
            propertyGrid.TabIndex = 0;
            propertyGrid.ToolbarVisible = false;
            // 
            // PropertiesView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(284, 262);
            Controls.Add(propertyGrid);
            Name = "PropertiesView";
            Text = "Block Properties";
            ResumeLayout(false);
        }
    }
}
