/*
 * Puts a copy of each selected text or MText entity on a layer named halotext255, created with
 * colour 255, and moves each copy directly below its original in the model space draw order. The
 * copies act as a background behind the original text. Cancelling the selection skips all drawing
 * changes, but the closing regeneration command is sent in both cases.
 */
using System;
using System.Collections.Generic;

using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace ZalsaLor
{
	public class MRHalo
	{
		public static void Halo()
		{
            
			//constants
			string sHaloTextLayerName = "halotext255";
            
			//get the document & database
			Autodesk.AutoCAD.ApplicationServices.Document doc = Application.DocumentManager.MdiActiveDocument;
			Database db = doc.Database;
			Editor ed = doc.Editor;

			//Select objects - a selectionset will be returned
			Boolean userCancelled;
			SelectionSet ss = Utilities.SelTextMText(out userCancelled);

			//If the escape key was not pressed, then proceed
			if (!userCancelled)
			{
				
				// The layer is added before copying because CopySelectionSet is given this layer
				// name for the copies.
				LayerTools.AddALayer(sHaloTextLayerName, 255, "Continuous", 8, "White_200", "Halo background");

				List<Entity> origTextList = Utilities.GetSelectedEntities(ss);
				List<Entity> lstCopies = Utilities.CopySelectionSet(origTextList, true, sHaloTextLayerName);

				using (Transaction tr = db.TransactionManager.StartTransaction())
				{
					// The draw order table is fetched once and reused for every copy inside this
					// transaction.
					DrawOrderTable dot = GetModelSpaceDrawOrderTable(db);
					for (int i = 0; i < lstCopies.Count; i++)
					{
						Entity CurCopy = lstCopies[i];
						ObjectIdCollection ObjectOnTopTextID = new ObjectIdCollection();
						ObjectOnTopTextID.Add(CurCopy.ObjectId);
						// Copy i is placed under original i, so the copy list has to follow the
						// same order as origTextList.
						dot.MoveBelow(ObjectOnTopTextID, origTextList[i].ObjectId);
					}
					tr.Commit();
				}
			}

            //Solve problems with drawing after the entities have been manipulated.
			Utilities.SendACommand("Regenall ");
		}

        /// <summary>
        /// Opens the block table, then the model space record, then its draw order table for write,
        /// and returns that table after its own transaction commits.
        /// </summary>
        private static DrawOrderTable GetModelSpaceDrawOrderTable(Database CurrDBase)
        {
            DrawOrderTable retValue = null;

            using (Transaction acTrans = CurrDBase.TransactionManager.StartTransaction())
            {
                BlockTable acBlkTbl;
                acBlkTbl = acTrans.GetObject(CurrDBase.BlockTableId,
                                                OpenMode.ForRead) as BlockTable;

                BlockTableRecord acBlkTblRec;
                acBlkTblRec = acTrans.GetObject(acBlkTbl[BlockTableRecord.ModelSpace],
                                                    OpenMode.ForRead) as BlockTableRecord;

                retValue = acTrans.GetObject(acBlkTblRec.DrawOrderTableId,
            OpenMode.ForWrite) as DrawOrderTable;
                acTrans.Commit();
            }
            return retValue;
        }

    }//class MRHalo
}//namespace ZalsaLor
