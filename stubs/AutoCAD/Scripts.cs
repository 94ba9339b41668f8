// Stand-in for AutoCAD's SCRIPT command (AutoCAD can't be had here): the lines of a script file are typed at the
// command line before anything else waiting there. As in AutoCAD, a space in a script line is Enter, so each
// line is a command and its answers.
using System.Collections.Generic;
using System.IO;

namespace AcadStandIn
{
    public partial class Host
    {
        private void Script(string file)
        {
            if (file == null) return;
            file = file.Trim().Trim('"');
            if (!File.Exists(file))
            {
                Write("Script file not found: " + file + "\n");
                return;
            }
            LinkedListNode<KeyValuePair<int, string>> at = null;
            foreach (string line in File.ReadAllLines(file))
            {
                int group = sentCount++;
                foreach (string word in line.Split(' '))
                {
                    KeyValuePair<int, string> item = new KeyValuePair<int, string>(group, word);
                    at = at == null ? queued.AddFirst(item) : queued.AddAfter(at, item);
                }
            }
        }
    }
}
