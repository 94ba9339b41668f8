namespace ZalsaLor
{
    partial class frmMergeLayers
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpMergeOptions = new System.Windows.Forms.GroupBox();
            this.chkbxPurgeDiscEnt = new System.Windows.Forms.CheckBox();
            this.chkbxCreateMergeUNDOFile = new System.Windows.Forms.CheckBox();
            this.rbtnUNDOMergeLayers = new System.Windows.Forms.RadioButton();
            this.rbtnMergeLayers = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabDiscipline = new System.Windows.Forms.TabPage();
            this.chkbxMergeOtherLayers = new System.Windows.Forms.CheckBox();
            this.chkbkMergeDesignLayers = new System.Windows.Forms.CheckBox();
            this.chkbxMergeSurveyLayers = new System.Windows.Forms.CheckBox();
            this.tabLayerGroupingFiles = new System.Windows.Forms.TabPage();
            this.txtOthGpFile = new System.Windows.Forms.TextBox();
            this.txtDesGpFile = new System.Windows.Forms.TextBox();
            this.txtSrvyGpFile = new System.Windows.Forms.TextBox();
            this.lblOtherGpFile = new System.Windows.Forms.Label();
            this.lblDesGpFile = new System.Windows.Forms.Label();
            this.lblSurvpFile = new System.Windows.Forms.Label();
            this.btnOtherSelect = new System.Windows.Forms.Button();
            this.btnDesignSelect = new System.Windows.Forms.Button();
            this.btnSurveyFileSelect = new System.Windows.Forms.Button();
            this.rbtnOK = new System.Windows.Forms.Button();
            this.rbtnExit = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusMessages = new System.Windows.Forms.ToolStripStatusLabel();
            this.gpMergeOptions.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabDiscipline.SuspendLayout();
            this.tabLayerGroupingFiles.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpMergeOptions
            // 
            this.gpMergeOptions.BackColor = System.Drawing.SystemColors.Control;
            this.gpMergeOptions.Controls.Add(this.chkbxPurgeDiscEnt);
            this.gpMergeOptions.Controls.Add(this.chkbxCreateMergeUNDOFile);
            this.gpMergeOptions.Controls.Add(this.rbtnUNDOMergeLayers);
            this.gpMergeOptions.Controls.Add(this.rbtnMergeLayers);
            this.gpMergeOptions.Controls.Add(this.tabControl1);
            this.gpMergeOptions.Location = new System.Drawing.Point(8, 12);
            this.gpMergeOptions.Name = "gpMergeOptions";
            this.gpMergeOptions.Size = new System.Drawing.Size(302, 273);
            this.gpMergeOptions.TabIndex = 1;
            this.gpMergeOptions.TabStop = false;
            this.gpMergeOptions.Text = "Merge Options";
            // 
            // chkbxPurgeDiscEnt
            // 
            this.chkbxPurgeDiscEnt.AutoSize = true;
            this.chkbxPurgeDiscEnt.Checked = true;
            this.chkbxPurgeDiscEnt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbxPurgeDiscEnt.Location = new System.Drawing.Point(158, 250);
            this.chkbxPurgeDiscEnt.Name = "chkbxPurgeDiscEnt";
            this.chkbxPurgeDiscEnt.Size = new System.Drawing.Size(139, 17);
            this.chkbxPurgeDiscEnt.TabIndex = 4;
            this.chkbxPurgeDiscEnt.Text = "Purge Discipline Entities";
            this.chkbxPurgeDiscEnt.UseVisualStyleBackColor = true;
            // 
            // chkbxCreateMergeUNDOFile
            // 
            this.chkbxCreateMergeUNDOFile.AutoSize = true;
            this.chkbxCreateMergeUNDOFile.Checked = true;
            this.chkbxCreateMergeUNDOFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkbxCreateMergeUNDOFile.Location = new System.Drawing.Point(11, 250);
            this.chkbxCreateMergeUNDOFile.Name = "chkbxCreateMergeUNDOFile";
            this.chkbxCreateMergeUNDOFile.Size = new System.Drawing.Size(140, 17);
            this.chkbxCreateMergeUNDOFile.TabIndex = 3;
            this.chkbxCreateMergeUNDOFile.Text = "Create merge UNDO file";
            this.chkbxCreateMergeUNDOFile.UseVisualStyleBackColor = true;
            // 
            // rbtnUNDOMergeLayers
            // 
            this.rbtnUNDOMergeLayers.AutoSize = true;
            this.rbtnUNDOMergeLayers.Location = new System.Drawing.Point(107, 20);
            this.rbtnUNDOMergeLayers.Name = "rbtnUNDOMergeLayers";
            this.rbtnUNDOMergeLayers.Size = new System.Drawing.Size(124, 17);
            this.rbtnUNDOMergeLayers.TabIndex = 2;
            this.rbtnUNDOMergeLayers.Text = "UNDO Merge Layers";
            this.rbtnUNDOMergeLayers.UseVisualStyleBackColor = true;
            this.rbtnUNDOMergeLayers.CheckedChanged += new System.EventHandler(this.rbtnUNDOMergeLayers_CheckedChanged);
            // 
            // rbtnMergeLayers
            // 
            this.rbtnMergeLayers.AutoSize = true;
            this.rbtnMergeLayers.Checked = true;
            this.rbtnMergeLayers.Location = new System.Drawing.Point(11, 20);
            this.rbtnMergeLayers.Name = "rbtnMergeLayers";
            this.rbtnMergeLayers.Size = new System.Drawing.Size(89, 17);
            this.rbtnMergeLayers.TabIndex = 1;
            this.rbtnMergeLayers.TabStop = true;
            this.rbtnMergeLayers.Text = "Merge Layers";
            this.rbtnMergeLayers.UseVisualStyleBackColor = true;
            this.rbtnMergeLayers.CheckedChanged += new System.EventHandler(this.rbtnMergeLayers_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabDiscipline);
            this.tabControl1.Controls.Add(this.tabLayerGroupingFiles);
            this.tabControl1.Location = new System.Drawing.Point(6, 43);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(291, 201);
            this.tabControl1.TabIndex = 0;
            // 
            // tabDiscipline
            // 
            this.tabDiscipline.BackColor = System.Drawing.SystemColors.Control;
            this.tabDiscipline.Controls.Add(this.chkbxMergeOtherLayers);
            this.tabDiscipline.Controls.Add(this.chkbkMergeDesignLayers);
            this.tabDiscipline.Controls.Add(this.chkbxMergeSurveyLayers);
            this.tabDiscipline.Location = new System.Drawing.Point(4, 22);
            this.tabDiscipline.Name = "tabDiscipline";
            this.tabDiscipline.Padding = new System.Windows.Forms.Padding(3);
            this.tabDiscipline.Size = new System.Drawing.Size(283, 175);
            this.tabDiscipline.TabIndex = 0;
            this.tabDiscipline.Text = "Discipline";
            // 
            // chkbxMergeOtherLayers
            // 
            this.chkbxMergeOtherLayers.AutoSize = true;
            this.chkbxMergeOtherLayers.Location = new System.Drawing.Point(26, 123);
            this.chkbxMergeOtherLayers.Name = "chkbxMergeOtherLayers";
            this.chkbxMergeOtherLayers.Size = new System.Drawing.Size(156, 17);
            this.chkbxMergeOtherLayers.TabIndex = 8;
            this.chkbxMergeOtherLayers.Text = "Merge/UNDO Other Layers";
            this.chkbxMergeOtherLayers.UseVisualStyleBackColor = true;
            // 
            // chkbkMergeDesignLayers
            // 
            this.chkbkMergeDesignLayers.AutoSize = true;
            this.chkbkMergeDesignLayers.Location = new System.Drawing.Point(26, 76);
            this.chkbkMergeDesignLayers.Name = "chkbkMergeDesignLayers";
            this.chkbkMergeDesignLayers.Size = new System.Drawing.Size(183, 17);
            this.chkbkMergeDesignLayers.TabIndex = 7;
            this.chkbkMergeDesignLayers.Text = "Merge/UNDO MR Design Layers";
            this.chkbkMergeDesignLayers.UseVisualStyleBackColor = true;
            // 
            // chkbxMergeSurveyLayers
            // 
            this.chkbxMergeSurveyLayers.AutoSize = true;
            this.chkbxMergeSurveyLayers.Location = new System.Drawing.Point(26, 29);
            this.chkbxMergeSurveyLayers.Name = "chkbxMergeSurveyLayers";
            this.chkbxMergeSurveyLayers.Size = new System.Drawing.Size(183, 17);
            this.chkbxMergeSurveyLayers.TabIndex = 6;
            this.chkbxMergeSurveyLayers.Text = "Merge/UNDO MR Survey Layers";
            this.chkbxMergeSurveyLayers.UseVisualStyleBackColor = true;
            // 
            // tabLayerGroupingFiles
            // 
            this.tabLayerGroupingFiles.BackColor = System.Drawing.SystemColors.Control;
            this.tabLayerGroupingFiles.Controls.Add(this.txtOthGpFile);
            this.tabLayerGroupingFiles.Controls.Add(this.txtDesGpFile);
            this.tabLayerGroupingFiles.Controls.Add(this.txtSrvyGpFile);
            this.tabLayerGroupingFiles.Controls.Add(this.lblOtherGpFile);
            this.tabLayerGroupingFiles.Controls.Add(this.lblDesGpFile);
            this.tabLayerGroupingFiles.Controls.Add(this.lblSurvpFile);
            this.tabLayerGroupingFiles.Controls.Add(this.btnOtherSelect);
            this.tabLayerGroupingFiles.Controls.Add(this.btnDesignSelect);
            this.tabLayerGroupingFiles.Controls.Add(this.btnSurveyFileSelect);
            this.tabLayerGroupingFiles.Location = new System.Drawing.Point(4, 22);
            this.tabLayerGroupingFiles.Name = "tabLayerGroupingFiles";
            this.tabLayerGroupingFiles.Padding = new System.Windows.Forms.Padding(3);
            this.tabLayerGroupingFiles.Size = new System.Drawing.Size(283, 175);
            this.tabLayerGroupingFiles.TabIndex = 1;
            this.tabLayerGroupingFiles.Text = "Layer Grouping Files";
            // 
            // txtOthGpFile
            // 
            this.txtOthGpFile.BackColor = System.Drawing.SystemColors.Control;
            this.txtOthGpFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOthGpFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOthGpFile.Location = new System.Drawing.Point(97, 129);
            this.txtOthGpFile.Multiline = true;
            this.txtOthGpFile.Name = "txtOthGpFile";
            this.txtOthGpFile.Size = new System.Drawing.Size(179, 34);
            this.txtOthGpFile.TabIndex = 14;
            this.txtOthGpFile.Text = "*";
            // 
            // txtDesGpFile
            // 
            this.txtDesGpFile.BackColor = System.Drawing.SystemColors.Control;
            this.txtDesGpFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDesGpFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDesGpFile.Location = new System.Drawing.Point(97, 76);
            this.txtDesGpFile.Multiline = true;
            this.txtDesGpFile.Name = "txtDesGpFile";
            this.txtDesGpFile.Size = new System.Drawing.Size(179, 34);
            this.txtDesGpFile.TabIndex = 13;
            this.txtDesGpFile.Text = "*";
            // 
            // txtSrvyGpFile
            // 
            this.txtSrvyGpFile.BackColor = System.Drawing.SystemColors.Control;
            this.txtSrvyGpFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSrvyGpFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSrvyGpFile.Location = new System.Drawing.Point(97, 23);
            this.txtSrvyGpFile.Multiline = true;
            this.txtSrvyGpFile.Name = "txtSrvyGpFile";
            this.txtSrvyGpFile.Size = new System.Drawing.Size(179, 34);
            this.txtSrvyGpFile.TabIndex = 12;
            this.txtSrvyGpFile.Text = "*";
            // 
            // lblOtherGpFile
            // 
            this.lblOtherGpFile.AutoSize = true;
            this.lblOtherGpFile.Location = new System.Drawing.Point(95, 113);
            this.lblOtherGpFile.Name = "lblOtherGpFile";
            this.lblOtherGpFile.Size = new System.Drawing.Size(123, 13);
            this.lblOtherGpFile.TabIndex = 11;
            this.lblOtherGpFile.Text = "Other layers grouping file";
            // 
            // lblDesGpFile
            // 
            this.lblDesGpFile.AutoSize = true;
            this.lblDesGpFile.Location = new System.Drawing.Point(95, 60);
            this.lblDesGpFile.Name = "lblDesGpFile";
            this.lblDesGpFile.Size = new System.Drawing.Size(150, 13);
            this.lblDesGpFile.TabIndex = 10;
            this.lblDesGpFile.Text = "MR Design layers grouping file";
            // 
            // lblSurvpFile
            // 
            this.lblSurvpFile.AutoSize = true;
            this.lblSurvpFile.Location = new System.Drawing.Point(95, 6);
            this.lblSurvpFile.Name = "lblSurvpFile";
            this.lblSurvpFile.Size = new System.Drawing.Size(150, 13);
            this.lblSurvpFile.TabIndex = 9;
            this.lblSurvpFile.Text = "MR Survey layers grouping file";
            // 
            // btnOtherSelect
            // 
            this.btnOtherSelect.Location = new System.Drawing.Point(6, 113);
            this.btnOtherSelect.Name = "btnOtherSelect";
            this.btnOtherSelect.Size = new System.Drawing.Size(75, 34);
            this.btnOtherSelect.TabIndex = 8;
            this.btnOtherSelect.Text = "Other";
            this.btnOtherSelect.UseVisualStyleBackColor = true;
            this.btnOtherSelect.Click += new System.EventHandler(this.btnOtherSelect_Click);
            // 
            // btnDesignSelect
            // 
            this.btnDesignSelect.Location = new System.Drawing.Point(6, 60);
            this.btnDesignSelect.Name = "btnDesignSelect";
            this.btnDesignSelect.Size = new System.Drawing.Size(75, 34);
            this.btnDesignSelect.TabIndex = 7;
            this.btnDesignSelect.Text = "Design";
            this.btnDesignSelect.UseVisualStyleBackColor = true;
            this.btnDesignSelect.Click += new System.EventHandler(this.btnDesignSelect_Click);
            // 
            // btnSurveyFileSelect
            // 
            this.btnSurveyFileSelect.Location = new System.Drawing.Point(6, 6);
            this.btnSurveyFileSelect.Name = "btnSurveyFileSelect";
            this.btnSurveyFileSelect.Size = new System.Drawing.Size(75, 33);
            this.btnSurveyFileSelect.TabIndex = 6;
            this.btnSurveyFileSelect.Text = "Survey";
            this.btnSurveyFileSelect.UseVisualStyleBackColor = true;
            this.btnSurveyFileSelect.Click += new System.EventHandler(this.btnSurveyFileSelect_Click);
            // 
            // rbtnOK
            // 
            this.rbtnOK.Location = new System.Drawing.Point(155, 291);
            this.rbtnOK.Name = "rbtnOK";
            this.rbtnOK.Size = new System.Drawing.Size(72, 32);
            this.rbtnOK.TabIndex = 2;
            this.rbtnOK.Text = "OK";
            this.rbtnOK.UseVisualStyleBackColor = true;
            this.rbtnOK.Click += new System.EventHandler(this.rbtnOK_Click);
            // 
            // rbtnExit
            // 
            this.rbtnExit.Location = new System.Drawing.Point(233, 291);
            this.rbtnExit.Name = "rbtnExit";
            this.rbtnExit.Size = new System.Drawing.Size(72, 33);
            this.rbtnExit.TabIndex = 3;
            this.rbtnExit.Text = "Exit";
            this.rbtnExit.UseVisualStyleBackColor = true;
            this.rbtnExit.Click += new System.EventHandler(this.rbtnExit_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusMessages});
            this.statusStrip1.Location = new System.Drawing.Point(0, 331);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(322, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusMessages
            // 
            this.toolStripStatusMessages.Name = "toolStripStatusMessages";
            this.toolStripStatusMessages.Size = new System.Drawing.Size(0, 17);
            // 
            // frmMergeLayers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 353);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.rbtnExit);
            this.Controls.Add(this.rbtnOK);
            this.Controls.Add(this.gpMergeOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmMergeLayers";
            this.Text = "MR Merge Layers";
            this.Load += new System.EventHandler(this.frmMergeLayers_Load);
            this.gpMergeOptions.ResumeLayout(false);
            this.gpMergeOptions.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabDiscipline.ResumeLayout(false);
            this.tabDiscipline.PerformLayout();
            this.tabLayerGroupingFiles.ResumeLayout(false);
            this.tabLayerGroupingFiles.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox gpMergeOptions;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabDiscipline;
        private System.Windows.Forms.TabPage tabLayerGroupingFiles;
        private System.Windows.Forms.RadioButton rbtnUNDOMergeLayers;
        private System.Windows.Forms.RadioButton rbtnMergeLayers;
        private System.Windows.Forms.CheckBox chkbxPurgeDiscEnt;
        private System.Windows.Forms.CheckBox chkbxCreateMergeUNDOFile; 
        private System.Windows.Forms.Button rbtnOK;
        private System.Windows.Forms.Button rbtnExit;
        private System.Windows.Forms.Label lblOtherGpFile;
        private System.Windows.Forms.Label lblDesGpFile;
        private System.Windows.Forms.Label lblSurvpFile;
        private System.Windows.Forms.Button btnOtherSelect;
        private System.Windows.Forms.Button btnDesignSelect;
        private System.Windows.Forms.Button btnSurveyFileSelect;
        private System.Windows.Forms.TextBox txtOthGpFile;
        private System.Windows.Forms.TextBox txtDesGpFile;
        private System.Windows.Forms.TextBox txtSrvyGpFile;
        private System.Windows.Forms.CheckBox chkbxMergeOtherLayers;
        private System.Windows.Forms.CheckBox chkbkMergeDesignLayers;
        private System.Windows.Forms.CheckBox chkbxMergeSurveyLayers;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusMessages;
    }
}
