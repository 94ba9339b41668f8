using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using DesignSignFace.AdditionalForms;
using GARDANIA.MUTCD.Characters;
using GARDANIA.MUTCD.SignColours;
using GARDANIA.MUTCD.SignFaces;
using GARDANIA.MUTCD.SignShapes;
using GARDANIA.TypeConverters;
using GARDANIA.WMFEMFTools.EMFRecords;
using GARDANIA.WMFEMFTools.WMFRecords;
using Xunit;
using Color = Autodesk.AutoCAD.Colors.Color;

namespace GARDANIA.Tests
{
    /// <summary>
    /// Part 006, the sign library (nothing in the program starts it): lettering, sign boards, the symbol browser
    /// and EMF/WMF records, used from the GARDANIA.dll that the stand-in netloads.
    /// </summary>
    public class SignLibraryTests
    {
        /// <summary>
        /// GARDANIA.dll is not copied beside the tests: it is the file the stand-in netloads. The resolver is set as
        /// the test assembly loads, before anything (such as CreateObject scanning the tests' folder) asks for it.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void ResolveFromPluginFolder()
        {
            AppDomain.CurrentDomain.AssemblyResolve += FromPluginFolder;
        }

        private static Assembly FromPluginFolder(object sender, ResolveEventArgs e) =>
            new AssemblyName(e.Name).Name == "GARDANIA" ? Assembly.LoadFrom(Path.Combine(StandIn.PluginFolder, "GARDANIA.dll")) : null;

        private static Extents3d Extents(IEnumerable<DBObject> entities)
        {
            Extents3d all = ((Entity)entities.First()).GeometricExtents;
            foreach (Entity e in entities) all.AddExtents(e.GeometricExtents);
            return all;
        }

        /// <summary>The box around the pixels of one colour.</summary>
        private static Rectangle Painted(Bitmap bitmap, System.Drawing.Color colour)
        {
            int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (bitmap.GetPixel(x, y).ToArgb() == colour.ToArgb())
                    {
                        left = Math.Min(left, x); top = Math.Min(top, y); right = Math.Max(right, x); bottom = Math.Max(bottom, y);
                    }
            return Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }

        /// <summary>"EXIT 12" in series D, medium spacing, height 100: on a bitmap, as polylines, and as polylines with hatches.</summary>
        [Fact]
        public void LetteringDrawsAWordToABitmapAndToPolylines()
        {
            Word onBitmap = new Word();
            onBitmap.CreateWord("EXIT 12", CharacterSeries.D, SpacingMode.Medium, 100);
            float width = onBitmap.WordWidth;
            Assert.InRange(width, 300, 500);
            Bitmap bitmap = new Bitmap(500, 140);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(SignColours.MUTCDGreen);
                // The overload with offsets and rotation, centred on (250, 70): the space draws nothing.
                onBitmap.DrawWord(new PointF(250, 70), 0, 0, 0, Justification.MC, g, SignColours.WhiteBrush, SignColours.GreenBrush);
            }
            Rectangle letters = Painted(bitmap, System.Drawing.Color.White);
            Assert.InRange(letters.Left, 250 - width / 2 - 2, 250 - width / 2 + 2);
            Assert.InRange(letters.Right, 250 + width / 2 - 2, 250 + width / 2 + 2);
            Assert.InRange(letters.Bottom, 119, 121);
            Assert.InRange(letters.Top, 17, 21);

            Word toCad = new Word();
            toCad.CreateWord("EXIT 12", CharacterSeries.D, SpacingMode.Medium, 100);
            DBObjectCollection outlines = new DBObjectCollection();
            toCad.DrawWordToACAD(new PointF(0, 0), Justification.TL, outlines, SignColours.WhiteBrush, SignColours.GreenBrush, false);
            // E, X, I, T, 1 and 2 each have one outline; glyph tops are at y = 0 and the baseline at the height.
            Assert.Equal(6, outlines.Count);
            Assert.All(outlines, o => Assert.IsType<Polyline2d>(o));
            Extents3d all = Extents(outlines);
            Assert.Equal(0, all.MinPoint.X, 3);
            Assert.Equal(width, all.MaxPoint.X, 3);
            Assert.Equal(100, all.MaxPoint.Y, 3);
            // The space keeps its width (25 of the 50 design units) between T and 1.
            Assert.True(((Entity)outlines[4]).GeometricExtents.MinPoint.X - ((Entity)outlines[3]).GeometricExtents.MaxPoint.X > 50);
            // G is spaced from the letter after it as C and E are, before A too.
            Spacings spacings = new Spacings(CharacterSeries.D, 100, SpacingMode.Medium);
            Assert.Equal(spacings.GetUpperSpacing("C", "A"), spacings.GetUpperSpacing("G", "A"));
            // A six is a nine turned half a turn, in series F too: as wide and as tall, round its counter.
            Word digits = new Word();
            digits.CreateWord("69", CharacterSeries.F, SpacingMode.Medium, 100);
            Assert.Equal(digits.Characters[1].Width, digits.Characters[0].Width, 2);
            Assert.Equal(digits.Characters[1].Height, digits.Characters[0].Height, 2);

            Word hatched = new Word();
            hatched.CreateWord("EXIT 12", CharacterSeries.D, SpacingMode.Medium, 100);
            DBObjectCollection filled = new DBObjectCollection();
            hatched.DrawWordToACAD(new PointF(0, 0), Justification.TL, filled, SignColours.WhiteBrush, SignColours.GreenBrush, true);
            Assert.Equal(12, filled.Count);
            Hatch[] hatches = filled.OfType<Hatch>().ToArray();
            Assert.Equal(6, hatches.Length);
            Assert.All(hatches, h => Assert.Equal(Color.FromColor(SignColours.MUTCDWhite), h.Color));
            Assert.Equal(width, Extents(hatches).MaxPoint.X, 3);
        }

        /// <summary>A rectangular board 1200 x 600, edge 10 and border 20: green board, white border band, green inside.</summary>
        [Fact]
        public void RectangularBoardDrawsItsBandsToABitmapAndToPolylines()
        {
            Rectangular board = new Rectangular(1200, 600, 10, 20, "", out string message);
            Assert.Equal("", message);
            Assert.Equal(new RectangleF(0, 0, 1200, 600), board.Bounds);
            Bitmap bitmap = new Bitmap(1200, 600);
            using (Graphics g = Graphics.FromImage(bitmap))
                board.DrawSign(g, SignColours.GreenBrush, SignColours.WhiteBrush, SignColours.GreenBrush);
            int Argb(int x, int y) => bitmap.GetPixel(x, y).ToArgb();
            Assert.Equal(SignColours.MUTCDGreen.ToArgb(), Argb(5, 300));
            Assert.Equal(SignColours.MUTCDWhite.ToArgb(), Argb(20, 300));
            Assert.Equal(SignColours.MUTCDGreen.ToArgb(), Argb(600, 300));
            Assert.Equal(0, Argb(2, 2)); // a rounded corner (radius 50 for a short side of 600)

            // A null brush leaves its band unfilled: the board's green shows through the border band.
            Bitmap noBorder = new Bitmap(1200, 600);
            using (Graphics g = Graphics.FromImage(noBorder))
                board.DrawSign(g, SignColours.GreenBrush, null, SignColours.GreenBrush);
            Assert.Equal(SignColours.MUTCDGreen.ToArgb(), noBorder.GetPixel(20, 300).ToArgb());

            DBObjectCollection outlines = new DBObjectCollection();
            board.DrawToACAD(outlines);
            Assert.Equal(new[] { "(0,0,0) (1200,600,0)", "(10,10,0) (1190,590,0)", "(30,30,0) (1170,570,0)" },
                outlines.Cast<Polyline2d>().Select(p => p.GeometricExtents.MinPoint + " " + p.GeometricExtents.MaxPoint).ToArray());
        }

        private sealed class Context : ITypeDescriptorContext
        {
            public Context(object instance) { Instance = instance; }
            public object Instance { get; }
            public IContainer Container => null;
            public PropertyDescriptor PropertyDescriptor => null;
            public bool OnComponentChanging() => true;
            public void OnComponentChanged() { }
            public object GetService(Type serviceType) => null;
        }

        /// <summary>SymbolSelectEditor opens the browser on tests/data/Symbols.svg; a double-click picks a symbol.</summary>
        [Fact]
        public void SymbolBrowserReturnsTheDoubleClickedSymbolAndItsGroup()
        {
            SymbolDefinition symbol = new SymbolDefinition();
            SymbolSelectEditor.SignDefsPath = Path.Combine(StandIn.Root, "tests", "data");
            Thread editing = new Thread(() => new SymbolSelectEditor().EditValue(new Context(symbol), new Context(symbol), symbol.Name));
            editing.SetApartmentState(ApartmentState.STA);
            editing.IsBackground = true;
            editing.Start();
            formSelectSymbol form = null;
            for (DateTime end = DateTime.Now.AddSeconds(30); form == null && DateTime.Now < end; Thread.Sleep(50))
                form = StandIn.OpenForms().OfType<formSelectSymbol>().FirstOrDefault(f => f.IsHandleCreated && f.Visible);
            Assert.NotNull(form);
            TreeView tree = StandIn.Controls<TreeView>(form).Single();
            PictureBox picture = StandIn.Controls<PictureBox>(form).Single();
            Assert.Equal(new[] { "Arrows: ArrowUp ArrowRight", "Services: Telephone" }, StandIn.On(form, () =>
                tree.Nodes.Cast<TreeNode>().Select(g => g.Text + ": " + string.Join(" ", g.Nodes.Cast<TreeNode>().Select(n => n.Text))).ToArray()));

            // Selecting a symbol draws it in the picture box, black on the box's background.
            Bitmap shown = StandIn.On(form, () =>
            {
                tree.SelectedNode = tree.Nodes["Services"].Nodes["Telephone"];
                return new Bitmap(picture.BackgroundImage);
            });
            Rectangle black = Painted(shown, System.Drawing.Color.Black);
            Assert.True(black.Width > shown.Width / 2 && black.Height > shown.Height / 2, "symbol drawn in " + black);

            StandIn.On(form, () => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { EventArgs.Empty }));
            Assert.True(editing.Join(TimeSpan.FromSeconds(30)));
            Assert.Equal("Telephone", symbol.Name);
            Assert.Equal("Services", symbol.Group);
        }

        private static byte[] Bytes(int[] ints, short[] shorts) =>
            ints.SelectMany(BitConverter.GetBytes).Concat(shorts.SelectMany(BitConverter.GetBytes)).ToArray();

        /// <summary>An EMF polygon and a WMF set of polygons, parsed from their bytes, listed and drawn as closed polylines.</summary>
        [Fact]
        public void MetafileRecordsParseTheirBytesAndDrawPolylines()
        {
            Assembly library = typeof(EMFRecord).Assembly;
            // EMR_POLYGON16 (86, 40 bytes): bounds, 3 points of 16-bit coordinates.
            EMFRecord polygon = (EMFRecord)Activator.CreateInstance(library.GetType("GARDANIA.WMFEMFTools.EMFRecords.EMFPolygon16"),
                Bytes(new[] { 86, 40, -10, 0, 100, 80, 3 }, new short[] { -10, 0, 100, 0, 50, 80 }));
            // META_POLYPOLYGON (0x538, 20 words): 2 polygons of 3 and 4 points.
            WMFRecord polyPolygon = (WMFRecord)Activator.CreateInstance(library.GetType("GARDANIA.WMFEMFTools.WMFRecords.WMFPolyPolygon"),
                Bytes(new[] { 20 }, new short[] { 0x538, 2, 3, 4, 0, 0, 10, 0, 5, 8, 20, 20, 30, 20, 30, 30, 20, 30 }));

            StringBuilder text = new StringBuilder();
            polygon.RecordToText(text);
            polyPolygon.RecordToText(text);
            Assert.Contains("Point count = 3", text.ToString());
            Assert.Contains("Polygon 2 : 4", text.ToString());

            DBObjectCollection outlines = new DBObjectCollection();
            polygon.RecordToACAD(outlines);
            polyPolygon.RecordToACAD(outlines);
            Assert.Equal(new[] { "(-10,0,0) (100,80,0)", "(0,0,0) (10,8,0)", "(20,20,0) (30,30,0)" },
                outlines.Cast<Polyline2d>().Select(p => p.GeometricExtents.MinPoint + " " + p.GeometricExtents.MaxPoint).ToArray());
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Lets the compiler emit a module initializer for .NET Framework.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
