using System.Text.RegularExpressions;

using Autodesk.AutoCAD.DatabaseServices;
using appServices = Autodesk.AutoCAD.ApplicationServices.Core.Application;

namespace Overrule_Examples
{
    /// <summary>
    /// The marking specs the overrules draw from. A pavement marking linetype is named by its spec,
    /// "length x gap x width[side]" in thousandths, e.g. "3000x9000x100L" (see LineMarkingOverrule).
    /// AttachXData copies that name, as xdata of the application LMSPECS, onto every line, polyline,
    /// arc and circle in model space whose linetype (its own, or its layer's when ByLayer) is such a
    /// name, and takes it off one whose linetype no longer is; LMXData reads it back while the entity is drawn.
    /// </summary>
    public class XDataProcesses
    {
        //---------------------------------------------------------------
        public const string AppName = "LMSPECS";

        // length x gap x width, then an optional side: L, R or D.
        private static readonly Regex SpecPattern = new Regex(@"^\d+x\d+x\d+[LRD]?$", RegexOptions.IgnoreCase);

        //---------------------------------------------------------------
        public void AttachXData()
        {
            var doc = appServices.DocumentManager.MdiActiveDocument;
            Database CurrentDB = doc.Database;

            using (doc.LockDocument())
            using (Transaction myTrans = CurrentDB.TransactionManager.StartTransaction())
            {
                var myRegAppTable = myTrans.GetObject(CurrentDB.RegAppTableId, OpenMode.ForRead) as RegAppTable;
                if (!myRegAppTable.Has(AppName))
                {
                    myRegAppTable.UpgradeOpen();
                    var myRegApp = new RegAppTableRecord();
                    myRegApp.Name = AppName;
                    myRegAppTable.Add(myRegApp);
                    myTrans.AddNewlyCreatedDBObject(myRegApp, true);
                }

                var myBlockTable = myTrans.GetObject(CurrentDB.BlockTableId, OpenMode.ForRead) as BlockTable;
                var myModelSpace = myTrans.GetObject(myBlockTable[BlockTableRecord.ModelSpace], OpenMode.ForRead) as BlockTableRecord;
                foreach (ObjectId id in myModelSpace)
                {
                    var ent = myTrans.GetObject(id, OpenMode.ForRead) as Entity;
                    if (!(ent is Line || ent is Polyline || ent is Arc || ent is Circle))
                        continue;

                    string linetype = ent.Linetype;
                    if (linetype.ToUpper() == "BYLAYER")
                    {
                        var myLayer = myTrans.GetObject(ent.LayerId, OpenMode.ForRead) as LayerTableRecord;
                        linetype = ((LinetypeTableRecord)myTrans.GetObject(myLayer.LinetypeObjectId, OpenMode.ForRead)).Name;
                    }

                    // The spec the entity should carry: "" once its linetype is no longer a marking.
                    string spec = SpecPattern.IsMatch(linetype) ? linetype : "";
                    if (LMXData(ent) != spec)
                    {
                        ent.UpgradeOpen();
                        // The application name alone removes its xdata.
                        ent.XData = spec == ""
                            ? new ResultBuffer(new TypedValue((int)DxfCode.ExtendedDataRegAppName, AppName))
                            : new ResultBuffer(new TypedValue((int)DxfCode.ExtendedDataRegAppName, AppName),
                                               new TypedValue((int)DxfCode.ExtendedDataAsciiString, spec));
                    }
                }

                myTrans.Commit();
            }
        }

        //---------------------------------------------------------------
        /// <summary>
        /// The entity's marking spec, or "" when it has none.
        /// </summary>
        public static string LMXData(DBObject obj)
        {
            ResultBuffer xdata = obj.GetXDataForApplication(AppName);
            if (xdata == null)
                return "";

            foreach (TypedValue tv in xdata)
            {
                if (tv.TypeCode == (int)DxfCode.ExtendedDataAsciiString)
                    return (string)tv.Value;
            }
            return "";
        }
    }
}
