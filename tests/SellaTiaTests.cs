using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using SellaTia;
using Xunit;

namespace GARDANIA.Tests
{
    /// <summary>Part 011: SellaTia sets up the GARDANIA profile of the stand-in AutoCAD, on its screen or silently.</summary>
    public class SellaTiaTests
    {
        private static readonly string Out = Path.Combine(StandIn.Root, "out");
        private static readonly string Lisp = Path.Combine(Out, "LISP_DotNet", "LISP");
        private const string Profile = @"Software\Autodesk\AutoCAD\R21.0\ACAD-0001:409\Profiles\GARDANIA_ACAD\General";
        private const string Shortcut = "Autodesk/GARDANIA Customisation/GARDANIA ACAD 2017.5.3.lnk";

        /// <summary>A folder for one run, without the files an earlier run wrote in the customisation root.</summary>
        private static string NewRun()
        {
            foreach (string file in new[] { Path.Combine(Lisp, "acaddoc.lsp"), Path.Combine(Lisp, "LoaddotNet.lsp"), Path.Combine(Out, "ShortCutDump.txt") })
                File.Delete(file);
            string folder = Path.Combine(Path.GetTempPath(), "gardania-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Starts a program of the customisation root in the folder, as its start command does. With a home of
        /// its own (the folder) it gets a registry of its own: Mono keeps HKCU under the home, HKLM where
        /// MONO_REGISTRY_PATH says.
        /// </summary>
        private static Process Start(string program, string arguments, string folder, bool ownRegistry)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(Out, program) + "\" " + arguments)
            { UseShellExecute = false, WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (ownRegistry)
            {
                start.EnvironmentVariables["HOME"] = folder;
                start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(folder, "registry");
            }
            return Process.Start(start);
        }

        /// <summary>Starts the stand-in AutoCAD, which writes its install's registry keys, and quits it.</summary>
        private static void StartAutoCAD(string folder, bool ownRegistry)
        {
            using (Process acad = Start(Path.Combine("AutoCAD", "acad.exe"), "", folder, ownRegistry))
            {
                acad.StandardInput.Write("QUIT\n");
                acad.StandardInput.Close();
                acad.StandardOutput.ReadToEnd();
                Assert.True(acad.WaitForExit(30000));
            }
        }

        /// <summary>The values of the .arg file's profile key: text as it is, dwords as numbers.</summary>
        private static Dictionary<string, string> ArgValues()
        {
            return File.ReadAllLines(Path.Combine(Out, "Profiles(arg)", "ACAD2017_Default.arg"))
                .Select(l => Regex.Match(l, "^\"(.+)\"=(dword:(.+)|\"(.*)\")$")).Where(m => m.Success)
                .ToDictionary(m => m.Groups[1].Value, m => m.Groups[3].Success ? Convert.ToInt32(m.Groups[3].Value, 16).ToString() : m.Groups[4].Value.Replace(@"\\", @"\"));
        }

        private static void AssertLispFilesAndShortcut(string folder)
        {
            Assert.Equal(File.ReadAllText(Path.Combine(Out, "AutoCAD", "Support", "acad2017doc.lsp")) + Environment.NewLine + File.ReadAllText(Path.Combine(Lisp, "GARDANIAAcDocContent.txt")),
                File.ReadAllText(Path.Combine(Lisp, "acaddoc.lsp")));
            string netload = File.ReadAllText(Path.Combine(Lisp, "LoaddotNet.lsp"));
            // The one dll the build makes is netloaded, once.
            string plugin = Path.Combine(Out, @"LISP_DotNet\DotNet") + @"\GARDANIA\GARDANIA.dll";
            Assert.Equal(1, StandIn.Count(netload, "(command \"netload\""));
            Assert.Contains("(command \"netload\" \"" + plugin.Replace(@"\", @"\\") + "\")", netload);
            Assert.True(File.Exists(plugin.Replace('\\', '/')), plugin);
            string[] link = File.ReadAllLines(Path.Combine(folder, Shortcut));
            Assert.Contains("Path=\"" + Path.Combine(Out, "AutoCAD") + "\\acad.exe\"", link);
            Assert.Contains("Arguments= /product ACAD /language \"en-US\" /p \"GARDANIA_ACAD\"", link);
        }

        /// <summary>Runs the silent setup, which ends on a message box once the shortcut is saved.</summary>
        private static void RunSilentSetup(string folder)
        {
            File.Delete(Path.Combine(Out, "ShortCutDump.txt"));
            using (Process setup = Start("SellaTia.exe", "silent", folder, true))
            {
                string dump = Path.Combine(Out, "ShortCutDump.txt");
                DateTime end = DateTime.Now.AddSeconds(60);
                while (!(File.Exists(dump) && File.ReadAllText(dump).Contains("Link saved")) && !setup.HasExited && DateTime.Now < end) Thread.Sleep(100);
                if (!setup.HasExited) setup.Kill();
            }
        }

        private static string Profiles(string folder) =>
            Path.Combine(folder, ".mono", "registry", "CurrentUser", "software", "autodesk", "autocad", "r21.0", "acad-0001:409", "profiles");

        private static Dictionary<string, string> Values(string key) =>
            XDocument.Load(Path.Combine(key, "values.xml")).Root.Elements().ToDictionary(v => (string)v.Attribute("name"), v => v.Value);

        [Fact]
        public void SilentSetupLeavesTheProfileTheLispFilesAndTheShortcut()
        {
            string folder = NewRun();
            StartAutoCAD(folder, true);
            RunSilentSetup(folder);

            Assert.Equal("GARDANIA_ACAD", Values(Profiles(folder))[""]);
            Dictionary<string, string> expected = ArgValues();
            // Support paths come back lower-cased, with the folder of the LISP files added.
            expected["SupportPath"] = (expected["SupportPath"] + ";" + Path.Combine(Out, @"LISP_DotNet\LISP")).ToLower();
            Assert.Equal(expected.OrderBy(v => v.Key), Values(Path.Combine(Profiles(folder), "gardania_acad", "general")).OrderBy(v => v.Key));
            AssertLispFilesAndShortcut(folder);
        }

        /// <summary>With no AutoCAD to reach, the silent setup ends by itself, without a message, and writes nothing.</summary>
        [Fact]
        public void SilentSetupEndsWithoutAMessageWhenNoAutoCADAnswers()
        {
            string folder = NewRun();
            using (Process setup = Start("SellaTia.exe", "silent", folder, true))
            {
                bool ended = setup.WaitForExit(30000);
                if (!ended) setup.Kill();
                Assert.True(ended, "The silent setup waited on a message.");
            }
            Assert.False(File.Exists(Path.Combine(Lisp, "LoaddotNet.lsp")));
        }

        /// <summary>Run again, the setup replaces the existing GARDANIA profile by the .arg's.</summary>
        [Fact]
        public void SilentSetupAgainResetsAChangedProfile()
        {
            string folder = NewRun();
            StartAutoCAD(folder, true);
            RunSilentSetup(folder);
            string general = Path.Combine(Profiles(folder), "gardania_acad", "general", "values.xml");
            File.WriteAllText(general, File.ReadAllText(general).Replace("type=\"int\">100<", "type=\"int\">5<"));

            RunSilentSetup(folder);
            Assert.Equal("100", Values(Path.GetDirectoryName(general))["CursorSize"]);
            Assert.Equal(new[] { "<<Unnamed Profile>>", "GARDANIA_ACAD" },
                Directory.GetDirectories(Profiles(folder)).Select(p => Values(p)[""]).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal("GARDANIA_ACAD", Values(Profiles(folder))[""]);
        }

        /// <summary>The screen runs in the test host (its registry is this process's); the stand-in AutoCAD has started before.</summary>
        [Fact]
        public void ScreenShowsTheProfileAndConfigureSetsItUp()
        {
            string folder = NewRun();
            StartAutoCAD(folder, false);
            Form1 form = null;
            Thread screen = new Thread(() =>
            {
                Form1 f = new Form1();
                // In the test host the program's folder would be the runner's: it is the customisation root.
                GARDANIA_Configure setup = (GARDANIA_Configure)typeof(Form1).GetField("acadSetup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                setup.appPath = Out;
                form = f;
                Application.Run(f);
            });
            screen.SetApartmentState(ApartmentState.STA);
            screen.IsBackground = true;
            string workingFolder = Environment.CurrentDirectory;
            // The shortcut goes under the working folder: Mono has no Start menu folder.
            Environment.CurrentDirectory = folder;
            try
            {
                screen.Start();
                DateTime end = DateTime.Now.AddSeconds(60);
                while (!(form != null && form.IsHandleCreated && StandIn.On(form, () => StandIn.Controls<TreeView>(form).Single().Nodes.Count == 3)))
                {
                    Assert.True(DateTime.Now < end && screen.IsAlive, "The screen did not show the profile.");
                    Thread.Sleep(100);
                }

                ListBox profiles = StandIn.Controls<ListBox>(form).Single();
                Assert.Equal(new[] { "GARDANIA_ACAD" }, StandIn.On(form, () => profiles.Items.Cast<object>().Select(i => i.ToString()).ToArray()));
                Assert.Equal("GARDANIA_ACAD", StandIn.On(form, () => profiles.SelectedItem));
                string[] labels = StandIn.On(form, () => StandIn.Controls<Label>(form).Select(l => l.Text).ToArray());
                Assert.Contains("Current Profile : GARDANIA_ACAD", labels);
                Assert.Contains("GARDANIA Customisation Configuration : AutoCAD 2017", labels);
                TreeView tree = StandIn.Controls<TreeView>(form).Single();
                Dictionary<string, string> arg = ArgValues();
                TreeNode files = StandIn.On(form, () => tree.Nodes["Files"]);
                Assert.Equal(arg["SupportPath"].ToLower().Split(';'), StandIn.On(form, () => files.Nodes["Support File Search Paths"].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray()));
                Assert.Equal(arg["QNewTemplateFile"], StandIn.On(form, () => files.Nodes["Template Settings"].Nodes["Default Template File Name for QNEW"].Nodes[0].Text));
                Assert.Equal(arg["TemplatePath"], StandIn.On(form, () => files.Nodes["Template Settings"].Nodes["Drawing Template File Location"].Nodes[0].Text));
                Assert.Equal(arg["ToolPalettePath"], StandIn.On(form, () => files.Nodes["Tool Palettes File Locations"].Nodes[0].Text));
                Assert.Contains("Quick right-click repeats last command", StandIn.On(form, () => tree.Nodes["User Preferences"].Nodes[0].ToolTipText));

                StandIn.Click(form, "Configure");
                Assert.True(screen.Join(60000), "The screen did not close after Configure.");
            }
            finally
            {
                Environment.CurrentDirectory = workingFolder;
            }
            using (RegistryKey general = Registry.CurrentUser.OpenSubKey(Profile))
                Assert.EndsWith(";" + Path.Combine(Out, @"LISP_DotNet\LISP").ToLower(), (string)general.GetValue("SupportPath"));
            AssertLispFilesAndShortcut(folder);
        }
    }
}
