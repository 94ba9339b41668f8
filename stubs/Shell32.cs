// Stand-in for the Windows Shell32 COM library (Windows' shell can't be had here): the shell's folders, their
// items and a shortcut's link object. Only the members SellaTia calls. A shortcut is kept as a plain text file,
// one "Name=Value" line per property, in place of the binary .lnk format.
using System.Collections.Generic;
using System.IO;

namespace Shell32
{
    public class Shell
    {
        /// <summary>The folder at a path, or null when there is none.</summary>
        public Folder NameSpace(object vDir)
        {
            string dir = vDir.ToString();
            return Directory.Exists(dir) ? new Folder(dir) : null;
        }
    }

    public class Folder
    {
        private readonly string path;

        internal Folder(string path) { this.path = path; }

        public FolderItems Items() => new FolderItems(path);
    }

    public class FolderItems
    {
        private readonly string folder;

        internal FolderItems(string folder) { this.folder = folder; }

        /// <summary>The item of that file name in the folder, or null when there is none.</summary>
        public FolderItem Item(object index)
        {
            string file = Path.Combine(folder, index.ToString());
            return File.Exists(file) || Directory.Exists(file) ? new FolderItem(file) : null;
        }
    }

    public class FolderItem
    {
        private readonly string path;

        internal FolderItem(string path) { this.path = path; }

        /// <summary>The item as a shortcut, holding what its file already says.</summary>
        public object GetLink => new ShellLinkObject(path);
    }

    public class ShellLinkObject
    {
        private readonly string file;
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        internal ShellLinkObject(string file)
        {
            this.file = file;
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) properties[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
        }

        public string Path { get => Get("Path"); set => properties["Path"] = value; }
        public string Arguments { get => Get("Arguments"); set => properties["Arguments"] = value; }
        public string WorkingDirectory { get => Get("WorkingDirectory"); set => properties["WorkingDirectory"] = value; }

        public void SetIconLocation(string bs, int iIcon)
        {
            properties["IconLocation"] = bs + "," + iIcon;
        }

        /// <summary>Writes the shortcut back to its file.</summary>
        public void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> p in properties) lines.Add(p.Key + "=" + p.Value);
            File.WriteAllLines(file, lines);
        }

        private string Get(string name) => properties.TryGetValue(name, out string value) ? value : "";
    }
}
