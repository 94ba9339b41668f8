/*
 * Builds a sign face from a SignDefinition in one of two forms: a transparent bitmap that is shown
 * on a Windows Forms control, or a collection of AutoCAD database objects. Both paths draw the
 * board shape first, which fixes the sign's bounds and, for the bitmap, the scale factor, bitmap
 * and Graphics held in fields. Each path then runs display orders 1 through the combined word and
 * symbol count, drawing the matching words and then the matching symbols on each pass. Offsets and
 * sizes are given in sign units and multiplied by the shared scaleFactor, which the AutoCAD path
 * sets to 1. An AutoCAD build can instead read an EMF file and convert its records directly.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using GARDANIA.MUTCD.Characters;
using GARDANIA.MUTCD.SignSymbols;
using Autodesk.AutoCAD.DatabaseServices;
using System.Drawing;
using System.Windows.Forms;
using GARDANIA.WMFEMFTools;
using System.Xml.Linq;
using System.IO;
using GARDANIA.WMFEMFTools.EMFRecords;
using GARDANIA.MUTCD;
using System.Diagnostics;
using GARDANIA.MUTCD.SignColours;
using GARDANIA.MUTCD.SignShapes;

namespace GARDANIA.MUTCD.SignFaces
{
    using SignColours = GARDANIA.MUTCD.SignColours.SignColours;

    /// <summary>
    /// Main class to generate a sign shape, text and symbols
    /// from the sign definition
    /// </summary>
    public class BuildSign
    {

        /// <summary>
        /// Sign definition node that is handed to the shape constructors (Diamond, Octagonal,
        /// Cross1350, the route markers and others). Every constructor except the parameterless one
        /// sets it before any shape is built.
        /// </summary>
        public XmlNode rootnode;
        /// <summary>
        /// Sign units to pixels. GetScaleFactor sets it for the bitmap path and the AutoCAD
        /// CreateSignShape sets it to 1. Word and symbol placement read it afterwards, so it must
        /// be set before either runs.
        /// </summary>
        public float scaleFactor;
        /// <summary>
        /// Drawing surface that holds the board, words and symbols. SetBitmapAndGraphics replaces
        /// it for each shape. It stays null when no shape case ran or when a Rectangular board
        /// reported a message.
        /// </summary>
        public Bitmap signBitmap = null;
        /// <summary>
        /// Copy of signBitmap that is set as the target control's BackgroundImage. Because the
        /// control gets its own copy, it does not hold signBitmap itself.
        /// </summary>
        public Bitmap controlBitmap = null;
        /// <summary>
        /// Unscaled bounds of the board as its shape class reports them. Every shape case sets this
        /// field before scaling or drawing.
        /// </summary>
        public RectangleF signBounds;
        /// <summary>
        /// Pixel size of signBitmap after scaling and truncation. The left guide arrow uses the
        /// width as the mirror offset.
        /// </summary>
        public int bitmapWidth;
        public int bitmapHeight;
        /// <summary>
        /// Graphics over signBitmap. The board, every word and every symbol are drawn through it,
        /// so its transform must be reset once the board has been drawn.
        /// </summary>
        public Graphics curGraphics;

        /// <summary>
        /// Leaves every field at its default, so scaleFactor is 0 and there is no bitmap. The
        /// public GetCharacterSeries and GetSpacingMode read no fields, so they work on an object
        /// built this way.
        /// </summary>
        public BuildSign() { }

        /// <summary>
        /// Bitmap build for a control. It draws the board, then the words and symbols by display
        /// order, and puts a copy on TargetControl's background. A copy of the finished bitmap
        /// comes back through signBitmapOut. SymbolSourceNode supplies the symbol geometry, and
        /// signDefinitionRootnode is what the shape constructors read.
        /// </summary>
        public BuildSign(XmlNode SymbolSourceNode, SignDefinition InputSignDefinition, XmlNode signDefinitionRootnode, Control TargetControl, out Bitmap signBitmapOut)
        {
            rootnode = signDefinitionRootnode; //set the child symbol xml source..
            string Rect_OutError;
            float SignShapeWidth, SignShapeHeight;

            //Shape and background
            CreateSignShape(InputSignDefinition, TargetControl, out SignShapeWidth, out SignShapeHeight, out Rect_OutError);

            int TotalWordsandSymbols;
            // One pass per word and per symbol. For example, 2 words and 1 symbol give passes 1, 2
            // and 3. An item whose order is above this count, or is not written as a plain integer
            // such as "01", never matches a pass.
            TotalWordsandSymbols = InputSignDefinition.Words.Count + InputSignDefinition.Symbols.Count;

            // Both tests are needed. An unknown shape name leaves the message empty but the bitmap
            // null, and then nothing is drawn and no message appears.
            if (Rect_OutError == string.Empty && signBitmap != null)
            {
                //process per display order..
                for (int DisplayOrder = 1; DisplayOrder <= TotalWordsandSymbols; DisplayOrder++)
                {
                    // Within one pass all matching words are drawn before the matching symbols.
                    // Later passes paint over earlier ones, so display order sets the stacking on
                    // the bitmap.
                    ProcessSignDefinitionWords(InputSignDefinition, DisplayOrder, SignShapeWidth, SignShapeHeight);
                    ProcessSymbols(SymbolSourceNode, InputSignDefinition, DisplayOrder);
                }
                // The control is updated only after every pass, so it shows the finished face and
                // not a partly drawn one.
                RefreshControlBackground(TargetControl);
            }
            else if (Rect_OutError != string.Empty)
            {
                // A guide arrow that reports a message has already been drawn, so its board-only
                // bitmap is still returned below.
                MessageBox.Show(Rect_OutError);
            }

            // The caller gets a 32-bit ARGB Clone of the full bitmap, or null when no bitmap was
            // made. The object keeps signBitmap for its own use.
            signBitmapOut = signBitmap == null ? null : signBitmap.Clone(new Rectangle(0, 0, signBitmap.Width, signBitmap.Height), System.Drawing.Imaging.PixelFormat.Format32bppArgb);

        }

        /// <summary>
        /// Same build as the XmlNode overload, but the symbol source and sign definition arrive as
        /// LINQ to XML elements. Each is first converted into an XmlDocument, because Symbol and
        /// the shape classes take XmlNode.
        /// </summary>
        public BuildSign(XElement SymbolSourceNode, SignDefinition InputSignDefinition, XElement signDefinitionRootNode, Control TargetControl, out Bitmap signBitmapOut)
        {

            XmlDocument TempDoc = new XmlDocument();
            // XElement.ToString writes the element without an XML declaration, so FirstChild of
            // the reloaded document is the element itself.
            TempDoc.Load(new StringReader(SymbolSourceNode.ToString()));

            XmlNode SymbolSourceNode2 = TempDoc.FirstChild;


            System.Xml.XmlDocument OrigSystemSign = new System.Xml.XmlDocument();
            OrigSystemSign.Load(new System.IO.StringReader(signDefinitionRootNode.ToString()));
            // The definition is rebuilt through a second document in the same way, and its root
            // element becomes the rootnode that the shape constructors read.
            rootnode = OrigSystemSign.FirstChild;

            string Rect_OutError;
            float SignShapeWidth, SignShapeHeight;

            //Shape and background
            CreateSignShape(InputSignDefinition, TargetControl, out SignShapeWidth, out SignShapeHeight, out Rect_OutError);

            int TotalWordsandSymbols;
            TotalWordsandSymbols = InputSignDefinition.Words.Count + InputSignDefinition.Symbols.Count;

            if (Rect_OutError == string.Empty && signBitmap != null)
            {
                //process per display order..
                for (int DisplayOrder = 1; DisplayOrder <= TotalWordsandSymbols; DisplayOrder++)
                {

                    ProcessSignDefinitionWords(InputSignDefinition, DisplayOrder, SignShapeWidth, SignShapeHeight);
                    // Passes the converted node and not the XElement. Otherwise the pass loop is
                    // the same as in the XmlNode overload.
                    ProcessSymbols(SymbolSourceNode2, InputSignDefinition, DisplayOrder);
                }
                RefreshControlBackground(TargetControl);
            }
            else if (Rect_OutError != string.Empty)
            {
                MessageBox.Show(Rect_OutError);
            }

            // Null when no shape case created a bitmap. Otherwise a 32-bit ARGB Clone, as in the
            // other bitmap constructor.
            signBitmapOut = signBitmap == null ? null : signBitmap.Clone(new Rectangle(0, 0, signBitmap.Width, signBitmap.Height), System.Drawing.Imaging.PixelFormat.Format32bppArgb);


        }

        /// <summary>
        /// AutoCAD build. It returns the board, words and symbols as database objects in
        /// SignEntities, together with the unscaled sign size, and can hatch the filled areas. When
        /// the definition names an image file, the EMF records in that file are converted instead.
        /// timeReport receives one timing row for the word and symbol passes.
        /// </summary>
        public BuildSign(XmlNode SymbolSourceNode, SignDefinition InputSignDefinition, XmlNode signDefinitionRootnode, out DBObjectCollection SignEntities, out float signShapeWidth, out float signShapeHeight, StreamWriter timeReport, bool Hatch)
        {
            rootnode = signDefinitionRootnode; //set the child symbol xml source..
            // Zero unless an EMF header or a shape case supplies a size.
            signShapeWidth = 0;
            signShapeHeight = 0;
            string Rect_OutError;

            // Any non-empty path, whitespace included, takes the EMF route, and then the shape,
            // words and symbols of the definition are not read.
            if (InputSignDefinition.ImageFilePath != string.Empty && InputSignDefinition.ImageFilePath != null)
            {
                //retrieve file and get processing..
                WMFTools wmfProcessor = new WMFTools();
                // The file's records come back as two lists, WMFRecords and EMFRecords. Which list
                // is filled decides the branch below.
                wmfProcessor.ProcessEMFFileBytes(InputSignDefinition.ImageFilePath);

                SignEntities = new DBObjectCollection();

                // When WMF records are present, nothing is added, so SignEntities stays empty and
                // the size stays at zero.
                if (wmfProcessor.WMFRecords.Count > 0)
                {
                    //WMF Records Need to get translated for this to work..
                }
                else
                {
                    foreach (EMFRecord EmfRecord in wmfProcessor.EMFRecords)
                    {
                        // The numeric record type is cast to the enum and its name is lower-cased.
                        // A header record therefore matches "emr_header" whatever the casing of
                        // the enum member. A value with no named member prints as a number and
                        // matches nothing.
                        var x = (GARDANIA.WMFEMFTools.Enumerators.EMFRecordType)EmfRecord.RecordType;
                        string recordType = x.ToString().ToLower();

                        // Every record is converted, the header included, before its type is
                        // tested, and the entities are appended in file order.
                        EmfRecord.RecordToACAD(SignEntities);

                        //add witdth and heigt attributes                    
                        if (recordType == "emr_header")
                        {
                            // The size comes from the header's Bounds. If a file had more than one
                            // header, the last one read would win.
                            EMFHeader header = (EMFHeader)EmfRecord;
                            signShapeWidth = header.Header.Bounds.Width;
                            signShapeHeight = header.Header.Bounds.Height;

                        }


                    }


                }
            }
            else
            {

                //Shape and background
                SignEntities = CreateSignShape(InputSignDefinition, out signShapeWidth, out signShapeHeight, out Rect_OutError, Hatch);

                // Same pass count as in the bitmap build: one pass per word and per symbol.
                int TotalWordsandSymbols;
                TotalWordsandSymbols = InputSignDefinition.Words.Count + InputSignDefinition.Symbols.Count;
                int totalVictorianWordLength = 0;

                // Total character count of every word, used only in the timing row. A word whose
                // text is null throws here.
                foreach (WordDefinition wd in InputSignDefinition.Words) totalVictorianWordLength = totalVictorianWordLength + wd.Word.Length;


                // A Rectangular board that reported a message also gets no words or symbols. An
                // unknown shape name leaves the message empty, so its words and symbols are still
                // added to an empty collection.
                if (Rect_OutError == string.Empty)
                {
                    // The stopwatch covers only the word and symbol passes, not the board built
                    // above.
                    Stopwatch vicStopWatch = new Stopwatch();
                    vicStopWatch.Start();

                    //process per display order..
                    for (int DisplayOrder = 1; DisplayOrder <= TotalWordsandSymbols; DisplayOrder++)
                    {

                        // Words are placed in raw sign units here, because the AutoCAD
                        // CreateSignShape set scaleFactor to 1.
                        ProcessSignDefinitionWordsToACAD(InputSignDefinition, DisplayOrder, signShapeWidth, signShapeHeight, SignEntities, Hatch);
                        ProcessSymbolsACAD(SymbolSourceNode, InputSignDefinition, DisplayOrder, SignEntities, Hatch);
                    }

                    vicStopWatch.Stop();

                    // For example, 2 words "STOP" and "AHEAD" with 1 symbol, taking 12.3456 ms,
                    // write "2,9,1,00:00:00.0123456,". Every field ends with a comma and no line
                    // break is written, so the row stays open.
                    timeReport.Write(string.Format("{0},{1},{2},{3},", InputSignDefinition.Words.Count, totalVictorianWordLength, InputSignDefinition.Symbols.Count, vicStopWatch.Elapsed));

                }

            }
        }

        #region Word Processing

        /// <summary>
        /// Draws onto curGraphics the words whose display order matches this pass. The word height,
        /// width and offsets are multiplied by scaleFactor. Cross signs and sign R6-25 are centred
        /// differently from every other sign.
        /// </summary>
        private void ProcessSignDefinitionWords(SignDefinition InputSignDefinition, int DisplayOrderTest, float SignShapeWidth, float SignShapeHeight)
        {
            foreach (WordDefinition WrdDef in InputSignDefinition.Words)
            {
                // The order is compared as text with the pass number. A word with a null or empty
                // order passes this test on every pass, not only the first.
                if (WrdDef.DisplayOrder == DisplayOrderTest.ToString() || WrdDef.DisplayOrder == null || WrdDef.DisplayOrder == string.Empty)
                {
                    float WordHeight = (float)Convert.ToDouble(WrdDef.Height);
                    float WordHOffset = (float)Convert.ToDouble(WrdDef.HorizontalOffset);
                    float WordVOffset = (float)Convert.ToDouble(WrdDef.VerticalOffset);
                    float WordRotation = 0;
                    float WordWidth = 0;

                    string WordSeries = WrdDef.Series;
                    string WordSpacing = WrdDef.SpacingMode;
                    string WordJustify = WrdDef.Justification;
                    string Word = WrdDef.Word;
                    string Fill = WrdDef.FillColour;
                    string Void = WrdDef.VoidColour;

                    // Rotation and width are optional, and a missing value counts as 0. That 0
                    // chooses between the CreateWord overloads and the DrawWord overloads below.
                    if (WrdDef.Rotation != null && WrdDef.Rotation != string.Empty) WordRotation = (float)Convert.ToDouble(WrdDef.Rotation);
                    if (WrdDef.WordWidth != null && WrdDef.WordWidth != string.Empty) WordWidth = (float)Convert.ToDouble(WrdDef.WordWidth);

                    SolidBrush FillBrush;
                    SolidBrush VoidBrush;

                    // A bad colour name only raises a message. Drawing then goes on with whatever
                    // brush the lookup left in the out parameter.
                    if (!SignColours.GetColourBrushByName(Fill, out FillBrush)) MessageBox.Show("Invalid Colour (" + Fill + "), please edit and try again");
                    if (!SignColours.GetColourBrushByName(Void, out VoidBrush)) MessageBox.Show("Invalid Colour (" + Void + "), please edit and try again");

                    // A new Word is made for each definition, so glyphs and spacing never carry
                    // over from one word to the next.
                    GARDANIA.MUTCD.Characters.Word wrd = new GARDANIA.MUTCD.Characters.Word();
                    Justification WordJustification = GetJustification(WordJustify);

                    //test for cross/plus legends and guideway marker - break the standard
                    if (InputSignDefinition.Shape == "Cross" || InputSignDefinition.Name == "R6-25")
                    {
                        // Harness the CreateWord function to handle heights and widths

                        wrd.CreateWord(Word, GetCharacterSeries(WordSeries), WordWidth * scaleFactor, WordHeight * scaleFactor);
                        // On a cross or on R6-25, only these four texts are placed, each anchored
                        // at the board centre. Any other text is built by CreateWord but never
                        // drawn.
                        switch (Word)
                        {
                            case "RAIL":
                            case "TRAM":
                                // For example, a 600 x 600 board at scaleFactor 0.5 puts the
                                // anchor at (150, 150). The scaled offsets are passed separately
                                // so DrawWord can apply them relative to that anchor.
                                PointF WordLocation1 = new PointF(SignShapeWidth / 2 * scaleFactor, SignShapeHeight / 2 * scaleFactor);
                                wrd.DrawWord(WordLocation1, WordHOffset * scaleFactor, WordVOffset * scaleFactor, WordRotation, WordJustification, curGraphics, FillBrush, VoidBrush);
                                break;
                            case "WAY":
                                PointF WordLocation2 = new PointF(SignShapeWidth / 2 * scaleFactor, SignShapeHeight / 2 * scaleFactor);
                                wrd.DrawWord(WordLocation2, WordHOffset * scaleFactor, WordVOffset * scaleFactor, WordRotation, WordJustification, curGraphics, FillBrush, VoidBrush);
                                break;
                            case "CROSSING":
                                PointF WordLocation3 = new PointF(SignShapeWidth / 2 * scaleFactor, SignShapeHeight / 2 * scaleFactor);
                                wrd.DrawWord(WordLocation3, WordHOffset * scaleFactor, WordVOffset * scaleFactor, WordRotation, WordJustification, curGraphics, FillBrush, VoidBrush);
                                break;
                        }
                    }
                    else
                    {
                        // Rotated words use the DrawWord overload that takes a rotation angle. Its
                        // offset arguments are zero because the offset is already built into the
                        // location.
                        if (WordRotation != 0)
                        {

                            // An explicit WordWidth fits the word to that width. Without one, the
                            // spacing mode chosen by SpacingMode sets the letter spacing instead.
                            if (WordWidth != 0)
                                wrd.CreateWord(Word, GetCharacterSeries(WordSeries), WordWidth * scaleFactor, WordHeight * scaleFactor);
                            else
                                wrd.CreateWord(Word, GetCharacterSeries(WordSeries), GetSpacingMode(WordSpacing), WordHeight * scaleFactor);

                            // Outside the cross case the offsets are measured from the bitmap's
                            // top-left. For example, offsets (120, 80) at scaleFactor 0.5 give the
                            // point (60, 40).
                            PointF WordLocation = new PointF(WordHOffset * scaleFactor, WordVOffset * scaleFactor);
                            // Zero extra offsets and the given angle. How the text is turned about
                            // this point is left to DrawWord.
                            wrd.DrawWord(WordLocation, 0, 0, WordRotation, WordJustification, curGraphics, FillBrush, VoidBrush);
                        }
                        else
                        {
                            if (WordWidth != 0)
                                wrd.CreateWord(Word, GetCharacterSeries(WordSeries), WordWidth * scaleFactor, WordHeight * scaleFactor);
                            else
                                wrd.CreateWord(Word, GetCharacterSeries(WordSeries), GetSpacingMode(WordSpacing), WordHeight * scaleFactor);

                            PointF WordLocation = new PointF(WordHOffset * scaleFactor, WordVOffset * scaleFactor);
                            // With no rotation, only the justification places the text around the
                            // point.
                            wrd.DrawWord(WordLocation, WordJustification, curGraphics, FillBrush, VoidBrush);
                        }
                    }

                }
            }
        }
        /// <summary>
        /// AutoCAD version of word placement. It adds entities to SignEntities instead of painting,
        /// applies no scale factor, and passes wHatch on to the Word class.
        /// </summary>
        private void ProcessSignDefinitionWordsToACAD(SignDefinition InputSignDefinition, int DisplayOrderTest, float SignShapeWidth, float SignShapeHeight, DBObjectCollection SignEntities, bool wHatch)
        {
            foreach (WordDefinition WrdDef in InputSignDefinition.Words)
            {
                // As in the preview, the match is by text, and a word with no display order is
                // drawn on the first pass only.
                if (WrdDef.DisplayOrder == DisplayOrderTest.ToString() || ((WrdDef.DisplayOrder == null || WrdDef.DisplayOrder == string.Empty) && DisplayOrderTest == 1))
                {
                    // Values stay in sign units because no scaleFactor is applied here. The same
                    // parsing rules hold: null gives 0, and empty or non-numeric text throws.
                    float WordHeight = (float)Convert.ToDouble(WrdDef.Height);
                    float WordHOffset = (float)Convert.ToDouble(WrdDef.HorizontalOffset);
                    float WordVOffset = (float)Convert.ToDouble(WrdDef.VerticalOffset);
                    float WordRotation = 0;
                    float WordWidth = 0;

                    string WordSeries = WrdDef.Series;
                    string WordSpacing = WrdDef.SpacingMode;
                    string WordJustify = WrdDef.Justification;
                    string Word = WrdDef.Word;
                    string FillColour = WrdDef.FillColour;
                    string VoidColour = WrdDef.VoidColour;

                    if (WrdDef.Rotation != null && WrdDef.Rotation != string.Empty) WordRotation = (float)Convert.ToDouble(WrdDef.Rotation);
                    if (WrdDef.WordWidth != null && WrdDef.WordWidth != string.Empty) WordWidth = (float)Convert.ToDouble(WrdDef.WordWidth);

                    SolidBrush FillBrush;
                    SolidBrush VoidBrush;

                    // As in the preview, these brushes reach DrawWordToACAD. A bad name only
                    // raises a message.
                    if (!SignColours.GetColourBrushByName(FillColour, out FillBrush)) MessageBox.Show("Invalid Colour (" + FillColour + "), please edit and try again");
                    if (!SignColours.GetColourBrushByName(VoidColour, out VoidBrush)) MessageBox.Show("Invalid Colour (" + VoidColour + "), please edit and try again");

                    GARDANIA.MUTCD.Characters.Word wrd = new GARDANIA.MUTCD.Characters.Word();
                    Justification WordJustification = GetJustification(WordJustify);

                    //test for cross/plus legends and guideway marker - break the standard
                    if (InputSignDefinition.Shape == "Cross" || InputSignDefinition.Name == "R6-25")
                    {
                        // Harness the CreateWord function to handle heights and widths

                        wrd.CreateWord(Word, GetCharacterSeries(WordSeries), WordWidth, WordHeight);
                        // Only these four texts are placed on a cross or R6-25. The anchor is half
                        // the unscaled board size, so a 600 x 600 board gives (300, 300).
                        switch (Word)
                        {
                            case "RAIL":
                            case "TRAM":
                                PointF WordLocation1 = new PointF(SignShapeWidth / 2, SignShapeHeight / 2);
                                wrd.DrawWordToACAD(WordLocation1, WordHOffset, WordVOffset, WordRotation, WordJustification, SignEntities, FillBrush, VoidBrush, wHatch);
                                break;
                            case "WAY":
                                PointF WordLocation2 = new PointF(SignShapeWidth / 2, SignShapeHeight / 2);
                                wrd.DrawWordToACAD(WordLocation2, WordHOffset, WordVOffset, WordRotation, WordJustification, SignEntities, FillBrush, VoidBrush, wHatch);
                                break;
                            case "CROSSING":
                                PointF WordLocation3 = new PointF(SignShapeWidth / 2, SignShapeHeight / 2);
                                wrd.DrawWordToACAD(WordLocation3, WordHOffset, WordVOffset, WordRotation, WordJustification, SignEntities, FillBrush, VoidBrush, wHatch);
                                break;
                        }
                    }
                    else
                    {
                        // Same choice as in the preview: rotated words carry their offset in the
                        // location and pass zero extra offsets.
                        if (WordRotation != 0)
                        {

                            if (WordWidth != 0)
                                wrd.CreateWord(Word, GetCharacterSeries(WordSeries), WordWidth, WordHeight);
                            else
                                wrd.CreateWord(Word, GetCharacterSeries(WordSeries), GetSpacingMode(WordSpacing), WordHeight);

                            // Offsets are used as raw sign units and placed directly as the anchor
                            // point.
                            PointF WordLocation = new PointF(WordHOffset, WordVOffset);
                            wrd.DrawWordToACAD(WordLocation, 0, 0, WordRotation, WordJustification, SignEntities, FillBrush, VoidBrush, wHatch);
                        }
                        else
                        {
                            if (WordWidth != 0)
                                wrd.CreateWord(Word, GetCharacterSeries(WordSeries), WordWidth, WordHeight);
                            else
                                wrd.CreateWord(Word, GetCharacterSeries(WordSeries), GetSpacingMode(WordSpacing), WordHeight);

                            PointF WordLocation = new PointF(WordHOffset, WordVOffset);
                            wrd.DrawWordToACAD(WordLocation, WordJustification, SignEntities, FillBrush, VoidBrush, wHatch);
                        }
                    }
                }
            }
        }

        #endregion

        #region Symbol Processing

        /// <summary>
        /// Draws onto curGraphics the symbols whose display order matches this pass. Each symbol is
        /// loaded from SymbolSourceNode by name and group, flipped, scaled to any restricted size
        /// and then to the view, moved to its justified point, rotated and painted.
        /// </summary>
        private void ProcessSymbols(XmlNode SymbolSourceNode, SignDefinition InputSignDefinition, int DisplayOrderTest)
        {
            foreach (SymbolDefinition SymbolDef in InputSignDefinition.Symbols)
            {
                // Same text match as for words. A symbol with a null or empty order passes on
                // every pass.
                if (SymbolDef.DisplayOrder == DisplayOrderTest.ToString() || SymbolDef.DisplayOrder == null || SymbolDef.DisplayOrder == string.Empty)
                {
                    // Any exception in parsing, loading, transforming or drawing a symbol is
                    // caught. One message is shown for that symbol and the loop moves on to the
                    // next one.
                    try
                    {
                        string SymbolName = SymbolDef.Name;
                        string SymbolGroup = SymbolDef.Group;
                        string restrictedSymbolWidth = string.Empty;
                        string restrictedSymbolHeight = string.Empty;
                        string SymbolJustify = SymbolDef.Justification;
                        string FlipDirection = SymbolDef.Flip;

                        // Rotation is not optional here. A null value gives 0, but an empty string
                        // throws and so reaches the catch below.
                        float SymRotation = (float)Convert.ToDouble(SymbolDef.Rotation);
                        float SymHOffset = (float)Convert.ToDouble(SymbolDef.HorizontalOffset);
                        float SymVOffset = (float)Convert.ToDouble(SymbolDef.VerticalOffset);

                        // Empty strings stand for "no limit". CalcScaleFactors receives them as
                        // given.
                        if (SymbolDef.SymbolWidth != null && SymbolDef.SymbolWidth != string.Empty) restrictedSymbolWidth = SymbolDef.SymbolWidth;
                        if (SymbolDef.SymbolHeight != null && SymbolDef.SymbolHeight != string.Empty) restrictedSymbolHeight = SymbolDef.SymbolHeight;

                        Justification SymbolJustification = GetJustification(SymbolJustify);

                        string SymFill = SymbolDef.FillColour;
                        string SymVoid = SymbolDef.VoidColour;

                        // The symbol's geometry is looked up in the source node by SymbolName
                        // within SymbolGroup.
                        Symbol sym = new Symbol(SymbolSourceNode, SymbolName, SymbolGroup);

                        // A flip value of "Horizontal" calls FlipY and "Vertical" calls FlipX. Any
                        // other value, null included, leaves the symbol as loaded.
                        if (FlipDirection == "Horizontal")
                            sym.FlipY();
                        else if (FlipDirection == "Vertical")
                            sym.FlipX();

                        // The restricted-size factors come back under the keys "X" and "Y" and are
                        // applied first. The view scale follows, so sym.Bounds ends up in bitmap
                        // pixels.
                        Dictionary<string, float> symbolScaleFactors = sym.CalcScaleFactors(restrictedSymbolWidth, restrictedSymbolHeight);
                        sym.Scale(symbolScaleFactors["X"], symbolScaleFactors["Y"]);
                        sym.Scale(scaleFactor, scaleFactor);

                        // The offsets are scaled inside CalcSymbolLocation, and the bounds are
                        // already scaled, so both are in pixels when the corner is worked out.
                        PointF symbolLocation = CalcSymbolLocation(SymbolJustification, SymHOffset, SymVOffset, sym.Bounds);
                        sym.Translate(symbolLocation.X, symbolLocation.Y);

                        // The pivot is the scaled offset point, which is the same point the
                        // justification aligns to, and not the symbol's centre. A rotation of
                        // exactly 0 skips the call.
                        if (SymRotation != 0f) sym.Rotate(SymRotation, new PointF(SymHOffset * scaleFactor, SymVOffset * scaleFactor));

                        // Colour names and not brushes are passed. The symbol resolves them
                        // itself.
                        sym.DrawSymbol(curGraphics, SymFill, SymVoid);

                    }
                    catch (Exception)
                    {
                        // The message does not name the failing symbol. The remaining symbols in
                        // this pass are still drawn.
                        MessageBox.Show("Please check the sign definition.");
                    }
                }
            }
        }

        /// <summary>
        /// AutoCAD version of symbol placement. It applies the same flip, restricted scaling,
        /// justification and rotation, then adds the symbol's entities to SignEntities, hatched
        /// when sHatch is set.
        /// </summary>
        private void ProcessSymbolsACAD(XmlNode SymbolSourceNode, SignDefinition InputSignDefinition, int DisplayOrderTest, DBObjectCollection SignEntities, bool sHatch)
        {
            foreach (SymbolDefinition SymbolDef in InputSignDefinition.Symbols)
            {
                // Unlike the preview, a symbol with no display order is taken only on pass 1, so
                // it is added to the collection once.
                if (SymbolDef.DisplayOrder == DisplayOrderTest.ToString() || ((SymbolDef.DisplayOrder == null || SymbolDef.DisplayOrder == string.Empty) && DisplayOrderTest == 1))
                {
                    string SymbolName = SymbolDef.Name;
                    string SymbolGroup = SymbolDef.Group;
                    string restrictedSymbolWidth = string.Empty;
                    string restrictedSymbolHeight = string.Empty;
                    string SymbolJustify = SymbolDef.Justification;
                    string FlipDirection = SymbolDef.Flip;

                    // No try block here, so a FormatException from an empty value, or any failure
                    // in loading the symbol, leaves the constructor.
                    float SymRotation = (float)Convert.ToDouble(SymbolDef.Rotation);
                    float SymHOffset = (float)Convert.ToDouble(SymbolDef.HorizontalOffset);
                    float SymVOffset = (float)Convert.ToDouble(SymbolDef.VerticalOffset);

                    if (SymbolDef.SymbolWidth != null && SymbolDef.SymbolWidth != string.Empty) restrictedSymbolWidth = SymbolDef.SymbolWidth;
                    if (SymbolDef.SymbolHeight != null && SymbolDef.SymbolHeight != string.Empty) restrictedSymbolHeight = SymbolDef.SymbolHeight;

                    Justification SymbolJustification = GetJustification(SymbolJustify);

                    string SymFill = SymbolDef.FillColour;
                    string SymVoid = SymbolDef.VoidColour;

                    SolidBrush FillBrush;
                    SolidBrush VoidBrush;

                    // These lookups only report bad or unset colour names. DrawSymbolToACAD below
                    // is given the names themselves.
                    if (!SignColours.GetColourBrushByName(SymFill, out FillBrush)) MessageBox.Show(string.Format("Invalid or unset Fill Colour (" + SymFill + ").{0}please edit and try again", Environment.NewLine));
                    if (!SignColours.GetColourBrushByName(SymVoid, out VoidBrush)) MessageBox.Show(string.Format("Invalid or unset Void Colour (" + SymVoid + ").{0}please edit and try again", Environment.NewLine));

                    Symbol sym = new Symbol(SymbolSourceNode, SymbolName, SymbolGroup);

                    if (FlipDirection == "Horizontal") sym.FlipY();
                    else if (FlipDirection == "Vertical") sym.FlipX();

                    Dictionary<string, float> symbolScaleFactors = sym.CalcScaleFactors(restrictedSymbolWidth, restrictedSymbolHeight);
                    sym.Scale(symbolScaleFactors["X"], symbolScaleFactors["Y"]);
                    // scaleFactor is 1 after the AutoCAD CreateSignShape, so this call keeps sign
                    // units. It is kept so the sequence of steps matches the preview.
                    sym.Scale(scaleFactor, scaleFactor);

                    PointF symbolLocation = CalcSymbolLocation(SymbolJustification, SymHOffset, SymVOffset, sym.Bounds);
                    sym.Translate(symbolLocation.X, symbolLocation.Y);

                    if (SymRotation != 0f) sym.Rotate(SymRotation, new PointF(SymHOffset * scaleFactor, SymVOffset * scaleFactor));

                    // Entities are appended after the board and any earlier words and symbols, so
                    // the collection order follows display order.
                    sym.DrawSymbolToACAD(SignEntities, SymFill, SymVoid, sHatch);

                }
            }
        }



        #endregion

        #region Sign Bounds and Location

        /// <summary>
        /// Turns a justified anchor point into the top-left corner at which a symbol of size
        /// SymBounds must be placed, so that the chosen corner, edge midpoint or centre lands on
        /// the anchor. The offsets arrive in sign units and the bounds in scaled units.
        /// </summary>
        private PointF CalcSymbolLocation(Justification SymbolJustification, float HorOffset, float VertOffset, RectangleF SymBounds)
        {
            PointF outSignShape = new PointF();

            //adust the input - is now relational to the final returned symbol..
            HorOffset = HorOffset * scaleFactor;
            VertOffset = VertOffset * scaleFactor;

            // For example, MC with offsets (100, 50), scaleFactor 0.5 and bounds 40 x 20 gives an
            // anchor of (50, 25) and a result of (50 - 20, 25 - 10) = (30, 15). A value outside
            // these nine cases returns (0, 0).
            switch (SymbolJustification)
            {

                // Top-left: the anchor already is the corner.
                case Justification.TL:
                    outSignShape.X = HorOffset;
                    outSignShape.Y = VertOffset;
                    break;
                case Justification.TC:
                    outSignShape.X = HorOffset - (SymBounds.Width / 2);
                    outSignShape.Y = VertOffset;
                    break;
                case Justification.TR:
                    outSignShape.X = HorOffset - SymBounds.Width;
                    outSignShape.Y = VertOffset;
                    break;
                case Justification.ML:
                    outSignShape.X = HorOffset;
                    outSignShape.Y = VertOffset - (SymBounds.Height / 2);
                    break;
                // Centre: half the width and half the height are taken back so the symbol
                // straddles the anchor.
                case Justification.MC:
                    outSignShape.X = HorOffset - (SymBounds.Width / 2);
                    outSignShape.Y = VertOffset - (SymBounds.Height / 2);
                    break;
                case Justification.MR:
                    outSignShape.X = HorOffset - SymBounds.Width;
                    outSignShape.Y = VertOffset - (SymBounds.Height / 2);
                    break;
                case Justification.BL:
                    outSignShape.X = HorOffset;
                    outSignShape.Y = VertOffset - SymBounds.Height;
                    break;
                case Justification.BC:
                    outSignShape.X = HorOffset - (SymBounds.Width / 2);
                    outSignShape.Y = VertOffset - SymBounds.Height;
                    break;
                // Bottom-right: the full width and height are taken back, so the symbol ends at
                // the anchor on both axes.
                case Justification.BR:
                    outSignShape.X = HorOffset - SymBounds.Width;
                    outSignShape.Y = VertOffset - SymBounds.Height;
                    break;

            }

            // Callers pass this result straight to Symbol.Translate.
            return outSignShape;
        }

        #endregion

        #region Shape and Scale Factor

        /// <summary>
        /// Bitmap board builder. For the named shape it reads sizes and colours from the
        /// definition, builds the shape, fits the scale factor to TargetControl, creates the bitmap
        /// and Graphics, scales the shape and paints it. It reports the unscaled size and any
        /// message from the Rectangular or guide arrow constructor.
        /// </summary>
        private void CreateSignShape(SignDefinition InputSignDefinition, Control TargetControl, out float signShapeWidth, out float signShapeHeight, out string Rect_Out_Message)
        {
            // Defaults hold for a shape name that matches no case. The size is then 0 x 0, the
            // message is empty, and no bitmap is created.
            Rect_Out_Message = string.Empty;
            signShapeWidth = 0;
            signShapeHeight = 0;

            // Matching is exact and case-sensitive, so "circular" matches nothing.
            switch (InputSignDefinition.Shape)
            {
                // Both arrow directions are built with the same GuideArrowRight class; the left
                // arrow is drawn mirrored about the bitmap's centre line.
                case "Guide Arrow Left":
                case "Guide Arrow Right":


                    // Width and height must be whole numbers. Text such as "600.5" makes
                    // Convert.ToInt32 throw FormatException.
                    int GALWidth = Convert.ToInt32(InputSignDefinition.Width);
                    int GALHeight = Convert.ToInt32(InputSignDefinition.Height);

                    int GALEdgeWidth;
                    int GALBorderWidth;
                    // Only the empty string is tested. A null value also gives 0 because
                    // Convert.ToInt32 returns 0 for null, and any other non-integer text throws.
                    if (InputSignDefinition.EdgeWidth != string.Empty)
                    {
                        GALEdgeWidth = Convert.ToInt32(InputSignDefinition.EdgeWidth);
                    }
                    else
                    {
                        GALEdgeWidth = 0;
                    }


                    if (InputSignDefinition.BorderWidth != string.Empty) GALBorderWidth = Convert.ToInt32(InputSignDefinition.BorderWidth); else GALBorderWidth = 0;

                    // An unset border or inside colour falls back to the background colour, so a
                    // definition may give only the background.
                    string GALBackgroundColour = InputSignDefinition.BackgroundColour;
                    string GALBorderColour = InputSignDefinition.BorderColour;
                    string GALInsideColour = InputSignDefinition.InsideColour;

                    string GALSquareCorners = string.Empty;
                    int GALCornerRadius = 0;

                    // Guide Arrow Border
                    if (GALBorderColour == string.Empty || GALBorderColour == null) GALBorderColour = GALBackgroundColour;
                    if (GALInsideColour == string.Empty || GALInsideColour == null) GALInsideColour = GALBackgroundColour;

                    if (InputSignDefinition.SquareCorners != null) GALSquareCorners = InputSignDefinition.SquareCorners;
                    // An empty override is skipped. A value that is not an integer throws.
                    if (InputSignDefinition.CornerRadiusOverride != null && InputSignDefinition.CornerRadiusOverride != string.Empty) GALCornerRadius = Convert.ToInt32(InputSignDefinition.CornerRadiusOverride);

                    SolidBrush GALBackgroundBrush;
                    SolidBrush GALBorderBrush;
                    SolidBrush GALInsideBrush;

                    // Each colour is checked on its own, so a definition with two bad names shows
                    // two messages before the board is drawn.
                    if (!SignColours.GetColourBrushByName(GALBackgroundColour, out GALBackgroundBrush)) MessageBox.Show("Invalid Colour (" + GALBackgroundColour + "), please edit and try again");
                    if (!SignColours.GetColourBrushByName(GALBorderColour, out GALBorderBrush)) MessageBox.Show("Invalid Colour (" + GALBorderColour + "), please edit and try again");
                    if (!SignColours.GetColourBrushByName(GALInsideColour, out GALInsideBrush)) MessageBox.Show("Invalid Colour (" + GALInsideColour + "), please edit and try again");



                    // Unlike Rectangular, the board is scaled and drawn even when this constructor
                    // returns a message. The calling constructor then skips words and symbols and
                    // shows the message.
                    GuideArrowRight gar = new GuideArrowRight(GALWidth, GALHeight, GALEdgeWidth, GALBorderWidth, GALCornerRadius, out Rect_Out_Message);
                    signBounds = gar.Bounds;
                    signShapeWidth = signBounds.Width;
                    signShapeHeight = signBounds.Height;

                    // Order matters here. SetBitmapAndGraphics sizes the bitmap from scaleFactor,
                    // and the shape is scaled only after that, so signBounds still holds unscaled
                    // units.
                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    // The shape is scaled to pixels after the bitmap exists, so its geometry
                    // matches the bitmap.
                    gar.Scale(scaleFactor, scaleFactor);
                    if (InputSignDefinition.Shape == "Guide Arrow Left")
                    {
                        // Both transforms are applied before DrawSign. A point at x lands at
                        // bitmapWidth - x, so on a 300-pixel bitmap x = 20 is drawn at 280.
                        curGraphics.TranslateTransform(bitmapWidth, 0);
                        curGraphics.ScaleTransform(-1, 1);
                    }
                    gar.DrawSign(curGraphics, GALBackgroundBrush, GALBorderBrush, GALInsideBrush);
                    // The lettering and symbols drawn after the board are not mirrored.
                    curGraphics.ResetTransform();
                    break;
                // Circular boards are sized by Diameter and not by Width or Height.
                case "Circular":
                    int HsWidth = Convert.ToInt32(InputSignDefinition.Diameter);
                    // Here the edge and border widths are converted directly. Null gives 0, but an
                    // empty string throws, unlike the guide arrow and rectangle cases that test
                    // for empty first.
                    int HsEdgeWidth = Convert.ToInt32(InputSignDefinition.EdgeWidth);
                    int HsBorderWidth = Convert.ToInt32(InputSignDefinition.BorderWidth);
                    string BoardColor = InputSignDefinition.BackgroundColour;
                    string EdgeColour = InputSignDefinition.BorderColour;
                    string InnerColour = InputSignDefinition.InsideColour;

                    // Same fallback to the background colour for unset edge and inner colours.
                    if (EdgeColour == string.Empty || EdgeColour == null) EdgeColour = BoardColor;
                    if (InnerColour == string.Empty || InnerColour == null) InnerColour = BoardColor;

                    SolidBrush BoardBrush;
                    SolidBrush EdgeBrush;
                    SolidBrush InnerBrush;

                    if (!SignColours.GetColourBrushByName(BoardColor, out BoardBrush)) MessageBox.Show("Invalid Colour (" + BoardColor + "), please edit and try again");
                    if (!SignColours.GetColourBrushByName(EdgeColour, out EdgeBrush)) MessageBox.Show("Invalid Colour (" + EdgeColour + "), please edit and try again");
                    if (!SignColours.GetColourBrushByName(InnerColour, out InnerBrush)) MessageBox.Show("Invalid Colour (" + InnerColour + "), please edit and try again");

                    // The circle's Bounds supply both the width and the height reported for the
                    // sign.
                    Circular cir = new Circular(HsWidth, HsEdgeWidth, HsBorderWidth);
                    signBounds = cir.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    cir.Scale(scaleFactor, scaleFactor);
                    cir.DrawSign(curGraphics, BoardBrush, EdgeBrush, InnerBrush);
                    break;
                // Only Size is read. The board colours are fixed below and ignore the definition's
                // colour fields.
                case "Diamond":

                    int DsSize = Convert.ToInt32(InputSignDefinition.Size);

                    GARDANIA.MUTCD.SignShapes.Diamond dia = new GARDANIA.MUTCD.SignShapes.Diamond(DsSize, rootnode);
                    signBounds = dia.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    dia.Scale(scaleFactor, scaleFactor);
                    // Fixed yellow, black and yellow brushes.
                    dia.DrawSign(curGraphics, SignColours.YellowBrush, SignColours.BlackBrush, SignColours.YellowBrush);

                    break;
                case "Octagon":

                    // A fixed size argument is passed, so the definition's size fields are not
                    // read for this shape.
                    GARDANIA.MUTCD.SignShapes.Octagonal oct = new Octagonal(600, rootnode);
                    signBounds = oct.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    oct.Scale(scaleFactor, scaleFactor);
                    // A null brush goes in the second position, as in the AutoCAD octagon below.
                    oct.DrawSign(curGraphics, SignColours.WhiteBrush, null, SignColours.RedBrush);
                    break;

                // Same parsing and colour fallbacks as the guide arrow. Here, though, a message
                // from the constructor stops the board from being drawn.
                case "Rectangular":
                    int RtWidth = Convert.ToInt32(InputSignDefinition.Width);
                    int RtHeight = Convert.ToInt32(InputSignDefinition.Height);

                    int RtEdgeWidth;
                    int RtBorderWidth;
                    if (InputSignDefinition.EdgeWidth != string.Empty)
                    {
                        RtEdgeWidth = Convert.ToInt32(InputSignDefinition.EdgeWidth);
                    }
                    else
                    {
                        RtEdgeWidth = 0;
                    }


                    // A null border width gives 0 through Convert.ToInt32, and an empty one gives
                    // 0 through this test.
                    if (InputSignDefinition.BorderWidth != string.Empty) RtBorderWidth = Convert.ToInt32(InputSignDefinition.BorderWidth); else RtBorderWidth = 0;

                    string RtBackgroundColour = InputSignDefinition.BackgroundColour;
                    string RtBorderColour = InputSignDefinition.BorderColour;
                    string RtInsideColour = InputSignDefinition.InsideColour;

                    string RtSquareCorners = string.Empty;
                    int RtCornerRadius = 0;

                    // Main Background
                    if (RtBorderColour == string.Empty || RtBorderColour == null) RtBorderColour = RtBackgroundColour;
                    if (RtInsideColour == string.Empty || RtInsideColour == null) RtInsideColour = RtBackgroundColour;

                    if (InputSignDefinition.SquareCorners != null) RtSquareCorners = InputSignDefinition.SquareCorners;
                    if (InputSignDefinition.CornerRadiusOverride != null && InputSignDefinition.CornerRadiusOverride != string.Empty) RtCornerRadius = Convert.ToInt32(InputSignDefinition.CornerRadiusOverride);

                    SolidBrush RtBackgroundBrush;
                    SolidBrush RtBorderBrush;
                    SolidBrush RtInsideBrush;

                    if (!SignColours.GetColourBrushByName(RtBackgroundColour, out RtBackgroundBrush)) MessageBox.Show("Invalid Colour (" + RtBackgroundColour + "), please edit and try again");
                    if (!SignColours.GetColourBrushByName(RtBorderColour, out RtBorderBrush)) MessageBox.Show("Invalid Colour (" + RtBorderColour + "), please edit and try again");
                    if (!SignColours.GetColourBrushByName(RtInsideColour, out RtInsideBrush)) MessageBox.Show("Invalid Colour (" + RtInsideColour + "), please edit and try again");

                    GARDANIA.MUTCD.SignShapes.Rectangular rect;
                    // A corner radius override takes over from SquareCorners. The square-corner
                    // text is used only when the radius is 0 or unset.
                    if (RtCornerRadius == 0)
                        rect = new GARDANIA.MUTCD.SignShapes.Rectangular(RtWidth, RtHeight, RtEdgeWidth, RtBorderWidth, RtSquareCorners, out Rect_Out_Message);
                    else
                        rect = new GARDANIA.MUTCD.SignShapes.Rectangular(RtWidth, RtHeight, RtEdgeWidth, RtBorderWidth, RtCornerRadius, out Rect_Out_Message);

                    // When the constructor reports a message, no bitmap is created, so signBitmap
                    // stays null and the size stays 0.
                    if (Rect_Out_Message == string.Empty)
                    {
                        signBounds = rect.Bounds;
                        signShapeHeight = signBounds.Height;
                        signShapeWidth = signBounds.Width;

                        GetScaleFactor(TargetControl, signBounds);
                        SetBitmapAndGraphics(signBounds);

                        rect.Scale(scaleFactor, scaleFactor);
                        rect.DrawSign(curGraphics, RtBackgroundBrush, RtBorderBrush, RtInsideBrush);
                    }
                    break;
                // Fixed size argument and fixed white, red and white brushes.
                case "Triangle Point Down":
                    TrianglePointDown tpd = new TrianglePointDown(750, rootnode);
                    signBounds = tpd.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    tpd.Scale(scaleFactor, scaleFactor);
                    tpd.DrawSign(curGraphics, SignColours.WhiteBrush, SignColours.RedBrush, SignColours.WhiteBrush);
                    break;
                case "Cross":

                    // Draw a Cross with rounded corners, where the size is determined by the child symbol..
                    Cross1350 crs = new Cross1350(rootnode);
                    // The bounds come from the definition node through Cross1350, so the board
                    // size is read from rootnode and not from SignDefinition.
                    signBounds = crs.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    crs.Scale(scaleFactor, scaleFactor);
                    crs.DrawSign(curGraphics, SignColours.WhiteBrush, null, null);
                    break;

                // Like the cross, Rail_T is built from rootnode alone, and it has only a white
                // board brush.
                case "Rail_T":

                    Rail_T RailT = new Rail_T(rootnode);
                    signBounds = RailT.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    RailT.Scale(scaleFactor, scaleFactor);
                    RailT.DrawSign(curGraphics, SignColours.WhiteBrush, null, null);
                    break;

                // The four route marker shapes follow the same steps with a fixed size argument
                // and fixed brush sets. Only the brushes differ between them.
                case "Route Marker National Routes":


                    GARDANIA.MUTCD.SignShapes.RouteMarkerNR nrm = new GARDANIA.MUTCD.SignShapes.RouteMarkerNR(360, rootnode);
                    signBounds = nrm.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    nrm.Scale(scaleFactor, scaleFactor);
                    nrm.DrawSign(curGraphics, SignColours.WhiteBrush, SignColours.BlackBrush, SignColours.WhiteBrush);
                    break;

                case "Route Marker National Highway":


                    GARDANIA.MUTCD.SignShapes.RouteMarkerNH nhw = new GARDANIA.MUTCD.SignShapes.RouteMarkerNH(360, rootnode);
                    signBounds = nhw.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    nhw.Scale(scaleFactor, scaleFactor);
                    nhw.DrawSign(curGraphics, SignColours.GreenBrush, SignColours.YellowBrush, null);
                    break;

                case "Route Marker State":

                    GARDANIA.MUTCD.SignShapes.RouteMarkerState rms = new GARDANIA.MUTCD.SignShapes.RouteMarkerState(360, rootnode);
                    signBounds = rms.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    rms.Scale(scaleFactor, scaleFactor);
                    rms.DrawSign(curGraphics, SignColours.BlueBrush, SignColours.WhiteBrush, null);
                    break;

                case "Route Marker Tourist":

                    GARDANIA.MUTCD.SignShapes.RouteMarkerTourist rmt = new GARDANIA.MUTCD.SignShapes.RouteMarkerTourist(360, rootnode);
                    signBounds = rmt.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    rmt.Scale(scaleFactor, scaleFactor);
                    rmt.DrawSign(curGraphics, SignColours.BrownBrush, SignColours.WhiteBrush, null);


                    break;
                // Uses its own fixed size argument and green and white brushes.
                case "Kilometre Marker":

                    GARDANIA.MUTCD.SignShapes.KilometreMarker kmm = new GARDANIA.MUTCD.SignShapes.KilometreMarker(450, rootnode);
                    signBounds = kmm.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    kmm.Scale(scaleFactor, scaleFactor);
                    kmm.DrawSign(curGraphics, SignColours.GreenBrush, SignColours.WhiteBrush, null);


                    break;
            }
        }

        /// <summary>
        /// Bitmap board builder driven directly by a sign XML node instead of a SignDefinition. The
        /// shape name is returned through SignShape. It draws only Circular, Diamond, Octagon,
        /// Rectangular, Triangle Point Down, Cross and Rail_T. Any other name leaves the size at 0
        /// and signBitmap as it was.
        /// </summary>
        private void CreateSignShape(XmlNode Sign, Control TargetControl, out string SignShape, out float signShapeWidth, out float signShapeHeight, out string Rect_Out_Message)
        {
            Rect_Out_Message = string.Empty;
            // A missing Shape attribute makes the indexer return null, and reading Value then
            // throws NullReferenceException.
            SignShape = Sign.Attributes["Shape"].Value;
            signShapeWidth = 0;
            signShapeHeight = 0;

            switch (SignShape)
            {

                case "Circular":
                    // Diameter is required for a circle. A missing attribute throws, just as a
                    // missing Shape does.
                    int HsWidth = Convert.ToInt32(Sign.Attributes["Diameter"].Value);
                    int HsEdgeWidth;
                    int HsBorderWidth;
                    // Optional attributes are checked twice: once for absence, and once for a null
                    // or empty value. Either case gives 0.
                    if (Sign.Attributes["EdgeWidth"] != null)
                    {
                        if (Sign.Attributes["EdgeWidth"].Value != null && Sign.Attributes["EdgeWidth"].Value != string.Empty) HsEdgeWidth = Convert.ToInt32(Sign.Attributes["EdgeWidth"].Value); else HsEdgeWidth = 0;
                    }
                    else
                    {
                        HsEdgeWidth = 0;
                    }

                    if (Sign.Attributes["BorderWidth"] != null)
                    {
                        if (Sign.Attributes["BorderWidth"].Value != null && Sign.Attributes["BorderWidth"].Value != string.Empty) HsBorderWidth = Convert.ToInt32(Sign.Attributes["BorderWidth"].Value); else HsBorderWidth = 0;
                    }
                    else
                    {
                        HsBorderWidth = 0;
                    }

                    // BackgroundColour is required. The border and inside colours fall back to it
                    // when they are absent or empty.
                    string BoardColor = Sign.Attributes["BackgroundColour"].Value;
                    string EdgeColour;
                    if (Sign.Attributes["BorderColour"] != null)
                    {
                        if (Sign.Attributes["BorderColour"].Value != null && Sign.Attributes["BorderColour"].Value != string.Empty) EdgeColour = Sign.Attributes["BorderColour"].Value; else EdgeColour = BoardColor;
                    }
                    else
                    {
                        EdgeColour = BoardColor;
                    }

                    string InnerColour;
                    if (Sign.Attributes["InsideColour"] != null)
                    {
                        if (Sign.Attributes["InsideColour"].Value != null && Sign.Attributes["InsideColour"].Value != string.Empty) InnerColour = Sign.Attributes["InsideColour"].Value; else InnerColour = BoardColor;
                    }
                    else
                    {
                        InnerColour = BoardColor;
                    }

                    SolidBrush BoardBrush;
                    SolidBrush EdgeBrush;
                    SolidBrush InnerBrush;

                    if (!SignColours.GetColourBrushByName(BoardColor, out BoardBrush)) MessageBox.Show("Invalid Colour (" + BoardColor + "), please edit and try again");
                    if (!SignColours.GetColourBrushByName(EdgeColour, out EdgeBrush)) MessageBox.Show("Invalid Colour (" + EdgeColour + "), please edit and try again");
                    if (!SignColours.GetColourBrushByName(InnerColour, out InnerBrush)) MessageBox.Show("Invalid Colour (" + InnerColour + "), please edit and try again");

                    // The rest matches the SignDefinition path: the bounds are set first, then the
                    // scale factor, then the bitmap, then the scaled drawing.
                    Circular cir = new Circular(HsWidth, HsEdgeWidth, HsBorderWidth);
                    signBounds = cir.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    cir.Scale(scaleFactor, scaleFactor);
                    cir.DrawSign(curGraphics, BoardBrush, EdgeBrush, InnerBrush);

                    break;
                case "Diamond":

                    // Size must be present and a whole number.
                    int DsSize = Convert.ToInt32(Sign.Attributes["Size"].Value);

                    GARDANIA.MUTCD.SignShapes.Diamond dia = new GARDANIA.MUTCD.SignShapes.Diamond(DsSize, rootnode);
                    signBounds = dia.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    dia.Scale(scaleFactor, scaleFactor);
                    dia.DrawSign(curGraphics, SignColours.YellowBrush, SignColours.BlackBrush, SignColours.YellowBrush);

                    break;
                case "Octagon":

                    GARDANIA.MUTCD.SignShapes.Octagonal oct = new GARDANIA.MUTCD.SignShapes.Octagonal(600, rootnode);
                    signBounds = oct.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    oct.Scale(scaleFactor, scaleFactor);
                    // Here the red brush is the second argument and the third is null, the reverse
                    // of the SignDefinition path's octagon.
                    oct.DrawSign(curGraphics, SignColours.WhiteBrush, SignColours.RedBrush, null);

                    break;
                case "Rectangular":
                    // Width and Height are required and must be whole numbers.
                    int RtWidth = Convert.ToInt32(Sign.Attributes["Width"].Value);
                    int RtHeight = Convert.ToInt32(Sign.Attributes["Height"].Value);

                    int RtRadius = 0;
                    int RtEdgeWidth;
                    int RtBorderWidth;
                    if (Sign.Attributes["EdgeWidth"] != null)
                    {
                        // An absent or empty EdgeWidth gives 0. Other non-integer text throws.
                        if (Sign.Attributes["EdgeWidth"].Value != string.Empty)
                            RtEdgeWidth = Convert.ToInt32(Sign.Attributes["EdgeWidth"].Value);
                        else
                            RtEdgeWidth = 0;
                    }
                    else
                    {
                        RtEdgeWidth = 0;
                    }

                    if (Sign.Attributes["BorderWidth"] != null)
                    {
                        if (Sign.Attributes["BorderWidth"].Value != string.Empty) RtBorderWidth = Convert.ToInt32(Sign.Attributes["BorderWidth"].Value); else RtBorderWidth = 0;
                    }
                    else
                    {
                        RtBorderWidth = 0;

                    }

                    string RtBackgroundColour = Sign.Attributes["BackgroundColour"].Value;
                    string RtBorderColour;
                    string RtInsideColour;
                    if (Sign.Attributes["BorderColour"] != null)
                    {
                        if (Sign.Attributes["BorderColour"].Value != string.Empty) RtBorderColour = Sign.Attributes["BorderColour"].Value; else RtBorderColour = RtBackgroundColour;
                    }
                    else
                    {
                        RtBorderColour = RtBackgroundColour;
                    }

                    if (Sign.Attributes["InsideColour"] != null)
                    {
                        if (Sign.Attributes["InsideColour"].Value != string.Empty) RtInsideColour = Sign.Attributes["InsideColour"].Value; else RtInsideColour = RtBackgroundColour;
                    }
                    else
                    {
                        RtInsideColour = RtBackgroundColour;
                    }

                    string RtSquareCorners = string.Empty;
                    // When present, CornerRadiusOverride must be an integer. An empty value throws
                    // here, unlike the SignDefinition path, which skips an empty override.
                    if (Sign.Attributes["CornerRadiusOverride"] != null) RtRadius = Convert.ToInt32(Sign.Attributes["CornerRadiusOverride"].Value);
                    if (Sign.Attributes["SquareCorners"] != null) RtSquareCorners = Sign.Attributes["SquareCorners"].Value;



                    SolidBrush RtBackgroundBrush;
                    SolidBrush RtBorderBrush;
                    SolidBrush RtInsideBrush;

                    if (!SignColours.GetColourBrushByName(RtBackgroundColour, out RtBackgroundBrush)) MessageBox.Show("Invalid Colour (" + RtBackgroundColour + "), please edit and try again");
                    if (!SignColours.GetColourBrushByName(RtBorderColour, out RtBorderBrush)) MessageBox.Show("Invalid Colour (" + RtBorderColour + "), please edit and try again");
                    if (!SignColours.GetColourBrushByName(RtInsideColour, out RtInsideBrush)) MessageBox.Show("Invalid Colour (" + RtInsideColour + "), please edit and try again");



                    GARDANIA.MUTCD.SignShapes.Rectangular rect;
                    // As in the SignDefinition path, a non-zero radius is used instead of the
                    // square-corner text.
                    if (RtRadius == 0)
                        rect = new GARDANIA.MUTCD.SignShapes.Rectangular(RtWidth, RtHeight, RtEdgeWidth, RtBorderWidth, RtSquareCorners, out Rect_Out_Message);
                    else
                        rect = new GARDANIA.MUTCD.SignShapes.Rectangular(RtWidth, RtHeight, RtEdgeWidth, RtBorderWidth, RtRadius, out Rect_Out_Message);

                    // A constructor message again leaves the board undrawn and the bitmap
                    // unchanged.
                    if (Rect_Out_Message == string.Empty)
                    {
                        signBounds = rect.Bounds;
                        signShapeHeight = signBounds.Height;
                        signShapeWidth = signBounds.Width;

                        GetScaleFactor(TargetControl, signBounds);
                        SetBitmapAndGraphics(signBounds);

                        rect.Scale(scaleFactor, scaleFactor);
                        rect.DrawSign(curGraphics, RtBackgroundBrush, RtBorderBrush, RtInsideBrush);
                    }
                    break;
                // Triangle, cross and Rail_T match the SignDefinition path, using the same fixed
                // sizes and brushes.
                case "Triangle Point Down":
                    GARDANIA.MUTCD.SignShapes.TrianglePointDown tpd = new GARDANIA.MUTCD.SignShapes.TrianglePointDown(750, rootnode);
                    signBounds = tpd.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    tpd.Scale(scaleFactor, scaleFactor);
                    tpd.DrawSign(curGraphics, SignColours.WhiteBrush, SignColours.RedBrush, SignColours.WhiteBrush);

                    break;
                case "Cross":

                    // Draw a Cross with rounded corners, where the size is determined by the child symbol..
                    Cross1350 crs = new Cross1350(rootnode);
                    signBounds = crs.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    crs.Scale(scaleFactor, scaleFactor);
                    crs.DrawSign(curGraphics, SignColours.WhiteBrush, null, null);

                    break;

                case "Rail_T":

                    Rail_T RailT = new Rail_T(rootnode);
                    signBounds = RailT.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    GetScaleFactor(TargetControl, signBounds);
                    SetBitmapAndGraphics(signBounds);

                    RailT.Scale(scaleFactor, scaleFactor);
                    RailT.DrawSign(curGraphics, SignColours.WhiteBrush, null, null);

                    break;
            }


        }

        /// <summary>
        /// AutoCAD board builder. It returns the board as database objects, hatched with the
        /// shape's brushes when sHatch is set and drawn as plain outlines otherwise. scaleFactor is
        /// set to 1 so that the later word and symbol steps work in sign units.
        /// </summary>
        private DBObjectCollection CreateSignShape(SignDefinition InputSignDefinition, out float signShapeWidth, out float signShapeHeight, out string Rect_Out_Message, bool sHatch)
        {
            Rect_Out_Message = string.Empty;
            signShapeWidth = 0;
            signShapeHeight = 0;

            // A fresh collection is returned even when no case matches. The guide arrow names have
            // no case here, so they give an empty board of size 0 x 0.
            DBObjectCollection DBO_ACAD = new DBObjectCollection();

            //reset the scale factor..
            scaleFactor = 1.0f;

            switch (InputSignDefinition.Shape)
            {

                case "Circular":
                    int HsWidth = Convert.ToInt32(InputSignDefinition.Diameter);
                    // Direct conversion, as in the circular preview case: null gives 0 and an
                    // empty string throws.
                    int HsEdgeWidth = Convert.ToInt32(InputSignDefinition.EdgeWidth);
                    int HsBorderWidth = Convert.ToInt32(InputSignDefinition.BorderWidth);
                    string BoardColor = InputSignDefinition.BackgroundColour;
                    string EdgeColour = InputSignDefinition.BorderColour;
                    string InnerColour = InputSignDefinition.InsideColour;


                    if (EdgeColour == string.Empty || EdgeColour == null) EdgeColour = BoardColor;
                    if (InnerColour == string.Empty || InnerColour == null) InnerColour = BoardColor;

                    SolidBrush BoardBrush;
                    SolidBrush EdgeBrush;
                    SolidBrush InnerBrush;

                    if (!SignColours.GetColourBrushByName(BoardColor, out BoardBrush)) MessageBox.Show("Invalid Colour (" + BoardColor + "), please edit and try again");
                    if (!SignColours.GetColourBrushByName(EdgeColour, out EdgeBrush)) MessageBox.Show("Invalid Colour (" + EdgeColour + "), please edit and try again");
                    if (!SignColours.GetColourBrushByName(InnerColour, out InnerBrush)) MessageBox.Show("Invalid Colour (" + InnerColour + "), please edit and try again");

                    Circular cir = new Circular(HsWidth, HsEdgeWidth, HsBorderWidth);
                    signBounds = cir.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    // Only the hatched form takes brushes. The plain form needs no colour, so
                    // colour lookup failures matter only when sHatch is set.
                    if (sHatch)
                        cir.DrawToACADandHatch(DBO_ACAD, BoardBrush, EdgeBrush, InnerBrush);
                    else
                        cir.DrawToACAD(DBO_ACAD);

                    break;
                case "Diamond":

                    int DsSize = Convert.ToInt32(InputSignDefinition.Size);

                    GARDANIA.MUTCD.SignShapes.Diamond dia = new GARDANIA.MUTCD.SignShapes.Diamond(DsSize, rootnode);
                    signBounds = dia.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    // Fixed yellow, black and yellow brushes, as in the bitmap diamond.
                    if (sHatch)
                        dia.DrawToACADandHatch(DBO_ACAD, SignColours.YellowBrush, SignColours.BlackBrush, SignColours.YellowBrush);
                    else
                        dia.DrawToACAD(DBO_ACAD);

                    break;
                case "Octagon":

                    GARDANIA.MUTCD.SignShapes.Octagonal oct = new GARDANIA.MUTCD.SignShapes.Octagonal(600, rootnode);
                    signBounds = oct.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    // The null brush is in the second position, as in the SignDefinition bitmap
                    // octagon.
                    if (sHatch)
                        oct.DrawToACADandHatch(DBO_ACAD, SignColours.WhiteBrush, null, SignColours.RedBrush);
                    else
                        oct.DrawToACAD(DBO_ACAD);

                    break;
                case "Rectangular":
                    int RtWidth = Convert.ToInt32(InputSignDefinition.Width);
                    int RtHeight = Convert.ToInt32(InputSignDefinition.Height);

                    int RtEdgeWidth;
                    int RtBorderWidth;
                    if (InputSignDefinition.EdgeWidth != string.Empty)
                    {
                        RtEdgeWidth = Convert.ToInt32(InputSignDefinition.EdgeWidth);
                    }
                    else
                    {
                        RtEdgeWidth = 0;
                    }

                    if (InputSignDefinition.BorderWidth != string.Empty) RtBorderWidth = Convert.ToInt32(InputSignDefinition.BorderWidth); else RtBorderWidth = 0;

                    string RtBackgroundColour = InputSignDefinition.BackgroundColour;
                    string RtBorderColour = InputSignDefinition.BorderColour;
                    string RtInsideColour = InputSignDefinition.InsideColour;

                    string RtSquareCorners = string.Empty;
                    int RtCornerRadius = 0;

                    if (RtBorderColour == string.Empty || RtBorderColour == null) RtBorderColour = RtBackgroundColour;
                    if (RtInsideColour == string.Empty || RtInsideColour == null) RtInsideColour = RtBackgroundColour;

                    if (InputSignDefinition.SquareCorners != null) RtSquareCorners = InputSignDefinition.SquareCorners;
                    if (InputSignDefinition.CornerRadiusOverride != null && InputSignDefinition.CornerRadiusOverride != string.Empty) RtCornerRadius = Convert.ToInt32(InputSignDefinition.CornerRadiusOverride);

                    SolidBrush RtBackgroundBrush;
                    SolidBrush RtBorderBrush;
                    SolidBrush RtInsideBrush;

                    if (!SignColours.GetColourBrushByName(RtBackgroundColour, out RtBackgroundBrush)) MessageBox.Show("Invalid Colour (" + RtBackgroundColour + "), please edit and try again");
                    if (!SignColours.GetColourBrushByName(RtBorderColour, out RtBorderBrush)) MessageBox.Show("Invalid Colour (" + RtBorderColour + "), please edit and try again");
                    if (!SignColours.GetColourBrushByName(RtInsideColour, out RtInsideBrush)) MessageBox.Show("Invalid Colour (" + RtInsideColour + "), please edit and try again");

                    GARDANIA.MUTCD.SignShapes.Rectangular rect;
                    // A corner radius override takes over from SquareCorners here too.
                    if (RtCornerRadius == 0) rect = new GARDANIA.MUTCD.SignShapes.Rectangular(RtWidth, RtHeight, RtEdgeWidth, RtBorderWidth, RtSquareCorners, out Rect_Out_Message);
                    else rect = new GARDANIA.MUTCD.SignShapes.Rectangular(RtWidth, RtHeight, RtEdgeWidth, RtBorderWidth, RtCornerRadius, out Rect_Out_Message);

                    // When the constructor reports a message, no entities are added, so the caller
                    // gets an empty collection and the message.
                    if (Rect_Out_Message == string.Empty)
                    {
                        signBounds = rect.Bounds;
                        signShapeHeight = signBounds.Height;
                        signShapeWidth = signBounds.Width;

                        if (sHatch)
                            rect.DrawToACADandHatch(DBO_ACAD, RtBackgroundBrush, RtBorderBrush, RtInsideBrush);
                        else
                            rect.DrawToACAD(DBO_ACAD);
                    }
                    break;
                case "Triangle Point Down":
                    GARDANIA.MUTCD.SignShapes.TrianglePointDown tpd = new GARDANIA.MUTCD.SignShapes.TrianglePointDown(750, rootnode);
                    signBounds = tpd.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    if (sHatch)
                        tpd.DrawToACADandHatch(DBO_ACAD, SignColours.WhiteBrush, SignColours.RedBrush, SignColours.WhiteBrush);
                    else
                        tpd.DrawToACAD(DBO_ACAD);

                    break;
                case "Cross":

                    // Draw a Cross with rounded corners, where the size is determined by the child symbol..
                    Cross1350 crs = new Cross1350(rootnode);
                    signBounds = crs.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    // Same fixed brush as the bitmap cross. The size again comes from rootnode.
                    if (sHatch)
                        crs.DrawToACADandHatch(DBO_ACAD, SignColours.WhiteBrush, null, null);
                    else
                        crs.DrawToACAD(DBO_ACAD);

                    break;

                case "Rail_T":

                    Rail_T RailT = new Rail_T(rootnode);
                    signBounds = RailT.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    if (sHatch)
                        RailT.DrawToACADandHatch(DBO_ACAD, SignColours.WhiteBrush, null, null);
                    else
                        RailT.DrawToACAD(DBO_ACAD);

                    break;

                case "Route Marker National Routes":

                    GARDANIA.MUTCD.SignShapes.RouteMarkerNR nrm = new GARDANIA.MUTCD.SignShapes.RouteMarkerNR(360, rootnode);
                    signBounds = nrm.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    // The route markers and the kilometre marker reuse the fixed sizes and brush
                    // sets from the bitmap builder.
                    if (sHatch)
                        nrm.DrawToACADandHatch(DBO_ACAD, SignColours.WhiteBrush, SignColours.BlackBrush, SignColours.WhiteBrush);
                    else
                        nrm.DrawToACAD(DBO_ACAD);

                    break;

                case "Route Marker National Highway":

                    GARDANIA.MUTCD.SignShapes.RouteMarkerNH nhw = new GARDANIA.MUTCD.SignShapes.RouteMarkerNH(360, rootnode);
                    signBounds = nhw.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    if (sHatch)
                        nhw.DrawToACADandHatch(DBO_ACAD, SignColours.GreenBrush, SignColours.YellowBrush, null);
                    else
                        nhw.DrawToACAD(DBO_ACAD);

                    break;

                case "Route Marker State":

                    GARDANIA.MUTCD.SignShapes.RouteMarkerState rms = new GARDANIA.MUTCD.SignShapes.RouteMarkerState(360, rootnode);
                    signBounds = rms.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    if (sHatch)
                        rms.DrawToACADandHatch(DBO_ACAD, SignColours.BlueBrush, SignColours.WhiteBrush, null);
                    else
                        rms.DrawToACAD(DBO_ACAD);

                    break;

                case "Route Marker Tourist":

                    GARDANIA.MUTCD.SignShapes.RouteMarkerTourist rmt = new GARDANIA.MUTCD.SignShapes.RouteMarkerTourist(360, rootnode);
                    signBounds = rmt.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    if (sHatch)
                        rmt.DrawToACADandHatch(DBO_ACAD, SignColours.BrownBrush, SignColours.WhiteBrush, null);
                    else
                        rmt.DrawToACAD(DBO_ACAD);

                    break;

                case "Kilometre Marker":

                    GARDANIA.MUTCD.SignShapes.KilometreMarker kmm = new GARDANIA.MUTCD.SignShapes.KilometreMarker(450, rootnode);
                    signBounds = kmm.Bounds;
                    signShapeHeight = signBounds.Height;
                    signShapeWidth = signBounds.Width;

                    if (sHatch)
                        kmm.DrawToACADandHatch(DBO_ACAD, SignColours.GreenBrush, SignColours.WhiteBrush, null);
                    else
                        kmm.DrawToACAD(DBO_ACAD);

                    break;
            }

            // The collection contains only the board. The calling constructor appends words and
            // symbols to this same object.
            return DBO_ACAD;
        }

        #endregion

        #region Enums

        /// <summary>
        /// Maps a series letter to CharacterSeries with an exact, case-sensitive match. Null, empty
        /// or unknown text gives series A.
        /// </summary>
        public CharacterSeries GetCharacterSeries(string WordSeries)
        {
            CharacterSeries outCharSeries = CharacterSeries.A;

            // "EMod" and "Lower" are the only names longer than one letter.
            switch (WordSeries)
            {
                case "A":
                    outCharSeries = CharacterSeries.A;
                    break;
                case "B":
                    outCharSeries = CharacterSeries.B;
                    break;
                case "C":
                    outCharSeries = CharacterSeries.C;
                    break;
                case "D":
                    outCharSeries = CharacterSeries.D;
                    break;
                case "E":
                    outCharSeries = CharacterSeries.E;
                    break;
                case "F":
                    outCharSeries = CharacterSeries.F;
                    break;
                case "EMod":
                    outCharSeries = CharacterSeries.EMod;
                    break;
                case "Lower":
                    outCharSeries = CharacterSeries.Lower;
                    break;
            }

            return outCharSeries;
        }

        /// <summary>
        /// Maps a two-letter code to Justification. Null, empty, lower-case or unknown codes give
        /// TL, so such items are placed with their top-left on the offset point.
        /// </summary>
        private Justification GetJustification(string JustifyString)
        {
            Justification outJustification = Justification.TL;

            // The first letter is the row (T, M, B) and the second is the column (L, C, R).
            switch (JustifyString)
            {
                case "TL":
                    outJustification = Justification.TL;
                    break;
                case "TC":
                    outJustification = Justification.TC;
                    break;
                case "TR":
                    outJustification = Justification.TR;
                    break;
                case "ML":
                    outJustification = Justification.ML;
                    break;
                case "MC":
                    outJustification = Justification.MC;
                    break;
                case "MR":
                    outJustification = Justification.MR;
                    break;
                case "BL":
                    outJustification = Justification.BL;
                    break;
                case "BC":
                    outJustification = Justification.BC;
                    break;
                case "BR":
                    outJustification = Justification.BR;
                    break;
            }

            return outJustification;
        }

        /// <summary>
        /// Fits the whole sign inside the control, which keeps the aspect ratio. Example: a
        /// 400 x 300 control and 600 x 600 bounds give the smaller of 400 / 600 and 300 / 600,
        /// which is 0.5.
        /// </summary>
        private void GetScaleFactor(Control TargetControl, RectangleF Bounds)
        {

            float windowWidth, windowHeight;

            // Width and Height are the control's outer size, borders included, so the sign is
            // fitted to that full area.
            windowWidth = TargetControl.Width;
            windowHeight = TargetControl.Height;

            // The division is in float, so a zero bound gives infinity rather than an exception,
            // and Min then returns the other ratio.
            scaleFactor = Math.Min(windowWidth / Bounds.Width, windowHeight / Bounds.Height);

        }

        /// <summary>
        /// Maps a spacing code to SpacingMode. Null, empty or unknown codes give Narrow. The result
        /// is used only for words without an explicit WordWidth.
        /// </summary>
        public SpacingMode GetSpacingMode(string WordSpacing)
        {
            SpacingMode outSpacing = SpacingMode.Narrow;
            // "NS" selects Non_Standard. The single letters W, M and N select Wide, Medium and
            // Narrow.
            switch (WordSpacing)
            {
                case "W":
                    outSpacing = SpacingMode.Wide;
                    break;
                case "M":
                    outSpacing = SpacingMode.Medium;
                    break;
                case "N":
                    outSpacing = SpacingMode.Narrow;
                    break;
                case "NS":
                    outSpacing = SpacingMode.Non_Standard;
                    break;
            }

            return outSpacing;
        }

        #endregion

        #region Sign Updates

        /// <summary>
        /// Shows the finished sign by giving the control a copy of signBitmap. Callers check first
        /// that signBitmap is not null.
        /// </summary>
        private void RefreshControlBackground(Control TargetControl)
        {
            // The copy keeps signBitmap's pixel format, which is 32-bit ARGB from the Bitmap
            // constructor, so transparency survives.
            controlBitmap = signBitmap.Clone(new Rectangle(0, 0, signBitmap.Width, signBitmap.Height), signBitmap.PixelFormat);
            // The control is given controlBitmap and not signBitmap, so the two are separate
            // Bitmap objects.
            TargetControl.BackgroundImage = controlBitmap;

        }

        /// <summary>
        /// Generates and sets a sign bitmap with transparent background, using the sign apt extents
        /// Used to blit the image out to a control
        /// </summary>
        private void SetBitmapAndGraphics(RectangleF SignBounds)
        {
            // Scaled sizes are truncated. For example, bounds of 600 x 450 at scaleFactor 0.6667
            // give 400.02 x 300.015, so the bitmap is 400 x 300. A scaled size under 1 truncates
            // to 0, and the Bitmap constructor rejects that with ArgumentException.
            bitmapWidth = (int)Math.Truncate(SignBounds.Width * scaleFactor);
            bitmapHeight = (int)Math.Truncate(SignBounds.Height * scaleFactor);

            // Each call replaces signBitmap and curGraphics, so this method must run once per
            // build, before any shape, word or symbol is drawn.
            signBitmap = new Bitmap(bitmapWidth, bitmapHeight);
            curGraphics = Graphics.FromImage(signBitmap);

            // Areas outside the board shape stay transparent, so the control's own background
            // shows around circles, diamonds and other non-rectangular boards.
            curGraphics.Clear(System.Drawing.Color.Transparent);
        }

        #endregion

    }
}
