// Stand-in for AutoCAD's palette sets (AutoCAD can't be had here): a window that holds the added controls as
// tabs. Closing it hides it, as closing a palette set does in AutoCAD; setting Visible shows it again.
// Only the members the plug-in calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Windows
{
    public class PaletteSet
    {
        private readonly Form window;
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public PaletteSet(string name, Guid toolID)
        {
            Name = name;
            window = new Form { Text = name, FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false };
            window.Controls.Add(tabs);
            window.FormClosing += (s, e) =>
            {
                if (e.CloseReason != CloseReason.UserClosing) return;
                e.Cancel = true;
                window.Hide();
            };
        }

        public string Name { get; }

        public Size Size
        {
            get => window.Size;
            set => window.Size = value;
        }

        public bool Visible
        {
            get => window.Visible;
            set => window.Visible = value;
        }

        /// <summary>Adds the control as a tab named <paramref name="name"/>.</summary>
        public void Add(string name, Control control)
        {
            TabPage page = new TabPage(name);
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            tabs.TabPages.Add(page);
        }
    }
}
