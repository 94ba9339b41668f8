using System.Windows.Forms;

namespace ZalsaLor
{
    public static class FileSelectTools
    {
        /// <summary>
        /// Asks for an existing file to open and returns its full path, or "Cancelled" when the dialog is
        /// cancelled.
        /// </summary>
        public static string SelectAFileToOpen(string InitialDirectory, string Filter, int FilterIndex, bool RestoreDirectory)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = InitialDirectory;
            dlg.Filter = Filter;
            dlg.FilterIndex = FilterIndex;
            dlg.RestoreDirectory = RestoreDirectory;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                return dlg.FileName;
            }
            return "Cancelled";
        }
    }
}
