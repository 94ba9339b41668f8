namespace GARDANIA.Geotechnical.BoreHoles
{
    partial class ExcelImportForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoCADToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToCurrentDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.keepFormOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openInExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.labelSheetInfo = new System.Windows.Forms.Label();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.labelData = new System.Windows.Forms.Label();
            this.checkedListBoxData = new System.Windows.Forms.CheckedListBox();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.autoCADToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(636, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.openToolStripMenuItem.Text = "Open Excel File";
            this.openToolStripMenuItem.Visible = false;
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // autoCADToolStripMenuItem
            // 
            this.autoCADToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createPointsToolStripMenuItem,
            this.zoomToCurrentDataToolStripMenuItem});
            this.autoCADToolStripMenuItem.Name = "autoCADToolStripMenuItem";
            this.autoCADToolStripMenuItem.Size = new System.Drawing.Size(69, 20);
            this.autoCADToolStripMenuItem.Text = "AutoCAD";
            // 
            // createPointsToolStripMenuItem
            // 
            this.createPointsToolStripMenuItem.Name = "createPointsToolStripMenuItem";
            this.createPointsToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.createPointsToolStripMenuItem.Text = "Create Points";
            this.createPointsToolStripMenuItem.Click += new System.EventHandler(this.createPointsToolStripMenuItem_Click);
            // 
            // zoomToCurrentDataToolStripMenuItem
            // 
            this.zoomToCurrentDataToolStripMenuItem.Name = "zoomToCurrentDataToolStripMenuItem";
            this.zoomToCurrentDataToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.zoomToCurrentDataToolStripMenuItem.Text = "Zoom To Current Data";
            this.zoomToCurrentDataToolStripMenuItem.Click += new System.EventHandler(this.zoomToCurrentDataToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.keepFormOnTopToolStripMenuItem,
            this.openInExcelToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // keepFormOnTopToolStripMenuItem
            // 
            this.keepFormOnTopToolStripMenuItem.Name = "keepFormOnTopToolStripMenuItem";
            this.keepFormOnTopToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.keepFormOnTopToolStripMenuItem.Text = "Keep Form On Top";
            this.keepFormOnTopToolStripMenuItem.Click += new System.EventHandler(this.keepFormOnTopToolStripMenuItem_Click);
            // 
            // openInExcelToolStripMenuItem
            // 
            this.openInExcelToolStripMenuItem.Name = "openInExcelToolStripMenuItem";
            this.openInExcelToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.openInExcelToolStripMenuItem.Text = "Open in Excel";
            this.openInExcelToolStripMenuItem.Click += new System.EventHandler(this.openInExcelToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.labelSheetInfo);
            this.splitContainer1.Panel1.Controls.Add(this.propertyGrid1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.labelData);
            this.splitContainer1.Panel2.Controls.Add(this.checkedListBoxData);
            this.splitContainer1.Size = new System.Drawing.Size(636, 460);
            this.splitContainer1.SplitterDistance = 287;
            this.splitContainer1.TabIndex = 1;
            // 
            // labelSheetInfo
            // 
            this.labelSheetInfo.AutoSize = true;
            this.labelSheetInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSheetInfo.Location = new System.Drawing.Point(3, 14);
            this.labelSheetInfo.Name = "labelSheetInfo";
            this.labelSheetInfo.Size = new System.Drawing.Size(164, 20);
            this.labelSheetInfo.TabIndex = 2;
            this.labelSheetInfo.Text = "Excel, Block, Coord";
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.propertyGrid1.HelpVisible = false;
            this.propertyGrid1.Location = new System.Drawing.Point(3, 47);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.propertyGrid1.Size = new System.Drawing.Size(284, 409);
            this.propertyGrid1.TabIndex = 0;
            this.propertyGrid1.ToolbarVisible = false;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            // 
            // labelData
            // 
            this.labelData.AutoSize = true;
            this.labelData.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelData.Location = new System.Drawing.Point(3, 14);
            this.labelData.Name = "labelData";
            this.labelData.Size = new System.Drawing.Size(153, 20);
            this.labelData.TabIndex = 1;
            this.labelData.Text = "Select Label Data";
            // 
            // checkedListBoxData
            // 
            this.checkedListBoxData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxData.CheckOnClick = true;
            this.checkedListBoxData.FormattingEnabled = true;
            this.checkedListBoxData.Location = new System.Drawing.Point(2, 47);
            this.checkedListBoxData.Name = "checkedListBoxData";
            this.checkedListBoxData.Size = new System.Drawing.Size(340, 409);
            this.checkedListBoxData.TabIndex = 0;
            // 
            // ExcelImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 484);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ExcelImportForm";
            this.Text = "Import Excel as Blocks";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoCADToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createPointsToolStripMenuItem;
        private System.Windows.Forms.Label labelData;
        private System.Windows.Forms.CheckedListBox checkedListBoxData;
        private System.Windows.Forms.Label labelSheetInfo;
        private System.Windows.Forms.ToolStripMenuItem zoomToCurrentDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem keepFormOnTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openInExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    }
}
