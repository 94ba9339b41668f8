/*
 * Reads an MX APL file chosen by the user and draws one closed, rotated rectangle per frame on a
 * non-plotting layer, MR_Frames_APL, in model space. The frame count is the number of lines
 * containing the text "803" that come before the first line containing "[Reference]". Frames are
 * then read by number from INI-style sections SL1 to SLn through INIFileProcesses. Layer "0" is
 * made current at the end, even when the file dialog was cancelled.
 */
using System;
using System.IO;

using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

using AcAp = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace ZalsaLor
{
    class MRReadMXAPLFile
    {
        public static void ReadMXAPLFile()
        {
            //Get handle to document and db
            Autodesk.AutoCAD.ApplicationServices.Document doc = AcAp.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;

            //Select a file
            var initialdirectory = (String)AcAp.GetSystemVariable("DWGPREFIX");
            // SelectAFileToOpen returns the string "Cancelled" instead of a path when no file is
            // chosen. The dialog opens in the current drawing's folder.
            string apllocation = FileSelectTools.SelectAFileToOpen(initialdirectory, "MX APL files (*.apl)|*.apl|All files (*.*)|*.*", 1, true);


            //Get frame information from file
            if (apllocation != "Cancelled")
            {

                // The whole file is read only to count frames. Values are read later through the
                // INI reader, using the same path.
                string sAPLFile = new System.IO.StreamReader(apllocation).ReadToEnd();
                var sAPLLines = sAPLFile.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                int itemcount = 0;
                //Get total no of things to draw
                foreach (string line1 in sAPLLines)
                {
                    // Counting stops at the first line containing "[Reference]", so matches after
                    // it are ignored.
                    if (line1.Contains("[Reference]"))
                        break;
                    if (line1.Contains("803"))
                    {
                        itemcount++;
                    }
                }

                //Create a layer
                ZalsaLor.LayerTools.AddALayer("MR_Frames_APL", 30, "CONTINUOUS", 2, "Black_025", "MX APL Frames");
                // The frame layer is made non-plotting and current before drawing, so every
                // polyline lands on it.
                ZalsaLor.LayerTools.SetPlottable("MR_Frames_APL", false);
                ZalsaLor.LayerTools.SetLayerCurrent("MR_Frames_APL");


                //Set up teh config file to be read from
                INIFileProcesses INIFile = new INIFileProcesses(apllocation);

                //Extract the frame data and draw frames
                for (int XMLItemCount = 1; XMLItemCount <= itemcount; XMLItemCount++)
                {

                    // Sections are numbered from 1, so itemcount frames map to sections SL1
                    // through SLn.
                    var mxapldata = "SL" + Convert.ToString(XMLItemCount);
                    double angle = Convert.ToDouble(INIFile.IniReadValue(mxapldata, "angle"));
                    // The sign of the angle is flipped before conversion, so a stored 30 is used
                    // as -30.
                    angle = Utilities.Deg2Rad(angle * -1);
                    double x = Convert.ToDouble(INIFile.IniReadValue(mxapldata, "BLMX"));
                    double y = Convert.ToDouble(INIFile.IniReadValue(mxapldata, "BLMY"));
                    double hscale = Convert.ToDouble(INIFile.IniReadValue(mxapldata, "hscale"));
                    // Dividing hscale by 1000 and multiplying the page sizes by 10 scales them.
                    // For example, hscale 500 becomes 0.5, and a pagelen of 42 gives a width of 42
                    // * 0.5 * 10 = 210.
                    hscale = hscale / 1000;

                    double width = Convert.ToDouble(INIFile.IniReadValue(mxapldata, "pagelen")) * hscale * 10;
                    double height = Convert.ToDouble(INIFile.IniReadValue(mxapldata, "pagewid")) * hscale * 10;

                    //Draw polyline frame
                    using (Transaction MyOTrans = db.TransactionManager.StartTransaction())
                    {
                        BlockTable bt = MyOTrans.GetObject(db.BlockTableId, OpenMode.ForRead) as BlockTable;


                        BlockTableRecord btr =
                          MyOTrans.GetObject(bt[BlockTableRecord.ModelSpace],
                                               OpenMode.ForWrite) as BlockTableRecord;

                        Polyline pPoly = new Polyline();

                        pPoly.SetDatabaseDefaults();

                        // Every vertex is inserted at index 0, so the stored order is reversed. It
                        // still outlines the same rectangle, anchored at its corner (x, y).
                        pPoly.AddVertexAt(0, new Point2d(x, y), 0, 0, 0);
                        pPoly.AddVertexAt(0, new Point2d(x + width, y), 0, 0, 0);
                        pPoly.AddVertexAt(0, new Point2d(x + width, y + height), 0, 0, 0);
                        pPoly.AddVertexAt(0, new Point2d(x, y + height), 0, 0, 0);

                        pPoly.Closed = true;

                        var xform = doc.Editor.CurrentUserCoordinateSystem;
                        CoordinateSystem3d coordsys = xform.CoordinateSystem3d;

                        // The rectangle is rotated about its (x, y) corner, around the Z axis of
                        // the current UCS.
                        pPoly.TransformBy(Matrix3d.Rotation(angle, coordsys.Zaxis, new Point3d(x, y, 0)));

                        btr.AppendEntity(pPoly);
                        MyOTrans.AddNewlyCreatedDBObject(pPoly, true);

                        MyOTrans.Commit();

                    }//using (Transaction MyOTrans = db.TransactionManager.StartTransaction())
                }//for (int XMLItemCount = 1; XMLItemCount <= itemcount; XMLItemCount++)
                
            }//if (apllocation != "Cancelled")

            // Runs whether or not a file was chosen, so the frame layer is no longer current
            // afterwards.
            LayerTools.SetLayerCurrent("0");

        }//ReadMXAPLFile()
    }
}
