/*
 * Registers two AutoCAD commands, XRDO and XRV, each of which creates a new object and calls its
 * Show method.
 */
namespace XRefDrawOrder
{
    using System;
    using Autodesk.AutoCAD.ApplicationServices;
    using Autodesk.AutoCAD.DatabaseServices;
    using Autodesk.AutoCAD.EditorInput;
    using Autodesk.AutoCAD.Runtime;

    /// <summary>
    /// A collection of command launchers to start the app
    /// </summary>
    public class CommandLaunchers
    {
        [CommandMethod("XRDO")]
        public static void XRefManage()
        {
            // Any exception from construction or Show is caught and discarded, so the command ends
            // silently instead of passing the error to AutoCAD.
            try
            {
                ArrangeXRefs axrf = new ArrangeXRefs();
                axrf.Show();
            }
            catch (System.Exception)
            {
            }
        }

        [CommandMethod("XRV")]
        public static void XrefVer()
        {
            // Errors are swallowed the same way as in XRDO.
            try
            {
                XrefVersionList xvl = new XrefVersionList();
                xvl.Show();
            }
            catch (System.Exception) { }
        }
    }
}
