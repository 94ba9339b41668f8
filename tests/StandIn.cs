using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AcadStandIn;

namespace GARDANIA.Tests
{
    /// <summary>
    /// Runs the AutoCAD stand-in with the plug-in loaded from the customisation root, on the tests' one screen thread
    /// (Mono's Windows Forms keep state per process that several screen threads upset),
    /// and types lines at its command line as a user would. Screens it opens are reached through their controls.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public static readonly string Root = FindRoot();
        public static readonly string PluginFolder = Path.Combine(Root, "out", "LISP_DotNet", "DotNet", "GARDANIA");

        private readonly BlockingCollection<string> input = new BlockingCollection<string>();
        private readonly StringWriter text = new StringWriter();
        private readonly TextWriter output;
        private static readonly BlockingCollection<Action> screenWork = new BlockingCollection<Action>();
        private static readonly Thread screenThread = StartScreenThread();
        private readonly ManualResetEventSlim ended = new ManualResetEventSlim();
        private readonly Host host;

        /// <summary>Starts on a copy of a drawing from tests/data (or a new drawing) in a folder of its own.</summary>
        public StandIn(string drawing = null)
        {
            Folder = Path.Combine(Path.GetTempPath(), "gardania-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Drawing = Path.Combine(Folder, drawing ?? "Drawing1.dwg");
            if (drawing != null) File.Copy(Path.Combine(Root, "tests", "data", drawing), Drawing);
            // Its writes lock on the synchronized writer itself, so Output locks on it too.
            output = TextWriter.Synchronized(text);
            string[] args = drawing == null ? new[] { "/ld", Path.Combine(PluginFolder, "GARDANIA.dll") } : new[] { Drawing, "/ld", Path.Combine(PluginFolder, "GARDANIA.dll") };
            host = new Host(input, output);
            screenWork.Add(() =>
            {
                try { host.Run(args); }
                catch (Exception ex) { output.Write("\nStand-in stopped: " + ex); }
                finally { ended.Set(); }
            });
        }

        public string Folder { get; }
        public string Drawing { get; }

        public string Output { get { lock (output) { return text.ToString(); } } }

        public void Type(params string[] lines) { foreach (string l in lines) input.Add(l); }

        /// <summary>Types lines and waits until the stand-in has read them all and is back at "Command:".</summary>
        public void Run(params string[] lines)
        {
            int read = host.LinesRead + input.Count + lines.Length;
            Type(lines);
            WaitFor(() => host.LinesRead >= read && host.Idle);
        }

        /// <summary>Saves the drawing into the test's folder and returns the file's text.</summary>
        public string Saved()
        {
            Run("SAVEAS", Drawing);
            return File.ReadAllText(Drawing);
        }

        /// <summary>The objects of a type in a saved drawing file: handle, then each property by name.</summary>
        public static Dictionary<string, Dictionary<string, string>> Objects(string drawing, string type)
        {
            Dictionary<string, Dictionary<string, string>> found = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> current = null;
            foreach (string line in drawing.Split('\n').Select(l => l.TrimEnd('\r')))
            {
                if (line.StartsWith("  ")) { if (current != null) current[line.Trim().Split('=')[0]] = line.Substring(line.IndexOf('=') + 1); continue; }
                string[] f = line.Split(' ');
                current = f.Length == 3 && f[1] == type ? found[f[0]] = new Dictionary<string, string>() : null;
            }
            return found;
        }

        public void WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end || ended.IsSet) throw new TimeoutException("Stand-in output:\n" + Output);
                Thread.Sleep(50);
            }
        }

        public T WaitForForm<T>() where T : Form
        {
            T form = null;
            WaitFor(() => (form = OpenForms().OfType<T>().FirstOrDefault(f => f.Visible)) != null);
            // A user acts once the screen stands whole: each control it shows has its window.
            WaitFor(() => form.IsHandleCreated && On(form, () => Controls<Control>(form).All(c => !c.Visible || c.IsHandleCreated)));
            return form;
        }

        public static List<Form> OpenForms()
        {
            // The screens' thread may open or close one while this reads the list: then it is read again later.
            try { return Application.OpenForms.Cast<Form>().ToList(); }
            catch (Exception ex) when (ex is InvalidOperationException || ex is IndexOutOfRangeException || ex is ArgumentException) { return new List<Form>(); }
        }

        /// <summary>Runs an action on the screens' thread and waits for it.</summary>
        public static T On<T>(Control control, Func<T> action) => (T)Marshalled(control).Invoke(action);

        public static void On(Control control, Action action) { Marshalled(control).Invoke(action); }

        /// <summary>Clicks a button without waiting: the click may prompt at the command line.</summary>
        public static void Click(Control control, string text) =>
            Marshalled(control).BeginInvoke((Action)(() => Controls<Button>(control).First(b => b.Text == text).PerformClick()));

        /// <summary>
        /// A control to invoke through on the control's own thread. Mono can say no invoke is needed for a screen (as
        /// a modal one) and then runs the action on the calling thread, at the same time as the screens' thread: one
        /// of the screen's controls that knows its thread is used then.
        /// </summary>
        private static Control Marshalled(Control control)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!control.IsHandleCreated && DateTime.Now < end) Thread.Sleep(20);
            return control.InvokeRequired ? control : Controls<Control>(control).FirstOrDefault(c => c.InvokeRequired) ?? control;
        }

        public static IEnumerable<T> Controls<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T t) yield return t;
                foreach (T inner in Controls<T>(c)) yield return inner;
            }
        }

        public static int Count(string s, string part)
        {
            int n = 0;
            for (int i = s.IndexOf(part, StringComparison.Ordinal); i >= 0; i = s.IndexOf(part, i + 1, StringComparison.Ordinal)) n++;
            return n;
        }

        public void Dispose()
        {
            input.Add("QUIT");
            input.CompleteAdding();
            ended.Wait(TimeSpan.FromSeconds(30));
            // Finalizers of the closed screens' drawing objects run now, not while the next test draws:
            // Mono's libgdiplus does not take them at the same time.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private static Thread StartScreenThread()
        {
            Thread thread = new Thread(() => { foreach (Action run in screenWork.GetConsumingEnumerable()) run(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "GARDANIA.csproj"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }
}
