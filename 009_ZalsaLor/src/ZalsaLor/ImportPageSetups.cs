/*
 * Defines an AutoCAD command that imports all page setups from a chosen drawing into the active
 * drawing. The source path comes from the registry, and the user is asked to pick a file only when
 * that read fails. The picked path is stored so later runs skip the dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using ZalsaLor.Classes;
using GARDANIA;

namespace ZalsaLor
{
  public static class ImportPageSetups
  {
    static string _saveFileName = "IPSSavedPath.txt";
    static string _IPSRegistrykey = "IPS_Source_File";

    [CommandMethod("IPS")]
    public static void IPS()
    {
      string savedPath = string.Empty;
     
      if (!RegistryTools.ReadRegistryKey(out savedPath, RegistryTools.GARDANIARegistryPath(), _IPSRegistrykey))
      {
        OpenFileDialog dlg = new OpenFileDialog();
        dlg.InitialDirectory = Path.Combine(Utilities.GetXDirectoriesUp(CommandLaunchers.AppPath, 3), "Templates");
        if (dlg.ShowDialog() == DialogResult.OK)
        {
          // Backslashes become forward slashes because the path is embedded in a LISP string,
          // where a backslash would act as an escape character.
          savedPath = dlg.FileName.Replace("\\", "/");
          RegistryTools.AddEditRegistryKey(RegistryTools.GARDANIARegistryPath(), _IPSRegistrykey, savedPath);
        }
      }

      if (!string.IsNullOrEmpty(savedPath))
      {
        var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
        string command = string.Format("(command \"._-PSETUPIN\" \"{0}\" \"*\")\n", savedPath);
        // The command string is queued and runs after this method returns, without being echoed.
        doc.SendStringToExecute(command, false, false, false);
      }
    }
  }
}
