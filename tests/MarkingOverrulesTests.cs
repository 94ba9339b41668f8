using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;

namespace GARDANIA.Tests
{
    /// <summary>Part 010: the pavement-marking overrules ORON and OROF, and the marking rules they draw by.</summary>
    public class MarkingOverrulesTests
    {
        /// <summary>What the last regen drew for an entity: each primitive as its kind and points.</summary>
        private static List<(string Kind, double[][] Points)> Drawn(string output, string handle)
        {
            string last = output.Substring(output.LastIndexOf("Regenerating model.", StringComparison.Ordinal));
            return last.Split('\n').Where(l => l.Contains(" " + handle + ": ") && !l.Contains("not drawn"))
                .Select(l => l.Substring(l.IndexOf(": ", StringComparison.Ordinal) + 2).Split(' '))
                .Select(w => (w[0], w.Skip(1).Select(p => p.Trim('(', ')').Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray()))
                .ToList();
        }

        [Fact]
        public void OronDrawsTheMarkingsInPlaceOfTheMarkedCurves()
        {
            using (StandIn acad = new StandIn("Markings.dwg"))
            {
                acad.Run("ORON");
                // Line, arc, polyline by their own linetype, the circle by its layer's; curves shorter than a dash too.
                foreach (string handle in new[] { "10", "11", "12", "13", "15", "16", "17" })
                    Assert.True(Drawn(acad.Output, handle).Count >= 5, handle);
                // A closed polyline's closing edge, from 20,220 back to 0,200, is marked as well.
                Assert.Contains(Drawn(acad.Output, "18"), p => p.Points.All(q => Math.Abs(q[1] - q[0] - 200) < 0.6));
                Assert.DoesNotContain(Drawn(acad.Output, "10"), p => p.Points[0][1] == 0 && p.Points[1][1] == 0);
                var plain = Drawn(acad.Output, "14").Single();
                Assert.Equal(new[] { 0.0, -20, 0, 30, -20, 0 }, plain.Points.SelectMany(p => p));
                // ORON marks the curves with their spec.
                var lines = StandIn.Objects(acad.Saved(), "Line");
                Assert.Equal("1001:LMSPECS|1000:3000x9000x100L", lines["10"]["XData"]);
                Assert.False(lines["14"].ContainsKey("XData"));
            }
        }

        [Fact]
        public void OrofDrawsEveryCurvePlainly()
        {
            using (StandIn acad = new StandIn("Markings.dwg"))
            {
                acad.Run("ORON", "OROF", "REGEN");
                Assert.Equal(new[] { "line" }, Drawn(acad.Output, "10").Select(p => p.Kind));
                Assert.Equal(new[] { "arc" }, Drawn(acad.Output, "11").Select(p => p.Kind));
                Assert.Equal(new[] { "arc", "arc" }, Drawn(acad.Output, "12").Select(p => p.Kind));
                Assert.Equal(new[] { "line", "arc" }, Drawn(acad.Output, "13").Select(p => p.Kind));
                Assert.Equal(new[] { "line" }, Drawn(acad.Output, "14").Select(p => p.Kind));
            }
        }

        /// <summary>
        /// The strokes of a marking by their offset from the curve (left of a line, or out from an arc's centre),
        /// in runs of 0.025: "full" where the strokes run the whole curve, "dash" where they are broken.
        /// </summary>
        private static string Strokes(string output, string handle, double[] centre, double radius, double length)
        {
            Dictionary<double, double> drawn = new Dictionary<double, double>();
            foreach (var p in Drawn(output, handle))
            {
                double offset, along;
                if (centre == null)
                {
                    if (p.Kind != "line" || p.Points[0][0] > p.Points[1][0] + 1e-9 || p.Points[1][0] > length + 1e-6) continue;
                    offset = p.Points[0][1] - Math.Round(p.Points[0][1]);
                    along = p.Points[1][0] - p.Points[0][0];
                }
                else
                {
                    double Angle(double[] q) => Math.Atan2(q[1] - centre[1], q[0] - centre[0]);
                    double Turn(double a, double b) => ((b - a) % (2 * Math.PI) + 2 * Math.PI) % (2 * Math.PI);
                    double r = Math.Sqrt(Math.Pow(p.Points[0][0] - centre[0], 2) + Math.Pow(p.Points[0][1] - centre[1], 2));
                    double a0 = Angle(p.Points[0]), a1 = Angle(p.Points[1]), a2 = Angle(p.Points[2]);
                    offset = r - radius;
                    along = radius * (Turn(a0, a1) <= Turn(a0, a2) ? Turn(a0, a2) : 2 * Math.PI - Turn(a0, a2));
                }
                double key = Math.Round(offset, 3);
                drawn[key] = (drawn.TryGetValue(key, out double d) ? d : 0) + along;
            }
            List<string> runs = new List<string>();
            double? from = null, to = null;
            string kind = null;
            foreach (var o in drawn.OrderBy(o => o.Key))
            {
                string k = o.Value > 0.95 * length ? "full" : "dash";
                if (from != null && k == kind && Math.Abs(o.Key - to.Value - 0.025) < 1e-6) { to = o.Key; continue; }
                if (from != null) runs.Add(from.Value.ToString(CultureInfo.InvariantCulture) + ".." + to.Value.ToString(CultureInfo.InvariantCulture) + " " + kind);
                from = to = o.Key;
                kind = k;
            }
            if (from != null) runs.Add(from.Value.ToString(CultureInfo.InvariantCulture) + ".." + to.Value.ToString(CultureInfo.InvariantCulture) + " " + kind);
            return string.Join(", ", runs);
        }

        /// <summary>
        /// A solid spec (or one neither solid nor dashed) draws full strokes centred on the curve, a dashed one broken strokes, D full bands on both
        /// sides. L and R put the full band on one side: a line's L to its left, an arc's and a circle's L inward,
        /// a polyline's L to its right.
        /// </summary>
        [Fact]
        public void MarkingRulesForEachSpecAndCurve()
        {
            using (StandIn acad = new StandIn("MarkingRules.dwg"))
            {
                acad.Run("ORON");
                string[] Marks(int first, double[] centre, double length) => Enumerable.Range(0, 5)
                    .Select(i => Strokes(acad.Output, (first + i).ToString("X"), centre == null ? null : new[] { centre[0] + 60 * i, centre[1] }, 20, length)).ToArray();
                var curves = new[]
                {
                    (Name: "line", Marks: Marks(0x10, null, 30), Left: "0.1..0.2 full", Right: "-0.2..-0.1 full"),
                    (Name: "arc", Marks: Marks(0x15, new double[] { 100, 0 }, 10 * Math.PI), Left: "-0.25..-0.15 full", Right: "0.1..0.2 full"),
                    (Name: "circle", Marks: Marks(0x1A, new double[] { 100, 100 }, 40 * Math.PI), Left: "-0.2..-0.1 full", Right: "0.1..0.2 full"),
                    (Name: "polyline", Marks: Marks(0x1F, null, 20), Left: "-0.2..-0.1 full", Right: "0.1..0.2 full"),
                };
                foreach (var curve in curves)
                {
                    Assert.True("-0.05..0.05 full" == curve.Marks[0], curve.Name + " solid: " + curve.Marks[0]);
                    Assert.True("-0.05..0.05 dash" == curve.Marks[1], curve.Name + " dashed: " + curve.Marks[1]);
                    Assert.True(curve.Marks[2].Contains(curve.Left) && !curve.Marks[2].Contains(curve.Right), curve.Name + " L: " + curve.Marks[2]);
                    Assert.True(curve.Marks[3].Contains(curve.Right) && !curve.Marks[3].Contains(curve.Left), curve.Name + " R: " + curve.Marks[3]);
                    Assert.True("-0.2..-0.1 full, 0.1..0.2 full" == curve.Marks[4], curve.Name + " D: " + curve.Marks[4]);
                }
                // A long dash with a short gap is neither dashed nor left out: it is drawn solid.
                Assert.Equal(new[] { "-0.05..0.05 full", "-0.05..0.05 full", "-0.05..0.05 full" }, new[]
                {
                    Strokes(acad.Output, "24", null, 20, 30),
                    Strokes(acad.Output, "25", new double[] { 400, 0 }, 20, 10 * Math.PI),
                    Strokes(acad.Output, "26", new double[] { 400, 100 }, 20, 40 * Math.PI),
                });
                // The arc's L band leaves its first dash, from 0 to 3 along the arc, in place.
                Assert.Contains(Drawn(acad.Output, "17"), p => Math.Abs(p.Points[0][1]) < 1e-6 && Math.Abs(Math.Atan2(p.Points[2][1], p.Points[2][0] - 220) - 3.0 / 20) < 1e-6);
            }
        }
    }
}
