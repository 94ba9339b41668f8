/*
 * Reads a metafile's records through GDI+ Graphics.EnumerateMetafile and either turns polygon and
 * polyline records into point lists or writes a line of text for each record. GetShapesAsPoints
 * starts a fresh Shapes collection and passes each record to EnumMetaCBToPoints, which adds one
 * Shape for each EMF or WMF polygon or polyline record. GetObjectDetailsAsText empties
 * String_Builder and passes each record to EnumMetaCBToText, which appends a summary line and, for
 * WMF polygons and polylines, their coordinates. Both callbacks copy the unmanaged record payload
 * into a managed byte array and read integers from it by byte offset with BitConverter. Results
 * live on the instance, so the caller reads Shapes or String_Builder after the matching call
 * returns, and the next call replaces or clears what the previous one left. GetEnumNumbers stands
 * apart and lists record type names with their numeric values.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Text;
namespace GARDANIA.WMFEMFTools.Extraction
{
    /// <summary>
    /// Results build up in instance fields rather than being returned, so two enumerations running
    /// at the same time on one instance would interleave their records in the same builder or
    /// collection. Each public entry point resets its own store first: GetShapesAsPoints replaces
    /// Shapes and GetObjectDetailsAsText empties String_Builder. GetEnumNumbers touches neither
    /// store.
    /// </summary>
    public class Enumeration
    {
        /// <summary>
        /// Backing field for String_Builder. The constructor fills it, and the public setter lets a
        /// caller substitute another builder, whose contents GetObjectDetailsAsText then clears
        /// before writing. If it is set to null, GetObjectDetailsAsText throws a
        /// NullReferenceException at its first statement, before any record is read.
        /// </summary>
        private StringBuilder sw;
        public StringBuilder String_Builder { get => sw; set => sw = value; }
        /// <summary>
        /// Backing field for Shapes. It stays null from construction until the first
        /// GetShapesAsPoints call, so reading Shapes before that call gives null rather than an
        /// empty collection. Only GetShapesAsPoints assigns it, because the setter is private.
        /// </summary>
        private Collection<Shape> sx;
        public Collection<Shape> Shapes { get => sx; private set => sx = value; }
        /// <summary>
        /// Backing field for shape, the Shape being filled by the point callback. Each polygon or
        /// polyline record replaces it with a new Shape. After enumeration it still refers to the
        /// last one built, which is also the last entry in Shapes.
        /// </summary>
        private Shape sy;
        private Shape shape { get => sy; set => sy = value; }
        /// <summary>
        /// Only the text builder is created here. Shapes is left null until GetShapesAsPoints runs.
        /// </summary>
        public Enumeration()
        {
            // Created once per instance and reused. GetObjectDetailsAsText empties this builder
            // instead of replacing it, so a reference a caller took from String_Builder keeps
            // seeing the newest text.
            String_Builder = new StringBuilder();
        }
        /// <summary>
        /// Collects the points of polygon and polyline records into Shapes. EnumMetaCBToPoints
        /// never calls PlayRecord, so the records are read but nothing is drawn on graphics, and
        /// the graphics object is left open for the caller. The destination point only places
        /// playback. Coordinates are taken straight from the record bytes, so they stay in the
        /// metafile's own logical units and are not shifted by that point.
        /// </summary>
        public void GetShapesAsPoints(Graphics graphics, Metafile metafile)
        {
            // A new collection on each call. A reference the caller kept from an earlier call
            // keeps its old shapes and is neither cleared nor extended by this one.
            Shapes = new Collection<Shape>();
            // The delegate is bound to this instance, so the callback writes into this object's
            // Shapes and shape fields.
            Graphics.EnumerateMetafileProc e = new Graphics.EnumerateMetafileProc(EnumMetaCBToPoints);
            // EnumerateMetafile calls the delegate once per record, in file order, and returns
            // only after the last one, so Shapes is complete when this method returns. An
            // exception from the callback, such as one caused by a short payload, ends the call
            // with Shapes holding only the shapes finished before it.
            graphics.EnumerateMetafile(metafile, new Point(0, 0), e);
        }
        /// <summary>
        /// Writes one summary line per listed record type into String_Builder. Unlike
        /// GetShapesAsPoints, it disposes the graphics it was given, so the caller must not use
        /// that object afterwards, for example by passing it to GetShapesAsPoints next. No
        /// try/finally surrounds the enumeration, so if a callback throws, the Dispose call is
        /// skipped.
        /// </summary>
        public void GetObjectDetailsAsText(Graphics graphics, Metafile metafile)
        {
            // Setting Length to 0 empties the builder without allocating a new one, so each call's
            // text starts fresh. Anything already in the builder, including output from a previous
            // call, is discarded, so a caller that needs it must copy it out with ToString first.
            String_Builder.Length = 0;
            Graphics.EnumerateMetafileProc e = new Graphics.EnumerateMetafileProc(EnumMetaCBToText);
            // The callback appends directly to String_Builder during this call, so the text is
            // complete once the call returns.
            graphics.EnumerateMetafile(metafile, new Point(0, 0), e);
            graphics.Dispose();
        }
        /// <summary>
        /// Callback for GetObjectDetailsAsText, run once per record. It copies the payload and then
        /// branches on the record type. Most listed types give a single summary line. WmfPolygon
        /// and WmfPolyline give the summary line plus one line per point. WmfPolyPolygon and
        /// unlisted types add nothing. The records are not drawn, because PlayRecord is never
        /// called, and callbackData is not used.
        /// </summary>
        private bool EnumMetaCBToText(EmfPlusRecordType recordType, Int32 flags, Int32 dataSize, IntPtr data, PlayRecordCallback callbackData)
        {
            Byte[] dataArray = null;
            // The payload is copied into a managed array of exactly dataSize bytes so BitConverter
            // can read it by offset. A record with no payload gives an empty array.
            dataArray = new Byte[dataSize];
            // When data is IntPtr.Zero the copy is skipped and the array keeps its default zero
            // bytes. A WmfPolygon record with a zero pointer and a declared size of at least 2
            // bytes therefore reads a point count of 0 and prints only its summary line.
            if (data != IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.Copy(data, dataArray, 0, dataSize);
            // These locals are used only by the WmfPolygon and WmfPolyline branch. Every other
            // branch leaves them unassigned.
            UInt16 numberOfPoints;
            Int32 index1, index2;
            Int16 xCoordinate, yCoordinate;
            // The record type leads to one of three outcomes. The long list of labels shares one
            // summary line, WmfPolyPolygon is skipped, and WmfPolygon and WmfPolyline also have
            // their points decoded. Any value not named in a label falls to default and produces
            // no output.
            switch (recordType)
            {
                // All labels from here down to WmfTextOut share the single AppendFormat below.
                // Adding a record type to this list gives it a summary line, and a type missing
                // from every label is silently ignored. WmfPolygon, WmfPolyline and WmfPolyPolygon
                // are absent here and handled by their own cases below. C# rejects a switch in
                // which the same value labels two cases, so moving one of them into this list also
                // means removing its own case.
                case EmfPlusRecordType.EmfHeader:
                case EmfPlusRecordType.EmfPolyBezier:
                case EmfPlusRecordType.EmfPolygon:
                case EmfPlusRecordType.EmfPolyline:
                case EmfPlusRecordType.EmfPolyBezierTo:
                case EmfPlusRecordType.EmfPolyLineTo:
                case EmfPlusRecordType.EmfPolyPolyline:
                case EmfPlusRecordType.EmfPolyPolygon:
                case EmfPlusRecordType.EmfSetWindowExtEx:
                case EmfPlusRecordType.EmfSetWindowOrgEx:
                case EmfPlusRecordType.EmfSetViewportExtEx:
                case EmfPlusRecordType.EmfSetViewportOrgEx:
                case EmfPlusRecordType.EmfSetBrushOrgEx:
                case EmfPlusRecordType.EmfEof:
                case EmfPlusRecordType.EmfSetPixelV:
                case EmfPlusRecordType.EmfSetMapperFlags:
                case EmfPlusRecordType.EmfSetMapMode:
                case EmfPlusRecordType.EmfSetBkMode:
                case EmfPlusRecordType.EmfSetPolyFillMode:
                case EmfPlusRecordType.EmfSetROP2:
                case EmfPlusRecordType.EmfSetStretchBltMode:
                case EmfPlusRecordType.EmfSetTextAlign:
                case EmfPlusRecordType.EmfSetColorAdjustment:
                case EmfPlusRecordType.EmfSetTextColor:
                case EmfPlusRecordType.EmfSetBkColor:
                case EmfPlusRecordType.EmfOffsetClipRgn:
                case EmfPlusRecordType.EmfMoveToEx:
                case EmfPlusRecordType.EmfSetMetaRgn:
                case EmfPlusRecordType.EmfExcludeClipRect:
                case EmfPlusRecordType.EmfIntersectClipRect:
                case EmfPlusRecordType.EmfScaleViewportExtEx:
                case EmfPlusRecordType.EmfScaleWindowExtEx:
                case EmfPlusRecordType.EmfSaveDC:
                case EmfPlusRecordType.EmfRestoreDC:
                case EmfPlusRecordType.EmfSetWorldTransform:
                case EmfPlusRecordType.EmfModifyWorldTransform:
                case EmfPlusRecordType.EmfSelectObject:
                case EmfPlusRecordType.EmfCreatePen:
                case EmfPlusRecordType.EmfCreateBrushIndirect:
                case EmfPlusRecordType.EmfDeleteObject:
                case EmfPlusRecordType.EmfAngleArc:
                case EmfPlusRecordType.EmfEllipse:
                case EmfPlusRecordType.EmfRectangle:
                case EmfPlusRecordType.EmfRoundRect:
                case EmfPlusRecordType.EmfRoundArc:
                case EmfPlusRecordType.EmfChord:
                case EmfPlusRecordType.EmfPie:
                case EmfPlusRecordType.EmfSelectPalette:
                case EmfPlusRecordType.EmfCreatePalette:
                case EmfPlusRecordType.EmfSetPaletteEntries:
                case EmfPlusRecordType.EmfResizePalette:
                case EmfPlusRecordType.EmfRealizePalette:
                case EmfPlusRecordType.EmfExtFloodFill:
                case EmfPlusRecordType.EmfLineTo:
                case EmfPlusRecordType.EmfArcTo:
                case EmfPlusRecordType.EmfPolyDraw:
                case EmfPlusRecordType.EmfSetArcDirection:
                case EmfPlusRecordType.EmfSetMiterLimit:
                case EmfPlusRecordType.EmfBeginPath:
                case EmfPlusRecordType.EmfEndPath:
                case EmfPlusRecordType.EmfCloseFigure:
                case EmfPlusRecordType.EmfFillPath:
                case EmfPlusRecordType.EmfStrokeAndFillPath:
                case EmfPlusRecordType.EmfStrokePath:
                case EmfPlusRecordType.EmfFlattenPath:
                case EmfPlusRecordType.EmfWidenPath:
                case EmfPlusRecordType.EmfSelectClipPath:
                case EmfPlusRecordType.EmfAbortPath:
                case EmfPlusRecordType.EmfReserved069:
                case EmfPlusRecordType.EmfGdiComment:
                case EmfPlusRecordType.EmfFillRgn:
                case EmfPlusRecordType.EmfFrameRgn:
                case EmfPlusRecordType.EmfInvertRgn:
                case EmfPlusRecordType.EmfPaintRgn:
                case EmfPlusRecordType.EmfExtSelectClipRgn:
                case EmfPlusRecordType.EmfBitBlt:
                case EmfPlusRecordType.EmfStretchBlt:
                case EmfPlusRecordType.EmfMaskBlt:
                case EmfPlusRecordType.EmfPlgBlt:
                case EmfPlusRecordType.EmfSetDIBitsToDevice:
                case EmfPlusRecordType.EmfStretchDIBits:
                case EmfPlusRecordType.EmfExtCreateFontIndirect:
                case EmfPlusRecordType.EmfExtTextOutA:
                case EmfPlusRecordType.EmfExtTextOutW:
                // The 16-bit EMF drawing types listed here get only the summary line. Their
                // coordinates are not printed, unlike those of the WMF polygon and polyline cases.
                case EmfPlusRecordType.EmfPolyBezier16:
                case EmfPlusRecordType.EmfPolygon16:
                case EmfPlusRecordType.EmfPolyline16:
                case EmfPlusRecordType.EmfPolyBezierTo16:
                case EmfPlusRecordType.EmfPolylineTo16:
                case EmfPlusRecordType.EmfPolyPolyline16:
                case EmfPlusRecordType.EmfPolyPolygon16:
                case EmfPlusRecordType.EmfPolyDraw16:
                case EmfPlusRecordType.EmfCreateMonoBrush:
                case EmfPlusRecordType.EmfCreateDibPatternBrushPt:
                case EmfPlusRecordType.EmfExtCreatePen:
                case EmfPlusRecordType.EmfPolyTextOutA:
                case EmfPlusRecordType.EmfPolyTextOutW:
                case EmfPlusRecordType.EmfSetIcmMode:
                case EmfPlusRecordType.EmfCreateColorSpace:
                case EmfPlusRecordType.EmfSetColorSpace:
                case EmfPlusRecordType.EmfDeleteColorSpace:
                case EmfPlusRecordType.EmfGlsRecord:
                case EmfPlusRecordType.EmfGlsBoundedRecord:
                case EmfPlusRecordType.EmfPixelFormat:
                case EmfPlusRecordType.EmfDrawEscape:
                case EmfPlusRecordType.EmfExtEscape:
                case EmfPlusRecordType.EmfStartDoc:
                case EmfPlusRecordType.EmfSmallTextOut:
                case EmfPlusRecordType.EmfForceUfiMapping:
                case EmfPlusRecordType.EmfNamedEscpae:
                case EmfPlusRecordType.EmfColorCorrectPalette:
                case EmfPlusRecordType.EmfSetIcmProfileA:
                case EmfPlusRecordType.EmfSetIcmProfileW:
                case EmfPlusRecordType.EmfAlphaBlend:
                case EmfPlusRecordType.EmfSetLayout:
                case EmfPlusRecordType.EmfTransparentBlt:
                case EmfPlusRecordType.EmfReserved117:
                case EmfPlusRecordType.EmfGradientFill:
                case EmfPlusRecordType.EmfSetLinkedUfis:
                case EmfPlusRecordType.EmfSetTextJustification:
                case EmfPlusRecordType.EmfColorMatchToTargetW:
                case EmfPlusRecordType.EmfCreateColorSpaceW:
                // EMF+ record types begin here. They are also summarised only by name, flags and
                // pointer, and their payloads are not decoded.
                case EmfPlusRecordType.EmfPlusRecordBase:
                case EmfPlusRecordType.Header:
                case EmfPlusRecordType.EndOfFile:
                case EmfPlusRecordType.Comment:
                case EmfPlusRecordType.GetDC:
                case EmfPlusRecordType.MultiFormatStart:
                case EmfPlusRecordType.MultiFormatSection:
                case EmfPlusRecordType.MultiFormatEnd:
                case EmfPlusRecordType.Object:
                case EmfPlusRecordType.Clear:
                case EmfPlusRecordType.FillRects:
                case EmfPlusRecordType.DrawRects:
                case EmfPlusRecordType.FillPolygon:
                case EmfPlusRecordType.DrawLines:
                case EmfPlusRecordType.FillEllipse:
                case EmfPlusRecordType.DrawEllipse:
                case EmfPlusRecordType.FillPie:
                case EmfPlusRecordType.DrawPie:
                case EmfPlusRecordType.DrawArc:
                case EmfPlusRecordType.FillRegion:
                case EmfPlusRecordType.FillPath:
                case EmfPlusRecordType.DrawPath:
                case EmfPlusRecordType.FillClosedCurve:
                case EmfPlusRecordType.DrawClosedCurve:
                case EmfPlusRecordType.DrawCurve:
                case EmfPlusRecordType.DrawBeziers:
                case EmfPlusRecordType.DrawImage:
                case EmfPlusRecordType.DrawImagePoints:
                case EmfPlusRecordType.DrawString:
                case EmfPlusRecordType.SetRenderingOrigin:
                case EmfPlusRecordType.SetAntiAliasMode:
                case EmfPlusRecordType.SetTextRenderingHint:
                case EmfPlusRecordType.SetTextContrast:
                case EmfPlusRecordType.SetInterpolationMode:
                case EmfPlusRecordType.SetPixelOffsetMode:
                case EmfPlusRecordType.SetCompositingMode:
                case EmfPlusRecordType.SetCompositingQuality:
                case EmfPlusRecordType.Save:
                case EmfPlusRecordType.Restore:
                case EmfPlusRecordType.BeginContainer:
                case EmfPlusRecordType.BeginContainerNoParams:
                case EmfPlusRecordType.EndContainer:
                case EmfPlusRecordType.SetWorldTransform:
                case EmfPlusRecordType.ResetWorldTransform:
                case EmfPlusRecordType.MultiplyWorldTransform:
                case EmfPlusRecordType.TranslateWorldTransform:
                case EmfPlusRecordType.ScaleWorldTransform:
                case EmfPlusRecordType.RotateWorldTransform:
                case EmfPlusRecordType.SetPageTransform:
                case EmfPlusRecordType.ResetClip:
                case EmfPlusRecordType.SetClipRect:
                case EmfPlusRecordType.SetClipPath:
                case EmfPlusRecordType.SetClipRegion:
                case EmfPlusRecordType.OffsetClip:
                case EmfPlusRecordType.DrawDriverString:
                case EmfPlusRecordType.Total:
                // WMF record types follow. Even those that carry coordinates, such as WmfLineTo or
                // WmfRectangle, are summarised without their points. Only WmfPolygon and
                // WmfPolyline are decoded.
                case EmfPlusRecordType.WmfAnimatePalette:
                case EmfPlusRecordType.WmfArc:
                case EmfPlusRecordType.WmfBitBlt:
                case EmfPlusRecordType.WmfChord:
                case EmfPlusRecordType.WmfCreateBrushIndirect:
                case EmfPlusRecordType.WmfCreateFontIndirect:
                case EmfPlusRecordType.WmfCreatePalette:
                case EmfPlusRecordType.WmfCreatePatternBrush:
                case EmfPlusRecordType.WmfCreatePenIndirect:
                case EmfPlusRecordType.WmfCreateRegion:
                case EmfPlusRecordType.WmfDeleteObject:
                case EmfPlusRecordType.WmfDibBitBlt:
                case EmfPlusRecordType.WmfDibCreatePatternBrush:
                case EmfPlusRecordType.WmfDibStretchBlt:
                case EmfPlusRecordType.WmfEllipse:
                case EmfPlusRecordType.WmfEscape:
                case EmfPlusRecordType.WmfExcludeClipRect:
                case EmfPlusRecordType.WmfExtFloodFill:
                case EmfPlusRecordType.WmfExtTextOut:
                case EmfPlusRecordType.WmfFillRegion:
                case EmfPlusRecordType.WmfFloodFill:
                case EmfPlusRecordType.WmfFrameRegion:
                case EmfPlusRecordType.WmfIntersectClipRect:
                case EmfPlusRecordType.WmfInvertRegion:
                case EmfPlusRecordType.WmfLineTo:
                case EmfPlusRecordType.WmfMoveTo:
                case EmfPlusRecordType.WmfOffsetCilpRgn:
                case EmfPlusRecordType.WmfOffsetViewportOrg:
                case EmfPlusRecordType.WmfOffsetWindowOrg:
                case EmfPlusRecordType.WmfPaintRegion:
                case EmfPlusRecordType.WmfPatBlt:
                case EmfPlusRecordType.WmfPie:
                case EmfPlusRecordType.WmfRealizePalette:
                case EmfPlusRecordType.WmfRecordBase:
                case EmfPlusRecordType.WmfRectangle:
                case EmfPlusRecordType.WmfResizePalette:
                case EmfPlusRecordType.WmfRestoreDC:
                case EmfPlusRecordType.WmfRoundRect:
                case EmfPlusRecordType.WmfSaveDC:
                case EmfPlusRecordType.WmfScaleViewportExt:
                case EmfPlusRecordType.WmfScaleWindowExt:
                case EmfPlusRecordType.WmfSelectClipRegion:
                case EmfPlusRecordType.WmfSelectObject:
                case EmfPlusRecordType.WmfSelectPalette:
                case EmfPlusRecordType.WmfSetBkColor:
                case EmfPlusRecordType.WmfSetBkMode:
                case EmfPlusRecordType.WmfSetDibToDev:
                case EmfPlusRecordType.WmfSetLayout:
                case EmfPlusRecordType.WmfSetMapMode:
                case EmfPlusRecordType.WmfSetMapperFlags:
                case EmfPlusRecordType.WmfSetPalEntries:
                case EmfPlusRecordType.WmfSetPixel:
                case EmfPlusRecordType.WmfSetPolyFillMode:
                case EmfPlusRecordType.WmfSetROP2:
                case EmfPlusRecordType.WmfSetRelAbs:
                case EmfPlusRecordType.WmfSetStretchBltMode:
                case EmfPlusRecordType.WmfSetTextAlign:
                case EmfPlusRecordType.WmfSetTextCharExtra:
                case EmfPlusRecordType.WmfSetTextColor:
                case EmfPlusRecordType.WmfSetTextJustification:
                case EmfPlusRecordType.WmfSetViewportExt:
                case EmfPlusRecordType.WmfSetViewportOrg:
                case EmfPlusRecordType.WmfSetWindowExt:
                case EmfPlusRecordType.WmfSetWindowOrg:
                case EmfPlusRecordType.WmfStretchBlt:
                case EmfPlusRecordType.WmfStretchDib:
                case EmfPlusRecordType.WmfTextOut:
                    // Each summary line names the record type, prints flags as a decimal Int32,
                    // and prints data. That value is the IntPtr itself formatted as a number, not
                    // the payload bytes it points to. Lines end with Environment.NewLine. For
                    // example, an EmfSaveDC record with flags 0 and a zero pointer gives the line
                    // Record type: EmfSaveDC, Flags: 0, Data : 0.
                    String_Builder.AppendFormat("Record type: {0}, Flags: {1}, Data : {2}{3}", recordType.ToString(), flags.ToString(), data.ToString(), Environment.NewLine);
                    break;

                // WmfPolyPolygon records add nothing to the text, not even a summary line, so the
                // dump gives no sign that they were present.
                case EmfPlusRecordType.WmfPolyPolygon:
                    break;

                // WmfPolygon and WmfPolyline share a payload layout, so both print the summary
                // line and then their point list, in the order the points are stored.
                case EmfPlusRecordType.WmfPolygon:
                case EmfPlusRecordType.WmfPolyline:
                    // The summary line is written before the payload is decoded. A payload too
                    // short for its point count therefore still leaves this line in String_Builder
                    // when BitConverter throws.
                    String_Builder.AppendFormat("Record type: {0}, Flags: {1}, Data : {2}{3}", recordType.ToString(), flags.ToString(), data.ToString(), Environment.NewLine);
                    // The count is an unsigned 16-bit value, so it ranges over 0..65535. A count
                    // of 0 skips the loop and leaves only the summary line.
                    numberOfPoints = BitConverter.ToUInt16(dataArray, 0);
                    // The polygon and polyline payload is read as a 16-bit unsigned point count at
                    // offset 0, followed by one 4-byte entry per point: a 16-bit signed X and
                    // then a 16-bit signed Y. For example, a count of 3 reads X/Y at offsets
                    // 2/4, 6/8 and 10/12, so the record needs at least 14 bytes. A shorter payload
                    // makes BitConverter throw, and the exception leaves the enumeration.
                    for (index1 = 1, index2 = 2; index1 <= numberOfPoints; index1++)
                    {
                        // Coordinates are read as signed values, so each one lies in -32768..32767.
                        xCoordinate = BitConverter.ToInt16(dataArray, index2);
                        // Y occupies the two bytes right after X within the same 4-byte entry.
                        yCoordinate = BitConverter.ToInt16(dataArray, index2 + 2);
                        // Each point goes on its own line, indented by four spaces, as X, a comma
                        // and Y. A point with X = -5 and Y = 12 gives four spaces, then -5, 12,
                        // then Environment.NewLine.
                        String_Builder.AppendFormat("    {0}, {1}{2}", xCoordinate, yCoordinate, Environment.NewLine);
                        // Stepping by 4 moves index2 to the next point's X. index1 is only the
                        // loop counter and is never used as an offset.
                        index2 += 4;
                    }
                    break;

                // Reached by any value not named in the cases above, including values that have no
                // named member. Nothing is written.
                default:

                    break;
            }

            // Returning true asks GDI+ to go on to the next record. Every branch reaches this
            // line, so the text callback never ends enumeration early. Only an exception does.
            return true;
        }
        /// <summary>
        /// Callback for GetShapesAsPoints, run once per record. Only EmfPolygon, EmfPolyline,
        /// WmfPolygon and WmfPolyline produce a Shape. Every other type, including the 16-bit EMF
        /// variants and the bezier and poly-polygon types, passes through without one. EMF records
        /// here carry 32-bit coordinates and WMF records 16-bit ones, so the two get separate
        /// branches with different offsets and strides.
        /// </summary>
        private bool EnumMetaCBToPoints(EmfPlusRecordType recordType, Int32 flags, Int32 dataSize, IntPtr data, PlayRecordCallback callbackData)
        {
            Byte[] dataArray = null;
            dataArray = new Byte[dataSize];
            // As in the text callback, a zero pointer leaves the array all zeros. An EmfPolygon or
            // EmfPolyline record with a zero pointer then reads a count of 0 at offset 16 and
            // still adds an empty Shape, provided dataSize is at least 20.
            if (data != IntPtr.Zero)
                System.Runtime.InteropServices.Marshal.Copy(data, dataArray, 0, dataSize);
            UInt16 numberOfPoints;
            // In both decoding loops index2 holds the byte offset of the current point, and index1
            // only counts points from 1 up to the record's count.
            Int32 index1, index2;
            // Declared once and reassigned to a new object for every point in both decoding loops.
            Point3D point;
            Int16 xCoordinate, yCoordinate;
            switch (recordType)
            {
                //PolyPolygon not supported
                case EmfPlusRecordType.EmfPolyPolygon:
                // Neither the EMF nor the WMF poly-polygon records create a Shape, not even an
                // empty one, so their geometry is absent from Shapes.
                case EmfPlusRecordType.WmfPolyPolygon:
                    break;

                // EmfPolygon and EmfPolyline share the 32-bit layout described below, so one
                // branch builds a Shape for either.
                case EmfPlusRecordType.EmfPolygon:
                case EmfPlusRecordType.EmfPolyline:
                    // EMF payload: a 16-byte bounds rectangle, a 32-bit point count at offset 16,
                    // then 8 bytes per point holding a 32-bit signed X and Y.
                    this.shape = new Shape();
                    // The loop bound re-reads the count at offset 16 on every pass. The bytes do
                    // not change, so the bound stays fixed. Points start at offset 20 and take 8
                    // bytes each: a count of 2 reads X/Y at 20/24 and 28/32, so the payload needs
                    // 36 bytes. Because the count is signed, a count of 0 or a negative count
                    // skips the loop and adds an empty Shape.
                    for (index1 = 1, index2 = 20; index1 <= BitConverter.ToInt32(dataArray, 16); index1++)
                    {
                        // A new Point3D for each point gives each Points entry its own object when
                        // Point3D is a reference type. Reusing one instance across iterations
                        // would make every entry show the last point.
                        point = new Point3D();
                        // The 32-bit value is cast to float, which holds integers exactly only up
                        // to 16777216 in magnitude. Larger coordinates are rounded: 16777217
                        // becomes 16777216.
                        point.X = (float)BitConverter.ToInt32(dataArray, index2);
                        point.Y = (float)BitConverter.ToInt32(dataArray, index2 + 4);
                        this.shape.Points.Add(point);
                        // Moves to the next 8-byte X/Y pair.
                        index2 += 8;
                    }
                    // The Shape is added after its loop, once per record, so Shapes holds one
                    // entry per polygon or polyline record in enumeration order, including empty
                    // ones. If BitConverter throws partway through, the partly filled Shape is not
                    // added.
                    Shapes.Add(this.shape);
                    break;

                // Follows the EMF branch, but the count sits at offset 0 and each point is two
                // 16-bit values. The layout is the same one that EnumMetaCBToText prints.
                case EmfPlusRecordType.WmfPolygon:
                case EmfPlusRecordType.WmfPolyline:
                    // A fresh Shape per record, so points from separate WMF records never merge
                    // into one entry.
                    this.shape = new Shape();
                    // Read once before the loop, unlike the EMF branch, which re-reads its count
                    // in the loop condition. As an unsigned 16-bit value it ranges over 0..65535,
                    // and a count of 0 adds an empty Shape.
                    numberOfPoints = BitConverter.ToUInt16(dataArray, 0);
                    // index2 starts just past the 2-byte count and gains 4 at the end of each
                    // pass, the same stride the text dump uses.
                    for (index1 = 1, index2 = 2; index1 <= numberOfPoints; index1++)
                    {
                        point = new Point3D();
                        xCoordinate = BitConverter.ToInt16(dataArray, index2);
                        yCoordinate = BitConverter.ToInt16(dataArray, index2 + 2);
                        // Only X and Y are set from the record, and each lies in -32768..32767
                        // because it was read as signed. Z keeps whatever Point3D's constructor gives
                        // it.
                        point.X = (float)xCoordinate;
                        // Every Int16 value converts to float exactly, so unlike the 32-bit EMF
                        // branch no rounding occurs here.
                        point.Y = (float)yCoordinate;
                        // Points are appended in payload order, so the Shape keeps the order in
                        // which the record stores its vertices.
                        this.shape.Points.Add(point);
                        index2 += 4;
                    }
                    // Added once per record, after all of its points are read. A short payload
                    // throws before this line, so no partial Shape is added.
                    Shapes.Add(this.shape);
                    break;

                default:
                    // Every other record type leaves Shapes and shape as they were.
                    break;
            }

            // Always true, so GDI+ moves on to the next record and every polygon and polyline in
            // the metafile is visited unless a callback throws.
            return true;
        }
        /// <summary>
        /// Builds a list of record type names with their integer values, one per line, in the order
        /// written below. It needs no metafile, does not touch String_Builder or Shapes, and
        /// returns a new builder on each call. Lines end with a bare line feed rather than the
        /// Environment.NewLine used in the text dump. Only members named in these Append calls
        /// appear, so adding a member to the output means adding a line here.
        /// </summary>
        public StringBuilder GetEnumNumbers()
        {
            // romannumbers is local, so each call starts from an empty builder, and a caller can
            // keep or change the result without affecting later calls.
            StringBuilder romannumbers = new StringBuilder();
            // Each line is the member's name, then " = ", then its integer value from
            // Convert.ToInt32, then a line feed. A member whose value is 7 gives its name followed
            // by = 7 and the line feed. Where the enum gives one value more than one name,
            // ToString may return either name, so the text before the equals sign can differ from
            // the member written here.
            romannumbers.Append(EmfPlusRecordType.BeginContainer.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.BeginContainer) + "\n");
            romannumbers.Append(EmfPlusRecordType.BeginContainerNoParams.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.BeginContainerNoParams) + "\n");
            romannumbers.Append(EmfPlusRecordType.Clear.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.Clear) + "\n");
            romannumbers.Append(EmfPlusRecordType.Comment.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.Comment) + "\n");
            romannumbers.Append(EmfPlusRecordType.DrawArc.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.DrawArc) + "\n");
            romannumbers.Append(EmfPlusRecordType.DrawBeziers.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.DrawBeziers) + "\n");
            romannumbers.Append(EmfPlusRecordType.DrawClosedCurve.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.DrawClosedCurve) + "\n");
            romannumbers.Append(EmfPlusRecordType.DrawCurve.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.DrawCurve) + "\n");
            romannumbers.Append(EmfPlusRecordType.DrawDriverString.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.DrawDriverString) + "\n");
            romannumbers.Append(EmfPlusRecordType.DrawEllipse.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.DrawEllipse) + "\n");
            romannumbers.Append(EmfPlusRecordType.DrawImage.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.DrawImage) + "\n");
            romannumbers.Append(EmfPlusRecordType.DrawImagePoints.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.DrawImagePoints) + "\n");
            romannumbers.Append(EmfPlusRecordType.DrawLines.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.DrawLines) + "\n");
            romannumbers.Append(EmfPlusRecordType.DrawPath.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.DrawPath) + "\n");
            romannumbers.Append(EmfPlusRecordType.DrawPie.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.DrawPie) + "\n");
            romannumbers.Append(EmfPlusRecordType.DrawRects.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.DrawRects) + "\n");
            romannumbers.Append(EmfPlusRecordType.DrawString.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.DrawString) + "\n");
            // EMF record types, from EmfAbortPath onward.
            romannumbers.Append(EmfPlusRecordType.EmfAbortPath.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfAbortPath) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfAlphaBlend.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfAlphaBlend) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfAngleArc.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfAngleArc) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfArcTo.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfArcTo) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfBeginPath.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfBeginPath) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfBitBlt.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfBitBlt) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfChord.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfChord) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfCloseFigure.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfCloseFigure) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfColorCorrectPalette.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfColorCorrectPalette) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfColorMatchToTargetW.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfColorMatchToTargetW) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfCreateBrushIndirect.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfCreateBrushIndirect) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfCreateColorSpace.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfCreateColorSpace) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfCreateColorSpaceW.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfCreateColorSpaceW) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfCreateDibPatternBrushPt.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfCreateDibPatternBrushPt) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfCreateMonoBrush.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfCreateMonoBrush) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfCreatePalette.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfCreatePalette) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfCreatePen.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfCreatePen) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfDeleteColorSpace.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfDeleteColorSpace) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfDeleteObject.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfDeleteObject) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfDrawEscape.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfDrawEscape) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfEllipse.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfEllipse) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfEndPath.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfEndPath) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfEof.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfEof) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfExcludeClipRect.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfExcludeClipRect) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfExtCreateFontIndirect.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfExtCreateFontIndirect) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfExtCreatePen.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfExtCreatePen) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfExtEscape.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfExtEscape) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfExtFloodFill.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfExtFloodFill) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfExtSelectClipRgn.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfExtSelectClipRgn) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfExtTextOutA.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfExtTextOutA) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfExtTextOutW.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfExtTextOutW) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfFillPath.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfFillPath) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfFillRgn.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfFillRgn) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfFlattenPath.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfFlattenPath) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfForceUfiMapping.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfForceUfiMapping) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfFrameRgn.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfFrameRgn) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfGdiComment.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfGdiComment) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfGlsBoundedRecord.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfGlsBoundedRecord) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfGlsRecord.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfGlsRecord) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfGradientFill.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfGradientFill) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfHeader.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfHeader) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfIntersectClipRect.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfIntersectClipRect) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfInvertRgn.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfInvertRgn) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfLineTo.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfLineTo) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfMaskBlt.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfMaskBlt) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfCreateColorSpaceW.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfCreateColorSpaceW) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfHeader.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfHeader) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfModifyWorldTransform.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfModifyWorldTransform) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfMoveToEx.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfMoveToEx) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfNamedEscpae.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfNamedEscpae) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfOffsetClipRgn.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfOffsetClipRgn) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPaintRgn.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPaintRgn) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPie.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPie) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPixelFormat.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPixelFormat) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPlgBlt.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPlgBlt) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPlusRecordBase.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPlusRecordBase) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolyBezier.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolyBezier) + "\n");
            // Without an explicit ToString, the enum value is concatenated with a string, which
            // calls ToString on it, so this line reads the same as the others.
            romannumbers.Append(EmfPlusRecordType.EmfPolyBezier16 + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolyBezier16) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolyBezierTo.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolyBezierTo) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolyBezierTo16 + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolyBezierTo16) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolyDraw.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolyDraw) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolyDraw16 + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolyDraw16) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolyLineTo.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolyLineTo) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolyPolygon.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolyPolygon) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolyPolygon16 + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolyPolygon16) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolyPolyline.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolyPolyline) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolyPolyline16 + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolyPolyline16) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolyTextOutA.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolyTextOutA) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolyTextOutW.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolyTextOutW) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolygon.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolygon) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolygon16 + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolygon16) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolyline.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolyline) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolyline16 + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolyline16) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPolylineTo16 + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPolylineTo16) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfRealizePalette.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfRealizePalette) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfRectangle.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfRectangle) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfReserved069 + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfReserved069) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfReserved117 + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfReserved117) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfResizePalette.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfResizePalette) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfRestoreDC.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfRestoreDC) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfRoundArc.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfRoundArc) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfRoundRect.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfRoundRect) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSaveDC.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSaveDC) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfScaleViewportExtEx.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfScaleViewportExtEx) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfScaleWindowExtEx.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfScaleWindowExtEx) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSelectClipPath.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSelectClipPath) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSelectObject.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSelectObject) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSelectPalette.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSelectPalette) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetArcDirection.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetArcDirection) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetBkColor.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetBkColor) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetBkMode.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetBkMode) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetBrushOrgEx.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetBrushOrgEx) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetColorAdjustment.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetColorAdjustment) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetColorSpace.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetColorSpace) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetDIBitsToDevice.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetDIBitsToDevice) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetIcmMode.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetIcmMode) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetIcmProfileA.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetIcmProfileA) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetIcmProfileW.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetIcmProfileW) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetLayout.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetLayout) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetLinkedUfis.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetLinkedUfis) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetMapMode.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetMapMode) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetMapperFlags.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetMapperFlags) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetMetaRgn.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetMetaRgn) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetMiterLimit.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetMiterLimit) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetPaletteEntries.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetPaletteEntries) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetPixelV.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetPixelV) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetPolyFillMode.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetPolyFillMode) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetROP2 + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetROP2) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetStretchBltMode.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetStretchBltMode) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetTextAlign.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetTextAlign) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetTextColor.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetTextColor) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetTextJustification.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetTextJustification) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetViewportExtEx.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetViewportExtEx) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetViewportOrgEx.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetViewportOrgEx) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetWindowExtEx.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetWindowExtEx) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetWindowOrgEx.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetWindowOrgEx) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSetWorldTransform.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSetWorldTransform) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfSmallTextOut.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfSmallTextOut) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfStartDoc.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfStartDoc) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfStretchBlt.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfStretchBlt) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfStretchDIBits.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfStretchDIBits) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfStrokeAndFillPath.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfStrokeAndFillPath) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfStrokePath.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfStrokePath) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfTransparentBlt.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfTransparentBlt) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfWidenPath.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfWidenPath) + "\n");
            // EMF+ record types resume here after the EMF block.
            romannumbers.Append(EmfPlusRecordType.EndContainer.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EndContainer) + "\n");
            romannumbers.Append(EmfPlusRecordType.EndOfFile.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EndOfFile) + "\n");
            romannumbers.Append(EmfPlusRecordType.FillClosedCurve.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.FillClosedCurve) + "\n");
            romannumbers.Append(EmfPlusRecordType.FillEllipse.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.FillEllipse) + "\n");
            romannumbers.Append(EmfPlusRecordType.FillPath.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.FillPath) + "\n");
            romannumbers.Append(EmfPlusRecordType.FillPie.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.FillPie) + "\n");
            romannumbers.Append(EmfPlusRecordType.FillPolygon.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.FillPolygon) + "\n");
            romannumbers.Append(EmfPlusRecordType.FillRects.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.FillRects) + "\n");
            romannumbers.Append(EmfPlusRecordType.FillRegion.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.FillRegion) + "\n");
            romannumbers.Append(EmfPlusRecordType.GetDC.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.GetDC) + "\n");
            romannumbers.Append(EmfPlusRecordType.Header.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.Header) + "\n");
            romannumbers.Append(EmfPlusRecordType.EmfPlusRecordBase.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.EmfPlusRecordBase) + "\n");
            romannumbers.Append(EmfPlusRecordType.DrawDriverString.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.DrawDriverString) + "\n");
            romannumbers.Append(EmfPlusRecordType.Header.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.Header) + "\n");
            romannumbers.Append(EmfPlusRecordType.MultiFormatEnd.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.MultiFormatEnd) + "\n");
            romannumbers.Append(EmfPlusRecordType.MultiFormatSection.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.MultiFormatSection) + "\n");
            romannumbers.Append(EmfPlusRecordType.MultiFormatStart.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.MultiFormatStart) + "\n");
            romannumbers.Append(EmfPlusRecordType.MultiplyWorldTransform.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.MultiplyWorldTransform) + "\n");
            romannumbers.Append(EmfPlusRecordType.Object.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.Object) + "\n");
            romannumbers.Append(EmfPlusRecordType.OffsetClip.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.OffsetClip) + "\n");
            romannumbers.Append(EmfPlusRecordType.ResetClip.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.ResetClip) + "\n");
            romannumbers.Append(EmfPlusRecordType.ResetWorldTransform.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.ResetWorldTransform) + "\n");
            romannumbers.Append(EmfPlusRecordType.Restore.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.Restore) + "\n");
            romannumbers.Append(EmfPlusRecordType.RotateWorldTransform.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.RotateWorldTransform) + "\n");
            romannumbers.Append(EmfPlusRecordType.Save.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.Save) + "\n");
            romannumbers.Append(EmfPlusRecordType.ScaleWorldTransform.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.ScaleWorldTransform) + "\n");
            romannumbers.Append(EmfPlusRecordType.SetAntiAliasMode.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.SetAntiAliasMode) + "\n");
            romannumbers.Append(EmfPlusRecordType.SetClipPath.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.SetClipPath) + "\n");
            romannumbers.Append(EmfPlusRecordType.SetClipRect.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.SetClipRect) + "\n");
            romannumbers.Append(EmfPlusRecordType.SetClipRegion.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.SetClipRegion) + "\n");
            romannumbers.Append(EmfPlusRecordType.SetCompositingMode.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.SetCompositingMode) + "\n");
            romannumbers.Append(EmfPlusRecordType.SetCompositingQuality.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.SetCompositingQuality) + "\n");
            romannumbers.Append(EmfPlusRecordType.SetInterpolationMode.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.SetInterpolationMode) + "\n");
            romannumbers.Append(EmfPlusRecordType.SetPageTransform.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.SetPageTransform) + "\n");
            romannumbers.Append(EmfPlusRecordType.SetPixelOffsetMode.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.SetPixelOffsetMode) + "\n");
            romannumbers.Append(EmfPlusRecordType.SetRenderingOrigin.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.SetRenderingOrigin) + "\n");
            romannumbers.Append(EmfPlusRecordType.SetTextContrast.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.SetTextContrast) + "\n");
            romannumbers.Append(EmfPlusRecordType.SetTextRenderingHint.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.SetTextRenderingHint) + "\n");
            romannumbers.Append(EmfPlusRecordType.SetWorldTransform.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.SetWorldTransform) + "\n");
            romannumbers.Append(EmfPlusRecordType.Total.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.Total) + "\n");
            romannumbers.Append(EmfPlusRecordType.TranslateWorldTransform.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.TranslateWorldTransform) + "\n");
            // WMF record types follow.
            romannumbers.Append(EmfPlusRecordType.WmfAnimatePalette.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfAnimatePalette) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfArc.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfArc) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfBitBlt.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfBitBlt) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfChord.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfChord) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfCreateBrushIndirect.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfCreateBrushIndirect) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfCreateFontIndirect.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfCreateFontIndirect) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfCreatePalette.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfCreatePalette) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfCreatePatternBrush.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfCreatePatternBrush) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfCreatePenIndirect.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfCreatePenIndirect) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfCreateRegion.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfCreateRegion) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfDeleteObject.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfDeleteObject) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfDibBitBlt.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfDibBitBlt) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfDibCreatePatternBrush.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfDibCreatePatternBrush) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfDibStretchBlt.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfDibStretchBlt) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfEllipse.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfEllipse) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfEscape.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfEscape) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfExcludeClipRect.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfExcludeClipRect) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfExtFloodFill.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfExtFloodFill) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfExtTextOut.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfExtTextOut) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfFillRegion.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfFillRegion) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfFloodFill.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfFloodFill) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfFrameRegion.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfFrameRegion) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfIntersectClipRect.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfIntersectClipRect) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfInvertRegion.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfInvertRegion) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfLineTo.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfLineTo) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfMoveTo.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfMoveTo) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfOffsetCilpRgn.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfOffsetCilpRgn) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfOffsetViewportOrg.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfOffsetViewportOrg) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfOffsetWindowOrg.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfOffsetWindowOrg) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfPaintRegion.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfPaintRegion) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfPatBlt.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfPatBlt) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfPie.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfPie) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfRealizePalette.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfRealizePalette) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfRecordBase.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfRecordBase) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfRectangle.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfRectangle) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfResizePalette.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfResizePalette) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfRestoreDC.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfRestoreDC) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfRoundRect.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfRoundRect) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSaveDC.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSaveDC) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfScaleViewportExt.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfScaleViewportExt) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfScaleWindowExt.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfScaleWindowExt) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSelectClipRegion.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSelectClipRegion) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSelectObject.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSelectObject) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSelectPalette.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSelectPalette) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetBkColor.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetBkColor) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetBkMode.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetBkMode) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetDibToDev.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetDibToDev) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetLayout.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetLayout) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetMapMode.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetMapMode) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetMapperFlags.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetMapperFlags) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetPalEntries.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetPalEntries) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetPixel.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetPixel) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetPolyFillMode.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetPolyFillMode) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetROP2 + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetROP2) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetRelAbs.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetRelAbs) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetStretchBltMode.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetStretchBltMode) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetTextAlign.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetTextAlign) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetTextCharExtra.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetTextCharExtra) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetTextColor.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetTextColor) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetTextJustification.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetTextJustification) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetViewportExt.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetViewportExt) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetViewportOrg.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetViewportOrg) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetWindowExt.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetWindowExt) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfSetWindowOrg.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfSetWindowOrg) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfStretchBlt.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfStretchBlt) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfStretchDib.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfStretchDib) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfTextOut.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfTextOut) + "\n");
            // The last three are the WMF types that the callbacks treat specially: WmfPolyPolygon,
            // which both callbacks skip, and WmfPolygon and WmfPolyline, which both decode point
            // by point.
            romannumbers.Append(EmfPlusRecordType.WmfPolyPolygon.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfPolyPolygon) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfPolygon.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfPolygon) + "\n");
            romannumbers.Append(EmfPlusRecordType.WmfPolyline.ToString() + " = " + System.Convert.ToInt32(EmfPlusRecordType.WmfPolyline) + "\n");
            // The caller receives the builder itself and calls ToString on it to get the text.
            return romannumbers;
        }
    }
}
