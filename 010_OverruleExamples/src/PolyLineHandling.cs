/*
 * Draws a polyline as stripes, each built from closely spaced parallel lines or three-point arcs
 * sent to a WorldDraw. ProcessLMSpecs must run first: it parses a three-part spec string into the
 * stripe, gap, width and side properties that every later call reads. The caller then passes each
 * straight or arc segment to ProcessLineSegment or ProcessArcSegment, with one ProcessedDistance
 * by reference. That value is the polyline distance where the current stripe starts, and it
 * carries the stripe pattern across vertices. The NextPoints field holds the start, optional mid
 * and end of the stripe being drawn, and the drawing helpers turn those points into filled bands
 * in 0.025 steps.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.GraphicsInterface;
using ZalsaLor;
#endregion

namespace Overrule_Examples
{
	/// <summary>
	/// An instance carries the parsed spec from ProcessLMSpecs to the segment methods, so the same
	/// object must be used for both. Each non-double segment call replaces the NextPoints
	/// dictionary.
	/// </summary>
	public class PolyLineHandling
	{
		#region Properties
		/// <summary>
		/// Keyed "Start" and "End", plus "Mid" for arc stripes, which DrawArcStripe needs in order
		/// to draw a three-point arc. DrawMajorityOfLineStripes and DrawMajorityOfArcStripes draw
		/// from whatever this holds on entry, so it must already describe the first stripe when
		/// they are called.
		/// </summary>
		public Dictionary<string, Point3d> NextPoints;
		/// <summary>
		/// The width part of the spec divided by 1000. For "L", "R" and double styles it is both
		/// the gap left beside the path and the width of the band drawn after that gap. For centred
		/// stripes it is the total width split across both sides.
		/// </summary>
		public double LineWidth { get; set; }
		/// <summary>
		/// Stripe plus gap is the period by which ProcessedDistance advances. A StripeLength of 0.1
		/// or less makes the segment methods draw each segment as one continuous stripe.
		/// </summary>
		public double StripeLength { get; set; }
		public double GapLength { get; set; }
		/// <summary>
		/// The raw third part of the spec, kept with its suffix letter. The segment methods test it
		/// for "D" to choose the double barrier.
		/// </summary>
		public string WidthString { get; set; }
		/// <summary>
		/// Holds "L", "R" or "D" when the width part ends in one of those letters. Otherwise it
		/// keeps its earlier value, which is null on a new instance, and DrawLineStripe and
		/// DrawArcStripe then draw centred stripes.
		/// </summary>
		public string Side { get; set; }
		#endregion
		
		#region Fields
		/// <summary>
		/// A right angle in the unit Deg2Rad returns. It is added to or subtracted from a direction
		/// to get the perpendicular along which offset lines are placed.
		/// </summary>
		double ninety = Utilities.Deg2Rad(90);
		#endregion
		
		#region Constructors
		/// <summary>
		/// Does nothing. All settings come from ProcessLMSpecs, and NextPoints stays null until a
		/// segment method creates it.
		/// </summary>
		public PolyLineHandling()
		{
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Parses a spec of the form stripe x gap x width, dividing each number by 1000. For
		/// example, "3000x6000x100L" gives StripeLength 3, GapLength 6, LineWidth 0.1 and Side "L".
		/// "3000x6000x100" sets the same lengths and leaves Side as it was.
		/// </summary>
		public void ProcessLMSpecs(string LMSpecs, StreamWriter TraceWriter, bool TraceMode, string Indent)
		{
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "===================================================================");
				TraceWriter.WriteLine(Indent + "--- ENTERED 'ProcessLMSpecs' ---");
			}
			
			// Splits only on lowercase 'x'. Parts past the third are ignored. A spec with fewer
			// than three parts throws an IndexOutOfRangeException on the array index, before any
			// property after the failing one is set.
			string[] SpecsParts = LMSpecs.Split('x').ToArray();
			
			StripeLength = Convert.ToDouble(SpecsParts[0]) / 1000;
			GapLength = Convert.ToDouble(SpecsParts[1]) / 1000;
			WidthString = SpecsParts[2];
			
			// Only the last character is cut off and read as the side, so the letter must end the
			// width part. With "100D", LineWidth becomes 0.1 and Side becomes "D", while
			// WidthString keeps the "D" that selects the double barrier.
			if (WidthString.Contains("L") || WidthString.Contains("R") || WidthString.Contains("D"))
			{
				LineWidth = Convert.ToDouble(WidthString.Substring(0, WidthString.Length - 1)) / 1000;
				Side = WidthString.Substring(WidthString.Length - 1);
			}
			else
				LineWidth = Convert.ToDouble(WidthString) / 1000;

			// PrintSpecs writes every public property. Side can show "Value Not Set" here when no
			// suffix letter was given.
			if (TraceMode)
				PrintSpecs(TraceWriter, TraceMode, Indent);
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "--- EXITING 'ProcessLMSpecs' ---");
				TraceWriter.WriteLine(Indent + "===================================================================\n");
			}
		}
		
		/// <summary>
		/// Draws one straight segment. "D" in the width gives two continuous barrier bands. A
		/// StripeLength above 0.1 gives dashed stripes along the polyline distance, with an
		/// optional continuous band on the side given by Side. Otherwise the whole segment becomes
		/// one stripe. ProcessedDistance is read and advanced so that the next segment continues
		/// the same pattern.
		/// </summary>
		public void ProcessLineSegment(Polyline PLine, int SegmentNumber, LineSegment3d Segment, ref double ProcessedDistance, WorldDraw WDraw, StreamWriter TraceWriter, bool TraceMode, string Indent)
		{
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "===================================================================");
				TraceWriter.WriteLine(Indent + "--- ENTERED 'ProcessLineSegment' ---");
			}
			
			// Both ends are rounded to two decimals before they are compared with
			// ProcessedDistance. This keeps small differences from GetDistAtPoint from changing
			// the overlap and start tests below.
			double StPtDist = Math.Round(PLine.GetDistAtPoint(Segment.StartPoint), 2);
			double EndPtDist = Math.Round(PLine.GetDistAtPoint(Segment.EndPoint), 2);
			
			if (TraceMode)
				TraceWriter.WriteLine(string.Format("{0}\tSegment Length = {2}{1}", Indent, Environment.NewLine, Segment.Length));
			
			// The double barrier ignores the stripe pattern and leaves ProcessedDistance
			// untouched, so the next segment resumes the pattern where it stood before this one.
			if (WidthString.Contains("D"))
				DrawDoubleBarrierForLineSegment(LineWidth, Segment, WDraw, TraceWriter, TraceMode, Indent + "\t");
			
			else
			{
				// A new dictionary for each segment, so no points from an earlier segment or arc
				// survive into this one.
				NextPoints = new Dictionary<string, Point3d>();
				
				// Stripes of 0.1 or less are not dashed. The else branch below draws the whole
				// segment with no change to ProcessedDistance.
				if (StripeLength > 0.1)
				{
					// Draws the continuous band along the full segment length, before and
					// independent of the dashes. DrawSingleBarrierForLineSegment turns "L" the
					// opposite way to DrawLineStripe, so this band and the stripes fall on
					// opposite sides of the path.
					if (Side == "L" || Side == "R")
						DrawSingleBarrierForLineSegment(Side, Segment, LineWidth, WDraw, TraceWriter, TraceMode, Indent + "\t");

					if (TraceMode)
					{
						TraceWriter.WriteLine(Indent + "\tProcessed Distance = " + ProcessedDistance.ToString());
						TraceWriter.WriteLine(Indent + "\tStart Point Distance = " + PLine.GetDistAtPoint(Segment.StartPoint));
						TraceWriter.WriteLine(Indent + "\tEnd Point Distance = " + EndPtDist.ToString());
					}
					// The segment must start before the current stripe ends and end after it
					// starts. For example, with ProcessedDistance 18 and StripeLength 3, a segment
					// from 20 to 40 passes (20 < 21, 40 > 18). A segment ending at 18 is skipped
					// and draws no dashes.
					if (StPtDist < ProcessedDistance + StripeLength && EndPtDist > ProcessedDistance)
					{
						double SegmentCount = 0;
						if (StPtDist < ProcessedDistance)
							SegmentCount = (Segment.Length - (ProcessedDistance - StPtDist)) / (StripeLength + GapLength);
						else
							SegmentCount = Segment.Length / (StripeLength + GapLength);

						if (TraceMode)
							TraceWriter.WriteLine(Indent + "\tNum Segs (as double) = " + SegmentCount);
						
						// This is the length left in the segment from the current stripe start,
						// divided by the period and rounded. Math.Round uses banker's rounding, so
						// 2.5 gives 2. One more is added to cover a partial stripe at the end. For
						// a segment from 0 to 20 with period 9 (3 + 6), 20/9 = 2.22 rounds to 2,
						// so three stripes are tried.
						int NumSegments = 0;
						if (StPtDist < ProcessedDistance)
							NumSegments = Convert.ToInt32(Math.Round((Segment.Length - (ProcessedDistance - StPtDist))/ (StripeLength + GapLength), 0));
						else
							NumSegments = Convert.ToInt32(Math.Round(Segment.Length / (StripeLength + GapLength), 0));
						
						if (NumSegments > 0)
							NumSegments = NumSegments + 1;
						else
							NumSegments = 1;
						
						if (TraceMode)
							TraceWriter.WriteLine(Indent + "\tNumber of stripes to the segment = " + NumSegments);
						
						// Continuing the example, the stripes cover 0–3, 9–12 and 18–20. The last
						// one is cut short by the segment end, and ProcessedDistance finishes at
						// 18.
						for (int i = 1; i <= NumSegments; i++)
						{
							if (TraceMode)
								TraceWriter.WriteLine(string.Format
								                      (
								                      	"{1}{0}\tProcessedDistance = {2}{1}{0}\tStPtDist = {3}{1}{0}\tEndPtDist = {4}{1}{0}\tProcessDistance + StripeLength = {5}{1}", 
								                      	Indent,
								                      	Environment.NewLine,
								                      	ProcessedDistance,
								                      	StPtDist,
								                      	EndPtDist,
								                      	ProcessedDistance + StripeLength
								                      ));
							
							// Cleared rather than recreated, so every pass adds "Start" and "End"
							// exactly once and Add cannot throw on a duplicate key.
							NextPoints.Clear();
							// A stripe that began on an earlier segment, or the first stripe when
							// the segment starts at or after ProcessedDistance, begins at the
							// segment start. Otherwise it begins at ProcessedDistance.
							if (StPtDist >= ProcessedDistance)
							{
								NextPoints.Add("Start", Segment.StartPoint);
								// The stripe stops at the segment end if that comes first.
								// Otherwise it stops StripeLength past its start.
								if (EndPtDist <= ProcessedDistance + StripeLength)
									NextPoints.Add("End", Segment.EndPoint);
								else
									NextPoints.Add("End", PLine.GetPointAtDist(ProcessedDistance + StripeLength));
							}
							else
							{
								NextPoints.Add("Start", PLine.GetPointAtDist(ProcessedDistance));
								if (EndPtDist <= ProcessedDistance + StripeLength)
									NextPoints.Add("End", Segment.EndPoint);
								else
									NextPoints.Add("End", PLine.GetPointAtDist(ProcessedDistance + StripeLength));
							}
							
							if (TraceMode)
							{
								foreach (string PointName in NextPoints.Keys)
									TraceWriter.WriteLine(string.Format("{0}\t{1} = {2}", Indent, PointName, NextPoints[PointName].ToString()));
							}
							
							// Skips stripes whose start is not before their end. This happens when
							// the rounded-up count lets ProcessedDistance pass the segment end,
							// which makes Start lie past End.
							if (PLine.GetDistAtPoint(NextPoints["Start"]) < PLine.GetDistAtPoint(NextPoints["End"]))
								DrawLineStripe(Side, NextPoints, LineWidth, WDraw, TraceWriter, TraceMode, Indent);
							
							// On the last pass ProcessedDistance is left at that stripe's start.
							// The test after the loop can then tell whether the stripe was
							// completed here or must continue on the next segment.
							if (i < NumSegments)
								ProcessedDistance += (StripeLength + GapLength);
						}
						
						if (TraceMode)
							TraceWriter.WriteLine(string.Format
							                      (
							                      	"{0}\tNextPoints End Distance = {2}{1}{0}\tProcessedDistance[{3}] + StripeLength[{4}] = {5}{1}",
							                      	Indent,
							                      	Environment.NewLine,
							                      	PLine.GetDistAtPoint(NextPoints["End"]),
							                      	ProcessedDistance,
							                      	StripeLength,
							                      	ProcessedDistance + StripeLength
							                      ));
						
						// Both values are rounded to one decimal, so a stripe ending within
						// rounding of its full length counts as complete.
						double StripeEndDist = Math.Round(PLine.GetDistAtPoint(NextPoints["End"]), 1);
						double ProcessedStripeEnd = Math.Round(ProcessedDistance + StripeLength, 1);
						
						if (TraceMode)
							TraceWriter.WriteLine(string.Format
							                      (
							                      	"{0}\tNextPtEndDist = {2}{1}{0}\tEndStripeDist = {3}{1}",
							                      	Indent,
							                      	Environment.NewLine,
							                      	StripeEndDist,
							                      	ProcessedStripeEnd
							                      ));
						// A complete stripe moves ProcessedDistance to the next period. A stripe
						// cut off by the segment end keeps it, so the next segment finishes that
						// stripe. In the example, 20 < 21, so 18 is kept and a segment starting at
						// 20 draws 20–21 first.
						if (StripeEndDist >= ProcessedStripeEnd)
						{
							if (TraceMode)
								TraceWriter.WriteLine(Indent + "\tProcessed Distance changed");
							ProcessedDistance += (StripeLength + GapLength);
						}

						if (TraceMode)
							TraceWriter.WriteLine(Indent + "\tProcessedDistance = " + ProcessedDistance.ToString());
					}
				}
				else
				{
					// Continuous mode: the segment from start to end is drawn as one stripe with
					// the current Side.
					NextPoints = new Dictionary<string, Point3d>();
					NextPoints.Add("Start", Segment.StartPoint);
					NextPoints.Add("End", Segment.EndPoint);
					
					DrawLineStripe(Side, NextPoints, LineWidth, WDraw, TraceWriter, TraceMode, Indent);
				}
			}
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "--- EXITING 'ProcessLineSegment' ---");
				TraceWriter.WriteLine(Indent + "===================================================================\n");
			}
		}
		
		/// <summary>
		/// Does for an arc segment what ProcessLineSegment does for a straight one. Each stripe
		/// also gets a "Mid" point on the polyline, so DrawArcStripe can rebuild it as a
		/// three-point arc that keeps the original curvature.
		/// </summary>
		public void ProcessArcSegment(Polyline PLine, int SegmentNumber, CircularArc3d Segment, ref double ProcessedDistance, WorldDraw WDraw, StreamWriter TraceWriter, bool TraceMode, string Indent)
		{
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "===================================================================");
				TraceWriter.WriteLine(Indent + "--- ENTERED 'ProcessArcSegment' ---");
			}

			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "\tRadius = " + Segment.Radius.ToString());
			}
			
			// The arc length is measured as the difference of the two polyline distances, in the
			// same terms as ProcessedDistance and the stripe ends.
			double SegmentLength = PLine.GetDistAtPoint(Segment.EndPoint) - PLine.GetDistAtPoint(Segment.StartPoint);
			if (TraceMode)
			{
				TraceWriter.WriteLine(string.Format("{0}\tArc Length = {1:0.000}", Indent, SegmentLength));
			}
			
			Point3d ArcCentre = Segment.Center;
			if (TraceMode)
			{
				TraceWriter.WriteLine(string.Format("{0}\tCentre Point = {1:0.000},{2:0.000}", Indent, ArcCentre.X, ArcCentre.Y));
			}
			
			// Same as the straight case: the double barrier replaces dashing and leaves
			// ProcessedDistance unchanged.
			if (WidthString.Contains("D"))
				DrawDoubleBarrierForArcSegment(Segment, SegmentLength, LineWidth, ArcCentre, PLine, WDraw, TraceWriter, TraceMode, Indent);
			
			else
			{
				if (StripeLength > 0.1)
				{
					NextPoints = new Dictionary<string, Point3d>();
					
					// The continuous band here also falls on the opposite side of the path from
					// the arc stripes. DrawSingleBarrierForArcSegment and DrawArcStripe choose
					// opposite offset directions for the same Side and arc direction.
					if (Side == "L" || Side == "R")
						DrawSingleBarrierForArcSegment(Side, Segment, SegmentLength, LineWidth, ArcCentre, PLine, WDraw, TraceWriter, TraceMode, Indent + "\t");

					// These distances are not rounded, unlike in ProcessLineSegment, so the tests
					// below compare raw values.
					double StPtDist = PLine.GetDistAtPoint(Segment.StartPoint);
					double EndPtDist = PLine.GetDistAtPoint(Segment.EndPoint);
					
					if (TraceMode)
					{
						TraceWriter.WriteLine(Indent + "\tProcessed Distance = " + ProcessedDistance.ToString("0.000"));
						TraceWriter.WriteLine(Indent + "\tStart Point Distance = " + StPtDist.ToString("0.000"));
						TraceWriter.WriteLine(Indent + "\tEnd Point Distance = " + EndPtDist.ToString("0.000"));
					}
					// For example, with StripeLength 3, GapLength 6 and ProcessedDistance 9, an
					// arc from 10 to 14 passes (10 < 12, 14 > 9). 4/9 rounds to 0, so one stripe
					// is tried.
					if (StPtDist < ProcessedDistance + StripeLength && EndPtDist > ProcessedDistance)
					{
						if (TraceMode)
							TraceWriter.WriteLine(string.Format("{0}\tseglen = {2}{1}", Indent, Environment.NewLine, SegmentLength));
						
						double SegmentCount = 0;
						if (StPtDist < ProcessedDistance)
							SegmentCount = (SegmentLength - (ProcessedDistance - StPtDist)) / (StripeLength + GapLength);
						else
							SegmentCount = SegmentLength / (StripeLength + GapLength);

						if (TraceMode)
							TraceWriter.WriteLine(Indent + "\tNum Segs (as double) = " + SegmentCount);
						
						int NumSegments = 0;
						if (StPtDist < ProcessedDistance)
							NumSegments = Convert.ToInt32(Math.Round(((SegmentLength - (ProcessedDistance - StPtDist))/(StripeLength + GapLength)), 0));
						else
							NumSegments = Convert.ToInt32(Math.Round(SegmentLength / (StripeLength + GapLength), 0));
						
						if ( NumSegments > 0 )
							NumSegments = NumSegments + 1;
						else
							NumSegments = 1;
						
						if (TraceMode)
							TraceWriter.WriteLine(Indent + "\tNumber of stripes to the segment = " + NumSegments);
						
						for (int i = 1; i <= NumSegments; i++)
						{
							if (TraceMode)
								TraceWriter.WriteLine(string.Format
								                      (
								                      	"{1}{0}\tProcessedDistance = {2}{1}{0}\tStPtDist = {3}{1}{0}\tEndPtDist = {4}{1}{0}\tProcessDistance + StripeLength = {5}{1}",
								                      	Indent,
								                      	Environment.NewLine,
								                      	ProcessedDistance,
								                      	StPtDist,
								                      	EndPtDist,
								                      	ProcessedDistance + StripeLength
								                      ));
							// Cleared so that "Start", "Mid" and "End" can each be added again on
							// every pass without a duplicate-key exception.
							NextPoints.Clear();
							
							// The start and end choices match the straight case. The mid point is
							// always the polyline point halfway between the chosen start and end
							// distances.
							if (StPtDist >= ProcessedDistance)
							{
								NextPoints.Add("Start", Segment.StartPoint);
								if (EndPtDist <= ProcessedDistance + StripeLength)
								{
									NextPoints.Add("Mid", PLine.GetPointAtDist((StPtDist + EndPtDist) / 2));
									NextPoints.Add("End", Segment.EndPoint);
								}
								else
								{
									// In the example, the stripe runs from the arc start at 10 to
									// 12, with Mid at distance 11.
									NextPoints.Add("Mid", PLine.GetPointAtDist((StPtDist + (ProcessedDistance + StripeLength)) / 2));
									NextPoints.Add("End", PLine.GetPointAtDist(ProcessedDistance + StripeLength));
								}
							}
							else
							{
								NextPoints.Add("Start", PLine.GetPointAtDist(ProcessedDistance));
								if (EndPtDist <= ProcessedDistance + StripeLength)
								{
									NextPoints.Add("Mid", PLine.GetPointAtDist((ProcessedDistance + EndPtDist) / 2));
									NextPoints.Add("End", Segment.EndPoint);
								}
								else
								{
									// This halfway distance equals ProcessedDistance +
									// StripeLength / 2, the middle of a full stripe.
									NextPoints.Add("Mid", PLine.GetPointAtDist((ProcessedDistance + (ProcessedDistance + StripeLength)) / 2));
									NextPoints.Add("End", PLine.GetPointAtDist(ProcessedDistance + StripeLength));
								}
							}
							
							if (TraceMode)
							{
								foreach (string PointName in NextPoints.Keys)
									TraceWriter.WriteLine(string.Format("{2}\t{0} = {1}", PointName, NextPoints[PointName].ToString(), Indent));
							}
							
							// As in the straight case, this drops stripes whose start lies at or
							// past their end once the rounded count overshoots the arc.
							if (PLine.GetDistAtPoint(NextPoints["Start"]) < PLine.GetDistAtPoint(NextPoints["End"]))
								DrawArcStripe(Side, NextPoints, Segment.Center, LineWidth, WDraw, TraceWriter, TraceMode, Indent);
							
							// ProcessedDistance is held at the last stripe's start so the
							// completeness test below can decide whether to advance it.
							if (i < NumSegments)
								ProcessedDistance += (StripeLength + GapLength);
						}
						
						if (TraceMode)
							TraceWriter.WriteLine(string.Format
							                      (
							                      	"{0}\tNextPoints End Distance = {2}{1}{0}\tProcessedDistance[{3}] + StripeLength[{4}] = {5}{1}",
							                      	Indent,
							                      	Environment.NewLine,
							                      	PLine.GetDistAtPoint(NextPoints["End"]),
							                      	ProcessedDistance,
							                      	StripeLength,
							                      	ProcessedDistance + StripeLength
							                      ));

						// The rounding to one decimal lets a stripe that ends exactly at its full
						// length count as complete. In the example, 12.0 >= 12.0, so
						// ProcessedDistance moves to 18.
						double StripeEndDist = Math.Round(PLine.GetDistAtPoint(NextPoints["End"]), 1);
						double ProcessedStripeEnd = Math.Round(ProcessedDistance + StripeLength, 1);
						
						if (TraceMode)
							TraceWriter.WriteLine(string.Format
							                      (
							                      	"{0}\tNextPtEndDist = {2}{1}{0}\tEndStripeDist = {3}{1}",
							                      	Indent,
							                      	Environment.NewLine,
							                      	StripeEndDist,
							                      	ProcessedStripeEnd
							                      ));
						
						// A complete stripe moves the pattern to the next period. A partial stripe
						// leaves ProcessedDistance where it is, so the next segment continues that
						// stripe.
						if (StripeEndDist >= ProcessedStripeEnd)
						{
							if (TraceMode)
								TraceWriter.WriteLine(Indent + "\tProcessed Distance changed");
							ProcessedDistance += (StripeLength + GapLength);
						}
						
						if (TraceMode)
							TraceWriter.WriteLine(Indent + "\tProcessedDistance = " + ProcessedDistance.ToString());
					}
				}
				else
				{
					// Continuous mode: one stripe over the whole arc, with Mid at the halfway
					// polyline distance so the drawn arc follows the original.
					NextPoints = new Dictionary<string, Point3d>();
					NextPoints.Add("Start", Segment.StartPoint);
					NextPoints.Add("Mid", PLine.GetPointAtDist((PLine.GetDistAtPoint(Segment.StartPoint) + PLine.GetDistAtPoint(Segment.EndPoint)) / 2));
					NextPoints.Add("End", Segment.EndPoint);
					
					DrawArcStripe(Side, NextPoints, Segment.Center, LineWidth, WDraw, TraceWriter, TraceMode, Indent);
				}
			}
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "--- EXITING 'ProcessArcSegment' ---");
				TraceWriter.WriteLine(Indent + "===================================================================");
			}
		}
		
		/// <summary>
		/// Fills two bands, one each side of the segment. Each band runs from LineWidth to twice
		/// LineWidth off the path, leaving an unpainted strip of 2 × LineWidth in the middle. The
		/// segment ends stay fixed, so every line is parallel to the segment and as long as it.
		/// </summary>
		private void DrawDoubleBarrierForLineSegment(double LineWidth, LineSegment3d Segment, WorldDraw WDraw, StreamWriter TraceWriter, bool TraceMode, string Indent)
		{
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "===================================================================");
				TraceWriter.WriteLine(Indent + "--- ENTERED 'DrawDoubleBarrierForLineSegment' ---");
			}
			
			#region Local Variable Declarations
			Point3d FullStart = new Point3d();
			Point3d FullEnd = new Point3d();
			Point3d StartTemp = new Point3d();
			Point3d EndTemp = new Point3d();
			#endregion
			
			FullStart = Segment.StartPoint;
			if (TraceMode)
			{
				TraceWriter.WriteLine(string.Format("{2}FullStart = {0:0.000},{1:0.000}", FullStart.X, FullStart.Y, Indent));
			}
			
			FullEnd = Segment.EndPoint;
			if (TraceMode)
			{
				TraceWriter.WriteLine(string.Format("{2}FullEnd = {0:0.000},{1:0.000}", FullEnd.X, FullEnd.Y, Indent));
			}
			
			// The segment's direction. Adding or subtracting ninety from it gives the two
			// perpendicular directions used for the bands.
			double lnang = Utilities.CalcAngle(FullStart, FullEnd);
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "lnang = " + lnang.ToString());
			}
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "--- DRAWING THE PARALLEL LINES ---" );
			}
			
			double separation = 0;
			
			// With LineWidth 0.1, separation takes about 0, 0.025, 0.05, 0.075 and 0.1, giving up
			// to five lines per side. Repeated addition of 0.025 can land just above LineWidth and
			// drop the last one. LineWidth 0 draws one line through the path, and a negative width
			// draws none.
			while (separation <= LineWidth)
			{
				StartTemp = Utilities.Polarpoints(FullStart, lnang + ninety, LineWidth + separation);
				EndTemp = Utilities.Polarpoints(FullEnd, lnang + ninety, LineWidth + separation);
				
				WDraw.Geometry.WorldLine(StartTemp, EndTemp);
				
				// The 0.025 step sets how densely the band is filled. The number of lines grows
				// with LineWidth / 0.025.
				separation += 0.025;
				if (TraceMode)
				{
					TraceWriter.WriteLine(string.Format(Indent + "\tStartTemp = {0:0.000},{1:0.000}", StartTemp.X, StartTemp.Y));
					TraceWriter.WriteLine(string.Format(Indent + "\tEndTemp = {0:0.000},{1:0.000}", EndTemp.X, EndTemp.Y));
					TraceWriter.WriteLine(Indent + "\tseparation = " + separation.ToString() + "\n");
				}
			}
			
			// Reset so the second band starts at the same offset as the first, on the other side.
			separation = 0;
			
			while (separation <= LineWidth)
			{
				StartTemp = Utilities.Polarpoints(FullStart, lnang - ninety, LineWidth + separation);
				EndTemp = Utilities.Polarpoints(FullEnd, lnang - ninety, LineWidth + separation);
				
				WDraw.Geometry.WorldLine(StartTemp, EndTemp);
				
				separation += 0.025;
				if (TraceMode)
				{
					TraceWriter.WriteLine(string.Format(Indent + "\tStartTemp = {0:0.000},{1:0.000}", StartTemp.X, StartTemp.Y));
					TraceWriter.WriteLine(string.Format(Indent + "\tEndTemp = {0:0.000},{1:0.000}", EndTemp.X, EndTemp.Y));
					TraceWriter.WriteLine(Indent + "\tseparation = " + separation.ToString() + "\n");
				}
			}
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "--- EXITING 'DrawDoubleBarrierForLineSegment' ---");
				TraceWriter.WriteLine(Indent + "===================================================================\n");
			}
		}
		
		/// <summary>
		/// The arc version of the double barrier. Each of the three defining points is moved along
		/// its own radius, so the filled arcs stay concentric with the original. The first pass
		/// fills the band toward the centre and the second the band away from it.
		/// </summary>
		private void DrawDoubleBarrierForArcSegment(CircularArc3d Segment, double SegmentLength, double LineWidth, Point3d ArcCentre, Polyline PLine, WorldDraw WDraw, StreamWriter TraceWriter, bool TraceMode, string Indent)
		{
			if (TraceMode)
				TraceWriter.WriteLine("\t--- DRAWING DOUBLE BARRIER LINE ---");
			
			#region Local Variable Declarations
			Point3d FullStart = new Point3d();
			Point3d FullMid = new Point3d();
			Point3d FullEnd = new Point3d();
			Point3d StartTemp = new Point3d();
			Point3d MidTemp = new Point3d();
			Point3d EndTemp = new Point3d();
			#endregion
			
			FullStart = Segment.StartPoint;
			// Taken at half the arc's polyline length, so the three points define the same circle
			// as the segment.
			FullMid = PLine.GetPointAtDist(PLine.GetDistAtPoint(FullStart) + SegmentLength / 2);
			FullEnd = Segment.EndPoint;
			if (TraceMode)
			{
				TraceWriter.WriteLine("\t\tFullStart = " + FullStart.ToString());
				TraceWriter.WriteLine("\t\tFullMid = " + FullMid.ToString());
				TraceWriter.WriteLine("\t\tFullEnd = " + FullEnd.ToString());
			}
			// These angles run from each point toward ArcCentre. Moving along them shrinks the
			// radius, which gives the inside band.
			double AngStart2Cent = Utilities.CalcAngle(FullStart, ArcCentre);
			double AngMid2Cent = Utilities.CalcAngle(FullMid, ArcCentre);
			double AngEnd2Cent = Utilities.CalcAngle(FullEnd, ArcCentre);
			
			double separation = 0;
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(string.Format
				                      (
				                      	"{4}\t\tAngSt2Cent = {0:0.000}{4}\t\tAngMid2Cent = {1:0.000}{4}\t\tAngEnd2Cent = {2:0.000}{4}\t\tseparation = {3:0.000}",
				                      	AngStart2Cent,
				                      	AngMid2Cent,
				                      	AngEnd2Cent,
				                      	separation,
				                      	Environment.NewLine
				                      ));
				TraceWriter.WriteLine("\t\t--- DRAW INSIDE LINES ---");
			}

			// Each pass moves all three points by the same distance, which keeps the new arc's
			// radius equal to the old radius minus that distance. A radius smaller than the offset
			// would push the points past the centre.
			while (separation <= LineWidth)
			{
				if (TraceMode)
				{
					TraceWriter.WriteLine(string.Format("\t\tseparation[{0:0.000}] is <= LineWidth[{1:0.000}]", separation, LineWidth));
				}
				StartTemp = Utilities.Polarpoints(FullStart, AngStart2Cent, LineWidth + separation);
				MidTemp = Utilities.Polarpoints(FullMid, AngMid2Cent, LineWidth + separation);
				EndTemp = Utilities.Polarpoints(FullEnd, AngEnd2Cent, LineWidth + separation);

				// An open three-point arc through the moved start, mid and end.
				WDraw.Geometry.CircularArc(StartTemp, MidTemp,EndTemp, ArcType.kOpen);

				separation += 0.025;
				if (TraceMode)
				{
					TraceWriter.WriteLine("\t\t\tStartTemp = " + StartTemp.ToString());
					TraceWriter.WriteLine("\t\t\tMidTemp = " + MidTemp.ToString());
					TraceWriter.WriteLine("\t\t\tEndTemp = " + EndTemp.ToString());
				}
			}
			
			// A half turn reverses each direction, so the second band grows outward from the arc
			// by the same offsets.
			AngStart2Cent += Utilities.Deg2Rad(180);
			AngMid2Cent += Utilities.Deg2Rad(180);
			AngEnd2Cent += Utilities.Deg2Rad(180);
			separation = 0;
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(string.Format
				                      (
				                      	"{4}\t\tAngSt2Cent = {0:0.000}{4}\t\tAngMid2Cent = {1:0.000}{4}\t\tAngEnd2Cent = {2:0.000}{4}\t\tseparation = {3:0.000}",
				                      	AngStart2Cent,
				                      	AngMid2Cent,
				                      	AngEnd2Cent,
				                      	separation,
				                      	Environment.NewLine
				                      ));
				TraceWriter.WriteLine("\t\t--- DRAW OUTSIDE LINES ---");
			}
			// Same offsets and step as the inside pass, so both bands have equal width.
			while (separation <= LineWidth)
			{
				if (TraceMode)
				{
					TraceWriter.WriteLine(string.Format("\t\tseparation[{0:0.000}] is <= LineWidth[{1:0.000}]", separation, LineWidth));
				}
				StartTemp = Utilities.Polarpoints(FullStart, AngStart2Cent, LineWidth + separation);
				MidTemp = Utilities.Polarpoints(FullMid, AngMid2Cent, LineWidth + separation);
				EndTemp = Utilities.Polarpoints(FullEnd, AngEnd2Cent, LineWidth + separation);
					
				WDraw.Geometry.CircularArc(StartTemp, MidTemp, EndTemp, ArcType.kOpen);

				separation += 0.025;
				if (TraceMode)
				{
					TraceWriter.WriteLine("\t\t\tStartTemp = " + StartTemp.ToString());
					TraceWriter.WriteLine("\t\t\tMidTemp = " + MidTemp.ToString());
					TraceWriter.WriteLine("\t\t\tEndTemp = " + EndTemp.ToString());
				}
			}
		}
		
		/// <summary>
		/// Draws one continuous band beside a straight segment, from LineWidth to twice LineWidth
		/// off the path. For a given Side it turns the opposite way to DrawLineStripe, so the band
		/// lies on the other side from the stripes.
		/// </summary>
		private void DrawSingleBarrierForLineSegment(string Side, LineSegment3d Segment, double LineWidth, WorldDraw WDraw, StreamWriter TraceWriter, bool TraceMode, string Indent)
		{
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "===================================================================");
				TraceWriter.WriteLine(Indent + "--- ENTERED 'DrawSingleBarrierForLineSegment'");
			}
			
			#region Local Variable Declarations
			Point3d FullStart = new Point3d();
			Point3d FullEnd = new Point3d();
			FullStart = Segment.StartPoint;
			FullEnd = Segment.EndPoint;
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + string.Format("FullStart = {0},{1}", FullStart.X, FullStart.Y));
				TraceWriter.WriteLine(Indent + string.Format("FullEnd = {0},{1}", FullEnd.X, FullEnd.Y));
			}
			
			Point3d StartTemp = new Point3d();
			Point3d EndTemp = new Point3d();
			
			double segang = (double)Utilities.CalcAngle(FullStart, FullEnd);
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + string.Format("segang = {0:0.000}", Utilities.Rad2Deg(segang)));
			}
			
			// Any Side other than "L" takes the "R" branch. The only shown caller passes just "L"
			// or "R".
			if (Side == "L")
			{
				if (TraceMode)
				{
					TraceWriter.WriteLine(Indent + "\tSide =  'L'");
				}
				
				// "L" subtracts the right angle here, while DrawLineStripe adds it for "L". That
				// difference is what puts the band opposite the stripes.
				segang -= ninety;
			}
			else
			{
				if (TraceMode)
				{
					TraceWriter.WriteLine(Indent + "\tSide =  'R'");
				}
				
				segang += ninety;
			}
			#endregion
				
			double separation = 0;
			
			// Each pass draws a full-length line at offset LineWidth + separation, stepping by
			// 0.025 until the offset passes twice LineWidth.
			while (separation <= LineWidth)
			{
				StartTemp = Utilities.Polarpoints(FullStart, segang, LineWidth + separation);
				EndTemp = Utilities.Polarpoints(FullEnd, segang, LineWidth + separation);
				
				WDraw.Geometry.WorldLine(StartTemp, EndTemp);
				
				separation += 0.025;
				if (TraceMode)
				{
					TraceWriter.WriteLine(string.Format(Indent + "\tStartTemp = {0:0.000},{1:0.000}", StartTemp.X, StartTemp.Y));
					TraceWriter.WriteLine(string.Format(Indent + "\tEndTemp = {0:0.000},{1:0.000}", EndTemp.X, EndTemp.Y));
					TraceWriter.WriteLine(Indent + "\tseparation = " + separation.ToString() + "\n");
				}
			}
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "--- EXITING 'DrawSingleBarrierForLineSegment'");
				TraceWriter.WriteLine(Indent + "===================================================================\n");
			}
		}
		
		/// <summary>
		/// Draws one continuous band of concentric arcs beside an arc segment. It chooses between
		/// the toward-centre and away-from-centre directions from Side and whether the arc turns
		/// clockwise, so "L" and "R" mean the same side relative to travel on both turn directions.
		/// </summary>
		private void DrawSingleBarrierForArcSegment(string Side, CircularArc3d Segment, double SegmentLength, double LineWidth, Point3d ArcCentre, Polyline PLine, WorldDraw WDraw, StreamWriter TraceWriter, bool TraceMode, string Indent)
		{
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "===================================================================");
				TraceWriter.WriteLine(Indent + "--- ENTERED 'DrawSingleBarrierForArcSegment' ---");
			}
			
			Point3d FullStart = new Point3d();
			Point3d FullMid = new Point3d();
			Point3d FullEnd = new Point3d();
			
			Point3d StartTemp = new Point3d();
			Point3d MidTemp = new Point3d();
			Point3d EndTemp = new Point3d();
			
			FullStart = Segment.StartPoint;
			FullMid = PLine.GetPointAtDist(PLine.GetDistAtPoint(FullStart) + SegmentLength / 2);
			FullEnd = Segment.EndPoint;
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "\tarc");
				TraceWriter.WriteLine(string.Format
				                      (
				                      	"{6}\t{0:0.000},{1:0.000}{7}{6}\t{2:0.000},{3:0.000}{7}{6}\t{4:0.000},{5:0.000}",
				                      	FullStart.X,
				                      	FullStart.Y,
				                      	FullMid.X,
				                      	FullMid.Y,
				                      	FullEnd.X,
				                      	FullEnd.Y,
				                      	Indent,
				                      	Environment.NewLine
				                      ));
			}
			
			// The result is compared with the string "Clockwise". Any other value takes the
			// counter-clockwise branch.
			string ArcDirection = Utilities.GetArcDirection(FullStart, FullMid, FullEnd);
			if (TraceMode)
				TraceWriter.WriteLine(string.Format("{0}\tArc Hand = {1}{2}", Indent, ArcDirection, Environment.NewLine));
			
			double AngStart2Cent = 0;
			double AngMid2Cent = 0;
			double AngEnd2Cent = 0;
			
			// For "L", a clockwise arc moves its points toward the centre and any other arc moves
			// them away. "R" swaps the two. If Side were neither, all three angles would stay 0
			// and every point would shift in the same direction.
			if (Side == "L")
			{
				if (ArcDirection == "Clockwise")
				{
					AngStart2Cent = Utilities.CalcAngle(FullStart, ArcCentre);
					AngMid2Cent = Utilities.CalcAngle(FullMid, ArcCentre);
					AngEnd2Cent = Utilities.CalcAngle(FullEnd, ArcCentre);
				}
				else
				{
					AngStart2Cent = Utilities.CalcAngle(ArcCentre, FullStart);
					AngMid2Cent = Utilities.CalcAngle(ArcCentre, FullMid);
					AngEnd2Cent = Utilities.CalcAngle(ArcCentre, FullEnd);
				}
			}
			
			else if (Side == "R")
			{
				if (ArcDirection == "Clockwise")
				{
					AngStart2Cent = Utilities.CalcAngle(ArcCentre, FullStart);
					AngMid2Cent = Utilities.CalcAngle(ArcCentre, FullMid);
					AngEnd2Cent = Utilities.CalcAngle(ArcCentre, FullEnd);
				}
				else
				{
					AngStart2Cent = Utilities.CalcAngle(FullStart, ArcCentre);
					AngMid2Cent = Utilities.CalcAngle(FullMid, ArcCentre);
					AngEnd2Cent = Utilities.CalcAngle(FullEnd, ArcCentre);
				}
			}

			double separation = 0;
			
			// The offsets and step match the straight band: up to LineWidth / 0.025 + 1 arcs
			// between LineWidth and twice LineWidth from the path.
			while (separation <= LineWidth)
			{
				StartTemp = Utilities.Polarpoints(FullStart, AngStart2Cent, LineWidth + separation);
				MidTemp = Utilities.Polarpoints(FullMid, AngMid2Cent, LineWidth + separation);
				EndTemp = Utilities.Polarpoints(FullEnd, AngEnd2Cent, LineWidth + separation);
				
				WDraw.Geometry.CircularArc(StartTemp, MidTemp,EndTemp, ArcType.kOpen);
				
				separation += 0.025;
				
				// These writes do not check TraceMode, so TraceWriter must be an open writer even
				// when tracing is off.
				TraceWriter.WriteLine(Indent + "\tarc");
				TraceWriter.WriteLine(string.Format
				                      (
				                      	"{6}\t{0:0.000},{1:0.000}{7}{6}\t{2:0.000},{3:0.000}{7}{6}\t{4:0.000},{5:0.000}",
				                      	StartTemp.X,
				                      	StartTemp.Y,
				                      	MidTemp.X,
				                      	MidTemp.Y,
				                      	EndTemp.X,
				                      	EndTemp.Y,
				                      	Indent,
				                      	Environment.NewLine
				                      ));
			}
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "--- EXITING 'DrawSingleBarrierForArcSegment' ---");
				TraceWriter.WriteLine(Indent + "===================================================================");
			}
		}
		
		/// <summary>
		/// Returns a new Start/End pair for the stripe beginning at ProcessingDistance. The end is
		/// clipped to the polyline end, so the last stripe on the polyline can be shorter than
		/// StripeLength.
		/// </summary>
		private Dictionary<string, Point3d> PointsForLineSegment(Polyline PLine, double StripeLength, double ProcessingDistance, StreamWriter TraceWriter, bool TraceMode, string Indent)
		{
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "===================================================================");
				TraceWriter.WriteLine(Indent + "--- ENTERED 'PointsForLineSegment' ---");
			}
			// This local dictionary hides the NextPoints field. The caller gets a fresh dictionary
			// and must assign it to the field itself.
			Dictionary<string, Point3d> NextPoints = new Dictionary<string, Point3d>();
			
			#region Define Points For Next Stripe
			Point3d NextStart = PLine.GetPointAtDist(ProcessingDistance);
			Point3d NextEnd = new Point3d();
			// With a polyline of length 100 and StripeLength 3, a start at 98 gets its end at the
			// polyline end point rather than at 101.
			if (ProcessingDistance + StripeLength <= PLine.Length)
				NextEnd = PLine.GetPointAtDist(ProcessingDistance + StripeLength);
			else
				NextEnd = PLine.EndPoint;
				
			if (TraceMode)
				TraceWriter.Write(string.Format
				                      (
				                      	"{5}\tNextStart = {0:0.000},{1:0.000}{4}{5}\tNextEnd = {2:0.000},{3:0.000}{4}",
				                      	NextStart.X,
				                      	NextStart.Y,
				                      	NextEnd.X,
				                      	NextEnd.Y,
				                      	Environment.NewLine,
				                      	Indent
				                      ));
			
			NextPoints.Add("Start", NextStart);
			NextPoints.Add("End", NextEnd);
			#endregion
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "--- EXITING 'PointsForLineSegment' ---");
				TraceWriter.WriteLine(Indent + "===================================================================\n");
			}
				
			return NextPoints;
		}
		
		/// <summary>
		/// Like PointsForLineSegment but adds "Mid" for three-point arcs. The returned dictionary
		/// is new and hides the field.
		/// </summary>
		private Dictionary<string, Point3d> PointsForArcSegment(Polyline PLine, double StripeLength, double ProcessingDistance, StreamWriter TraceWriter, bool TraceMode, string Indent)
		{
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "===================================================================");
				TraceWriter.WriteLine(Indent + "--- ENTERED 'PointsForArcSegment' ---");
			}
			
			Dictionary<string, Point3d> NextPoints = new Dictionary<string, Point3d>();
			
			#region Define Points For Next Stripe
			Point3d NextStart = PLine.GetPointAtDist(ProcessingDistance);
			// Mid is always taken half a full stripe past the start, even when the end below is
			// clipped to the polyline end.
			Point3d NextMid = PLine.GetPointAtDist(ProcessingDistance + StripeLength / 2);
			Point3d NextEnd = new Point3d();
			
			if (ProcessingDistance + StripeLength <= PLine.Length)
				NextEnd = PLine.GetPointAtDist(ProcessingDistance + StripeLength);
			else
				NextEnd = PLine.EndPoint;
				
			if (TraceMode)
				TraceWriter.WriteLine(string.Format
				                      (
				                      	"{6}\tNextStart = {0:0.000},{1:0.000}{7}{6}\tNextMid = {2:0.000},{3:0.000}{7}{6}\tNextEnd = {4:0.000},{5:0.000}{7}",
				                      	NextStart.X,
				                      	NextStart.Y,
				                      	NextMid.X,
				                      	NextMid.Y,
				                      	NextEnd.X,
				                      	NextEnd.Y,
				                      	Indent,
				                      	Environment.NewLine
				                      ));
			
			NextPoints.Add("Start", NextStart);
			NextPoints.Add("Mid", NextMid);
			NextPoints.Add("End", NextEnd);
			#endregion
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "--- EXITING 'PointsForArcSegment' ---");
				TraceWriter.WriteLine(Indent + "===================================================================\n");
			}
				
			return NextPoints;
		}
		
		/// <summary>
		/// Draws full stripes along a straight segment using the NextPoints already prepared, and
		/// two running distances. LineProcessedDistance is measured from the segment start, and
		/// ProcessedDistance along the whole polyline. It draws nothing unless Side is not "D",
		/// StripeLength exceeds 0.5 and GapLength exceeds 0.2. The partial stripe left at the
		/// segment end is left to DrawRemainingLineStripes.
		/// </summary>
		private void DrawMajorityOfLineStripes(int SegmentNumber, Polyline PLine, LineSegment3d Segment, ref double ProcessedDistance, ref double LineProcessedDistance, WorldDraw WDraw, StreamWriter TraceWriter, bool TraceMode, string Indent)
		{
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "===================================================================");
				TraceWriter.WriteLine(Indent + "--- ENTERED 'DrawMajorityOfLineStripes'");
			}
			
			double SegmentLength = Segment.Length;
				
			if (Side != "D" && StripeLength > 0.5 && GapLength > 0.2)
			{
				if (TraceMode)
				{
					TraceWriter.WriteLine(string.Format(Indent + "\t--- 'Side'[{0}] IS NOT 'D', 'StripeLength'[{1}] IS > 0.5 AND GapLength[{2}] IS > 0.2 ---", Side, StripeLength, GapLength ));
					TraceWriter.WriteLine(Indent + "\t'LineProcessedDistance' = " + LineProcessedDistance.ToString());
					TraceWriter.WriteLine(string.Format(Indent + "\t'SegmentLength'[{0:0.000}] - 'StripeLength'[{1:0.000}] = {2:0.000}", SegmentLength, StripeLength, SegmentLength - StripeLength));
				}
				// A first segment no longer than one stripe is drawn whole. Both distances then
				// move a full period, so the following gap is counted from where that stripe would
				// have ended.
				if (SegmentNumber == 0 && SegmentLength <= StripeLength)
				{
					// NextPoints must already exist here, because it is cleared rather than
					// created.
					NextPoints.Clear();
					NextPoints.Add("Start", Segment.StartPoint);
					NextPoints.Add("End", Segment.EndPoint);
					DrawLineStripe(Side, NextPoints, LineWidth, WDraw, TraceWriter, TraceMode, Indent + "\t\t\t");
					LineProcessedDistance += (StripeLength + GapLength);
					if (TraceMode)
						TraceWriter.WriteLine(Indent + "\t'LineProcessedDistance' = " + LineProcessedDistance.ToString());
					ProcessedDistance += (StripeLength + GapLength);
					if (TraceMode)
						TraceWriter.WriteLine(Indent + "\t'ProcessedDistance' = " + ProcessedDistance.ToString());
				}
				else
				{
					// The loop runs only while a full stripe still fits before the segment end.
					// With a segment 30 long and StripeLength 3, it stops once
					// LineProcessedDistance reaches 27.
					while (LineProcessedDistance < SegmentLength - StripeLength)
					{
						if (TraceMode)
							TraceWriter.WriteLine(string.Format
							                      (
							                      	"{4}\t--- 'LineProcessedDistance'[{0}] IS < 'SegmentLength'[{1:0.000}] MINUS 'StripeLength'[{2:0.000}] [{3:0.000}]",
							                      	LineProcessedDistance,
							                      	SegmentLength,
							                      	StripeLength,
							                      	SegmentLength - StripeLength,
							                      	Indent
							                      ));
						// The first pass draws the points prepared by the caller. Later passes
						// draw the points refilled at the bottom of the loop.
						DrawLineStripe(Side, NextPoints, LineWidth, WDraw, TraceWriter, TraceMode, Indent + "\t");
						// Re-measures progress from where the drawn stripe actually ended, plus
						// the gap. For a segment starting at polyline distance 20 and a stripe
						// ending at 30 with gap 6, this gives 30 + 6 − 20 = 16.
						LineProcessedDistance = PLine.GetDistAtPoint(NextPoints["End"]) + GapLength - PLine.GetDistAtPoint(Segment.StartPoint);
						
						if (TraceMode)
						{
							TraceWriter.WriteLine(Indent + "\t'LineProcessedDistance' = " + LineProcessedDistance.ToString());
						}
						
						// ProcessedDistance only moves on while the segment end lies beyond the
						// current stripe's end. Near the end it stays put, so the remaining-stripe
						// step can start from it.
						if (PLine.GetDistAtPoint(Segment.EndPoint) > ProcessedDistance + StripeLength)
							ProcessedDistance += (StripeLength + GapLength);
							
						if (TraceMode)
						{
							TraceWriter.WriteLine(Indent + "\t'ProcessedDistance' = " + ProcessedDistance.ToString());
						}
						
						// Because StripeLength is positive, this test amounts to the loop
						// condition. The points are refilled exactly when the loop will repeat,
						// and the loop never draws the same stripe twice.
						if (LineProcessedDistance < SegmentLength && LineProcessedDistance + StripeLength < SegmentLength)
						{
							if (TraceMode)
								TraceWriter.WriteLine(string.Format
								                      (
								                      	"{3}\t--- 'LineProcessedDistance'[{0:0.000}] IS < 'SegmentLength'[{1:0.000}]{4}{3}\tAND{4}{3}\t('LineProcessedDistance' + 'StripeLength')[{2:0.000}] < 'SegmentLength'[{1:0.000}]", 
								                      	LineProcessedDistance, 
								                      	SegmentLength, 
								                      	LineProcessedDistance + StripeLength,
								                      	Indent,
								                      	Environment.NewLine
								                      ));
							// The next stripe starts at the advanced ProcessedDistance and gets a
							// new dictionary in the field.
							NextPoints = PointsForLineSegment(PLine, StripeLength, ProcessedDistance, TraceWriter, TraceMode, Indent);
						}
					}

					if (TraceMode)
						TraceWriter.WriteLine(string.Format
						                      (
						                      	"{4}\t--- 'LineProcessedDistance'[{0}] IS > ('SegmentLength'[{1:0.000}] MINUS 'StripeLength'[{2:0.000}]) [{3:0.000}]",
						                      	LineProcessedDistance,
						                      	SegmentLength,
						                      	StripeLength,
						                      	SegmentLength - StripeLength,
						                      	Indent
						                      ));
				}
			}
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "--- EXITING 'DrawMajorityOfStripes'");
				TraceWriter.WriteLine(Indent + "===================================================================\n");
			}
		}
		
		/// <summary>
		/// The arc version of DrawMajorityOfLineStripes, with the same gate on Side, StripeLength
		/// and GapLength. It measures the arc through polyline distances and draws three-point arc
		/// stripes around the segment's centre. NextPoints must hold "Start", "Mid" and "End" on
		/// entry unless the single-stripe branch applies.
		/// </summary>
		private void DrawMajorityOfArcStripes(int SegmentNumber, Polyline PLine, CircularArc3d Segment, ref double ProcessedDistance, ref double ArcProcessedDistance, WorldDraw WDraw, StreamWriter TraceWriter, bool TraceMode, string Indent)
		{
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "===================================================================");
				TraceWriter.WriteLine(Indent + "--- ENTERED 'DrawMajorityOfArcStripes'");
			}
			
			// Arc length as a difference of polyline distances, so it matches
			// ArcProcessedDistance, which is also built from those distances.
			double SegmentLength = PLine.GetDistAtPoint(Segment.EndPoint) - PLine.GetDistAtPoint(Segment.StartPoint);
				
			if (Side != "D" && StripeLength > 0.5 && GapLength > 0.2)
			{
				if (TraceMode)
				{
					TraceWriter.WriteLine(string.Format(Indent + "\t--- 'Side'[{0}] IS NOT 'D', 'StripeLength'[{1}] IS > 0.5 AND GapLength[{2}] IS > 0.2 ---", Side, StripeLength, GapLength ));
					TraceWriter.WriteLine(Indent + "\t'ArcProcessedDistance' = " + ArcProcessedDistance.ToString());
					TraceWriter.WriteLine(string.Format(Indent + "\t'SegmentLength'[{0:0.000}] - 'StripeLength'[{1:0.000}] = {2:0.000}", SegmentLength, StripeLength, SegmentLength - StripeLength));
				}
				if (SegmentNumber == 0 && SegmentLength <= StripeLength)
				{
					NextPoints.Clear();
					NextPoints.Add("Start", Segment.StartPoint);
					// Mid is the polyline point halfway between the arc's ends, so the drawn arc
					// follows the segment.
					NextPoints.Add("Mid", PLine.GetPointAtDist((PLine.GetDistAtPoint(Segment.EndPoint) + PLine.GetDistAtPoint(Segment.StartPoint)) / 2));
					NextPoints.Add("End", Segment.EndPoint);
					DrawArcStripe(Side, NextPoints, Segment.Center, LineWidth, WDraw, TraceWriter, TraceMode, Indent);
					ArcProcessedDistance += (StripeLength + GapLength);
					if (TraceMode)
						TraceWriter.WriteLine(Indent + "\t'ArcProcessedDistance' = " + ArcProcessedDistance.ToString());
					ProcessedDistance += (StripeLength + GapLength);
					if (TraceMode)
						TraceWriter.WriteLine(Indent + "\t'ProcessedDistance' = " + ProcessedDistance.ToString());
				}
				else
				{
					// Runs while a full stripe fits before the arc end. ArcProcessedDistance
					// counts from the arc start, not from the polyline start.
					while (ArcProcessedDistance < SegmentLength - StripeLength)
					{
						if (TraceMode)
							TraceWriter.WriteLine(string.Format
							                      (
							                      	"{4}\t--- 'LineProcessedDistance'[{0}] IS < 'SegmentLength'[{1:0.000}] MINUS 'StripeLength'[{2:0.000}] [{3:0.000}]",
							                      	ArcProcessedDistance,
							                      	SegmentLength,
							                      	StripeLength,
							                      	SegmentLength - StripeLength,
							                      	Indent
							                      ));
						// The stripe is offset around Segment.Center, so every band stays
						// concentric with this arc.
						DrawArcStripe(Side, NextPoints, Segment.Center, LineWidth, WDraw, TraceWriter, TraceMode, Indent);
						// Progress is re-measured from the end of the stripe just drawn plus the
						// gap, relative to the arc start.
						ArcProcessedDistance = PLine.GetDistAtPoint(NextPoints["End"]) + GapLength - PLine.GetDistAtPoint(Segment.StartPoint);
						
						if (TraceMode)
							TraceWriter.WriteLine(Indent + "\t'ArcProcessedDistance' = " + ArcProcessedDistance.ToString());
						
						// As in the straight case, ProcessedDistance advances only while the arc
						// continues past the current stripe's end.
						if (PLine.GetDistAtPoint(Segment.EndPoint) > ProcessedDistance + StripeLength)
							ProcessedDistance += (StripeLength + GapLength);
							
						if (TraceMode)
							TraceWriter.WriteLine(Indent + "\t'ProcessedDistance' = " + ProcessedDistance.ToString());

						// Amounts to the loop test, so fresh points exist whenever another pass
						// follows.
						if (ArcProcessedDistance < SegmentLength && ArcProcessedDistance + StripeLength < SegmentLength)
						{
							if (TraceMode)
								TraceWriter.WriteLine(string.Format
								                      (
								                      	"{3}\t--- 'ArcProcessedDistance'[{0:0.000}] IS < 'SegmentLength'[{1:0.000}]{4}{3}\tAND{4}{3}\t('ArcProcessedDistance' + 'StripeLength')[{2:0.000}] < 'SegmentLength'[{1:0.000}]",
								                      	ArcProcessedDistance,
								                      	SegmentLength,
								                      	ArcProcessedDistance + StripeLength,
								                      	Indent,
								                      	Environment.NewLine
								                      ));
							// Refills the field with the next full stripe's three points, starting
							// at the advanced ProcessedDistance.
							NextPoints = PointsForArcSegment(PLine, StripeLength, ProcessedDistance, TraceWriter, TraceMode, Indent);
						}
					}

					if (TraceMode)
						TraceWriter.WriteLine(string.Format
						                      (
						                      	"{4}\t--- 'ArcProcessedDistance'[{0}] IS > ('SegmentLength'[{1:0.000}] MINUS 'StripeLength'[{2:0.000}]) [{3:0.000}]",
						                      	ArcProcessedDistance,
						                      	SegmentLength,
						                      	StripeLength,
						                      	SegmentLength - StripeLength,
						                      	Indent
						                      ));
				}
			}
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "--- EXITING 'DrawMajorityOfArcStripes'");
				TraceWriter.WriteLine(Indent + "===================================================================\n");
			}
		}
		
		/// <summary>
		/// Draws the final partial stripe on a straight segment, from ProcessedDistance to the
		/// segment end, when LineProcessedDistance shows room remains. It uses the same gate as the
		/// majority step. Both distances are passed by reference but are only read.
		/// </summary>
		private void DrawRemainingLineStripes(Polyline PLine, LineSegment3d Segment, ref double ProcessedDistance, ref double LineProcessedDistance, WorldDraw WDraw, StreamWriter TraceWriter, bool TraceMode, string Indent)
		{
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "===================================================================");
				TraceWriter.WriteLine(Indent + "--- ENTERED 'DrawRemainingStripes'");
			}
			
			double SegmentLength = Segment.Length;
			if (Side != "D" && StripeLength > 0.5 && GapLength > 0.2)
			{
				if (TraceMode)
				{
					TraceWriter.WriteLine(string.Format(Indent + "\t'Side'[{0}] IS NOT 'D', 'StripeLength'[{1}] IS > 0.5 AND 'GapLength'[{2}] IS > 0.2", Side, StripeLength, GapLength));
					TraceWriter.WriteLine(string.Format(Indent + "\t'LineProcessedDistane'[{0:0.000}] is less than 'SegmentLength' [{1:0.000}]", LineProcessedDistance, SegmentLength));
				}
				// The partial stripe is drawn only if the last gap ended before the segment end.
				// With a segment 30 long and progress 28, the last 2 units get a stripe.
				if (LineProcessedDistance < SegmentLength)
				{
					if (TraceMode)
						TraceWriter.WriteLine(Indent + "\tTHERE IS ROOM FOR A PARTIAL STRIPE" );
					// A local dictionary leaves NextPoints in the state DrawMajorityOfLineStripes
					// left it.
					Dictionary<string, Point3d> TempPoints = new Dictionary<string, Point3d>();
					TempPoints.Add("Start", PLine.GetPointAtDist(ProcessedDistance));
					TempPoints.Add("End", Segment.EndPoint);
					if (TraceMode)
					{
						TraceWriter.WriteLine(string.Format
						                      (
						                      	"{4}\tTempPoints Start = {0:0.000},{1:0.000}{5}{4}\tTempPoints End = {2:0.000},{3:0.000}{5}", 
						                      	TempPoints["Start"].X, 
						                      	TempPoints["Start"].Y, 
						                      	TempPoints["End"].X, 
						                      	TempPoints["End"].Y,
						                      	Indent,
						                      	Environment.NewLine
						                      ));
					}
					DrawLineStripe(Side, TempPoints, LineWidth, WDraw, TraceWriter, TraceMode, Indent + "\t");
				}
			}
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "--- EXITING 'DrawRemainingStripes'");
				TraceWriter.WriteLine(Indent + "===================================================================\n");
			}
		}
		
		/// <summary>
		/// Draws the final partial stripe on an arc when ArcProcessedDistance is short of the arc
		/// length. It uses the same gate as the majority step and reads both distances without
		/// changing them.
		/// </summary>
		private void DrawRemainingArcStripes(Polyline PLine, CircularArc3d Segment, ref double ProcessedDistance, ref double ArcProcessedDistance, WorldDraw WDraw, StreamWriter TraceWriter, bool TraceMode, string Indent)
		{
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "===================================================================");
				TraceWriter.WriteLine(Indent + "--- ENTERED 'DrawRemainingArcStripes'");
			}
			
			double SegmentLength = PLine.GetDistAtPoint(Segment.EndPoint) - PLine.GetDistAtPoint(Segment.StartPoint);
			if (Side != "D" && StripeLength > 0.5 && GapLength > 0.2)
			{
				if (TraceMode)
				{
					TraceWriter.WriteLine(string.Format(Indent + "\t'Side'[{0}] IS NOT 'D', 'StripeLength'[{1}] IS > 0.5 AND 'GapLength'[{2}] IS > 0.2", Side, StripeLength, GapLength));
					TraceWriter.WriteLine(string.Format(Indent + "\t'ArcProcessedDistance'[{0:0.000}] is less than 'SegmentLength' [{1:0.000}]", ArcProcessedDistance, SegmentLength ));
				}
				if (ArcProcessedDistance < SegmentLength)
				{
					if (TraceMode)
						TraceWriter.WriteLine(Indent + "\t --- THERE IS ROOM FOR PARTIAL STRIPE ---" );
					Dictionary<string, Point3d> TempPoints = new Dictionary<string, Point3d>();
					
					// If the current stripe starts inside the arc, it is drawn from
					// ProcessedDistance to the arc end. Otherwise the arc starts partway through a
					// stripe begun earlier, which is finished from the arc start to
					// ProcessedDistance + StripeLength.
					if (PLine.GetDistAtPoint(Segment.StartPoint) < ProcessedDistance)
					{
						TempPoints.Add("Start", PLine.GetPointAtDist(ProcessedDistance));
						TempPoints.Add("Mid", PLine.GetPointAtDist((ProcessedDistance + PLine.GetDistAtPoint(Segment.EndPoint))/ 2));
						TempPoints.Add("End", Segment.EndPoint);
					}
					else
					{
						TempPoints.Add("Start", Segment.StartPoint);
						// In both cases Mid lies halfway between the chosen start and end
						// distances, so the three points lie on the arc.
						TempPoints.Add("Mid", PLine.GetPointAtDist((PLine.GetDistAtPoint(Segment.StartPoint) + (ProcessedDistance + StripeLength))/ 2));
						TempPoints.Add("End", PLine.GetPointAtDist(ProcessedDistance + StripeLength));						
					}
					
					if (TraceMode)
						foreach (string PointName in TempPoints.Keys)
						{
							Point3d temp = TempPoints[PointName];
							TraceWriter.WriteLine(string.Format("{2}\t{0} = {1}", PointName, temp.ToString(), Indent));
						}

					// A local dictionary, so the NextPoints field keeps its last full stripe.
					DrawArcStripe(Side, TempPoints, Segment.Center, LineWidth, WDraw, TraceWriter, TraceMode, Indent);
				}
			}
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "--- EXITING 'DrawRemainingArcStripes'");
				TraceWriter.WriteLine(Indent + "===================================================================\n");
			}
		}
		
		private void DrawLineStripe(string Side, Dictionary<string, Point3d> Points, double LineWidth, WorldDraw WDraw, StreamWriter TraceWriter, bool TraceMode, string Indent)
		{
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "===================================================================");
				TraceWriter.WriteLine(Indent + "--- ENTERED 'DrawLineStripe'");
			}
			#region Local Variable Declarations
			Point3d TempStart;
			Point3d TempEnd;
			#endregion
			
			double separation;
			double angpts;
			
			if (TraceMode)
				TraceWriter.WriteLine(Indent + "\tline");
			
			if (Side == "L")
			{
				if (TraceMode)
				{
					TraceWriter.WriteLine(Indent + "\tSide = 'L'");
				}
				
				separation = 0;
				// "L" adds the right angle to the stripe direction, the opposite turn from
				// DrawSingleBarrierForLineSegment for the same Side.
				angpts = Utilities.CalcAngle(Points["Start"], Points["End"]);
				angpts += ninety;

				if (TraceMode)
				{
					TraceWriter.WriteLine(Indent + "\tseparation = " + separation.ToString());
					TraceWriter.WriteLine(Indent + "\tAngPts = " + angpts.ToString());
				}
				
				// Up to LineWidth / 0.025 + 1 lines between offsets LineWidth and twice LineWidth.
				// Floating-point sums of 0.025 may drop the last one.
				while (separation <= LineWidth)
				{
					TempStart = Utilities.Polarpoints(Points["Start"], angpts, LineWidth + separation);
					TempEnd = Utilities.Polarpoints(Points["End"], angpts, LineWidth + separation);
					
					WDraw.Geometry.WorldLine(TempStart, TempEnd);
					separation += 0.025;
					if (TraceMode)
					{
						TraceWriter.WriteLine(string.Format
						                      (
						                      	"{0}\t{2:0.000},{3:0.000}{1}{0}\t{4:0.000},{5:0.000}",
						                      	Indent,
						                      	Environment.NewLine,
						                      	TempStart.X,
						                      	TempStart.Y,
						                      	TempEnd.X,
						                      	TempEnd.Y
						                      ));
					}
				}
			}
			else if (Side == "R")
			{
				if (TraceMode)
				{
					TraceWriter.WriteLine(Indent + "\tSide = 'R'");
				}
				
				separation = 0;
				angpts = Utilities.CalcAngle(Points["Start"], Points["End"]);
				// "R" subtracts the right angle, the mirror of the "L" case.
				angpts -= ninety;

				if (TraceMode)
				{
					TraceWriter.WriteLine(Indent + "\tseparation = " + separation.ToString());
					TraceWriter.WriteLine(Indent + "\tAngPts = " + angpts.ToString());
				}

				while (separation <= LineWidth)
				{
					TempStart = Utilities.Polarpoints(Points["Start"], angpts, LineWidth + separation);
					TempEnd = Utilities.Polarpoints(Points["End"], angpts, LineWidth + separation);
					WDraw.Geometry.WorldLine(TempStart, TempEnd);
					separation += 0.025;
					if (TraceMode)
					{
						TraceWriter.WriteLine(string.Format
						                      (
						                      	"{0}\t{2:0.000},{3:0.000}{1}{0}\t{4:0.000},{5:0.000}",
						                      	Indent,
						                      	Environment.NewLine,
						                      	TempStart.X,
						                      	TempStart.Y,
						                      	TempEnd.X,
						                      	TempEnd.Y
						                      ));
					}
				}
			}
			else
			{
				if (TraceMode)
				{
					TraceWriter.WriteLine(Indent + "\t--- LINE TYPE IS A SINGLE STRIPE STYLE SUCH AS TURN LINE ---");
					TraceWriter.WriteLine(Indent + "\t--- PAINTING THE CENTRE LINE OF THE STRIPE BETWEEN NextStart AND NextEnd ---");
					TraceWriter.WriteLine(Indent + "\tNextStart = " + Points["Start"].ToString());
					TraceWriter.WriteLine(Indent + "\tNextEnd = " + Points["End"].ToString());
				}
				
				// The centreline itself. The loops below add lines outward from it at 0.025, 0.05
				// and so on.
				WDraw.Geometry.WorldLine(Points["Start"], Points["End"]);
				
				double BaseAngle = Utilities.CalcAngle(Points["Start"], Points["End"]);
				
				BaseAngle += Utilities.Deg2Rad(90);
				
				// The number of lines per side. LineWidth 0.1 gives 2, with lines at 0.025 and
				// 0.05, for a total width of 0.1. The loop runs while i is below this value, so a
				// fraction rounds up: 0.11 gives 2.2 and three lines, reaching 0.075.
				double BarrierWidth = LineWidth/ 2/ 0.025;
				
				// Starts one step out so the second line does not sit on the centreline.
				separation = 0.025;
				
				if (TraceMode)
					TraceWriter.WriteLine(Indent + "\t--- PAINTING ONE SIDE OF THE STRIPE ---");
				for (int i = 0; i < BarrierWidth; i++)
				{
					TempStart = Utilities.Polarpoints(Points["Start"], BaseAngle, separation);
					TempEnd = Utilities.Polarpoints(Points["End"], BaseAngle, separation);
					WDraw.Geometry.WorldLine(TempStart, TempEnd);
					separation += 0.025;
					if (TraceMode)
					{
						TraceWriter.WriteLine(string.Format
						                      (
						                      	"{0}\t{2:0.000},{3:0.000}{1}{0}\t{4:0.000},{5:0.000}",
						                      	Indent,
						                      	Environment.NewLine,
						                      	TempStart.X,
						                      	TempStart.Y,
						                      	TempEnd.X,
						                      	TempEnd.Y
						                      ));
					}
				}
				
				if (TraceMode)
					TraceWriter.WriteLine(Indent + "\t--- PAINTING THE OTHER SIDE OF THE STRIPE ---");
				// A half turn reverses the perpendicular, so the second set mirrors the first
				// across the centreline.
				BaseAngle -= Utilities.Deg2Rad(180);
				
				// Reset so the second side uses the same offsets as the first.
				separation = 0.025;
				
				for (int i = 0; i < BarrierWidth; i++)
				{
					TempStart = Utilities.Polarpoints(Points["Start"], BaseAngle, separation);
					TempEnd = Utilities.Polarpoints(Points["End"], BaseAngle, separation);
					WDraw.Geometry.WorldLine(TempStart, TempEnd);
					separation += 0.025;
					if (TraceMode)
					{
						TraceWriter.WriteLine(string.Format
						                      (
						                      	"{0}\t{2:0.000},{3:0.000}{1}{0}\t{4:0.000},{5:0.000}",
						                      	Indent,
						                      	Environment.NewLine,
						                      	TempStart.X,
						                      	TempStart.Y,
						                      	TempEnd.X,
						                      	TempEnd.Y
						                      ));
					}
				}
			}
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "--- EXITING 'DrawLineStripe'");
				TraceWriter.WriteLine(Indent + "===================================================================\n");
			}
		}
		
		/// <summary>
		/// Draws one arc stripe from Points["Start"], ["Mid"] and ["End"], offsetting each point
		/// along its own radius through ArcCentre so every drawn arc stays concentric. Side and the
		/// arc's turn direction choose whether "L" and "R" bands lie inside or outside. Any other
		/// Side gives a centred stripe of arcs 0.025 apart on both sides of the original.
		/// </summary>
		private void DrawArcStripe(string Side, Dictionary<string, Point3d> Points, Point3d ArcCentre, double LineWidth, WorldDraw WDraw, StreamWriter TraceWriter, bool TraceMode, string Indent)
		{
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "===================================================================");
				TraceWriter.WriteLine(Indent + "--- ENTERED 'DrawArcStripe'");
			}
			// Throws KeyNotFoundException if the dictionary has no "Mid", so only dictionaries
			// built for arcs can be passed here.
			Point3d TempStart = Points["Start"];
			Point3d TempMid = Points["Mid"];
			Point3d TempEnd = Points["End"];
			
			Point3d StartTemp = new Point3d();
			Point3d MidTemp = new Point3d();
			Point3d EndTemp = new Point3d();
			
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "\tarc");
				TraceWriter.WriteLine(string.Format
				                      (
				                      	"{6}\t{0:0.000},{1:0.000}{7}{6}\t{2:0.000},{3:0.000}{7}{6}\t{4:0.000},{5:0.000}",
				                      	TempStart.X,
				                      	TempStart.Y,
				                      	TempMid.X,
				                      	TempMid.Y,
				                      	TempEnd.X,
				                      	TempEnd.Y,
				                      	Indent,
				                      	Environment.NewLine
				                      ));
			}
			
			// The turn direction is taken from the stripe's own three points, so a partial stripe
			// gets the same answer as the whole arc.
			string ArcDirection = Utilities.GetArcDirection(TempStart, TempMid, TempEnd);
			if (TraceMode)
				TraceWriter.WriteLine(string.Format("{0}\tArc Hand = {1}{2}", Indent, ArcDirection, Environment.NewLine));
			
			double AngStart2Cent = 0;
			double AngMid2Cent = 0;
			double AngEnd2Cent = 0;
			
			#region Calculate Angles To Arc Center
			if ( Side == "L" || Side == "R")
			{
				if ( Side == "L" )
				{
					if (TraceMode)
						TraceWriter.WriteLine(Indent + "\tSide = 'L'");
					
					// For "L", a clockwise arc moves its points away from the centre and any other
					// arc moves them toward it. This is the reverse of
					// DrawSingleBarrierForArcSegment, which keeps the stripes and the continuous
					// band on opposite sides.
					if (ArcDirection == "Clockwise")
					{
						AngStart2Cent = Utilities.CalcAngle(ArcCentre, TempStart);
						AngMid2Cent = Utilities.CalcAngle(ArcCentre, TempMid);
						AngEnd2Cent = Utilities.CalcAngle(ArcCentre, TempEnd);
					}
					else
					{
						AngStart2Cent = Utilities.CalcAngle(TempStart, ArcCentre);
						AngMid2Cent = Utilities.CalcAngle(TempMid, ArcCentre);
						AngEnd2Cent = Utilities.CalcAngle(TempEnd, ArcCentre);
					}
				}
				else if ( Side == "R" )
				{
					if (TraceMode)
						TraceWriter.WriteLine(Indent + "\tSide = 'R'");
					
					// "R" swaps the two directions used for "L".
					if (ArcDirection == "Clockwise")
					{
						AngStart2Cent = Utilities.CalcAngle(TempStart, ArcCentre);
						AngMid2Cent = Utilities.CalcAngle(TempMid, ArcCentre);
						AngEnd2Cent = Utilities.CalcAngle(TempEnd, ArcCentre);
					}
					else
					{
						AngStart2Cent = Utilities.CalcAngle(ArcCentre, TempStart);
						AngMid2Cent = Utilities.CalcAngle(ArcCentre, TempMid);
						AngEnd2Cent = Utilities.CalcAngle(ArcCentre, TempEnd);
					}
				}
				#endregion
				
				double separation = 0;
				// Each pass moves all three points by LineWidth + separation, giving up to
				// LineWidth / 0.025 + 1 concentric arcs, one band LineWidth wide.
				while (separation <= LineWidth)
				{
					StartTemp = Utilities.Polarpoints(TempStart, AngStart2Cent, LineWidth + separation);
					MidTemp = Utilities.Polarpoints(TempMid, AngMid2Cent, LineWidth + separation);
					EndTemp = Utilities.Polarpoints(TempEnd, AngEnd2Cent, LineWidth + separation);
					
					WDraw.Geometry.CircularArc(StartTemp, MidTemp, EndTemp, ArcType.kOpen);
					
					separation += 0.025;
					// These writes do not check TraceMode, so TraceWriter must be open even when
					// tracing is off.
					TraceWriter.WriteLine(Indent + "\tarc");
					TraceWriter.WriteLine(string.Format
					                      (
					                      	"{6}\t{0:0.000},{1:0.000}{7}{6}\t{2:0.000},{3:0.000}{7}{6}\t{4:0.000},{5:0.000}",
					                      	StartTemp.X,
					                      	StartTemp.Y,
					                      	MidTemp.X,
					                      	MidTemp.Y,
					                      	EndTemp.X,
					                      	EndTemp.Y,
					                      	Indent,
					                      	Environment.NewLine
					                      ));
				}
			}
			else
			{
				// The centred style first draws the arc through the stripe's own points, as its
				// centreline.
				WDraw.Geometry.CircularArc(TempStart, TempMid, TempEnd, ArcType.kOpen);
				
				// These angles point from the centre out through each point, so the first set of
				// arcs grows outward.
				AngStart2Cent = Utilities.CalcAngle(ArcCentre, TempStart);
				AngMid2Cent = Utilities.CalcAngle(ArcCentre, TempMid);
				AngEnd2Cent = Utilities.CalcAngle(ArcCentre, TempEnd);
				
				// The same per-side count as the straight centred stripe. LineWidth 0.1 gives two
				// arcs each side, at 0.025 and 0.05.
				double BarrierWidth = LineWidth/ 2/ 0.025;
				double separation = 0.025;
				
				for (int i = 0; i < BarrierWidth; i++)
				{
					StartTemp = Utilities.Polarpoints(TempStart, AngStart2Cent, separation);
					MidTemp = Utilities.Polarpoints(TempMid, AngMid2Cent, separation);
					EndTemp = Utilities.Polarpoints(TempEnd, AngEnd2Cent, separation);
					WDraw.Geometry.CircularArc(StartTemp, MidTemp, EndTemp, ArcType.kOpen);
					separation += 0.025;
					if (TraceMode)
					{
						TraceWriter.WriteLine(Indent + "\tarc");
						TraceWriter.WriteLine(string.Format
						                      (
						                      	"{6}\t{0:0.000},{1:0.000}{7}{6}\t{2:0.000},{3:0.000}{7}{6}\t{4:0.000},{5:0.000}",
						                      	StartTemp.X,
						                      	StartTemp.Y,
						                      	MidTemp.X,
						                      	MidTemp.Y,
						                      	EndTemp.X,
						                      	EndTemp.Y,
						                      	Indent,
						                      	Environment.NewLine
						                      ));
					}
				}

				// A half turn reverses each radial direction, so the second set lies inside the
				// centreline at the same offsets.
				AngStart2Cent += Utilities.Deg2Rad(180);
				AngMid2Cent += Utilities.Deg2Rad(180);
				AngEnd2Cent += Utilities.Deg2Rad(180);
				
				separation = 0.025;
				for (int i = 0; i < BarrierWidth; i++)
				{
					StartTemp = Utilities.Polarpoints(TempStart, AngStart2Cent, separation);
					MidTemp = Utilities.Polarpoints(TempMid, AngMid2Cent, separation);
					EndTemp = Utilities.Polarpoints(TempEnd, AngEnd2Cent, separation);
					WDraw.Geometry.CircularArc(StartTemp, MidTemp, EndTemp, ArcType.kOpen);
					separation += 0.025;
					if (TraceMode)
					{
						TraceWriter.WriteLine(Indent + "\tarc");
						TraceWriter.WriteLine(string.Format
						                      (
						                      	"{6}\t{0:0.000},{1:0.000}{7}{6}\t{2:0.000},{3:0.000}{7}{6}\t{4:0.000},{5:0.000}",
						                      	StartTemp.X,
						                      	StartTemp.Y,
						                      	MidTemp.X,
						                      	MidTemp.Y,
						                      	EndTemp.X,
						                      	EndTemp.Y,
						                      	Indent,
						                      	Environment.NewLine
						                      ));
					}
				}
			}
			if (TraceMode)
			{
				TraceWriter.WriteLine(Indent + "--- EXITING 'DrawArcStripe' ---");
				TraceWriter.WriteLine(Indent + "===================================================================");
			}
		}
		
		/// <summary>
		/// Writes the name and current value of each public instance property as one indented line
		/// per property, through a StringBuilder in a single write. NextPoints is a field, so it is
		/// not listed.
		/// </summary>
		public void PrintSpecs(StreamWriter TraceWriter, bool Mode, string Indent)
		{
			// Reflection returns properties in no guaranteed order, so the order of trace lines
			// can differ between runtimes.
			PropertyInfo[] Properties = typeof(PolyLineHandling).GetProperties();
			StringBuilder sb = new StringBuilder();
			
			foreach (PropertyInfo Prop in Properties)
			{
				// The double properties are boxed and never null, so only WidthString and Side can
				// print "Value Not Set". The getter runs twice for a property that has a value.
				if (Prop.GetValue(this, null) != null)
					sb.AppendFormat(Indent + "\t{0} = {1}{2}", Prop.Name, Prop.GetValue(this, null), Environment.NewLine);
				else
					sb.AppendFormat(Indent + "\t{0} = Value Not Set{1}", Prop.Name, Environment.NewLine);
			}
			
			TraceWriter.Write(sb.ToString());
		}
		#endregion
	}
}
