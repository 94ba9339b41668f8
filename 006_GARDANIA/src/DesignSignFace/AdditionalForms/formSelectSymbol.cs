/*
 * Lists the symbols of an XML symbol library in a tree and draws the selected one into a bitmap
 * shown as the picture box background. LoadSVGLibrary builds three tree levels (group, symbol,
 * part), keeping each symbol's or part's XmlNode in the node's Tag. DisplaySVGData then computes a
 * scale from the picture box and the symbol's size, creates a fresh bitmap and Graphics, and draws
 * every polygon, path and circle child. The draw methods read the shared scaleFactor and
 * currGraphics fields, so these must be set first. Path arcs are rebuilt by finding the circle
 * centre from the start point, radius, sweep angle and flags. BrowseMode picks the behaviour: "b"
 * starts with an empty tree and the File menu, "s" hides the menu and status label, and any other
 * value loads CurrentFile at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
namespace DesignSignFace.AdditionalForms {
	public partial class formSelectSymbol : Form {
		public Point FormLocation;
		public Bitmap symBitmap;
		private float scaleFactor;
		/// <summary>
		/// Replaced by SetBitmapAndGraphics on every redraw; all draw methods paint through it into
		/// symBitmap.
		/// </summary>
		private Graphics currGraphics;
		private int bitmapWidth;
		private int bitmapHeight;
		public Pen OutlinePen;
		public SolidBrush FillBrush;
		/// <summary>
		/// Paints "Void" areas in the picture box's background colour, captured once in the
		/// constructor.
		/// </summary>
		public SolidBrush VoidBrush;
		private string AppPath;
		private string CurrentFolder;
		public string SelectedSymbol = string.Empty;
		public string CurrentFile = string.Empty;
		public string BrowseMode = string.Empty;
		public string SelectedSymbolGroup = string.Empty;
		/// <summary>
		/// Holds a clone of the last drawn bitmap, which is the image actually shown in the picture
		/// box.
		/// </summary>
		public Bitmap TargetBitmap;

		public formSelectSymbol() {
			InitializeComponent();
			// Square caps and round joins apply to the black pen used when fills are switched off.
			this.OutlinePen = new Pen(Color.Black, 1);
			OutlinePen.SetLineCap(LineCap.Square, System.Drawing.Drawing2D.LineCap.Square, System.Drawing.Drawing2D.DashCap.Flat);
			OutlinePen.LineJoin = System.Drawing.Drawing2D.LineJoin.Round;
			this.FillBrush = new SolidBrush(Color.Black);
			this.VoidBrush = new SolidBrush(pictureBox.BackColor);
			// Fills are on by default, so parts are painted with their fill colours until the user
			// toggles this.
			displayFillsToolStripMenuItem.Checked = true;
		}

		private void Form1_Load(object sender, EventArgs e) {
			this.AppPath = Path.GetDirectoryName(Application.ExecutablePath);
            
			// In browse mode the tree stays empty until a library is opened from the File menu.
			if (this.BrowseMode.ToLower() == "b") {
				treeView.ShowNodeToolTips = true;
				this.Text = "SVG Symbol Browser";
				toolStripStatusLabel.Text = "";
			}
			else {
				this.treeView.Nodes.Clear();
				pictureBox.BackgroundImage = null;
				// Every mode except "b" needs CurrentFile set before the form loads. Selecting
				// Nodes[0] throws if the file produced no tree nodes.
				LoadSVGLibrary();
				this.Text = "Sign Symbol Browser (" + this.CurrentFile + ")";
				// Node 0 is a group whose Tag is null, so this selection raises AfterSelect but
				// draws nothing.
				this.treeView.SelectedNode = this.treeView.Nodes[0];
			}
		}

		private void formSelectSymbol_Shown(object sender, EventArgs e) {
			if (BrowseMode.ToLower() == "s") {
				menuStrip.Visible = false;
				toolStripStatusLabel.Visible = false;
				treeView.ShowNodeToolTips = false;
			}
		}

		private void openSVGLibraryToolStripMenuItem_Click(object sender, EventArgs e) {
			// Cleared before the dialog opens, so cancelling leaves the tree and picture empty.
			this.treeView.Nodes.Clear();
			pictureBox.BackgroundImage = null;
			OpenFileDialog openFile = new OpenFileDialog();
			openFile.Filter = "SVG Library (*.svg)|*.svg|All Files (*.*)|*.*";
			if (openFile.ShowDialog() == DialogResult.OK) {
				this.CurrentFile = openFile.FileName;
				this.CurrentFolder = Path.GetDirectoryName(this.CurrentFile);
				LoadSVGLibrary();
				this.Text = "SVG Browser (" + this.CurrentFile + ")";
                this.treeView.SelectedNode = this.treeView.Nodes[0];
			}
		}

		/// <summary>
		/// Rereads CurrentFile from disk, so an edited library can be shown without reopening it.
		/// </summary>
		private void reloadSVGLibraryToolStripMenuItem_Click(object sender, EventArgs e) {
			this.treeView.Nodes.Clear();
			pictureBox.BackgroundImage = null;
			LoadSVGLibrary();
			this.treeView.SelectedNode = this.treeView.Nodes[0];
		}

		private void displayFillsToolStripMenuItem_Click(object sender, EventArgs e) {
			if (!displayFillsToolStripMenuItem.Checked)
				displayFillsToolStripMenuItem.Checked = true;
			else
				displayFillsToolStripMenuItem.Checked = false;
			// Redraws at once. Unlike selection changes, this call is not wrapped in an exception
			// handler.
			DisplaySVGData();
		}

		private void LoadSVGLibrary() {
			XmlTextReader SVGLibrary = new XmlTextReader(this.CurrentFile);
			// With no resolver, external DTDs and entities referenced by the file are not fetched.
			SVGLibrary.XmlResolver = null;
			XmlDocument SVGLibraryXML = new XmlDocument();
			SVGLibraryXML.Load(SVGLibrary);
			SVGLibrary.Close();
			XmlNode RootElement = SVGLibraryXML.DocumentElement;

			// A root named "Symbols" holds group elements that contain symbols. Any other root is
			// treated as one group whose children are the symbols.
			if (RootElement.Name == "Symbols") {
				foreach (XmlNode SymbolGroup in RootElement.ChildNodes) {
					TreeNode GroupNode = new TreeNode();
					GroupNode.Text = GroupNode.Name = SymbolGroup.Name;
					treeView.Nodes.Add(GroupNode);
					foreach (XmlNode SymbolType in SymbolGroup.ChildNodes) {
						TreeNode TypeNode = new TreeNode();
						// Every symbol element needs an "id" attribute. It becomes both the node
						// text and the SelectedSymbol value reported on double-click.
						TypeNode.Text = TypeNode.Name = SymbolType.Attributes["id"].Value.ToString();
						TypeNode.Tag = SymbolType;
						GroupNode.Nodes.Add(TypeNode);

						// Compared case-sensitively, so part nodes are added only when BrowseMode
						// is exactly upper-case "B".
						if (BrowseMode == "B") {
							foreach (XmlNode SymbolPart in SymbolType.ChildNodes) {

								TreeNode PartNode = new TreeNode();
								PartNode.Text = PartNode.Name = SymbolPart.Name;
								PartNode.Tag = SymbolPart;
								TypeNode.Nodes.Add(PartNode);
							}
						}
					}
				}
			}
			else {
				// Single-group case: the root element's name becomes the group label and
				// SelectedSymbolGroup.
				TreeNode GroupNode = new TreeNode();
				GroupNode.Text = GroupNode.Name = RootElement.Name;
				treeView.Nodes.Add(GroupNode);
				foreach (XmlNode SymbolType in RootElement.ChildNodes) {
					TreeNode TypeNode = new TreeNode();
					TypeNode.Text = TypeNode.Name = SymbolType.Attributes["id"].Value.ToString();
					TypeNode.Tag = SymbolType;
					GroupNode.Nodes.Add(TypeNode);

					if (BrowseMode == "B") {
						foreach (XmlNode SymbolPart in SymbolType.ChildNodes) {

							TreeNode PartNode = new TreeNode();
							PartNode.Text = PartNode.Name = SymbolPart.Name;
							PartNode.Tag = SymbolPart;
							TypeNode.Nodes.Add(PartNode);
						}
					}
				}
			}
		}
		
		private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
			this.Close();
		}

		private void treeView_AfterSelect(object sender, TreeViewEventArgs e) {
			try {
				// Any parsing or drawing error in the selected symbol is reported in a message
				// box, and the form stays open.
				DisplaySVGData();
			}
			catch(Exception ex) {
				MessageBox.Show("Exception = " + ex.ToString());
			}
		}

		private void DisplaySVGData() {
			TreeNode CurrNode = treeView.SelectedNode;
			if(CurrNode!=null && CurrNode.Tag!=null) {
				XmlNode SVGDataNode;
				// A part node (level 2) is drawn with its whole parent symbol. Group nodes have no
				// Tag and were filtered out above.
				if (CurrNode.Level == 1)
					SVGDataNode = (XmlNode)CurrNode.Tag;
				else
					SVGDataNode = (XmlNode)CurrNode.Parent.Tag;
				scaleFactor = CalcScaleFactor(SVGDataNode, pictureBox);
				// The symbol needs a lower-case "viewbox" attribute of four single-space-separated
				// numbers. Its last two numbers, times the scale, set the bitmap size.
				List<float> ViewBoxData = SVGDataNode.Attributes["viewbox"].Value.Split(' ').Select(float.Parse).ToList();
				RectangleF SymBounds = new RectangleF(ViewBoxData[0] * scaleFactor, ViewBoxData[1] * scaleFactor, ViewBoxData[2] * scaleFactor, ViewBoxData[3] * scaleFactor);
				SetBitmapAndGraphics(SymBounds);
				DrawGraphic(SVGDataNode);
				// After the full symbol is drawn, the selected part is outlined in red on top, so
				// it stands out whichever fill mode is active.
				if(CurrNode.Level==2) {
					XmlNode CurrentPart = (XmlNode)CurrNode.Tag;
					if (CurrentPart.Name == "polygon")
						DrawPolygonOutline(CurrentPart, new Pen(Color.Red));
					else if (CurrentPart.Name == "circle")
						DrawCircleOutline(CurrentPart, new Pen(Color.Red));
					else
						DrawPathOutline(CurrentPart, new Pen(Color.Red));
				}
				RefreshControlBackground(pictureBox, this.symBitmap);
			}
		}

		private void DrawGraphic(XmlNode SVGDataNode) {
			foreach (XmlNode SVGPart in SVGDataNode.ChildNodes) {
				DrawPartGraphic(SVGPart);
			}
		}

		private void DrawPartGraphic(XmlNode Part) {
			// Each part must carry fill, stroke and stroke-width attributes, even an element name
			// that is not drawn.
			string Fill = Part.Attributes["fill"].Value;
			string Stroke = Part.Attributes["stroke"].Value;
			int Width = Convert.ToInt32(Part.Attributes["stroke-width"].Value);
			// Only polygon, path and circle elements are rendered. Other child elements are
			// silently skipped.
			if(Part.Name=="polygon") {
				if (displayFillsToolStripMenuItem.Checked)
					DrawPolygonFill(Part, Fill, Stroke);
				else
					DrawPolygonOutline(Part, this.OutlinePen);
			}
			else if(Part.Name=="path") {
				if (displayFillsToolStripMenuItem.Checked)
					DrawPathFill(Part, Fill, Stroke);
				else
					DrawPathOutline(Part, this.OutlinePen);
			}
			else if (Part.Name == "circle") {
				if (displayFillsToolStripMenuItem.Checked)
					DrawCircleFill(Part, Fill, Stroke);
				else
					DrawCircleOutline(Part, this.OutlinePen);
			}
		}

		private void DrawPolygonFill(XmlNode Part, string fill, string stroke) {
			string PointData = Part.Attributes["points"].Value;
			// Points are single-space-separated "x,y" pairs. An empty token from a doubled or
			// trailing space makes float.Parse throw.
			List<string> PointList = PointData.Split(' ').ToList();
			List<PointF> Points = new List<PointF>();
			foreach(string Point in PointList) {
				List<float> Coords = Point.Split(',').Select(float.Parse).ToList();
				Points.Add(new PointF(Coords[0], Coords[1]));
			}
			PointF[] BasePoints = Points.ToArray();
			GraphicsPath BasePath = new GraphicsPath();
			BasePath.AddPolygon(BasePoints);
			// Coordinates are parsed in symbol units and scaled about the origin only after the
			// shape is built.
			this.ScalePath(BasePath, this.scaleFactor);
			// A fill of "none" strokes the outline in the stroke colour. "Fill" and "Void" use the
			// form's brushes, and any other value is parsed by GetColour.
			if (fill != "none") {
				if (fill == "Fill")
					currGraphics.FillPath(this.FillBrush, BasePath);
				else if (fill == "Void")
					currGraphics.FillPath(this.VoidBrush, BasePath);
				else {
					Color LineColour = GetColour(fill);
					SolidBrush LineBrush = new SolidBrush(LineColour);
					currGraphics.FillPath(LineBrush, BasePath);
				}
			}
			else {
				Color LineColour = GetColour(stroke);
				Pen LinePen = new Pen(LineColour);
				currGraphics.DrawPath(LinePen, BasePath);
			}
		}

		private void DrawPolygonOutline(XmlNode Part, Pen DrawPen) {
			string PointData = Part.Attributes["points"].Value;
			List<string> PointList = PointData.Split(' ').ToList();
			List<PointF> Points = new List<PointF>();
			foreach (string Point in PointList) {
				List<float> Coords = Point.Split(',').Select(float.Parse).ToList();
				Points.Add(new PointF(Coords[0], Coords[1]));
			}
			PointF[] BasePoints = Points.ToArray();
			GraphicsPath BasePath = new GraphicsPath();
			BasePath.AddPolygon(BasePoints);
			this.ScalePath(BasePath, this.scaleFactor);
			currGraphics.DrawPath(DrawPen, BasePath);
		}


		private void DrawPathFill(XmlNode Part, string fill, string stroke) {
			// Only upper-case M, L and A commands are recognised. Any other letters in the data
			// are skipped while the regex scans for the next match.
			string RegexPattern = @"(?<Type>M|L|A)[ ]*(?<Data>[ 0-9.,-]*)";
			string pathData = Part.Attributes["d"].Value;
			pathData = pathData.Replace("\t", string.Empty);
			pathData = pathData.Replace("\r\n", " ");
			Regex SVGPath = new Regex(RegexPattern);
			Match PathCoordinates = SVGPath.Match(pathData);
			PointF Current;
			// The current point starts at (0,0), so a path whose first command is L draws from the
			// origin.
			Current = new PointF();
			GraphicsPath Path = new GraphicsPath();
			while (PathCoordinates.Success) {
				string CurrType = PathCoordinates.Groups["Type"].Value;
				string CurrData = PathCoordinates.Groups["Data"].Value;
				switch (CurrType) {
					case "M":
						List<float> MCoords = CurrData.Split(',').Select(float.Parse).ToList();
						Current.X = MCoords[0];
						Current.Y = MCoords[1];
						break;
					case "L":
						List<float> LCoords = CurrData.Split(',').Select(float.Parse).ToList();
						// The segment starts from the previous end point, and Current is then
						// moved to the new end point.
						Path.AddLine(Current, new PointF(LCoords[0], LCoords[1]));
						Current.X = LCoords[0];
						Current.Y = LCoords[1];
						break;
					case "A":
						List<string> ArcData = CurrData.Split(' ').ToList();
						// AddGraphicsArc returns the arc's end point through Current, so the next
						// L or A continues from there.
						this.AddGraphicsArc(Current, ArcData, Path, out Current);
						break;
				}
				PathCoordinates = PathCoordinates.NextMatch();
			}
			// Paths are scaled as a whole after parsing, matching polygons and circles.
			this.ScalePath(Path, this.scaleFactor);
			if (fill != "none") {
				if (fill == "Fill")
					currGraphics.FillPath(this.FillBrush, Path);
				else if (fill == "Void")
					currGraphics.FillPath(this.VoidBrush, Path);
				else {
					Color LineColour = GetColour(fill);
					SolidBrush LineBrush = new SolidBrush(LineColour);
					currGraphics.FillPath(LineBrush, Path);
				}
			}
			else {
				Color LineColour = GetColour(stroke);
				Pen LinePen = new Pen(LineColour);
				currGraphics.DrawPath(LinePen, Path);
			}
		}

		private void DrawPathOutline(XmlNode Part, Pen DrawPen) {
			string RegexPattern = @"(?<Type>M|L|A)[ ]*(?<Data>[ 0-9.,-]*)";
			string pathData = Part.Attributes["d"].Value;
			pathData = pathData.Replace("\t", string.Empty);
			pathData = pathData.Replace("\r\n", " ");
			Regex SVGPath = new Regex(RegexPattern);
			Match PathCoordinates = SVGPath.Match(pathData);
			PointF Current;
			Current = new PointF();
			GraphicsPath Path = new GraphicsPath();
			while (PathCoordinates.Success) {
				string CurrType = PathCoordinates.Groups["Type"].Value;
				string CurrData = PathCoordinates.Groups["Data"].Value;
				switch (CurrType) {
					case "M":
						List<float> MCoords = CurrData.Split(',').Select(float.Parse).ToList();
						Current.X = MCoords[0];
						Current.Y = MCoords[1];
						break;
					case "L":
						List<float> LCoords = CurrData.Split(',').Select(float.Parse).ToList();
						Path.AddLine(Current, new PointF(LCoords[0], LCoords[1]));
						Current.X = LCoords[0];
						Current.Y = LCoords[1];
						break;
					case "A":
						List<string> ArcData = CurrData.Split(' ').ToList();
						this.AddGraphicsArc(Current, ArcData, Path, out Current);
						break;
				}
				PathCoordinates = PathCoordinates.NextMatch();
			}
			this.ScalePath(Path, this.scaleFactor);
			currGraphics.DrawPath(DrawPen, Path);
		}

		private void DrawCircleFill(XmlNode Part, string fill, string stroke) {
			float OriginX = (float)Convert.ToDouble(Part.Attributes["cx"].Value);
			float OriginY = (float)Convert.ToDouble(Part.Attributes["cy"].Value);
			float Radius = (float)Convert.ToDouble(Part.Attributes["r"].Value);
			float x = OriginX - Radius;
			float y = OriginY - Radius;
			float CircWidth = Radius * 2;
			float CircHeight = CircWidth;
			RectangleF bounds = new RectangleF(x, y, CircWidth, CircHeight);
			GraphicsPath Path = new GraphicsPath();
			// A full 360-degree arc over the bounding square produces the circle outline as a
			// path, so it can be scaled like the other shapes.
			Path.AddArc(bounds, 0, 360);
			this.ScalePath(Path, this.scaleFactor);
			if (fill != "none") {
				if (fill == "Fill")
					currGraphics.FillPath(this.FillBrush, Path);
				else if (fill == "Void")
					currGraphics.FillPath(this.VoidBrush, Path);
				else {
					Color LineColour = GetColour(fill);
					SolidBrush LineBrush = new SolidBrush(LineColour);
					currGraphics.FillPath(LineBrush, Path);
				}
			}
			else {
				Color LineColour = GetColour(stroke);
				Pen LinePen = new Pen(LineColour);
				currGraphics.DrawPath(LinePen, Path);
			}
		}

		private void DrawCircleOutline(XmlNode Part, Pen DrawPen) {
			float OriginX = (float)Convert.ToDouble(Part.Attributes["cx"].Value);
			float OriginY = (float)Convert.ToDouble(Part.Attributes["cy"].Value);
			float Radius = (float)Convert.ToDouble(Part.Attributes["r"].Value);
			float x = OriginX - Radius;
			float y = OriginY - Radius;
			float CircWidth = Radius * 2;
			float CircHeight = CircWidth;
			RectangleF bounds = new RectangleF(x, y, CircWidth, CircHeight);
			GraphicsPath Path = new GraphicsPath();
			Path.AddArc(bounds, 0, 360);
			this.ScalePath(Path, this.scaleFactor);
			currGraphics.DrawPath(DrawPen, Path);
		}

		/// <summary>
		/// Tokens are "rx,ry", sweep angle in degrees, "large,sweep" flags and "x,y" end point.
		/// Only rx is used, so arcs are always circular.
		/// </summary>
		private void AddGraphicsArc(PointF StartPoint, List<string> ArcData, GraphicsPath GPath, out PointF EndPoint) {
			string Radii = ArcData[0];
			List<float> radius = Radii.Split(',').Select(float.Parse).ToList();
			float SweepAngle = (float)Convert.ToDouble(ArcData[1]);
			string FlagsData = ArcData[2];
			List<int> ArcFlags = FlagsData.Split(',').Select(int.Parse).ToList();
			string EndPointData = ArcData[3];
			List<float> EndPointCoords = EndPointData.Split(',').Select(float.Parse).ToList();
			// A sweep flag of 0 negates the angle. GDI+ draws positive sweeps clockwise on screen,
			// so 0 draws the arc the other way.
			if (ArcFlags[1] == 0)
				SweepAngle = -SweepAngle;
			EndPoint = new PointF();
			EndPoint.X = EndPointCoords[0];
			EndPoint.Y = EndPointCoords[1];
			// The centre is found from the unsigned sweep. CalcArcCentre then uses the raw flag
			// string to choose the side of the chord.
			PointF ArcCentre = CalcArcCentre(radius[0], StartPoint, EndPoint, ArcData[2], Math.Abs(SweepAngle)); 
			float StartAngle = CalcAngleBetweenPoints(ArcCentre, StartPoint);
			float ArcStartAngle = (float)(StartAngle * 180 / Math.PI);
			// Example: start (0,0), end (10,0), r 7.07, sweep 90, flags "0,1" gives centre (5,5).
			// The start angle is 225°, and sweeping +90° ends at 315°, which is (10,0).
			GPath.AddArc(ArcCentre.X - radius[0], ArcCentre.Y - radius[0], radius[0] * 2, radius[0] * 2, ArcStartAngle, SweepAngle);
		}

		private PointF CalcArcCentre(float Radius, PointF StartPoint, PointF EndPoint, string LargeArcSweepFlags, float SweepAngle) {
			PointF CalcCentre;
			CalcCentre = new PointF();
			// The centre lies on a line from the start point rotated away from the chord by the
			// base angle of an isosceles triangle, with the centre at the apex.
			float StartToEndHypAngle = CalcAngleBetweenPoints(StartPoint, EndPoint);
			float TriangleAngle;
			// Base angle is (180 - sweep)/2. Sweep 90 gives 45°, sweep 270 uses 360-270=90 and
			// also gives 45°, and sweep 180 puts the centre on the chord.
			if (SweepAngle < 180)
				TriangleAngle = 180 - ((SweepAngle / 2) + 90);
			else if (SweepAngle == 180)
				TriangleAngle = 0;
			else
				TriangleAngle = 180 - (((360 - SweepAngle) / 2) + 90);
			TriangleAngle = (float)(TriangleAngle * Math.PI / 180);
			float CentreAngle = 0;
			// Equal flags ("0,0" or "1,1") rotate the centre line one way from the chord, mixed
			// flags the other way.
			if (LargeArcSweepFlags == "0,0" || LargeArcSweepFlags == "1,1") {
				CentreAngle = StartToEndHypAngle - TriangleAngle;
			}
			else {
				CentreAngle = StartToEndHypAngle + TriangleAngle;
			}
			// Stepping one radius from the start point along that angle lands on the centre.
			CalcCentre = this.CalcPointAtAngle(StartPoint, CentreAngle, Radius);
			return CalcCentre;
		}

		private PointF CalcMidPoint(PointF Point1, PointF Point2) {
			PointF returnPoint = new PointF() {
				X = (Point1.X + Point2.X) / 2,
				Y = (Point1.Y + Point2.Y) / 2
			};
			return returnPoint;
		}

		private float CalcScaleFactor(XmlNode SVGData, Control TargetControl) {
			float Scale;
			string RegexWidthPattern = GARDANIA.PatternsRegex.RegexPatterns.DecimalNumberPattern("Number") + "px";
			string RegexHeightPattern = GARDANIA.PatternsRegex.RegexPatterns.DecimalNumberPattern("Number") + "px";
			string DataWidth = SVGData.Attributes["width"].Value;
			string DataHeight = SVGData.Attributes["height"].Value;
			Regex WidthRegex = new Regex(RegexWidthPattern);
			Regex HeightRegex = new Regex(RegexHeightPattern);
			Match WidthMatch = WidthRegex.Match(DataWidth);
			Match HeightMatch = HeightRegex.Match(DataHeight);
			double SVGWidth = Convert.ToDouble(WidthMatch.Groups["Number"].Value);
			double SVGHeight = Convert.ToDouble(HeightMatch.Groups["Number"].Value);
			int ControlWidth = TargetControl.Width;
			int ControlHeight = TargetControl.Height;
			Scale = 1;
			// Fit to width first, then shrink to fit height. Example: a 283×303 box and a
			// 100×200px symbol give 2.83, but 200×2.83=566>303, so the scale becomes
			// 303/200≈1.515.
			Scale = (float)(ControlWidth / SVGWidth);
			if (SVGHeight * Scale > ControlHeight)
				Scale = (float)(Scale * (ControlHeight / (SVGHeight * Scale)));
			return Scale;
		}

		private float CalcDistBetweenPoints(PointF Point1, PointF Point2) {
			float Dist = 0;
			Dist = (float)Math.Sqrt((Math.Pow(Point2.X - Point1.X, 2)) + (Math.Pow(Point2.Y - Point1.Y, 2)));
			return Dist;
		}

		private float CalcAngleBetweenPoints(PointF Point1, PointF Point2) {
			float Angle = 0;
			// A vertical pair divides by zero and Atan gives ±π/2, which the else branch maps to
			// π/2 or 3π/2. Identical points give NaN.
			Angle = (float)Math.Atan((Point2.Y - Point1.Y) / (Point2.X - Point1.X));
			// Maps the result to a full-circle angle in y-down screen coordinates. A point
			// straight to the right yields 2π rather than 0.
			if (Point2.X > Point1.X) {
				if (Point2.Y > Point1.Y)
					Angle = (float)Math.Abs(Angle);
				else
					Angle = (float)((Math.PI * 2) - Math.Abs(Angle));
			}
			else {
				if (Point2.Y > Point1.Y)
					Angle = (float)(Math.PI - Math.Abs(Angle));
				else
					Angle = (float)(Math.PI + Math.Abs(Angle));
			}
			return Angle;
		}

		private PointF CalcPointAtAngle(PointF StartPoint, float AngleRadians, float Distance) {
			PointF CalculatedPoint = new PointF() {
				X = (float)(StartPoint.X + Distance * Math.Cos(AngleRadians)),
				Y = (float)(StartPoint.Y + Distance * Math.Sin(AngleRadians))
			};
			return CalculatedPoint;
		}

		private Color GetColour(string ColourString) {
			Color TargetColour;
			TargetColour = new Color();
			// The regex itself is case-sensitive and allows no spaces, so only "rgb(r,g,b)"
			// parses. A component over 255 makes Color.FromArgb throw.
			if (ColourString.ToLower().Contains("rgb")) {
				Regex RGBRegex = new Regex(@"rgb\((?<Red>[0-9]{1,3}),(?<Green>[0-9]{1,3}),(?<Blue>[0-9]{1,3})\)");
				Match RGBMatch = RGBRegex.Match(ColourString);
				int Red = Convert.ToInt32(RGBMatch.Groups["Red"].Value);
				int Green = Convert.ToInt32(RGBMatch.Groups["Green"].Value);
				int Blue = Convert.ToInt32(RGBMatch.Groups["Blue"].Value);
				TargetColour = Color.FromArgb(Red, Green, Blue);
			}
			else {
				// A name that is not a known colour gives a colour with an ARGB value of zero, so
				// nothing visible is painted.
				TargetColour = Color.FromName(ColourString);
			}
			return TargetColour;
		}

		private void ScalePath(GraphicsPath PathToScale, float ScaleFactor) {
			Matrix ScaleMatrix = new Matrix();
			ScaleMatrix.Scale(ScaleFactor, ScaleFactor);
			PathToScale.Transform(ScaleMatrix);
		}

		private void SetBitmapAndGraphics(RectangleF SymBounds) {
			// Each side gets 2 pixels added before truncation. For example, 141.6 becomes 143.
			this.bitmapWidth = (int)Math.Truncate(SymBounds.Width + 2);
			this.bitmapHeight = (int)Math.Truncate(SymBounds.Height + 2);
			this.symBitmap = new Bitmap(this.bitmapWidth, this.bitmapHeight);
			this.currGraphics = Graphics.FromImage(this.symBitmap);
			currGraphics.Clear(Color.Transparent);
		}

		private void RefreshControlBackground(PictureBox Target, Bitmap SourceBitmap) {
			// The clone keeps the displayed image separate from symBitmap, which the next redraw
			// replaces.
			this.TargetBitmap = SourceBitmap.Clone(new Rectangle(0, 0, SourceBitmap.Width, SourceBitmap.Height), SourceBitmap.PixelFormat);
			Target.BackgroundImage = this.TargetBitmap;
		}

		private void pictureBox_Resize(object sender, EventArgs e) {
			// Resize can fire before the tree is filled. Otherwise the symbol is redrawn at a
			// scale that fits the new size.
			if(this.treeView.Nodes.Count>0 && this.treeView.SelectedNode!=null)
				this.DisplaySVGData();
		}

		private void treeView_DoubleClick(object sender, EventArgs e) {
			TreeNode SelNode = this.treeView.SelectedNode;
			if(SelNode!=null) {
				// Only symbol nodes (level 1) can be chosen. Setting DialogResult closes a form
				// shown with ShowDialog and returns OK to the caller.
				if(SelNode.Level==1) {
					this.SelectedSymbol = SelNode.Name;
					this.SelectedSymbolGroup = SelNode.Parent.Name;
					this.DialogResult = DialogResult.OK;
				}
			}
		}
	}
}
