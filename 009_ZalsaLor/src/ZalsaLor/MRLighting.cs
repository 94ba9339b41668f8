using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

using GARDANIA.Reflection;
using Autodesk.AutoCAD.ApplicationServices.Core;

namespace ZalsaLor
{
    public static class PoleLightingSchedule
    {
        private static string DXEFilename = "Pole_Placement_Schedule.dxe";
        private static string ScheduleDWG = "MRL_Rate 3 Pole Placement Schedule_EATTEXT.dwg";

        //LRTM EATTEXT Extraction
        //This function copies the pole placement schedule extraction file next to the current
        //DWG if it is not already there, then inserts the schedule block into the current DWG.
        [CommandMethod("PPS")]
        public static void EATTEXT_PolePlacementSchedule()
        {
            //Folder location for the files to be extracted from, taken from the current assembly path 3 folders up
            string PackageSpec = Path.Combine(Utilities.GetXDirectoriesUp(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), 3), "Blocks\\Lighting\\MRL_General\\Legends,  Notes and Schedules\\Rate 3");

            //Folder location for the files to be extracted into, taken from the DWG currently being edited
            string TargetPath = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("DWGPREFIX").ToString();
            string TargetDWGName = Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable("DWGNAME").ToString();

            // DWGPREFIX plus DWGNAME only names an existing file once the drawing has been saved,
            // so this test is what rejects new drawings.
            if (File.Exists(Path.Combine(TargetPath, TargetDWGName)))
            {
                //if not already there, copy the extraction dxe file
                if (!File.Exists(Path.Combine(TargetPath, DXEFilename)))
                {
                    // Overwrite is off, so an existing target throws; every exception, including a
                    // missing source file, comes back as false.
                    if (!TestCopy(Path.Combine(PackageSpec, DXEFilename), Path.Combine(TargetPath, DXEFilename)))
                    {
                        MessageBox.Show(string.Format("Extraction file could not be copied to '{0}'.\nCheck folder permissions.", TargetPath));
                        return;
                    }
                }
                InsertBlockFromFile(Path.Combine(PackageSpec, ScheduleDWG));
            }
            else
            {
                MessageBox.Show("The current file is new.\nCannot copy extraction file to " + TargetPath);
                return;
            }
        }

        private static Boolean TestCopy(string SourceSpec, string TargetSpec)
        {
            Boolean TestCopy = false;
            try
            {
                File.Copy(SourceSpec, TargetSpec, false);
                TestCopy = true;
            }
            catch (System.Exception)
            {
                return TestCopy = false;
            }
            return TestCopy;
        }

        private static void InsertBlockFromFile(string BlockFile)
        {

            // For example "MRL_Rate 3 Pole Placement Schedule_EATTEXT.dwg" gives the block name
            // "MRL_Rate 3 Pole Placement Schedule_EATTEXT".
            string blockName = Path.GetFileNameWithoutExtension(BlockFile);

            //Set up some general application variables
            Document doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            Editor ed = doc.Editor;
            Point3d blockPosition;

            using (Transaction Tx = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = (BlockTable)Tx.GetObject(db.BlockTableId, OpenMode.ForRead);

                // If the block is not already in the editor, add it
                if (!blockTable.Has(blockName))
                {
                    // An empty database with no document behind it, for ReadDwgFile to fill.
                    using (Database sourceDb = new Database(false, true))
                    {
                        sourceDb.ReadDwgFile(BlockFile, FileShare.Read, true, "");
                        // Brings the whole source drawing in as a block definition named blockName.
                        // When that name already exists this step is skipped, so the definition
                        // already in the drawing is reused even if the file has changed.
                        db.Insert(blockName, sourceDb, true);
                    }
                }

                // Drag to acquire the insertion point
                ObjectId btrId = blockTable[blockName];
                blockPosition = new Point3d(0, 0, 0);

                // Position the block
                MyBlockJig myJig = new MyBlockJig();

                // pass the btrId where the original btr is stored
                // and the blockposition to receive the insert point
                myJig.DragMe(btrId, out blockPosition);

                //translate the point if in paper space
                blockPosition = Utilities.TranslateCoordinates(doc, blockPosition);

                //-------------------- Instance the block to the modelspace where you want it
                blockTable[blockName].GetObject(OpenMode.ForRead);

                // Create instance
                BlockReference anInstance = new BlockReference(blockPosition, btrId);

                using (anInstance)
                {
                    // Always model space, which is why the jig point is translated first when
                    // paper space is active.
                    var space = Tx.GetObject(blockTable[BlockTableRecord.ModelSpace], OpenMode.ForWrite) as BlockTableRecord;
                    // The reference must belong to model space before ExplodeToOwnerSpace, which
                    // adds the exploded entities to the reference's owner.
                    space.AppendEntity(anInstance);
                    Tx.AddNewlyCreatedDBObject(anInstance, true);

                    //explode the block
                    anInstance.ExplodeToOwnerSpace();

                    //erase the parent block
                    anInstance.Erase();
                }
                // Without the commit the appended, exploded and erased entities are all rolled
                // back.
                Tx.Commit();
            }
        }
    }

    class PotholeIDs
    {
        public PotholeIDs()
        {
        }
    }
}
