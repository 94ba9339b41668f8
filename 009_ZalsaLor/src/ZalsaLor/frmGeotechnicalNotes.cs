/*
 * Builds a block of ten numbered geotechnical plan notes and places it in an AutoCAD drawing.
 * Notes 1, 2 and 7 to 10 are fixed strings. Notes 3 to 6 come from whichever radio button is
 * checked in each group box; the matching text box is shown in black and its siblings in gray.
 * Insert Notes creates two text layers and asks for an insertion point. It then draws a heading
 * and a multi-line text block below it, and closes the form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GARDANIA.Reflection;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;


namespace ZalsaLor
{
	public partial class frmGeotechnicalNotes : Form
	{
		public frmGeotechnicalNotes()
		{
			InitializeComponent();
			// Manual start position is what lets the next line's Location take effect, so the form
			// opens at the mouse cursor.
			StartPosition = FormStartPosition.Manual;
			Location = MousePosition;
		}

		/// <summary>
		/// The Note 3 handlers all follow one pattern: the chosen option's text turns black and the
		/// other three turn gray. Only the Checked state, not the colour, decides what gets
		/// inserted.
		/// </summary>
		private void rbtnNote3_1_CheckedChanged(object sender, EventArgs e)
		{
			txtNote3_1.ForeColor = System.Drawing.Color.Black;
			txtNote3_2.ForeColor = System.Drawing.Color.Gray;
			txtNote3_3.ForeColor = System.Drawing.Color.Gray;
			txtNote3_4.ForeColor = System.Drawing.Color.Gray;
		}

		private void rbtnNote3_2_CheckedChanged(object sender, EventArgs e)
		{
			txtNote3_1.ForeColor = System.Drawing.Color.Gray;
			txtNote3_2.ForeColor = System.Drawing.Color.Black;
			txtNote3_3.ForeColor = System.Drawing.Color.Gray;
			txtNote3_4.ForeColor = System.Drawing.Color.Gray;
		}

		private void rbtnNote3_3_CheckedChanged(object sender, EventArgs e)
		{
			txtNote3_1.ForeColor = System.Drawing.Color.Gray;
			txtNote3_2.ForeColor = System.Drawing.Color.Gray;
			txtNote3_3.ForeColor = System.Drawing.Color.Black;
			txtNote3_4.ForeColor = System.Drawing.Color.Gray;
		}

		private void rbtnNote3_4_CheckedChanged(object sender, EventArgs e)
		{
			txtNote3_1.ForeColor = System.Drawing.Color.Gray;
			txtNote3_2.ForeColor = System.Drawing.Color.Gray;
			txtNote3_3.ForeColor = System.Drawing.Color.Gray;
			txtNote3_4.ForeColor = System.Drawing.Color.Black;
		}

		/// <summary>
		/// Same black/gray pattern for the two-option groups of notes 4, 5 and 6.
		/// </summary>
		private void rbtnNote4_1_CheckedChanged(object sender, EventArgs e)
		{
			txtNote4_1.ForeColor = System.Drawing.Color.Black;
			txtNote4_2.ForeColor = System.Drawing.Color.Gray;
		}

		private void rbtnNote4_2_CheckedChanged(object sender, EventArgs e)
		{
			txtNote4_1.ForeColor = System.Drawing.Color.Gray;
			txtNote4_2.ForeColor = System.Drawing.Color.Black;
		}

		private void rbtnNote5_1_CheckedChanged(object sender, EventArgs e)
		{
			txtNote5_1.ForeColor = System.Drawing.Color.Black;
			txtNote5_2.ForeColor = System.Drawing.Color.Gray;
		}

		private void rbtnNote5_2_CheckedChanged(object sender, EventArgs e)
		{
			txtNote5_1.ForeColor = System.Drawing.Color.Gray;
			txtNote5_2.ForeColor = System.Drawing.Color.Black;
		}

		private void rbtnNote6_1_CheckedChanged(object sender, EventArgs e)
		{
			txtNote6_1.ForeColor = System.Drawing.Color.Black;
			txtNote6_2.ForeColor = System.Drawing.Color.Gray;
		}

		private void rbtnNote6_2_CheckedChanged(object sender, EventArgs e)
		{
			txtNote6_1.ForeColor = System.Drawing.Color.Gray;
			txtNote6_2.ForeColor = System.Drawing.Color.Black;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnInsertNotes_Click(object sender, EventArgs e)
		{
			// Each layer is given a name, a colour number, a linetype and further settings. The
			// 050 layer carries the heading and the 035 layer carries the note body.
			LayerTools.AddALayer("MR_TXT_050", 3, "CONTINUOUS", 4, "Black_050", "5mm Text");
			LayerTools.AddALayer("MR_TXT_035", 2, "CONTINUOUS", 3, "Black_035", "3.5mm Text");
			string Note1 = "All levels are to A.H.D.";
			string Note2 = "Geotechnical terms and symbols are in accordance with Form GEOT 017/4-2008.";
			string Note3 = "";
			string Note4 = "";
			string Note5 = "";
			string Note6 = "";
			string Note7 = "Geological boundaries are interpreted from the bedrock surface contours and adjacent bore holes (refer plan ??????).";
			string Note8 = "Seismic velocities are interpreted.";
			string Note9 = "Contour lines and natural surface are based upon the initial information supplied.";
			string Note10 = "The Proposed Bridge is based upon fixing details provided on the ....";

			// Each group ends in a plain else, so the last option is used whenever none of the
			// earlier buttons is checked. The text box's current Text is read, so any edits the
			// user made are kept.
			if (rbtnNote3_1.Checked == true)
				Note3 = txtNote3_1.Text;
			else if (rbtnNote3_2.Checked == true)
				Note3 = txtNote3_2.Text;
			else if(rbtnNote3_3.Checked == true)
				Note3 = txtNote3_3.Text;
			else
				Note3 = txtNote3_4.Text;

			if (rbtnNote4_1.Checked == true)
				Note4 = txtNote4_1.Text;
			else
				Note4 = txtNote4_2.Text;

			if (rbtnNote5_1.Checked == true)
				Note5 = txtNote5_1.Text;
			else
				Note5 = txtNote5_2.Text;

			if (rbtnNote6_1.Checked == true)
				Note6 = txtNote6_1.Text;
			else
				Note6 = txtNote6_2.Text;

			// Inside the MText string, \P starts each numbered paragraph and "\t" separates the
			// number from the note. For example, with rbtnNote4_2 checked, paragraph 4 reads "4."
			// followed by a tab and "This plan is to be read in conjunction with Report R???".
			string notes = @"{\pxi-3,l3,qj,t3;1.	" + Note1
										+ "\n\\P2.\t" + Note2
										+ "\n\\P3.\t" + Note3
										+ "\n\\P4.\t" + Note4
										+ "\n\\P5.\t" + Note5
										+ "\n\\P6.\t" + Note6
										+ "\n\\P7.\t" + Note7
										+ "\n\\P8.\t" + Note8
										+ "\n\\P9.\t" + Note9
										+ "\n\\P10.\t" + Note10 + "}";
			bool isCancelled;
			// If the user cancels the point prompt, nothing is drawn, but the form still closes.
			Point3d insertPt = Utilities.Get3dPt("Please select and insertion point", out isCancelled);
			if (isCancelled == false)
			{
				LayerTools.SetLayerCurrent("MR_TXT_050");
				Utilities.AddDTEXT(insertPt, "NOTES:", 5.0, 0.0, true);
				LayerTools.SetLayerCurrent("MR_TXT_035");
				// The note body sits 4 drawing units below the heading point, with the same X and
				// Z.
				Utilities.AddMText(new Point3d(insertPt.X, insertPt.Y - 4, insertPt.Z), notes, 3.5, true);
			}
			Close();
		}
	}
}
