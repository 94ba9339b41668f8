/*
 * Defines AutoCAD commands that manage the annotation scales held in the active drawing's
 * "ACDB_ANNOTATIONSCALES" context collection, using a ScaleList.xml file kept beside the loaded
 * assembly, where each Scale element carries Name, PaperUnits and DrawingUnits. AS opens a
 * modeless ScaleForm that, on Load, lists the XML's metre and millimetre scales missing from the
 * drawing and adds the ones picked. AAS adds every missing scale and rewrites the units of
 * existing ones. ASD erases the scales that purge reports as unreferenced, and
 * AIOBJECTSCALEREMOVEOTHERS strips every non-current scale from selected annotative objects.
 * ScaleForm.addScale is where new AnnotationScale objects are created, called from both the form's
 * OK handler and AAS.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.ApplicationServices;
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace AutoCAD_AnnotationScalesList
{
    public class Commands
    {
        [CommandMethod("AS")]
        public static void AddGARDANIAScales()
        {
            ScaleForm theForm = new ScaleForm();
            theForm.Show();
        }

        [CommandMethod("AAS")]
        public static void AddAllGARDANIAScales()
        {
            // Works on whichever drawing is active when the command runs; the XML is located from
            // the assembly's folder, not the working directory.
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            Editor acEd = acDoc.Editor;

            string AppPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location.ToString());
            XDocument gardaniaScales = XDocument.Load(Path.Combine(AppPath, "ScaleList.xml"));
            // Descendants collects Scale elements at any depth, so both the metre and millimetre
            // sections are processed here in one pass.
            var scaleList = gardaniaScales.Descendants("Scale");

            // Get the existing scales from the dabatabse in the "ACDB_ANNOTATIONSCALES" scale list
            ObjectContextManager ocm = acCurDb.ObjectContextManager;
            ObjectContextCollection occ = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");
            String active_name = occ.CurrentContext.Name;

            int i = 0;
            // A name missing from the drawing is created; a name already present has its units
            // overwritten from the XML. A name listed twice is created on its first pass and then
            // reset on its second, since HasContext is true by then.
            foreach (var item in scaleList)
            {
                if (!occ.HasContext(item.Element("Name").Value))
                {
                    // The form is never shown, so its Load handler never runs; the instance only
                    // supplies addScale, which locks the document and creates the scale.
                    ScaleForm addscale = new ScaleForm();
                    // InvariantCulture makes "0.5" parse with a dot as the decimal separator
                    // whatever the user's regional settings; a missing PaperUnits or DrawingUnits
                    // element makes Element return null and .Value throw.
                    double xPaperUnits = Convert.ToDouble(item.Element("PaperUnits").Value, CultureInfo.InvariantCulture);
                    double xDrawingUnits = Convert.ToDouble(item.Element("DrawingUnits").Value, CultureInfo.InvariantCulture);
                    addscale.addScale(item.Element("Name").Value, xPaperUnits, xDrawingUnits);

                    // Counts calls to addScale, so a scale whose creation fails inside addScale
                    // (the exception is only printed there) is still counted.
                    i++;
                }
                else
                {
                    AnnotationScale ctx = occ.GetContext(item.Element("Name").Value) as AnnotationScale;
                    ctx.PaperUnits = Convert.ToDouble(item.Element("PaperUnits").Value, CultureInfo.InvariantCulture);
                    ctx.DrawingUnits = Convert.ToDouble(item.Element("DrawingUnits").Value, CultureInfo.InvariantCulture);

                    acEd.WriteMessage(string.Format("Annotation Scale {0} reset{1}", item.Element("Name").Value, Environment.NewLine));
                }
            }
            acEd.WriteMessage(string.Format("{0} scales added{1}", i, Environment.NewLine));
        }
        [CommandMethod("ASD")]
        public void DeleteAll()
        {
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = acDoc.Database;
            Editor ed = acDoc.Editor;
            //remove the unused annotation scales
            ObjectContextManager ocm = db.ObjectContextManager;
            if (ocm != null)
            {
                ObjectContextCollection occ = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");
                if (occ != null)
                {
                    // Gathers the object ids of the entries in the collection that are
                    // AnnotationScale instances; entries of any other context type are left alone.
                    ObjectIdCollection ids = new ObjectIdCollection();
                    foreach (ObjectContext oc in occ)
                    {
                        if (oc is AnnotationScale)
                            ids.Add(new ObjectId(oc.UniqueIdentifier));
                    }
                    // Purge trims ids in place to the objects that are not referenced, so the loop
                    // below only tries to erase scales nothing uses.
                    db.Purge(ids);
                    using (Transaction trans = db.TransactionManager.StartTransaction())
                    {
                        // Starts from the number Purge left and subtracts one per failed erase;
                        // with 3 ids and 1 failure the message reads "2 annotation scales
                        // removed.", and with a count of 1 the plural "s" is dropped.
                        int count = ids.Count;

                        // Since the "set" scales can't be
                        // purged, we attempt to remove them
                        // and skip any that fail. An error
                        // that comes to mind is
                        // "eInvalidSymbolTableUpdateAttempt".
                        foreach (ObjectId id in ids)
                        {
                            try
                            {
                                DBObject obj = trans.GetObject(id, OpenMode.ForWrite);
                                obj.Erase();
                            }
                            catch
                            {
                                // Unable to erase annotation scale, so it
                                // had to have been set
                                count--;
                            }
                        }

                        // Commits the erasures that succeeded; the failed ones were caught
                        // individually and change nothing.
                        trans.Commit();
                        ed.WriteMessage("\n{0} annotation scale{1} removed.",
                                        count, (count == 1) ? "" : "s");
                    }
                }
            }
        }

        [CommandMethod("FASO")]
        public void FindAnnotativeScaleObjects()
        {
            FindScaleForm fsf = new FindScaleForm();
            fsf.Show();
        }

        /// <summary>
        /// UsePickSet lets objects selected before the command starts be taken by GetSelection
        /// instead of prompting again.
        /// </summary>
        [CommandMethod("AIOBJECTSCALEREMOVEOTHERS", CommandFlags.UsePickSet)]
        public static void RemoveAllButCurrentScale()
        {
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database db = acDoc.Database;
            Editor ed = acDoc.Editor;
            ObjectContextManager ocm = db.ObjectContextManager;
            ObjectContextCollection occ = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");

            PromptSelectionOptions prOptionsSel = new PromptSelectionOptions();
            prOptionsSel.MessageForAdding = "\nSelect annotative objects";

            PromptSelectionResult resSel = ed.GetSelection(prOptionsSel);

            // A cancelled or empty selection ends the command before any transaction is opened.
            if (resSel.Status != PromptStatus.OK)
                return;

            int sum1 = 0, sum2 = 0, bContextFound = 0;
            bool hasOtherScales = false;

            using (Transaction acTrans = acDoc.TransactionManager.StartTransaction())
            {

                // CANNOSCALE names the drawing's current annotation scale; if that name is not in
                // the collection the method returns without committing, and nothing has been
                // changed at that point.
                if (!occ.HasContext(db.Cannoscale.Name))
                {
                    ed.WriteMessage("\nCannot find current annotation scale.");
                    return;
                }
                Autodesk.AutoCAD.DatabaseServices.ObjectContext ctx = occ.GetContext(db.Cannoscale.Name);

                foreach (SelectedObject item in resSel.Value)
                {
                    ObjectId id = item.ObjectId;
                    DBObject acEnt = acTrans.GetObject(id, OpenMode.ForRead) as DBObject; ;

                    // Only annotative objects that already carry the current scale are touched, so
                    // each processed object keeps at least that one scale after its others are
                    // removed.
                    if (acEnt.Annotative == AnnotativeStates.True && acEnt.HasContext(ctx))
                    {
                        // The object was opened for read; it must be upgraded to write before
                        // RemoveContext can change it.
                        acEnt.UpgradeOpen();
                        // Iterates every scale in the drawing and removes each one the object
                        // carries other than the current one; sum1 counts individual scale
                        // removals across all objects.
                        foreach (Autodesk.AutoCAD.DatabaseServices.ObjectContext otherCtx in occ)
                        {
                            if (acEnt.HasContext(otherCtx) && otherCtx.Name != db.Cannoscale.Name)
                            {
                                acEnt.RemoveContext(otherCtx);
                                sum1++;
                                hasOtherScales = true;
                            }
                        }

                        // bContextFound counts objects that lost at least one scale; the flag is
                        // cleared for the next object. For example, one object holding 1:1
                        // (current), 1:50 and 1:100 plus one holding only 1:1 gives "2 scales
                        // removed from 1 objects."
                        if (hasOtherScales)
                        {
                            bContextFound++;
                            hasOtherScales = false;
                        }
                        
                    }
                               
                }

                acTrans.Commit();


                ed.WriteMessage("\n{0} scales removed from {1} objects.",
                               sum1, bContextFound);
            }



        }
    }

    /// <summary>
    /// Modeless dialog whose two lists show the metre and millimetre scales from ScaleList.xml that
    /// the active drawing does not yet have; OK adds the selected ones through addScale.
    /// </summary>
    public class ScaleForm : System.Windows.Forms.Form
    {

        // GARDANIA add section for millimetre scales

        //Define the controls on the form
        private System.Windows.Forms.Label mLabel;
        private System.Windows.Forms.Label mmLabel;
        private System.Windows.Forms.SplitContainer scListSC;
        private System.Windows.Forms.ListBox mScList;
        /// <summary>
        /// Multi-select list of missing millimetre scales; each item's text is the scale name and
        /// is the key into mmScaleDict.
        /// </summary>
        private System.Windows.Forms.ListBox mmScList;
        private System.Windows.Forms.Button OKButt;
        private System.Windows.Forms.Button CancelButt;

        // A dictionary to hold the scale properties
        private Dictionary<string, ScaleProps> mScaleDict;
        /// <summary>
        /// Map scale names to their XML unit values for the metre and millimetre lists; both are
        /// created only in the Load handler, so they stay null on an instance that is never shown.
        /// </summary>
        private Dictionary<string, ScaleProps> mmScaleDict;

        //AppPath is the path to this dll
        private string AppPath = string.Empty;



        /// Constructor
        /// 1. Initialises the form
        public ScaleForm()
        {
            // The assembly's folder, used to find ScaleList.xml beside the DLL.
            AppPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location.ToString());

            // The lists are filled when the form loads, against whichever drawing is active then,
            // rather than in the constructor.
            this.Load += new EventHandler(ScaleForm_Load);

            InitialiseForm();
        }



        private void ScaleForm_Load(object sender, EventArgs e)
        {
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            Editor acEd = acDoc.Editor;

            // Get the existing scales from the dabatabse in the "ACDB_ANNOTATIONSCALES" scale list

            ObjectContextManager ocm = acCurDb.ObjectContextManager;
            // Used only to skip scales the drawing already has, so the lists show just the missing
            // ones.
            ObjectContextCollection occ = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");

            mScaleDict = new Dictionary<string, ScaleProps>();
            mmScaleDict = new Dictionary<string, ScaleProps>();

            //Read the xml file and divide it into metric and millimetre scales
            XDocument gardaniaScales = XDocument.Load(Path.Combine(AppPath, "ScaleList.xml"));
            // Root must contain Metre_Scales and Millimetre_Scales elements; if either is missing,
            // Element returns null and the call on it throws.
            var scaleListMetre = gardaniaScales.Root.Element("Metre_Scales").Descendants("Scale");
            var scaleListMillimetre = gardaniaScales.Root.Element("Millimetre_Scales").Descendants("Scale");

            // This variant only lists scales not already in the database
            foreach (var scale in scaleListMetre)
            {
                if (!occ.HasContext(scale.Element("Name").Value))
                {
                    ScaleProps item = new ScaleProps(scale.Element("PaperUnits").Value, scale.Element("DrawingUnits").Value);
                    // Dictionary.Add throws on a name repeated within the same section; the list
                    // item text is the same name, which OKButt_Click later uses as the key.
                    mScaleDict.Add(scale.Element("Name").Value, item);
                    mScList.Items.Add(scale.Element("Name").Value);
                }
            }

            foreach (var scale in scaleListMillimetre)
            {
                if (!occ.HasContext(scale.Element("Name").Value))
                {
                    ScaleProps item = new ScaleProps(scale.Element("PaperUnits").Value, scale.Element("DrawingUnits").Value);
                    mmScaleDict.Add(scale.Element("Name").Value, item);
                    mmScList.Items.Add(scale.Element("Name").Value);
                }
            }


        }

        private void InitialiseForm()
        {
            // Set the initial dimensions and labelling of the form and controls

            this.Text = "Add GARDANIA Scales";
            // Manual start position lets the form open at the current mouse cursor instead of a
            // default location.
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = System.Windows.Forms.Control.MousePosition;

            mLabel = new System.Windows.Forms.Label();
            mmLabel = new System.Windows.Forms.Label();

            scListSC = new System.Windows.Forms.SplitContainer();
            mScList = new System.Windows.Forms.ListBox();
            mmScList = new System.Windows.Forms.ListBox();

            OKButt = new System.Windows.Forms.Button();
            CancelButt = new System.Windows.Forms.Button();

            this.mLabel.Location = new System.Drawing.Point(2, 2);
            this.mLabel.Text = "Metre Scales";

            // Same coordinates as mLabel because each label sits in its own split-container panel.
            this.mmLabel.Location = new System.Drawing.Point(2 ,2 );
            this.mmLabel.Text = "Millimetre Scales";

            // spltitcontainer that contains the lists
            this.scListSC.Location = new System.Drawing.Point(5, 5);
            this.scListSC.Size = new System.Drawing.Size(300, 300);
            // With the container 300 wide, the splitter starts at 150 so the two panels begin
            // roughly equal.
            this.scListSC.SplitterDistance = this.scListSC.Width / 2;

            //Left hand Panel with mlabel
            this.scListSC.Panel1.Controls.Add(this.mLabel);
            //Right hand Panel with mmLabel
            this.scListSC.Panel2.Controls.Add(this.mmLabel);

            // listbox of unused metric Scales
            this.scListSC.Panel1.Controls.Add(this.mScList);
            this.mScList.Location = new System.Drawing.Point(2, mLabel.Bottom + 3);
            this.mScList.Width = scListSC.Panel1.Width - 6;
            // Fills the rest of the panel below the label, leaving a 2-pixel margin at the bottom.
            this.mScList.Height = scListSC.Panel1.Height - mScList.Top - 2;
            this.mScList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.mScList.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);

            //listbox of unused millimetre scales
            this.scListSC.Panel2.Controls.Add(this.mmScList);
            this.mmScList.Location = new System.Drawing.Point(2, mmLabel.Bottom + 3);
            this.mmScList.Width = scListSC.Panel2.Width - 6;
            this.mmScList.Height = scListSC.Panel2.Height - mmScList.Top - 2;
            this.mmScList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.mmScList.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);

            this.Controls.Add(this.scListSC);

            this.CancelButt.Width = 50;
            // Right-aligns Cancel with the split container and places it 5 pixels below: with the
            // container at x 5 and width 300, Cancel's left edge is 305 - 50 = 255.
            this.CancelButt.Location = new System.Drawing.Point(scListSC.Right - CancelButt.Width, scListSC.Bottom + 5);
            this.CancelButt.Text = "Cancel";
            this.CancelButt.Click += new EventHandler(this.CancelButt_Click);
            this.Controls.Add(this.CancelButt);

            this.OKButt.Width = 50;
            // Puts OK 5 pixels left of Cancel, at 255 - 5 - 50 = 200, sharing its top.
            this.OKButt.Location = new System.Drawing.Point(CancelButt.Left - 5 - CancelButt.Width, CancelButt.Top);
            this.OKButt.Text = "OK";
            this.OKButt.Click += new EventHandler(this.OKButt_Click);
            this.Controls.Add(this.OKButt);

            // Overall size of the form
            this.ClientSize = new System.Drawing.Size(scListSC.Right + 5, OKButt.Bottom + 5);
            // The form cannot be shrunk below the size given by the initial layout.
            this.MinimumSize = new System.Drawing.Size(Size.Width, Size.Height);

            // Anchors so that the form resizes dynamically
            this.scListSC.Anchor = ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.CancelButt.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButt.Anchor = ((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));

        }

        //2014-10-07 Changed to multiple scale selection
        private void OKButt_Click(object sender, EventArgs e)
        {
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            Editor acEd = acDoc.Editor;

            ObjectContextManager ocm = acCurDb.ObjectContextManager;
            ObjectContextCollection occ = ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");

            int mScaleAdded = 0;
            int mmScaleAdded = 0;

            // The drawing is checked again because the modeless form may stay open while scales
            // are added elsewhere; a name already present is skipped without reading the
            // dictionary.
            if (mScList.SelectedItems.Count > 0 ){

                //Iterate through the selected items and add them to the database
                // Uses a dictionary to get the path and scale values
                foreach (String item in mScList.SelectedItems)
                {
                    if (!occ.HasContext(item))
                    {
                        ScaleProps sp = mScaleDict[item];
                        addScale(item, sp.PaperUnits, sp.DrawingUnits);
                    }
                    // Increments for every selected name, including ones skipped because the
                    // drawing already had them, so the message counts selections.
                    mScaleAdded++;
                }
            }

            if (mmScList.SelectedItems.Count > 0)
            {
                //Iterate through the selected items and add them to the database
                // Uses a dictionary to get the path and scale values
                foreach (String item in mmScList.SelectedItems)
                {
                    if (!occ.HasContext(item))
                    {
                        ScaleProps sp = mmScaleDict[item];
                        addScale(item, sp.PaperUnits, sp.DrawingUnits);
                    }
                    mmScaleAdded++;
                }
            }
                    
           

            // Reports both counts on the command line and closes the form; closing without a
            // selection reports zero for both.
            acEd.WriteMessage(String.Format("{0} Metre Scales added, {1} Millimetre scales added{2}", mScaleAdded, mmScaleAdded, Environment.NewLine));
            this.Close();
        }

        private void CancelButt_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //Add a scale to the database
        public void addScale(String Name, double PaperUnits, double DrawingUnits)
        {
            // Get a pointer to the current database
            Document acDoc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            Database acCurDb = acDoc.Database;
            Editor acEd = acDoc.Editor;
            // The document must be locked because this runs from a modeless form's button handler
            // as well as from a command; the lock is released when the using block ends.
            using (DocumentLock loc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.LockDocument())
            {
                try
                {
                    ObjectContextManager ocm = acCurDb.ObjectContextManager;
                    if (ocm != null)
                    {
                        ObjectContextCollection occ =
                                      ocm.GetContextCollection("ACDB_ANNOTATIONSCALES");
                        if (occ != null)
                        {
                            var newScale = new AnnotationScale();
                            newScale.Name = Name;
                            newScale.PaperUnits = PaperUnits;
                            newScale.DrawingUnits = DrawingUnits;

                            //Adding the new scale to the list
                            occ.AddContext(newScale);
                        }

                    }
                }
                catch (System.Exception eX)
                {
                    // Any failure, such as AddContext rejecting the scale, is printed to the
                    // command line and not rethrown, so callers carry on with the next scale.
                    acEd.WriteMessage(eX.ToString());
                }
            }
        }
    }
}
