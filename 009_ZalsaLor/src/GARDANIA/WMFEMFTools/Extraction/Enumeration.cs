/*
 * Walks a GDI+ metafile one record at a time through Graphics.EnumerateMetafile and turns what it
 * finds into either a text log or a collection of point-based shapes. Each public entry point
 * hands GDI+ its own private callback. GDI+ calls that callback once per record; the callback
 * copies the record's bytes from unmanaged memory into a managed array, and a switch on the record
 * type decides what to pull out. Results stay on the instance: GetShapesAsPoints rebuilds Shapes,
 * and GetObjectDetailsAsText clears and refills String_Builder, so read them after the call
 * returns and before the next call. GetEnumNumbers stands apart from both and only lists the names
 * and numbers in a fixed array of record types.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using GARDANIA.WMFEMF.Aspect;
using GARDANIA.WMFEMF.CS;
using GARDANIA.WMFEMF.Extraction;
using GARDANIA.WMFEMF.Shape;
using GARDANIA.WMFEMFTools;

namespace GARDANIA.WMFEMFTools.Extraction
{
    /// <summary>
    /// Both callbacks write into instance members rather than return values, so two enumerations
    /// running on one instance at the same time would mix their output into the same Shapes
    /// collection or the same builder.
    /// </summary>
    public class Enumeration
    {
        /// <summary>
        /// Read only by GetEnumNumbers, which prints one line per element in this array's order, so
        /// an entry that appears more than once here is printed more than once. Adding or removing
        /// entries changes that listing only, not what either callback handles.
        /// </summary>
        private static readonly EmfPlusRecordType[] ListedRecordTypes =
        {
            EmfPlusRecordType.BeginContainer,
            EmfPlusRecordType.BeginContainerNoParams,
            EmfPlusRecordType.Clear,
            EmfPlusRecordType.Comment,
            EmfPlusRecordType.DrawArc,
            EmfPlusRecordType.DrawBeziers,
            EmfPlusRecordType.DrawClosedCurve,
            EmfPlusRecordType.DrawCurve,
            EmfPlusRecordType.DrawDriverString,
            EmfPlusRecordType.DrawEllipse,
            EmfPlusRecordType.DrawImage,
            EmfPlusRecordType.DrawImagePoints,
            EmfPlusRecordType.DrawLines,
            EmfPlusRecordType.DrawPath,
            EmfPlusRecordType.DrawPie,
            EmfPlusRecordType.DrawRects,
            EmfPlusRecordType.DrawString,
            EmfPlusRecordType.EmfAbortPath,
            EmfPlusRecordType.EmfAlphaBlend,
            EmfPlusRecordType.EmfAngleArc,
            EmfPlusRecordType.EmfArcTo,
            EmfPlusRecordType.EmfBeginPath,
            EmfPlusRecordType.EmfBitBlt,
            EmfPlusRecordType.EmfChord,
            EmfPlusRecordType.EmfCloseFigure,
            EmfPlusRecordType.EmfColorCorrectPalette,
            EmfPlusRecordType.EmfColorMatchToTargetW,
            EmfPlusRecordType.EmfCreateBrushIndirect,
            EmfPlusRecordType.EmfCreateColorSpace,
            EmfPlusRecordType.EmfCreateColorSpaceW,
            EmfPlusRecordType.EmfCreateDibPatternBrushPt,
            EmfPlusRecordType.EmfCreateMonoBrush,
            EmfPlusRecordType.EmfCreatePalette,
            EmfPlusRecordType.EmfCreatePen,
            EmfPlusRecordType.EmfDeleteColorSpace,
            EmfPlusRecordType.EmfDeleteObject,
            EmfPlusRecordType.EmfDrawEscape,
            EmfPlusRecordType.EmfEllipse,
            EmfPlusRecordType.EmfEndPath,
            EmfPlusRecordType.EmfEof,
            EmfPlusRecordType.EmfExcludeClipRect,
            EmfPlusRecordType.EmfExtCreateFontIndirect,
            EmfPlusRecordType.EmfExtCreatePen,
            EmfPlusRecordType.EmfExtEscape,
            EmfPlusRecordType.EmfExtFloodFill,
            EmfPlusRecordType.EmfExtSelectClipRgn,
            EmfPlusRecordType.EmfExtTextOutA,
            EmfPlusRecordType.EmfExtTextOutW,
            EmfPlusRecordType.EmfFillPath,
            EmfPlusRecordType.EmfFillRgn,
            EmfPlusRecordType.EmfFlattenPath,
            EmfPlusRecordType.EmfForceUfiMapping,
            EmfPlusRecordType.EmfFrameRgn,
            EmfPlusRecordType.EmfGdiComment,
            EmfPlusRecordType.EmfGlsBoundedRecord,
            EmfPlusRecordType.EmfGlsRecord,
            EmfPlusRecordType.EmfGradientFill,
            EmfPlusRecordType.EmfHeader,
            EmfPlusRecordType.EmfIntersectClipRect,
            EmfPlusRecordType.EmfInvertRgn,
            EmfPlusRecordType.EmfLineTo,
            EmfPlusRecordType.EmfMaskBlt,
            EmfPlusRecordType.EmfCreateColorSpaceW,
            EmfPlusRecordType.EmfHeader,
            EmfPlusRecordType.EmfModifyWorldTransform,
            EmfPlusRecordType.EmfMoveToEx,
            EmfPlusRecordType.EmfNamedEscpae,
            EmfPlusRecordType.EmfOffsetClipRgn,
            EmfPlusRecordType.EmfPaintRgn,
            EmfPlusRecordType.EmfPie,
            EmfPlusRecordType.EmfPixelFormat,
            EmfPlusRecordType.EmfPlgBlt,
            EmfPlusRecordType.EmfPlusRecordBase,
            EmfPlusRecordType.EmfPolyBezier,
            EmfPlusRecordType.EmfPolyBezier16,
            EmfPlusRecordType.EmfPolyBezierTo,
            EmfPlusRecordType.EmfPolyBezierTo16,
            EmfPlusRecordType.EmfPolyDraw,
            EmfPlusRecordType.EmfPolyDraw16,
            EmfPlusRecordType.EmfPolyLineTo,
            EmfPlusRecordType.EmfPolyPolygon,
            EmfPlusRecordType.EmfPolyPolygon16,
            EmfPlusRecordType.EmfPolyPolyline,
            EmfPlusRecordType.EmfPolyPolyline16,
            EmfPlusRecordType.EmfPolyTextOutA,
            EmfPlusRecordType.EmfPolyTextOutW,
            EmfPlusRecordType.EmfPolygon,
            EmfPlusRecordType.EmfPolygon16,
            EmfPlusRecordType.EmfPolyline,
            EmfPlusRecordType.EmfPolyline16,
            EmfPlusRecordType.EmfPolylineTo16,
            EmfPlusRecordType.EmfRealizePalette,
            EmfPlusRecordType.EmfRectangle,
            EmfPlusRecordType.EmfReserved069,
            EmfPlusRecordType.EmfReserved117,
            EmfPlusRecordType.EmfResizePalette,
            EmfPlusRecordType.EmfRestoreDC,
            EmfPlusRecordType.EmfRoundArc,
            EmfPlusRecordType.EmfRoundRect,
            EmfPlusRecordType.EmfSaveDC,
            EmfPlusRecordType.EmfScaleViewportExtEx,
            EmfPlusRecordType.EmfScaleWindowExtEx,
            EmfPlusRecordType.EmfSelectClipPath,
            EmfPlusRecordType.EmfSelectObject,
            EmfPlusRecordType.EmfSelectPalette,
            EmfPlusRecordType.EmfSetArcDirection,
            EmfPlusRecordType.EmfSetBkColor,
            EmfPlusRecordType.EmfSetBkMode,
            EmfPlusRecordType.EmfSetBrushOrgEx,
            EmfPlusRecordType.EmfSetColorAdjustment,
            EmfPlusRecordType.EmfSetColorSpace,
            EmfPlusRecordType.EmfSetDIBitsToDevice,
            EmfPlusRecordType.EmfSetIcmMode,
            EmfPlusRecordType.EmfSetIcmProfileA,
            EmfPlusRecordType.EmfSetIcmProfileW,
            EmfPlusRecordType.EmfSetLayout,
            EmfPlusRecordType.EmfSetLinkedUfis,
            EmfPlusRecordType.EmfSetMapMode,
            EmfPlusRecordType.EmfSetMapperFlags,
            EmfPlusRecordType.EmfSetMetaRgn,
            EmfPlusRecordType.EmfSetMiterLimit,
            EmfPlusRecordType.EmfSetPaletteEntries,
            EmfPlusRecordType.EmfSetPixelV,
            EmfPlusRecordType.EmfSetPolyFillMode,
            EmfPlusRecordType.EmfSetROP2,
            EmfPlusRecordType.EmfSetStretchBltMode,
            EmfPlusRecordType.EmfSetTextAlign,
            EmfPlusRecordType.EmfSetTextColor,
            EmfPlusRecordType.EmfSetTextJustification,
            EmfPlusRecordType.EmfSetViewportExtEx,
            EmfPlusRecordType.EmfSetViewportOrgEx,
            EmfPlusRecordType.EmfSetWindowExtEx,
            EmfPlusRecordType.EmfSetWindowOrgEx,
            EmfPlusRecordType.EmfSetWorldTransform,
            EmfPlusRecordType.EmfSmallTextOut,
            EmfPlusRecordType.EmfStartDoc,
            EmfPlusRecordType.EmfStretchBlt,
            EmfPlusRecordType.EmfStretchDIBits,
            EmfPlusRecordType.EmfStrokeAndFillPath,
            EmfPlusRecordType.EmfStrokePath,
            EmfPlusRecordType.EmfTransparentBlt,
            EmfPlusRecordType.EmfWidenPath,
            EmfPlusRecordType.EndContainer,
            EmfPlusRecordType.EndOfFile,
            EmfPlusRecordType.FillClosedCurve,
            EmfPlusRecordType.FillEllipse,
            EmfPlusRecordType.FillPath,
            EmfPlusRecordType.FillPie,
            EmfPlusRecordType.FillPolygon,
            EmfPlusRecordType.FillRects,
            EmfPlusRecordType.FillRegion,
            EmfPlusRecordType.GetDC,
            EmfPlusRecordType.Header,
            EmfPlusRecordType.EmfPlusRecordBase,
            EmfPlusRecordType.DrawDriverString,
            EmfPlusRecordType.Header,
            EmfPlusRecordType.MultiFormatEnd,
            EmfPlusRecordType.MultiFormatSection,
            EmfPlusRecordType.MultiFormatStart,
            EmfPlusRecordType.MultiplyWorldTransform,
            EmfPlusRecordType.Object,
            EmfPlusRecordType.OffsetClip,
            EmfPlusRecordType.ResetClip,
            EmfPlusRecordType.ResetWorldTransform,
            EmfPlusRecordType.Restore,
            EmfPlusRecordType.RotateWorldTransform,
            EmfPlusRecordType.Save,
            EmfPlusRecordType.ScaleWorldTransform,
            EmfPlusRecordType.SetAntiAliasMode,
            EmfPlusRecordType.SetClipPath,
            EmfPlusRecordType.SetClipRect,
            EmfPlusRecordType.SetClipRegion,
            EmfPlusRecordType.SetCompositingMode,
            EmfPlusRecordType.SetCompositingQuality,
            EmfPlusRecordType.SetInterpolationMode,
            EmfPlusRecordType.SetPageTransform,
            EmfPlusRecordType.SetPixelOffsetMode,
            EmfPlusRecordType.SetRenderingOrigin,
            EmfPlusRecordType.SetTextContrast,
            EmfPlusRecordType.SetTextRenderingHint,
            EmfPlusRecordType.SetWorldTransform,
            EmfPlusRecordType.Total,
            EmfPlusRecordType.TranslateWorldTransform,
            EmfPlusRecordType.WmfAnimatePalette,
            EmfPlusRecordType.WmfArc,
            EmfPlusRecordType.WmfBitBlt,
            EmfPlusRecordType.WmfChord,
            EmfPlusRecordType.WmfCreateBrushIndirect,
            EmfPlusRecordType.WmfCreateFontIndirect,
            EmfPlusRecordType.WmfCreatePalette,
            EmfPlusRecordType.WmfCreatePatternBrush,
            EmfPlusRecordType.WmfCreatePenIndirect,
            EmfPlusRecordType.WmfCreateRegion,
            EmfPlusRecordType.WmfDeleteObject,
            EmfPlusRecordType.WmfDibBitBlt,
            EmfPlusRecordType.WmfDibCreatePatternBrush,
            EmfPlusRecordType.WmfDibStretchBlt,
            EmfPlusRecordType.WmfEllipse,
            EmfPlusRecordType.WmfEscape,
            EmfPlusRecordType.WmfExcludeClipRect,
            EmfPlusRecordType.WmfExtFloodFill,
            EmfPlusRecordType.WmfExtTextOut,
            EmfPlusRecordType.WmfFillRegion,
            EmfPlusRecordType.WmfFloodFill,
            EmfPlusRecordType.WmfFrameRegion,
            EmfPlusRecordType.WmfIntersectClipRect,
            EmfPlusRecordType.WmfInvertRegion,
            EmfPlusRecordType.WmfLineTo,
            EmfPlusRecordType.WmfMoveTo,
            EmfPlusRecordType.WmfOffsetCilpRgn,
            EmfPlusRecordType.WmfOffsetViewportOrg,
            EmfPlusRecordType.WmfOffsetWindowOrg,
            EmfPlusRecordType.WmfPaintRegion,
            EmfPlusRecordType.WmfPatBlt,
            EmfPlusRecordType.WmfPie,
            EmfPlusRecordType.WmfRealizePalette,
            EmfPlusRecordType.WmfRecordBase,
            EmfPlusRecordType.WmfRectangle,
            EmfPlusRecordType.WmfResizePalette,
            EmfPlusRecordType.WmfRestoreDC,
            EmfPlusRecordType.WmfRoundRect,
            EmfPlusRecordType.WmfSaveDC,
            EmfPlusRecordType.WmfScaleViewportExt,
            EmfPlusRecordType.WmfScaleWindowExt,
            EmfPlusRecordType.WmfSelectClipRegion,
            EmfPlusRecordType.WmfSelectObject,
            EmfPlusRecordType.WmfSelectPalette,
            EmfPlusRecordType.WmfSetBkColor,
            EmfPlusRecordType.WmfSetBkMode,
            EmfPlusRecordType.WmfSetDibToDev,
            EmfPlusRecordType.WmfSetLayout,
            EmfPlusRecordType.WmfSetMapMode,
            EmfPlusRecordType.WmfSetMapperFlags,
            EmfPlusRecordType.WmfSetPalEntries,
            EmfPlusRecordType.WmfSetPixel,
            EmfPlusRecordType.WmfSetPolyFillMode,
            EmfPlusRecordType.WmfSetROP2,
            EmfPlusRecordType.WmfSetRelAbs,
            EmfPlusRecordType.WmfSetStretchBltMode,
            EmfPlusRecordType.WmfSetTextAlign,
            EmfPlusRecordType.WmfSetTextCharExtra,
            EmfPlusRecordType.WmfSetTextColor,
            EmfPlusRecordType.WmfSetTextJustification,
            EmfPlusRecordType.WmfSetViewportExt,
            EmfPlusRecordType.WmfSetViewportOrg,
            EmfPlusRecordType.WmfSetWindowExt,
            EmfPlusRecordType.WmfSetWindowOrg,
            EmfPlusRecordType.WmfStretchBlt,
            EmfPlusRecordType.WmfStretchDib,
            EmfPlusRecordType.WmfTextOut,
            EmfPlusRecordType.WmfPolyPolygon,
            EmfPlusRecordType.WmfPolygon,
            EmfPlusRecordType.WmfPolyline
        };

        /// <summary>
        /// Only the builder is created here; Shapes stays null until the first GetShapesAsPoints
        /// call, so reading Shapes before then gives null rather than an empty collection.
        /// </summary>
        public Enumeration()
        {
            // Created once and reused; GetObjectDetailsAsText empties it by setting its length to
            // zero instead of replacing it, so a caller that keeps a reference to this builder
            // sees each new run's text.
            String_Builder = new StringBuilder();
        }

        /// <summary>
        /// A fresh collection is assigned on each GetShapesAsPoints call, so a reference taken from
        /// an earlier call keeps that call's shapes and is not updated by later runs.
        /// </summary>
        public Collection<Shape> Shapes { get; private set; }
        /// <summary>
        /// Public and settable; whatever builder is assigned here is the one the text callback
        /// appends to and the one GetObjectDetailsAsText clears.
        /// </summary>
        public StringBuilder String_Builder { get; set; }
        /// <summary>
        /// Holds the shape being filled by EnumMetaCBToPoints. It is replaced for each polygon or
        /// polyline record and, after enumeration, still points at the last shape built, which is
        /// also the last item in Shapes.
        /// </summary>
        private Shape shape { get; set; }

        /// <summary>
        /// Fills Shapes with one entry per EMF or WMF polygon or polyline record, in record order.
        /// Unlike GetObjectDetailsAsText, it leaves the caller's Graphics undisposed, so the caller
        /// still owns it and must dispose it.
        /// </summary>
        public void GetShapesAsPoints(Graphics graphics, Metafile metafile)
        {
            // The collection is created before enumeration starts, because the callback adds to it
            // directly and would fail on a null collection.
            Shapes = new Collection<Shape>();
            // A method group converted to the GDI+ delegate type; EnumerateMetafile invokes it for
            // each record and stops early only if it returns false.
            Graphics.EnumerateMetafileProc e = EnumMetaCBToPoints;
            // The enumeration runs synchronously, so every callback has run and Shapes is complete
            // when this call returns. Point(0, 0) is the destination origin GDI+ uses for the
            // records, not an offset applied to the extracted coordinates, which the callback
            // reads straight from the raw bytes.
            graphics.EnumerateMetafile(metafile, new Point(0, 0), e);
        }

        /// <summary>
        /// Get all the details about the parts of the metafile separated into their parts or GDI+ shapes with points and metadata as as text
        /// </summary>
        public void GetObjectDetailsAsText(Graphics graphics, Metafile metafile)
        {
            // Clearing first means the builder holds only this metafile's log afterward, not text
            // left over from an earlier call.
            String_Builder.Length = 0;
            // The text callback appends one line per handled record, plus extra indented lines for
            // WMF polygon and polyline points.
            Graphics.EnumerateMetafileProc e = EnumMetaCBToText;
            graphics.EnumerateMetafile(metafile, new Point(0, 0), e);
            // The Graphics passed in is disposed here, so the caller must not use it again after
            // this method returns; the metafile is left undisposed.
            graphics.Dispose();
        }

        /// <summary>
        /// Appends a readable line for each recognised record type. Most types get a single summary
        /// line. WMF polygons and polylines also get their points decoded, one line each, and
        /// WmfPolyPolygon, or any type not matched by a case, adds nothing. It always returns true,
        /// so GDI+ moves on to the next record.
        /// </summary>
        private bool EnumMetaCBToText(EmfPlusRecordType recordType, int flags, int dataSize, IntPtr data, PlayRecordCallback callbackData)
        {
            // A new array of exactly dataSize bytes is made for each record, so nothing from an
            // earlier record carries over into this one.
            byte[] dataArray = null;
            dataArray = new byte[dataSize];
            // GDI+ can pass a zero pointer for a record with no payload; the copy is skipped then
            // and the array keeps its default zero bytes.
            if (data != IntPtr.Zero)
                Marshal.Copy(data, dataArray, 0, dataSize);
            // Most cases fall through to one shared summary line. Only WMF polygon and polyline
            // get point decoding, and WmfPolyPolygon is matched only so that it writes nothing.
            switch (recordType)
            {
                // All the labels from here down to WmfStretchDib share the single AppendFormat
                // below. A type that appears in ListedRecordTypes but not among these labels
                // produces no output at all.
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
                case EmfPlusRecordType.WmfRecordBase:
                case EmfPlusRecordType.WmfSaveDC:
                case EmfPlusRecordType.WmfRealizePalette:
                case EmfPlusRecordType.WmfSetPalEntries:
                case EmfPlusRecordType.WmfCreatePalette:
                case EmfPlusRecordType.WmfSetBkMode:
                case EmfPlusRecordType.WmfSetMapMode:
                case EmfPlusRecordType.WmfSetROP2:
                case EmfPlusRecordType.WmfSetRelAbs:
                case EmfPlusRecordType.WmfSetPolyFillMode:
                case EmfPlusRecordType.WmfSetStretchBltMode:
                case EmfPlusRecordType.WmfSetTextCharExtra:
                case EmfPlusRecordType.WmfRestoreDC:
                case EmfPlusRecordType.WmfInvertRegion:
                case EmfPlusRecordType.WmfPaintRegion:
                case EmfPlusRecordType.WmfSelectClipRegion:
                case EmfPlusRecordType.WmfSelectObject:
                case EmfPlusRecordType.WmfSetTextAlign:
                case EmfPlusRecordType.WmfResizePalette:
                case EmfPlusRecordType.WmfDibCreatePatternBrush:
                case EmfPlusRecordType.WmfSetLayout:
                case EmfPlusRecordType.WmfDeleteObject:
                case EmfPlusRecordType.WmfCreatePatternBrush:
                case EmfPlusRecordType.WmfSetBkColor:
                case EmfPlusRecordType.WmfSetTextColor:
                case EmfPlusRecordType.WmfSetTextJustification:
                case EmfPlusRecordType.WmfSetWindowOrg:
                case EmfPlusRecordType.WmfSetWindowExt:
                case EmfPlusRecordType.WmfSetViewportOrg:
                case EmfPlusRecordType.WmfSetViewportExt:
                case EmfPlusRecordType.WmfOffsetWindowOrg:
                case EmfPlusRecordType.WmfOffsetViewportOrg:
                case EmfPlusRecordType.WmfLineTo:
                case EmfPlusRecordType.WmfMoveTo:
                case EmfPlusRecordType.WmfOffsetCilpRgn:
                case EmfPlusRecordType.WmfFillRegion:
                case EmfPlusRecordType.WmfSetMapperFlags:
                case EmfPlusRecordType.WmfSelectPalette:
                case EmfPlusRecordType.WmfCreatePenIndirect:
                case EmfPlusRecordType.WmfCreateFontIndirect:
                case EmfPlusRecordType.WmfCreateBrushIndirect:
                case EmfPlusRecordType.WmfScaleWindowExt:
                case EmfPlusRecordType.WmfScaleViewportExt:
                case EmfPlusRecordType.WmfExcludeClipRect:
                case EmfPlusRecordType.WmfIntersectClipRect:
                case EmfPlusRecordType.WmfEllipse:
                case EmfPlusRecordType.WmfFloodFill:
                case EmfPlusRecordType.WmfRectangle:
                case EmfPlusRecordType.WmfSetPixel:
                case EmfPlusRecordType.WmfFrameRegion:
                case EmfPlusRecordType.WmfAnimatePalette:
                case EmfPlusRecordType.WmfTextOut:
                case EmfPlusRecordType.WmfExtFloodFill:
                case EmfPlusRecordType.WmfRoundRect:
                case EmfPlusRecordType.WmfPatBlt:
                case EmfPlusRecordType.WmfEscape:
                case EmfPlusRecordType.WmfCreateRegion:
                case EmfPlusRecordType.WmfArc:
                case EmfPlusRecordType.WmfPie:
                case EmfPlusRecordType.WmfChord:
                case EmfPlusRecordType.WmfBitBlt:
                case EmfPlusRecordType.WmfDibBitBlt:
                case EmfPlusRecordType.WmfExtTextOut:
                case EmfPlusRecordType.WmfStretchBlt:
                case EmfPlusRecordType.WmfDibStretchBlt:
                case EmfPlusRecordType.WmfSetDibToDev:
                case EmfPlusRecordType.WmfStretchDib:
                    // data.ToString() prints the numeric value of the unmanaged pointer, not the
                    // record bytes, so this column changes from run to run and says nothing about
                    // content. Where two enum names share one value, ToString returns one of them,
                    // so the printed name may differ from the case label.
                    String_Builder.AppendFormat("Record type: {0}, Flags: {1}, Data : {2}{3}", recordType.ToString(), flags.ToString(), data.ToString(), Environment.NewLine);
                    break;
                // These two types first get the same summary line as the group above and then one
                // indented line per point, decoded with the WMF layout of a 16-bit count followed
                // by 16-bit X/Y pairs.
                case EmfPlusRecordType.WmfPolygon:
                case EmfPlusRecordType.WmfPolyline:
                    String_Builder.AppendFormat("Record type: {0}, Flags: {1}, Data : {2}{3}", recordType.ToString(), flags.ToString(), data.ToString(), Environment.NewLine);
                    // The count is read as an unsigned 16-bit value at offset 0. A record with
                    // dataSize under 2 would give too few bytes for this read.
                    uint numberOfPoints = BitConverter.ToUInt16(dataArray, 0);
                    // index1 counts points from 1, and startIndex is the byte offset of the
                    // current point's X, starting just past the 2-byte count.
                    int index1 = 1;
                    int startIndex = 2;
                    // Runs numberOfPoints times, since the counter starts at 1 and the test is
                    // inclusive. For a count of 3, points are read at offsets 2, 6 and 10, and the
                    // last Y ends at byte 13, so 14 bytes are needed.
                    while (index1 <= (int)numberOfPoints)
                    {
                        // Coordinates are signed, so negative values keep their sign.
                        int xCoordinate = BitConverter.ToInt16(dataArray, startIndex);
                        // Y sits 2 bytes after X in each 4-byte pair. A pair of bytes 0xFF 0xFF
                        // read with ToInt16 gives -1, where ToUInt16 would give 65535.
                        int yCoordinate = BitConverter.ToInt16(dataArray, startIndex + 2);
                        // Each point goes on its own line with four leading spaces, so it reads as
                        // belonging to the summary line above it.
                        String_Builder.AppendFormat("    {0}, {1}{2}", xCoordinate, yCoordinate, Environment.NewLine);
                        // Moves to the next pair: 2 bytes of X plus 2 bytes of Y.
                        startIndex += 4;
                        ++index1;
                    }
                    break;
                // Matched explicitly so this type writes nothing, not even the summary line the
                // large group above gets.
                case EmfPlusRecordType.WmfPolyPolygon:
                    break;
            }
            // Returning true tells GDI+ to keep going; returning false here would stop the
            // enumeration at the first record.
            return true;
        }

        /// <summary>
        /// Turns polygon and polyline records into Shapes. It reads a count followed by X/Y pairs,
        /// with the EMF or WMF layout as the record kind needs. Every other record is passed over, and
        /// true is always returned so enumeration continues.
        /// </summary>
        private bool EnumMetaCBToPoints(EmfPlusRecordType recordType, int flags, int dataSize, IntPtr data, PlayRecordCallback callbackData)
        {
            // As in the text callback, each record gets its own buffer of dataSize bytes, left
            // zero-filled when the pointer is zero.
            byte[] dataArray = null;
            dataArray = new byte[dataSize];
            if (data != IntPtr.Zero)
                Marshal.Copy(data, dataArray, 0, dataSize);
            // Only the four polygon and polyline types build a shape. The two poly-polygon cases
            // are matched so they add nothing, and every other type falls out of the switch with
            // no effect on Shapes.
            switch (recordType)
            {
                case EmfPlusRecordType.EmfPolygon:
                case EmfPlusRecordType.EmfPolyline:
                case EmfPlusRecordType.WmfPolygon:
                case EmfPlusRecordType.WmfPolyline:
                    // A new Shape is made for each matching record, so the Point3D objects are not
                    // shared between shapes.
                    shape = new Shape();
                    // WMF records hold a 16-bit count at offset 0 followed by 4-byte X/Y pairs. EMF
                    // records hold a 16-byte bounds rectangle, a 32-bit count and 8-byte X/Y pairs.
                    bool isEmf = recordType == EmfPlusRecordType.EmfPolygon || recordType == EmfPlusRecordType.EmfPolyline;
                    // With EMF the count is the 32-bit value right after the 16-byte bounds. For
                    // example, a count of 2 makes the loop read points at offsets 20 and 28, so 36
                    // bytes are needed. With WMF it is the 16-bit value at offset 0.
                    uint numberOfPoints = isEmf ? BitConverter.ToUInt32(dataArray, 16) : BitConverter.ToUInt16(dataArray, 0);
                    int index1 = 1;
                    // The first point starts straight after the count: byte 20 for EMF (16 bytes
                    // of bounds plus 4 of count) and byte 2 for WMF.
                    int startIndex = isEmf ? 20 : 2;
                    // The count is cast to int before comparing. A count above int.MaxValue
                    // becomes negative, and the loop body then never runs, which leaves the shape
                    // empty.
                    while (index1 <= (int)numberOfPoints)
                    {
                        // Only X and Y are assigned below; Z is not set by this code.
                        Point3D point3D = new Point3D();
                        // Coordinates are signed, so negative values keep their sign.
                        int xCoordinate = isEmf ? BitConverter.ToInt32(dataArray, startIndex) : BitConverter.ToInt16(dataArray, startIndex);
                        // The Y offset is the X offset plus one coordinate's width: 4 bytes for
                        // EMF's 32-bit values and 2 for WMF's 16-bit ones.
                        int yCoordinate = isEmf ? BitConverter.ToInt32(dataArray, startIndex + 4) : BitConverter.ToInt16(dataArray, startIndex + 2);
                        point3D.X = xCoordinate;
                        point3D.Y = yCoordinate;
                        // Points are appended in record order, so the shape keeps the drawing
                        // order of the vertices. For a polygon the closing edge back to the first
                        // point is not added as an extra point.
                        shape.Points.Add(point3D);
                        // The step equals one full X/Y pair: 8 bytes for EMF and 4 for WMF. With a
                        // WMF count of 2 and 2 bytes of count, points are read at offsets 2 and 6.
                        startIndex += isEmf ? 8 : 4;
                        ++index1;
                    }
                    // The shape is added even when its count was zero, so Shapes can hold empty
                    // shapes, one for each such record.
                    Shapes.Add(shape);
                    break;
                // Multi-polygon records are matched here but fall straight through to break, so
                // neither EMF nor WMF poly-polygons add anything to Shapes.
                case EmfPlusRecordType.EmfPolyPolygon:
                    break;
                case EmfPlusRecordType.WmfPolyPolygon:
                    break;
            }
            // Always true, so one unhandled or empty record never cuts the enumeration short.
            return true;
        }

        /// <summary>
        /// Builds a new builder on each call from ListedRecordTypes alone; it does not depend on
        /// any metafile or on the state left by the other methods.
        /// </summary>
        public StringBuilder GetEnumNumbers()
        {
            var stringBuilder = new StringBuilder();
            foreach (EmfPlusRecordType recordType in ListedRecordTypes)
            {
                // Convert.ToInt32 on an enum value gives its underlying numeric value, which is
                // the number printed after the equals sign.
                int num = Convert.ToInt32(recordType);
                // Each line has the form "Name = number" and ends in a bare "\n" rather than
                // Environment.NewLine, unlike the text callback's lines. Where two enum names
                // share one value, ToString may print the other name.
                stringBuilder.Append(recordType.ToString() + " = " + num.ToString() + "\n");
            }
            return stringBuilder;
        }
    }
}
