using System.IO;

namespace ZalsaLor
{
    public static class Utilities
    {
        /// <summary>
        /// The folder the given number of levels above a folder. The add-in sits in
        /// LISP_DotNet\DotNet\<folder>, so three levels up is the customisation root.
        /// </summary>
        public static string GetXDirectoriesUp(string FolderPath, int Levels)
        {
            DirectoryInfo folder = new DirectoryInfo(FolderPath);
            for (int i = 0; i < Levels; i++)
                folder = folder.Parent;
            return folder.FullName;
        }
    }
}
