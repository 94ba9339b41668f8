/*
 * Merges the layers of the active AutoCAD drawing into group layers defined by INI grouping files,
 * or reverses an earlier merge using an undo file. The OK handler takes survey, design and other
 * in that order. For each one that is ticked, it either opens an undo writer and calls
 * MergeLayers, or calls UNDOMerge. It then may queue a purge through PurgeDiscLayers. MergeLayers
 * writes one comma-separated line per moved layer, and UNDOMerge reads those lines back by
 * position. Both build the undo file name in the same way from DWGPREFIX, the drawing name and a
 * tag, so the two tags must match.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Linq;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Application = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ZalsaLor
{
    public partial class frmMergeLayers : Form
    {
        /// <summary>
        /// Sets the default survey and design grouping files under MergeINIFiles beside the
        /// assembly. The other file keeps the designer text "*", which the OK handler treats as no
        /// file chosen.
        /// </summary>
        public frmMergeLayers()
        {
            InitializeComponent();
            
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            this.txtSrvyGpFile.Text = exePath + "\\MergeINIFiles\\mrs_groups.ini";
            this.txtDesGpFile.Text = exePath + "\\MergeINIFiles\\mrr_groups.ini";

            // StartPosition must be Manual, otherwise Location is ignored and the form would not
            // open at the mouse cursor.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = Cursor.Position;
            
        }

        private void frmMergeLayers_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Switching modes raises CheckedChanged on both radio buttons, the one being checked and
        /// the one being unchecked, so both of these handlers run on each switch.
        /// </summary>
        private void rbtnUNDOMergeLayers_CheckedChanged(object sender, EventArgs e)
        {
            chkbxCreateMergeUNDOFile.Checked = false;
        }

        private void rbtnMergeLayers_CheckedChanged(object sender, EventArgs e)
        {
            chkbxCreateMergeUNDOFile.Checked = true;
        }

        /// <summary>
        /// The path returned by GetanINIFIle replaces the text box value as it comes back, with no
        /// check on it.
        /// </summary>
        private void btnSurveyFileSelect_Click(object sender, EventArgs e)
        {
            string iniFilePath = GetanINIFIle();
            this.txtSrvyGpFile.Text = iniFilePath;
        }

        private void btnDesignSelect_Click(object sender, EventArgs e)
        {
            string iniFilePath = GetanINIFIle();
            this.txtDesGpFile.Text = iniFilePath;
        }

        private void btnOtherSelect_Click(object sender, EventArgs e)
        {
            string iniFilePath = GetanINIFIle();
            this.txtOthGpFile.Text = iniFilePath;
        }


        /// <summary>
        /// Each discipline is handled on its own, so one click can process up to three grouping
        /// files, always in the order survey, design, other.
        /// </summary>
        private void rbtnOK_Click(object sender, EventArgs e)
        {
            if (this.chkbxMergeSurveyLayers.Checked == true && this.rbtnMergeLayers.Checked == true) // Deal with the survey layers
            {
                // StreamWriter.Null lets MergeLayers and Close run whether or not an undo file is
                // wanted. Anything written to it is discarded.
                StreamWriter sw = StreamWriter.Null;
                if (this.chkbxCreateMergeUNDOFile.Checked == true)
                {
                    // The undo file path is built from these two values. For example, DWGPREFIX
                    // "D:\Work\" and DWGNAME "Site.dwg" give
                    // "D:\Work\MergeUNDOFiles\Site_SRVY_UNDO.INI".
                    string DWGPrefix = (string)Application.GetSystemVariable("DWGPREFIX");
                    string DWGName = (string)Application.GetSystemVariable("DWGNAME");

                    if (Directory.Exists((DWGPrefix + "MergeUNDOFiles\\")) == false)
                    {
                        Directory.CreateDirectory((DWGPrefix + "MergeUNDOFiles\\"));
                    }

                    var sharedPath = DWGPrefix + "MergeUNDOFiles\\" + Path.GetFileNameWithoutExtension(DWGPrefix + DWGName) + "_" + "SRVY" + "_" + "UNDO.INI";

                    // An existing undo file is deleted first, so AppendText starts an empty file
                    // and lines from an earlier merge are not mixed in.
                    if (File.Exists(sharedPath) == true)
                    {
                        File.Delete(sharedPath);
                        sw = File.AppendText(sharedPath);
                    }
                    else
                    {
                        sw = File.AppendText(sharedPath);
                    }
                }
                // "Survey" here is only the label for the status bar. The file tag that UNDOMerge
                // looks for is the separate "SRVY" used above.
                MergeLayers("Survey", this.txtSrvyGpFile.Text, sw);
                sw.Close();
                if (this.chkbxPurgeDiscEnt.Checked == true)
                {
                    // Layer 0 is made current before purging, because AutoCAD will not purge the
                    // current layer. MergeLayers may have left a group layer current.
                    LayerTools.SetLayerCurrent("0");
                    string iniFilePath = this.txtSrvyGpFile.Text;
                    PurgeDiscLayers(iniFilePath);
                }
            }
            else if (this.chkbxMergeSurveyLayers.Checked == true && this.rbtnUNDOMergeLayers.Checked == true)
            {
                string DWGPrefix = (string)Application.GetSystemVariable("DWGPREFIX");
                string DWGName = (string)Application.GetSystemVariable("DWGNAME");
                // The tag "SRVY" must match the one used when the survey undo file was written.
                UNDOMerge("SRVY", DWGPrefix, DWGName);
                if (this.chkbxPurgeDiscEnt.Checked == true)
                {
                    LayerTools.SetLayerCurrent("0");
                    string iniFilePath = this.txtSrvyGpFile.Text;
                    PurgeDiscLayers(iniFilePath);
                }
            }

            if (this.chkbkMergeDesignLayers.Checked == true && this.rbtnMergeLayers.Checked == true) // Deal with the design layers
            {
                StreamWriter sw = StreamWriter.Null;
                if (this.chkbxCreateMergeUNDOFile.Checked == true)
                {
                    string DWGPrefix = (string)Application.GetSystemVariable("DWGPREFIX");
                    string DWGName = (string)Application.GetSystemVariable("DWGNAME");

                    if (Directory.Exists((DWGPrefix + "MergeUNDOFiles\\")) == false)
                    {
                        Directory.CreateDirectory((DWGPrefix + "MergeUNDOFiles\\"));
                    }

                    // The design undo file uses the tag "DES", which the design undo branch below
                    // passes to UNDOMerge.
                    var sharedPath = DWGPrefix + "MergeUNDOFiles\\" + Path.GetFileNameWithoutExtension(DWGPrefix + DWGName) + "_" + "DES" + "_" + "UNDO.INI";

                    if (File.Exists(sharedPath) == true)
                    {
                        File.Delete(sharedPath);
                        sw = File.AppendText(sharedPath);
                    }
                    else
                    {
                        sw = File.AppendText(sharedPath);
                    }
                }

                MergeLayers("Design", this.txtDesGpFile.Text, sw);
                sw.Close();
                if (this.chkbxPurgeDiscEnt.Checked == true)
                {
                    LayerTools.SetLayerCurrent("0");
                    string iniFilePath = this.txtDesGpFile.Text;
                    PurgeDiscLayers(iniFilePath);
                }
            }
            else if (this.chkbkMergeDesignLayers.Checked == true && this.rbtnUNDOMergeLayers.Checked == true)
            {
                string DWGPrefix = (string)Application.GetSystemVariable("DWGPREFIX");
                string DWGName = (string)Application.GetSystemVariable("DWGNAME");
                UNDOMerge("DES", DWGPrefix, DWGName);
                if (this.chkbxPurgeDiscEnt.Checked == true)
                {
                    LayerTools.SetLayerCurrent("0");
                    string iniFilePath = this.txtDesGpFile.Text;
                    PurgeDiscLayers(iniFilePath);
                }
            }

            if (this.chkbxMergeOtherLayers.Checked == true && this.rbtnMergeLayers.Checked == true)
            {
                // "*" is the designer's initial text, meaning no other grouping file has been
                // picked yet.
                if (this.txtOthGpFile.Text != "*")
                {
                    StreamWriter sw = StreamWriter.Null;
                    // The tag stays empty when no undo file is requested, and MergeLayers then
                    // shows it in the status text.
                    string shortFileName = "";
                    if (this.chkbxCreateMergeUNDOFile.Checked == true)
                    {
                        string DWGPrefix = (string)Application.GetSystemVariable("DWGPREFIX");
                        string DWGName = (string)Application.GetSystemVariable("DWGNAME");

                        if (Directory.Exists((DWGPrefix + "MergeUNDOFiles\\")) == false)
                        {
                            Directory.CreateDirectory((DWGPrefix + "MergeUNDOFiles\\"));
                        }

                        // The tag is the part of the grouping file name before its first
                        // underscore. For example, "roads_groups.ini" splits into "roads" and
                        // "groups.ini", giving "roads".
                        shortFileName = Path.GetFileName(this.txtOthGpFile.Text).Split(new Char[] { '_' }, StringSplitOptions.RemoveEmptyEntries).First();
                        var sharedPath = DWGPrefix + "MergeUNDOFiles\\" + Path.GetFileNameWithoutExtension(DWGPrefix + DWGName) + "_" + shortFileName + "_" + "UNDO.INI";

                        if (File.Exists(sharedPath) == true)
                        {
                            File.Delete(sharedPath);
                            sw = File.AppendText(sharedPath);
                        }
                        else
                        {
                            sw = File.AppendText(sharedPath);
                        }
                    }

                    MergeLayers(shortFileName, this.txtOthGpFile.Text, sw);
                    sw.Close();
                    if (this.chkbxPurgeDiscEnt.Checked == true)
                    {
                        LayerTools.SetLayerCurrent("0");
                        string iniFilePath = this.txtOthGpFile.Text;
                        PurgeDiscLayers(iniFilePath);
                    }
                    return;
                }
                else
                {
                    MessageBox.Show("You have not selected a Layer Grouping File.\nPlease do so and try again.");
                    return;
                }
            }
            else if (this.chkbxMergeOtherLayers.Checked == true && this.rbtnUNDOMergeLayers.Checked == true)
            {
                string DWGPrefix = (string)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("DWGPREFIX");
                string DWGName = (string)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("DWGNAME");
                // This tag is derived exactly as in the merge branch, so the same grouping file
                // finds the undo file that its merge wrote.
                string shortFileName = Path.GetFileName(this.txtOthGpFile.Text).Split(new Char[] { '_' }, StringSplitOptions.RemoveEmptyEntries).First();
                UNDOMerge(shortFileName, DWGPrefix, DWGName);
                if (this.chkbxPurgeDiscEnt.Checked == true)
                {
                    LayerTools.SetLayerCurrent("0");
                    string iniFilePath = this.txtOthGpFile.Text;
                    PurgeDiscLayers(iniFilePath);
                }
            }
        }

        private void rbtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns whatever FileSelectTools.SelectAFileToOpen returns. The dialog opens in
        /// MergeINIFiles beside the assembly when that folder exists, otherwise at the root of
        /// drive C.
        /// </summary>
        private string GetanINIFIle()
        {
            string iniFilePath = "";

            // Check and see if the directory where the ini file is stored exists
            string exePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            if (Directory.Exists((exePath + "\\MergeINIFiles")) == true)
            {
                string initialDir = exePath + "\\MergeINIFiles";
                string filter = "INI files (*.ini)|*.ini|All files (*.*)|*.*";
                int filterIndex = 1;
                bool restoreDir = true;
                iniFilePath = FileSelectTools.SelectAFileToOpen(initialDir, filter, filterIndex, restoreDir);
            }
            else
            {
                string initialDir = @"C:\";
                string filter = "INI files (*.ini)|*.ini|All files (*.*)|*.*";
                int filterIndex = 1;
                bool restoreDir = true;
                iniFilePath = FileSelectTools.SelectAFileToOpen(initialDir, filter, filterIndex, restoreDir);
            }
            return iniFilePath;
        }

        /// <summary>
        /// Status text is set to red and the form is refreshed so the message paints before the
        /// drawing work blocks the UI thread.
        /// </summary>
        private void MergeLayers(string MergeType, string INIFileName, StreamWriter sw)
        {
            this.toolStripStatusMessages.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusMessages.Text = "Merging " + MergeType + " layers.  Please wait...";
            this.Refresh();

            INIFileProcesses iniProps = new INIFileProcesses(INIFileName);
            // The INISections section lists the other section names, separated by commas. Each of
            // those sections supplies GROUP, GROUP_LAYER_PROPS and LAYERS.
            string[] sections = iniProps.IniReadValue("INISections", "SECTIONHEADINGS").Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var item in sections)
            {
                // Each section runs in its own transaction and is committed at the end of the loop
                // body, so sections that finish stay applied if a later one throws.
                Document doc = Application.DocumentManager.MdiActiveDocument;
                Database db = doc.Database;

                using (Transaction transObj = db.TransactionManager.StartTransaction())
                {
                    LayerTable lt = transObj.GetObject(db.LayerTableId, OpenMode.ForRead) as LayerTable;
                    string groupLyrNm = iniProps.IniReadValue(item, "GROUP");

                    if (!lt.Has(groupLyrNm))
                    {
                        // The props are read by position: colour index, linetype, lineweight, plot
                        // style and description, for example "3,CONTINUOUS,25,Normal,Roads". Fewer
                        // than five entries make ElementAt throw. The group layer is only created
                        // and made current when it does not already exist.
                        string[] grpLyrProps = iniProps.IniReadValue(item, "GROUP_LAYER_PROPS").Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        LayerTools.AddALayer(groupLyrNm,
                                                short.Parse(grpLyrProps.ElementAt(0)),
                                                grpLyrProps.ElementAt(1),
                                                Convert.ToInt32(grpLyrProps.ElementAt(2)),
                                                grpLyrProps.ElementAt(3),
                                                grpLyrProps.ElementAt(4));
                        LayerTools.SetLayerCurrent(groupLyrNm);
                                 
                    }
            
                    // Layers listed in the section that are missing from the drawing are skipped
                    // without notice.
                    string[] sectionlayers = iniProps.IniReadValue(item, "LAYERS").Split(new Char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var lyr in sectionlayers)
                    {
                        if (lt.Has(lyr))
                        {
                            // The LayerTools static values read in the next lines are taken right
                            // after GetLayerProps is called for this layer. Entities are moved
                            // onto the group layer using those values.
                            LayerTools.GetLayerProps(lyr);
                            LayerTools.ChangeLayerOfEntities(lyr, groupLyrNm, LayerTools.COLOURNUM, LayerTools.LTYPE, LayerTools.LWEIGHT,LayerTools.PSTYLE);
                            // Create the return undo file

                            if (this.chkbxCreateMergeUNDOFile.Checked == true)
                            {
                                // This builds ten fields in a fixed order: group, original layer,
                                // on, freeze, lock, colour, lineweight, plot style, plot and
                                // description. UNDOMerge reads them back by index 0 to 9, so both
                                // places must change together.
                                var undoLine = groupLyrNm + "," + lyr + "," + Convert.ToString(LayerTools.ONOFFSTATE) + "," + Convert.ToString(LayerTools.FREEZESTATE) + "," + Convert.ToString(LayerTools.LOCKSTATE) + "," +
                                                Convert.ToString(LayerTools.COLOURNUM) + "," + Convert.ToString(LayerTools.LWEIGHT) + "," + LayerTools.PSTYLE + "," + Convert.ToString(LayerTools.PLOTSTATE) + "," + LayerTools.DESCRIP;
                                sw.WriteLine(undoLine);
                            }

                        }
                    }
                    transObj.Commit();
                }
            }
            this.toolStripStatusMessages.ForeColor = Color.Green;
            this.toolStripStatusMessages.Text = MergeType + " Layers Merged.";
        }

        /// <summary>
        /// Reads the undo file named from the tag and drawing path, and recreates each original
        /// layer. Entities are then moved back from the group layer named in the same line.
        /// </summary>
        private void UNDOMerge(string DiscName, string DWGPath, string DWGName)
        {
            if (Directory.Exists((DWGPath + "MergeUNDOFiles\\")) == true)
            {
                // The name must be built exactly as in rbtnOK_Click, or the file written by the
                // merge will not be found.
                var UNDOFile = DWGPath + "MergeUNDOFiles\\" + Path.GetFileNameWithoutExtension(DWGPath + DWGName) + "_" + DiscName + "_" + "UNDO.INI";
                if (File.Exists(UNDOFile) == true)
                {
                    StreamReader sr = new StreamReader(UNDOFile);
                    // Splitting on both CR and LF with empty entries removed yields one entry per
                    // line, whatever the line endings are.
                    string[] s = sr.ReadToEnd().Split(new Char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    this.toolStripStatusMessages.ForeColor = System.Drawing.Color.Red;
                    this.toolStripStatusMessages.Text = "UNDOing " + DiscName + " Layer Merge";
                    this.Refresh();
                    foreach (var item in s)
                    {
                        string[] props = item.Split(new Char[] { ',' });
                        string lyrFromMerge = props.ElementAt(0);
                        string lyrUndo = props.ElementAt(1);
                        bool onoff = Convert.ToBoolean(props.ElementAt(2));
                        bool freeze = Convert.ToBoolean(props.ElementAt(3));
                        bool locked = Convert.ToBoolean(props.ElementAt(4));
                        short colour = short.Parse(props.ElementAt(5));
                        // The lineweight text was written with Convert.ToString, and
                        // Utilities.ConvertLWTString turns it back into an int for AddALayer.
                        int lwt = Utilities.ConvertLWTString(props.ElementAt(6));
                        string pstyle = props.ElementAt(7);
                        bool plot = Convert.ToBoolean(props.ElementAt(8));
                        string descrip = props.ElementAt(9);

                        string ltype = "";
                        Document doc = Application.DocumentManager.MdiActiveDocument;
                        Database db = doc.Database;
                        using (Transaction transObj = db.TransactionManager.StartTransaction())
                        {
                            // Looks up a linetype with the same name as the original layer. If
                            // none exists, it falls back to CONTINUOUS.
                            LinetypeTable lt = transObj.GetObject(db.LinetypeTableId, OpenMode.ForRead) as LinetypeTable;
                            if (lt.Has(lyrUndo))
                                ltype = lyrUndo;
                            else
                                ltype = "CONTINUOUS";
                            transObj.Commit();
                        }

                        // The original layer is recreated with the saved colour, lineweight, plot
                        // style and description.
                        LayerTools.AddALayer(lyrUndo, colour, ltype, lwt, pstyle, descrip);
                        LayerTools.ChangeLayerOfSelectEnts(ltype,lyrFromMerge,lyrUndo);
                    }
                    this.toolStripStatusMessages.ForeColor = System.Drawing.Color.Green;
                    this.toolStripStatusMessages.Text = DiscName + " Layer Merge Undone";
                    this.Refresh();
                    sr.Close();
                }
                else
                {
                    // A missing file and a missing folder show different messages, and neither
                    // changes the drawing.
                    MessageBox.Show("An undo file for this drawing does not exist in " + DWGPath + "MergeUNDOFiles" + "\nEither you did not create one, or you have moved or deleted the file.\n\nPlease check this and try again");
                    return;
                }
            }
            else
            {
                MessageBox.Show("The MergeUNDOFiles folder does not exist for this drawing\nEither you did not create an UNDO file when you merged,\nor you have moved the folder.\n\nPlease check and try again.");
                return;
            }

        }

        /// <summary>
        /// Queues an AutoCAD -PURGE of layers whose names start with the grouping file's tag. For
        /// example, "mrs_groups.ini" gives "-purge", "LA", "mrs_*" and then "N" to skip confirming
        /// each item.
        /// </summary>
        private void PurgeDiscLayers(string DiscINIFile)
        {
            // Purge the discipline layers just created.
            string s = Path.GetFileName(DiscINIFile).Split(new Char[] { '_' }, StringSplitOptions.RemoveEmptyEntries).First();
            Autodesk.AutoCAD.ApplicationServices.Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            string purgeCmd = "-purge" + "\n" + "LA" + "\n" + s + "_*" + "\nN\n";
            // SendStringToExecute queues the command rather than running it at once, and its last
            // argument echoes the command to the command line.
            doc.SendStringToExecute(purgeCmd, false, false, true);
        }
    }
}
