namespace ZalsaLor
{
	partial class frmGeotechnicalNotes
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGeotechnicalNotes));
			this.gpbxNote3 = new System.Windows.Forms.GroupBox();
			this.txtNote3_2 = new System.Windows.Forms.TextBox();
			this.rbtnNote3_2 = new System.Windows.Forms.RadioButton();
			this.txtNote3_1 = new System.Windows.Forms.TextBox();
			this.rbtnNote3_1 = new System.Windows.Forms.RadioButton();
			this.txtNote3_3 = new System.Windows.Forms.TextBox();
			this.rbtnNote3_3 = new System.Windows.Forms.RadioButton();
			this.txtNote3_4 = new System.Windows.Forms.TextBox();
			this.rbtnNote3_4 = new System.Windows.Forms.RadioButton();
			this.gpbxNote4 = new System.Windows.Forms.GroupBox();
			this.txtNote4_2 = new System.Windows.Forms.TextBox();
			this.rbtnNote4_2 = new System.Windows.Forms.RadioButton();
			this.txtNote4_1 = new System.Windows.Forms.TextBox();
			this.rbtnNote4_1 = new System.Windows.Forms.RadioButton();
			this.gpbxNote5 = new System.Windows.Forms.GroupBox();
			this.txtNote5_2 = new System.Windows.Forms.TextBox();
			this.rbtnNote5_2 = new System.Windows.Forms.RadioButton();
			this.txtNote5_1 = new System.Windows.Forms.TextBox();
			this.rbtnNote5_1 = new System.Windows.Forms.RadioButton();
			this.gpbxNote6 = new System.Windows.Forms.GroupBox();
			this.txtNote6_2 = new System.Windows.Forms.TextBox();
			this.rbtnNote6_2 = new System.Windows.Forms.RadioButton();
			this.txtNote6_1 = new System.Windows.Forms.TextBox();
			this.rbtnNote6_1 = new System.Windows.Forms.RadioButton();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnInsertNotes = new System.Windows.Forms.Button();
			this.gpbxNote3.SuspendLayout();
			this.gpbxNote4.SuspendLayout();
			this.gpbxNote5.SuspendLayout();
			this.gpbxNote6.SuspendLayout();
			this.SuspendLayout();
			// 
			// gpbxNote3
			// 
			this.gpbxNote3.Controls.Add(this.txtNote3_4);
			this.gpbxNote3.Controls.Add(this.rbtnNote3_4);
			this.gpbxNote3.Controls.Add(this.txtNote3_3);
			this.gpbxNote3.Controls.Add(this.rbtnNote3_3);
			this.gpbxNote3.Controls.Add(this.txtNote3_2);
			this.gpbxNote3.Controls.Add(this.rbtnNote3_2);
			this.gpbxNote3.Controls.Add(this.txtNote3_1);
			this.gpbxNote3.Controls.Add(this.rbtnNote3_1);
			this.gpbxNote3.Location = new System.Drawing.Point(33, 12);
			this.gpbxNote3.Name = "gpbxNote3";
			this.gpbxNote3.Size = new System.Drawing.Size(401, 193);
			this.gpbxNote3.TabIndex = 1;
			this.gpbxNote3.TabStop = false;
			this.gpbxNote3.Text = "Note 3";
			// 
			// txtNote3_2
			// 
			this.txtNote3_2.BackColor = System.Drawing.SystemColors.Control;
			this.txtNote3_2.ForeColor = System.Drawing.SystemColors.GrayText;
			this.txtNote3_2.Location = new System.Drawing.Point(28, 62);
			this.txtNote3_2.Multiline = true;
			this.txtNote3_2.Name = "txtNote3_2";
			this.txtNote3_2.Size = new System.Drawing.Size(362, 36);
			this.txtNote3_2.TabIndex = 3;
			this.txtNote3_2.Text = "The drill core and samples on which the interpretation of this plan is based, are held by Geotechnical Branch; Brisbane.";
			// 
			// rbtnNote3_2
			// 
			this.rbtnNote3_2.AutoSize = true;
			this.rbtnNote3_2.Location = new System.Drawing.Point(7, 62);
			this.rbtnNote3_2.Name = "rbtnNote3_2";
			this.rbtnNote3_2.Size = new System.Drawing.Size(14, 13);
			this.rbtnNote3_2.TabIndex = 2;
			this.rbtnNote3_2.UseVisualStyleBackColor = true;
			this.rbtnNote3_2.CheckedChanged += new System.EventHandler(this.rbtnNote3_2_CheckedChanged);
			// 
			// txtNote3_1
			// 
			this.txtNote3_1.BackColor = System.Drawing.SystemColors.Control;
			this.txtNote3_1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtNote3_1.Location = new System.Drawing.Point(28, 20);
			this.txtNote3_1.Multiline = true;
			this.txtNote3_1.Name = "txtNote3_1";
			this.txtNote3_1.Size = new System.Drawing.Size(362, 36);
			this.txtNote3_1.TabIndex = 1;
			this.txtNote3_1.Text = "The drill core, samples and seismic data on which the interpretation of this plan is based, are held by Geotechnical Branch; Brisbane.";
			// 
			// rbtnNote3_1
			// 
			this.rbtnNote3_1.AutoSize = true;
			this.rbtnNote3_1.Checked = true;
			this.rbtnNote3_1.Location = new System.Drawing.Point(7, 20);
			this.rbtnNote3_1.Name = "rbtnNote3_1";
			this.rbtnNote3_1.Size = new System.Drawing.Size(14, 13);
			this.rbtnNote3_1.TabIndex = 0;
			this.rbtnNote3_1.TabStop = true;
			this.rbtnNote3_1.UseVisualStyleBackColor = true;
			this.rbtnNote3_1.CheckedChanged += new System.EventHandler(this.rbtnNote3_1_CheckedChanged);
			// 
			// txtNote3_3
			// 
			this.txtNote3_3.BackColor = System.Drawing.SystemColors.Control;
			this.txtNote3_3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.txtNote3_3.Location = new System.Drawing.Point(28, 104);
			this.txtNote3_3.Multiline = true;
			this.txtNote3_3.Name = "txtNote3_3";
			this.txtNote3_3.Size = new System.Drawing.Size(362, 36);
			this.txtNote3_3.TabIndex = 5;
			this.txtNote3_3.Text = "The drill core on which the interpretation of this plan is based, are held by Geotechnical Branch; Brisbane.";
			// 
			// rbtnNote3_3
			// 
			this.rbtnNote3_3.AutoSize = true;
			this.rbtnNote3_3.Location = new System.Drawing.Point(7, 104);
			this.rbtnNote3_3.Name = "rbtnNote3_3";
			this.rbtnNote3_3.Size = new System.Drawing.Size(14, 13);
			this.rbtnNote3_3.TabIndex = 4;
			this.rbtnNote3_3.UseVisualStyleBackColor = true;
			this.rbtnNote3_3.CheckedChanged += new System.EventHandler(this.rbtnNote3_3_CheckedChanged);
			// 
			// txtNote3_4
			// 
			this.txtNote3_4.BackColor = System.Drawing.SystemColors.Control;
			this.txtNote3_4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.txtNote3_4.Location = new System.Drawing.Point(28, 146);
			this.txtNote3_4.Multiline = true;
			this.txtNote3_4.Name = "txtNote3_4";
			this.txtNote3_4.Size = new System.Drawing.Size(362, 36);
			this.txtNote3_4.TabIndex = 7;
			this.txtNote3_4.Text = "The drill core and samples on which the interpretation of this plan is based, are held at the Regional Depot, 1 Sample Street, Exampleton.";
			// 
			// rbtnNote3_4
			// 
			this.rbtnNote3_4.AutoSize = true;
			this.rbtnNote3_4.Location = new System.Drawing.Point(7, 146);
			this.rbtnNote3_4.Name = "rbtnNote3_4";
			this.rbtnNote3_4.Size = new System.Drawing.Size(14, 13);
			this.rbtnNote3_4.TabIndex = 6;
			this.rbtnNote3_4.UseVisualStyleBackColor = true;
			this.rbtnNote3_4.CheckedChanged += new System.EventHandler(this.rbtnNote3_4_CheckedChanged);
			// 
			// gpbxNote4
			// 
			this.gpbxNote4.Controls.Add(this.txtNote4_2);
			this.gpbxNote4.Controls.Add(this.rbtnNote4_2);
			this.gpbxNote4.Controls.Add(this.txtNote4_1);
			this.gpbxNote4.Controls.Add(this.rbtnNote4_1);
			this.gpbxNote4.Location = new System.Drawing.Point(33, 211);
			this.gpbxNote4.Name = "gpbxNote4";
			this.gpbxNote4.Size = new System.Drawing.Size(401, 92);
			this.gpbxNote4.TabIndex = 2;
			this.gpbxNote4.TabStop = false;
			this.gpbxNote4.Text = "Note 4";
			// 
			// txtNote4_2
			// 
			this.txtNote4_2.BackColor = System.Drawing.SystemColors.Control;
			this.txtNote4_2.ForeColor = System.Drawing.SystemColors.GrayText;
			this.txtNote4_2.Location = new System.Drawing.Point(28, 62);
			this.txtNote4_2.Name = "txtNote4_2";
			this.txtNote4_2.Size = new System.Drawing.Size(362, 20);
			this.txtNote4_2.TabIndex = 3;
			this.txtNote4_2.Text = "This plan is to be read in conjunction with Report R???";
			// 
			// rbtnNote4_2
			// 
			this.rbtnNote4_2.AutoSize = true;
			this.rbtnNote4_2.Location = new System.Drawing.Point(7, 62);
			this.rbtnNote4_2.Name = "rbtnNote4_2";
			this.rbtnNote4_2.Size = new System.Drawing.Size(14, 13);
			this.rbtnNote4_2.TabIndex = 2;
			this.rbtnNote4_2.UseVisualStyleBackColor = true;
			this.rbtnNote4_2.CheckedChanged += new System.EventHandler(this.rbtnNote4_2_CheckedChanged);
			// 
			// txtNote4_1
			// 
			this.txtNote4_1.BackColor = System.Drawing.SystemColors.Control;
			this.txtNote4_1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtNote4_1.Location = new System.Drawing.Point(28, 20);
			this.txtNote4_1.Multiline = true;
			this.txtNote4_1.Name = "txtNote4_1";
			this.txtNote4_1.Size = new System.Drawing.Size(362, 36);
			this.txtNote4_1.TabIndex = 1;
			this.txtNote4_1.Text = "This plan is to be read in conjunction with Report R??? and plan numbers ???-???";
			// 
			// rbtnNote4_1
			// 
			this.rbtnNote4_1.AutoSize = true;
			this.rbtnNote4_1.Checked = true;
			this.rbtnNote4_1.Location = new System.Drawing.Point(7, 20);
			this.rbtnNote4_1.Name = "rbtnNote4_1";
			this.rbtnNote4_1.Size = new System.Drawing.Size(14, 13);
			this.rbtnNote4_1.TabIndex = 0;
			this.rbtnNote4_1.TabStop = true;
			this.rbtnNote4_1.UseVisualStyleBackColor = true;
			this.rbtnNote4_1.CheckedChanged += new System.EventHandler(this.rbtnNote4_1_CheckedChanged);
			// 
			// gpbxNote5
			// 
			this.gpbxNote5.Controls.Add(this.txtNote5_2);
			this.gpbxNote5.Controls.Add(this.rbtnNote5_2);
			this.gpbxNote5.Controls.Add(this.txtNote5_1);
			this.gpbxNote5.Controls.Add(this.rbtnNote5_1);
			this.gpbxNote5.Location = new System.Drawing.Point(33, 309);
			this.gpbxNote5.Name = "gpbxNote5";
			this.gpbxNote5.Size = new System.Drawing.Size(401, 76);
			this.gpbxNote5.TabIndex = 3;
			this.gpbxNote5.TabStop = false;
			this.gpbxNote5.Text = "Note 5";
			// 
			// txtNote5_2
			// 
			this.txtNote5_2.BackColor = System.Drawing.SystemColors.Control;
			this.txtNote5_2.ForeColor = System.Drawing.SystemColors.GrayText;
			this.txtNote5_2.Location = new System.Drawing.Point(28, 46);
			this.txtNote5_2.Name = "txtNote5_2";
			this.txtNote5_2.Size = new System.Drawing.Size(362, 20);
			this.txtNote5_2.TabIndex = 3;
			this.txtNote5_2.Text = "Investigation data has been projected onto sections shown.";
			// 
			// rbtnNote5_2
			// 
			this.rbtnNote5_2.AutoSize = true;
			this.rbtnNote5_2.Location = new System.Drawing.Point(7, 46);
			this.rbtnNote5_2.Name = "rbtnNote5_2";
			this.rbtnNote5_2.Size = new System.Drawing.Size(14, 13);
			this.rbtnNote5_2.TabIndex = 2;
			this.rbtnNote5_2.UseVisualStyleBackColor = true;
			this.rbtnNote5_2.CheckedChanged += new System.EventHandler(this.rbtnNote5_2_CheckedChanged);
			// 
			// txtNote5_1
			// 
			this.txtNote5_1.BackColor = System.Drawing.SystemColors.Control;
			this.txtNote5_1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtNote5_1.Location = new System.Drawing.Point(28, 20);
			this.txtNote5_1.Name = "txtNote5_1";
			this.txtNote5_1.Size = new System.Drawing.Size(362, 20);
			this.txtNote5_1.TabIndex = 1;
			this.txtNote5_1.Text = "Investigation data has been projected onto sections shown in some cases.";
			// 
			// rbtnNote5_1
			// 
			this.rbtnNote5_1.AutoSize = true;
			this.rbtnNote5_1.Checked = true;
			this.rbtnNote5_1.Location = new System.Drawing.Point(7, 20);
			this.rbtnNote5_1.Name = "rbtnNote5_1";
			this.rbtnNote5_1.Size = new System.Drawing.Size(14, 13);
			this.rbtnNote5_1.TabIndex = 0;
			this.rbtnNote5_1.TabStop = true;
			this.rbtnNote5_1.UseVisualStyleBackColor = true;
			this.rbtnNote5_1.CheckedChanged += new System.EventHandler(this.rbtnNote5_1_CheckedChanged);
			// 
			// gpbxNote6
			// 
			this.gpbxNote6.Controls.Add(this.txtNote6_2);
			this.gpbxNote6.Controls.Add(this.rbtnNote6_2);
			this.gpbxNote6.Controls.Add(this.txtNote6_1);
			this.gpbxNote6.Controls.Add(this.rbtnNote6_1);
			this.gpbxNote6.Location = new System.Drawing.Point(33, 391);
			this.gpbxNote6.Name = "gpbxNote6";
			this.gpbxNote6.Size = new System.Drawing.Size(401, 157);
			this.gpbxNote6.TabIndex = 4;
			this.gpbxNote6.TabStop = false;
			this.gpbxNote6.Text = "Note 6";
			// 
			// txtNote6_2
			// 
			this.txtNote6_2.BackColor = System.Drawing.SystemColors.Control;
			this.txtNote6_2.ForeColor = System.Drawing.SystemColors.GrayText;
			this.txtNote6_2.Location = new System.Drawing.Point(28, 88);
			this.txtNote6_2.Multiline = true;
			this.txtNote6_2.Name = "txtNote6_2";
			this.txtNote6_2.Size = new System.Drawing.Size(362, 63);
			this.txtNote6_2.TabIndex = 3;
			this.txtNote6_2.Text = resources.GetString("txtNote6_2.Text");
			// 
			// rbtnNote6_2
			// 
			this.rbtnNote6_2.AutoSize = true;
			this.rbtnNote6_2.Location = new System.Drawing.Point(7, 88);
			this.rbtnNote6_2.Name = "rbtnNote6_2";
			this.rbtnNote6_2.Size = new System.Drawing.Size(14, 13);
			this.rbtnNote6_2.TabIndex = 2;
			this.rbtnNote6_2.UseVisualStyleBackColor = true;
			this.rbtnNote6_2.CheckedChanged += new System.EventHandler(this.rbtnNote6_2_CheckedChanged);
			// 
			// txtNote6_1
			// 
			this.txtNote6_1.BackColor = System.Drawing.SystemColors.Control;
			this.txtNote6_1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtNote6_1.Location = new System.Drawing.Point(28, 20);
			this.txtNote6_1.Multiline = true;
			this.txtNote6_1.Name = "txtNote6_1";
			this.txtNote6_1.Size = new System.Drawing.Size(362, 62);
			this.txtNote6_1.TabIndex = 1;
			this.txtNote6_1.Text = resources.GetString("txtNote6_1.Text");
			// 
			// rbtnNote6_1
			// 
			this.rbtnNote6_1.AutoSize = true;
			this.rbtnNote6_1.Checked = true;
			this.rbtnNote6_1.Location = new System.Drawing.Point(7, 20);
			this.rbtnNote6_1.Name = "rbtnNote6_1";
			this.rbtnNote6_1.Size = new System.Drawing.Size(14, 13);
			this.rbtnNote6_1.TabIndex = 0;
			this.rbtnNote6_1.TabStop = true;
			this.rbtnNote6_1.UseVisualStyleBackColor = true;
			this.rbtnNote6_1.CheckedChanged += new System.EventHandler(this.rbtnNote6_1_CheckedChanged);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(358, 565);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnInsertNotes
			// 
			this.btnInsertNotes.Location = new System.Drawing.Point(270, 565);
			this.btnInsertNotes.Name = "btnInsertNotes";
			this.btnInsertNotes.Size = new System.Drawing.Size(82, 23);
			this.btnInsertNotes.TabIndex = 6;
			this.btnInsertNotes.Text = "Insert Notes";
			this.btnInsertNotes.UseVisualStyleBackColor = true;
			this.btnInsertNotes.Click += new System.EventHandler(this.btnInsertNotes_Click);
			// 
			// frmGeotechnicalNotes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(445, 600);
			this.Controls.Add(this.btnInsertNotes);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.gpbxNote6);
			this.Controls.Add(this.gpbxNote5);
			this.Controls.Add(this.gpbxNote4);
			this.Controls.Add(this.gpbxNote3);
			this.Name = "frmGeotechnicalNotes";
			this.Text = "Choose Variable Geotechnical Notes";
			this.gpbxNote3.ResumeLayout(false);
			this.gpbxNote3.PerformLayout();
			this.gpbxNote4.ResumeLayout(false);
			this.gpbxNote4.PerformLayout();
			this.gpbxNote5.ResumeLayout(false);
			this.gpbxNote5.PerformLayout();
			this.gpbxNote6.ResumeLayout(false);
			this.gpbxNote6.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.GroupBox gpbxNote3;
		private System.Windows.Forms.RadioButton rbtnNote3_1;
		private System.Windows.Forms.TextBox txtNote3_2;
		private System.Windows.Forms.RadioButton rbtnNote3_2;
		private System.Windows.Forms.TextBox txtNote3_1;
		private System.Windows.Forms.TextBox txtNote3_3;
		private System.Windows.Forms.RadioButton rbtnNote3_3;
		private System.Windows.Forms.TextBox txtNote3_4;
		private System.Windows.Forms.RadioButton rbtnNote3_4;
		private System.Windows.Forms.GroupBox gpbxNote4;
		private System.Windows.Forms.TextBox txtNote4_2;
		private System.Windows.Forms.RadioButton rbtnNote4_2;
		private System.Windows.Forms.TextBox txtNote4_1;
		private System.Windows.Forms.RadioButton rbtnNote4_1;
		private System.Windows.Forms.GroupBox gpbxNote5;
		private System.Windows.Forms.TextBox txtNote5_2;
		private System.Windows.Forms.RadioButton rbtnNote5_2;
		private System.Windows.Forms.TextBox txtNote5_1;
		private System.Windows.Forms.RadioButton rbtnNote5_1;
		private System.Windows.Forms.GroupBox gpbxNote6;
		private System.Windows.Forms.TextBox txtNote6_2;
		private System.Windows.Forms.RadioButton rbtnNote6_2;
		private System.Windows.Forms.TextBox txtNote6_1;
		private System.Windows.Forms.RadioButton rbtnNote6_1;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnInsertNotes;
	}
}
