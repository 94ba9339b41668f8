/*
 * The form builds every control in code, with no designer file. AddRow places each caption and
 * input at a fixed top offset, 30 units apart. On Run, the entered values are read straight from
 * the controls and passed to ACADLight.ProcessLights, together with a ProgressReporter, the status
 * label and the progress bar, so the work can update this form's status strip. Run does nothing
 * more if no luminaires are returned or the schedule pick is cancelled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Autodesk.AutoCAD.EditorInput;

using GARDANIA.TaskProgress;

namespace ACAD_Light
{
    /// <summary>
    /// The MRLITE settings: luminaire layer, contour levels, lamp schedule, grid spacing, debug and
    /// calculation mode. Run selects the luminaires, asks for the schedule point, then works out the
    /// illuminance grid and draws the schedule and the contours, with progress in the status strip.
    /// </summary>
    public class frmMRLiteSettings : Form
    {
        private TextBox txtLumLayer;
        private TextBox txtContourLevels;
        private CheckBox chkDrawSchedule;
        private NumericUpDown nudGridSpacing;
        private CheckBox chkDebugMode;
        private NumericUpDown nudCalcMode;
        private Button btnRun;
        private StatusStrip ssStatus;
        private ToolStripStatusLabel tsslStatus;
        private ToolStripProgressBar tspbProgress;

        public frmMRLiteSettings()
        {
            Text = "MRLite Lighting Contours";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // The rows run from 12 to 162 and the Run button sits at 195, so 250 leaves room for
            // the status strip along the bottom.
            ClientSize = new Size(340, 250);

            txtLumLayer = new TextBox();
            txtLumLayer.Name = "txtLumLayer";
            AddRow("Luminaire layer:", txtLumLayer, 12);

            // Lux levels in ascending order; a "!" after a level makes it a major contour.
            txtContourLevels = new TextBox();
            txtContourLevels.Name = "txtContourLevels";
            txtContourLevels.Text = "5,10!,20";
            AddRow("Contour levels (lux):", txtContourLevels, 42);

            chkDrawSchedule = new CheckBox();
            chkDrawSchedule.Name = "chkDrawSchedule";
            chkDrawSchedule.Text = "Draw lamp schedule";
            chkDrawSchedule.Checked = true;
            // With an empty caption no label is made, so the check box sits alone in the input
            // column.
            AddRow("", chkDrawSchedule, 72);

            // The grid spacing must be above zero, or the grid never ends.
            nudGridSpacing = new NumericUpDown();
            nudGridSpacing.Name = "nudGridSpacing";
            nudGridSpacing.DecimalPlaces = 1;
            // A minimum of 0.1 keeps the spacing above zero, and one decimal place lets steps such
            // as 1.5 be entered.
            nudGridSpacing.Minimum = 0.1M;
            nudGridSpacing.Maximum = 100M;
            nudGridSpacing.Increment = 0.5M;
            nudGridSpacing.Value = 1M;
            AddRow("Grid spacing:", nudGridSpacing, 102);

            chkDebugMode = new CheckBox();
            chkDebugMode.Name = "chkDebugMode";
            chkDebugMode.Text = "Debug mode";
            AddRow("", chkDebugMode, 132);

            nudCalcMode = new NumericUpDown();
            nudCalcMode.Name = "nudCalcMode";
            nudCalcMode.Minimum = 0;
            // Only 0 and 1 can be chosen; the value is cast to int when it is passed on.
            nudCalcMode.Maximum = 1;
            AddRow("Calculation mode:", nudCalcMode, 162);

            btnRun = new Button();
            btnRun.Name = "btnRun";
            btnRun.Text = "Run";
            btnRun.Location = new Point(253, 195);
            btnRun.Click += btnRun_Click;
            Controls.Add(btnRun);
            // Pressing Enter anywhere on the form starts a run.
            AcceptButton = btnRun;

            tsslStatus = new ToolStripStatusLabel();
            tsslStatus.Name = "tsslStatus";
            // Spring lets the label take the width the progress bar leaves, which pushes the bar
            // to the right.
            tsslStatus.Spring = true;
            tsslStatus.TextAlign = ContentAlignment.MiddleLeft;
            tspbProgress = new ToolStripProgressBar();
            tspbProgress.Name = "tspbProgress";
            // It stays hidden until a step is given it; TriangulationDelaunay, for one, shows it
            // for its run and hides it again afterwards.
            tspbProgress.Visible = false;
            ssStatus = new StatusStrip();
            ssStatus.Name = "ssStatus";
            ssStatus.Items.Add(tsslStatus);
            ssStatus.Items.Add(tspbProgress);
            Controls.Add(ssStatus);
        }

        private void AddRow(string Caption, Control Input, int Top)
        {
            if (Caption.Length > 0)
            {
                Label Lbl = new Label();
                Lbl.Text = Caption;
                // Moving the label down 3 lines its text up with the text of the input beside it.
                Lbl.Location = new Point(12, Top + 3);
                Lbl.AutoSize = true;
                Controls.Add(Lbl);
            }
            // The inputs start at 140 and end at 328, leaving a 12-unit margin to match the
            // label's left edge.
            Input.Location = new Point(140, Top);
            Input.Width = 188;
            Controls.Add(Input);
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // Made here, on the screen's thread, so the progress of the work reaches this screen.
            ProgressReporter ProgReporter = new ProgressReporter();
            ACADLight Light = new ACADLight();

            // Null when the layer is missing or nothing was selected.
            SelectionSet Luminaires = Light.GetLuminaireObjects(txtLumLayer.Text);
            if (Luminaires == null)
            {
                return;
            }

            // It stays null when no schedule is wanted, and ProcessLights gets that null.
            PromptPointResult SchedulePoint = null;
            if (chkDrawSchedule.Checked)
            {
                Editor Ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                SchedulePoint = Ed.GetPoint("\nPick the top left corner of the lamp schedule: ");
                // A pick ended by Esc or by a keyword gives a status other than OK, so nothing is
                // worked out or drawn.
                if (SchedulePoint.Status != PromptStatus.OK)
                {
                    return;
                }
            }

            // The spacing is a decimal in the control and goes on as a double; the lamp schedule
            // flag is passed as well as the point.
            Light.ProcessLights(Luminaires, SchedulePoint, ProgReporter, tsslStatus, tspbProgress,
                txtLumLayer.Text, txtContourLevels.Text, chkDrawSchedule.Checked, (double)nudGridSpacing.Value,
                chkDebugMode.Checked, (int)nudCalcMode.Value);
        }
    }
}
