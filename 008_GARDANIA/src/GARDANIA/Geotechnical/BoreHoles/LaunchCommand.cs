/*
 * Registers the AutoCAD command EI, which opens the Excel import form modelessly; any exception
 * from building it is rethrown unchanged.
 */
using Autodesk.AutoCAD.Runtime;
using System;

namespace GARDANIA.Geotechnical.BoreHoles
{
    public class LaunchCommand
    {

        [CommandMethod("EI")]
        public static void ExcelImport()
        {
            try
            {
                ExcelImportForm dlg = new ExcelImportForm();
                dlg.Show();
                
            }
            catch (System.Exception)
            {

                throw;
            }
        }
    }
}
