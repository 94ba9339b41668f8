using System.IO;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

using ZalsaLor;


namespace BlockPalette
{
    public partial class BlockDataProcesses
    {
        /// <summary>
        /// InsertBlockFromFile
        /// </summary>
        ///
        /// <remarks>
        /// Inserts a drawing as a block. With NonZeroInsertion the user picks the insertion point, otherwise
        /// the block goes in at 0,0. The point used is handed back, in world coordinates, for the rotation
        /// that follows when Rotation is set.
        /// </remarks>

        public void InsertBlockFromFile(string DrawingFile, bool NonZeroInsertion, bool Annotative, bool Explode, string LayoutName, bool Rotation, out Point3d InsertionPoint)
        {
            InsertionPoint = new Point3d(0, 0, 0);

            if (NonZeroInsertion)
            {
                bool cancelled;
                InsertionPoint = Utilities.Get3dPt("Select an insertion point :", out cancelled);
                // Nothing is inserted, and the caller's rotation of the last entity must not run either.
                if (cancelled)
                    throw new Autodesk.AutoCAD.Runtime.Exception(Autodesk.AutoCAD.Runtime.ErrorStatus.UserBreak);

                Editor ed = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor;
                InsertionPoint = InsertionPoint.TransformBy(ed.CurrentUserCoordinateSystem);
            }

            BlockTableRecord NewBlock;
            InsertBlockFromFile(DrawingFile, NonZeroInsertion, Annotative, Explode, LayoutName, Rotation, InsertionPoint, out NewBlock);
        }

        /// <summary>
        /// InsertBlockFromFile
        /// </summary>
        ///
        /// <remarks>
        /// Inserts a drawing as a block at a given point into model space ("Model") or the named layout. The
        /// block is named after the file; a block of that name already in the drawing is used as it is. An
        /// annotative block carries the current annotation scale. The user is asked for the attribute values,
        /// and an exploded block leaves its pieces in place of the reference. Callers rotate the newest entity
        /// afterwards when Rotation is set, so nothing is added after the reference or its last piece.
        /// </remarks>

        public void InsertBlockFromFile(string DrawingFile, bool NonZeroInsertion, bool Annotative, bool Explode, string LayoutName, bool Rotation, Point3d InsertionPoint, out BlockTableRecord NewBlock)
        {
            string blockName = Path.GetFileNameWithoutExtension(DrawingFile);
            Database db = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Database;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                BlockTable blockTable = (BlockTable)tr.GetObject(db.BlockTableId, OpenMode.ForRead);

                if (!blockTable.Has(blockName))
                {
                    using (Database sourceDb = new Database(false, true))
                    {
                        sourceDb.ReadDwgFile(DrawingFile, FileShare.Read, true, "");
                        db.Insert(blockName, sourceDb, true);
                    }
                }

                NewBlock = (BlockTableRecord)tr.GetObject(blockTable[blockName], OpenMode.ForRead);

                // Model space, or the block of the layout's paper space.
                ObjectId spaceId = blockTable[BlockTableRecord.ModelSpace];
                if (LayoutName.ToLower() != "model")
                {
                    Layout layout = (Layout)tr.GetObject(LayoutManager.Current.GetLayoutId(LayoutName), OpenMode.ForRead);
                    spaceId = layout.BlockTableRecordId;
                }
                BlockTableRecord space = (BlockTableRecord)tr.GetObject(spaceId, OpenMode.ForWrite);

                BlockReference br = new BlockReference(InsertionPoint, NewBlock.ObjectId);
                space.AppendEntity(br);
                tr.AddNewlyCreatedDBObject(br, true);

                if (Annotative)
                {
                    NewBlock.UpgradeOpen();
                    NewBlock.Annotative = AnnotativeStates.True;
                    br.Annotative = AnnotativeStates.True;
                    br.AddContext(db.ObjectContextManager.GetContextCollection("ACDB_ANNOTATIONSCALES").CurrentContext);
                }

                // Exploding keeps the block's own entities but drops the reference's attributes, so their
                // values are asked for only when the reference stays.
                if (Explode)
                {
                    br.ExplodeToOwnerSpace();
                    br.Erase();
                }
                else
                {
                    ProcessAttributes(NewBlock, br);
                }

                tr.Commit();
            }
        }
    }
}
