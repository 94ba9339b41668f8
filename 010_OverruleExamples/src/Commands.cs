/*
 * Two AutoCAD commands switch the line, polyline, arc and circle marking overrules on and off.
 * ORON first clears any earlier registration through OverruleEnd. It then adds each static
 * overrule instance for its entity class, turns global overruling on and regenerates. OROF removes
 * the same four registrations, and on 18.0 and 18.1 it also switches global overruling off. Both
 * paths end in the same two-step regeneration.
 */
using System.Windows.Forms;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using appServices = Autodesk.AutoCAD.ApplicationServices.Core.Application;
using RuntimeOverrule = Autodesk.AutoCAD.Runtime.Overrule;

namespace Overrule_Examples
{
    public class Commands
    {
        //---------------------------------------------------------------
        [CommandMethod("ORON")]
        public void OverruleStart()
        {
            // AttachXData runs first, ahead of both the registration and the regeneration that
            // ends this command.
            XDataProcesses xdata = new XDataProcesses();
            xdata.AttachXData();

            string VersForNow = appServices.Version.ToString();
            
            // Removing first means running ORON twice does not register the same overrule objects
            // a second time. Overruling is switched on first, so that on 18.0 and 18.1 the removal
            // runs even when it was off, without the 'already inactive' message.
            RuntimeOverrule.Overruling = true;
            OverruleEnd();

            // Each entity class gets its own static overrule instance. OverruleEnd removes exactly
            // these instances, so a class added or changed here must be matched there.
            RuntimeOverrule.AddOverrule(RXObject.GetClass(typeof(Line)), LineMarkingOverrule.theOverrule, true);
            RuntimeOverrule.AddOverrule(RXObject.GetClass(typeof(Polyline)), PolyMarkingOverrule.theOverrule, true);
            RuntimeOverrule.AddOverrule(RXObject.GetClass(typeof(Arc)), ArcMarkingOverrule.theOverrule, true);
            RuntimeOverrule.AddOverrule(RXObject.GetClass(typeof(Circle)), CirMarkingOverrule.theOverrule, true);
            // This is set again because, on 18.0 and 18.1, the OverruleEnd call above ends in
            // Overrule(false), which leaves global overruling off.
            RuntimeOverrule.Overruling = true;

            RegenOR();
        }
        //---------------------------------------------------------------
        [CommandMethod("OROF")]
        public void OverruleEnd()
        {
            string VersForNow = appServices.Version.ToString();

            // Only the 18.0 and 18.1 branch checks the global flag and turns it off. Other
            // versions remove the four registrations every time and leave the flag as it is.
            if (((VersForNow.StartsWith("18.0")) || (VersForNow.StartsWith("18.1"))) == true)
            {
                if (RuntimeOverrule.Overruling == true)
                {
                    RuntimeOverrule.RemoveOverrule(RXObject.GetClass(typeof(Line)), LineMarkingOverrule.theOverrule);
                    RuntimeOverrule.RemoveOverrule(RXObject.GetClass(typeof(Polyline)), PolyMarkingOverrule.theOverrule);
                    RuntimeOverrule.RemoveOverrule(RXObject.GetClass(typeof(Arc)), ArcMarkingOverrule.theOverrule);
                    RuntimeOverrule.RemoveOverrule(RXObject.GetClass(typeof(Circle)), CirMarkingOverrule.theOverrule);

                    // Overrule(false) clears the global Overruling flag rather than anything
                    // specific to these four classes, and then regenerates.
                    Overrule(false);
                }
                else
                    MessageBox.Show("Pavement Marking Overrules already inactive");
            }
            else
            {
                RuntimeOverrule.RemoveOverrule(RXObject.GetClass(typeof(Line)), LineMarkingOverrule.theOverrule);
                RuntimeOverrule.RemoveOverrule(RXObject.GetClass(typeof(Polyline)), PolyMarkingOverrule.theOverrule);
                RuntimeOverrule.RemoveOverrule(RXObject.GetClass(typeof(Arc)), ArcMarkingOverrule.theOverrule);
                RuntimeOverrule.RemoveOverrule(RXObject.GetClass(typeof(Circle)), CirMarkingOverrule.theOverrule);

                RegenOR();
            }
        }
        //---------------------------------------------------------------
        private void RegenOR()
        {
            var doc = appServices.DocumentManager.MdiActiveDocument;
            // The queued REGEN3 string runs once the current command has finished, while
            // Editor.Regen redraws straight away. The flags request document activation, no
            // wrap-up of an inactive document and no echo.
            doc.SendStringToExecute("REGEN3\n", true, false, false);
            doc.Editor.Regen();
        }
        //---------------------------------------------------------------
        public void Overrule(bool enable)
        {
            RuntimeOverrule.Overruling = enable;

            var doc = appServices.DocumentManager.MdiActiveDocument;
            doc.SendStringToExecute("REGEN3\n", true, false, false);
            doc.Editor.Regen();
        }
    }
}
