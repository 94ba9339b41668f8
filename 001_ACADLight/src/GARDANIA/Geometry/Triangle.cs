using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GARDANIA.TaskProgress;

namespace GARDANIA.Geometry
{
    /// <summary>
    /// A triangle of a triangulation, by the indices of its corners in AllPoints (counter-clockwise),
    /// and the Delaunay triangulation that makes them: TriangulationDelaunay fills AllPoints and
    /// Triangles. The triangulation is in plan (X, Y); Z is carried along.
    /// </summary>
    public class Triangle
    {
        public int[] Indices { get; private set; } = new int[3];

        public List<Point3D> AllPoints { get; private set; } = new List<Point3D>();

        public List<Triangle> Triangles { get; private set; } = new List<Triangle>();

        // The mesh while it is built (Bowyer-Watson): three corners and three neighbours per triangle.
        // Next[t * 3 + i] is the triangle across the edge from corner i to corner i + 1, or -1.
        private List<double> X;
        private List<double> Y;
        private List<int> Corner;
        private List<int> Next;
        private List<bool> Alive;

        public Triangle()
        {
        }

        private Triangle(int A, int B, int C)
        {
            Indices = new int[] { A, B, C };
        }

        /// <summary>
        /// Triangulates the points. With RemoveDuplicates, a point closer than Tolerance (in plan) to
        /// one already taken is left out; without it the points must be distinct. Lines and
        /// PolyLines are breaklines and boundaries: none is passed yet, and they are not used.
        /// </summary>
        public void TriangulationDelaunay(List<Point3D> Points, List<Line> Lines, List<PolyLine> PolyLines,
            bool RemoveDuplicates, double Tolerance, ProgressReporter ProgReporter,
            ToolStripStatusLabel StatusLabel, ToolStripProgressBar ProgressBar)
        {
            AllPoints = new List<Point3D>();
            Triangles = new List<Triangle>();

            // Points are filed by cells of the tolerance's size, so a near point is looked for only
            // in the cells around.
            Dictionary<Tuple<long, long>, List<Point3D>> Cells = new Dictionary<Tuple<long, long>, List<Point3D>>();
            foreach (Point3D Pt in Points)
            {
                if (RemoveDuplicates)
                {
                    long CellX = (long)Math.Floor(Pt.X / Tolerance);
                    long CellY = (long)Math.Floor(Pt.Y / Tolerance);
                    bool Near = false;
                    for (long i = CellX - 1; i <= CellX + 1 && !Near; i++)
                    {
                        for (long j = CellY - 1; j <= CellY + 1 && !Near; j++)
                        {
                            List<Point3D> InCell;
                            if (Cells.TryGetValue(Tuple.Create(i, j), out InCell))
                            {
                                foreach (Point3D Other in InCell)
                                {
                                    if ((Other.X - Pt.X) * (Other.X - Pt.X) + (Other.Y - Pt.Y) * (Other.Y - Pt.Y) < Tolerance * Tolerance)
                                    {
                                        Near = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (Near)
                    {
                        continue;
                    }
                    Tuple<long, long> Key = Tuple.Create(CellX, CellY);
                    if (!Cells.ContainsKey(Key))
                    {
                        Cells[Key] = new List<Point3D>();
                    }
                    Cells[Key].Add(Pt);
                }
                AllPoints.Add(Pt);
            }

            int Count = AllPoints.Count;
            if (Count < 3)
            {
                return;
            }

            // Work about the middle of the points, and start from a triangle far around them all.
            double MinX = double.MaxValue, MinY = double.MaxValue, MaxX = double.MinValue, MaxY = double.MinValue;
            foreach (Point3D Pt in AllPoints)
            {
                MinX = Math.Min(MinX, Pt.X); MaxX = Math.Max(MaxX, Pt.X);
                MinY = Math.Min(MinY, Pt.Y); MaxY = Math.Max(MaxY, Pt.Y);
            }
            double MidX = (MinX + MaxX) / 2;
            double MidY = (MinY + MaxY) / 2;
            double Size = Math.Max(Math.Max(MaxX - MinX, MaxY - MinY), 1.0) * 20;

            X = new List<double>();
            Y = new List<double>();
            foreach (Point3D Pt in AllPoints)
            {
                X.Add(Pt.X - MidX);
                Y.Add(Pt.Y - MidY);
            }
            X.Add(-Size); Y.Add(-Size);
            X.Add(Size); Y.Add(-Size);
            X.Add(0); Y.Add(Size);

            Corner = new List<int> { Count, Count + 1, Count + 2 };
            Next = new List<int> { -1, -1, -1 };
            Alive = new List<bool> { true };

            ProgReporter.ReportProgress(() =>
            {
                ProgressBar.Visible = true;
                ProgressBar.Minimum = 0;
                ProgressBar.Maximum = Count;
                ProgressBar.Value = 0;
            });

            int Last = 0;
            for (int p = 0; p < Count; p++)
            {
                Last = Insert(p, Last);

                int Done = p + 1;
                ProgReporter.ReportProgress(() =>
                {
                    ProgressBar.Value = Done;
                });
            }

            // The triangles that touch the starting triangle's corners lie outside the points.
            for (int t = 0; t < Alive.Count; t++)
            {
                if (Alive[t] && Corner[t * 3] < Count && Corner[t * 3 + 1] < Count && Corner[t * 3 + 2] < Count)
                {
                    Triangles.Add(new Triangle(Corner[t * 3], Corner[t * 3 + 1], Corner[t * 3 + 2]));
                }
            }

            X = null; Y = null; Corner = null; Next = null; Alive = null;

            ProgReporter.ReportProgress(() =>
            {
                ProgressBar.Visible = false;
            });
        }

        /// <summary>
        /// Adds point P: the triangles whose circumcircle holds it are taken out and the hole is
        /// filled with triangles that meet at P. Returns one of the new triangles.
        /// </summary>
        private int Insert(int P, int Start)
        {
            List<int> Cavity = new List<int> { Locate(P, Start) };
            HashSet<int> InCavity = new HashSet<int>(Cavity);
            for (int k = 0; k < Cavity.Count; k++)
            {
                for (int e = 0; e < 3; e++)
                {
                    int Across = Next[Cavity[k] * 3 + e];
                    if (Across >= 0 && !InCavity.Contains(Across) && InCircle(Across, P))
                    {
                        Cavity.Add(Across);
                        InCavity.Add(Across);
                    }
                }
            }

            // Every edge round the hole must see P on its left, or a new triangle would be flat or
            // turned over; rounding on near-cocircular points can break that, so the hole then
            // takes in the triangle beyond such an edge.
            List<int[]> Rim = new List<int[]>();
            bool Grown = true;
            while (Grown)
            {
                Grown = false;
                Rim.Clear();
                foreach (int T in Cavity)
                {
                    for (int e = 0; e < 3; e++)
                    {
                        int Across = Next[T * 3 + e];
                        if (Across >= 0 && InCavity.Contains(Across))
                        {
                            continue;
                        }
                        int A = Corner[T * 3 + e];
                        int B = Corner[T * 3 + (e + 1) % 3];
                        if (Orient(A, B, P) <= 0 && Across >= 0)
                        {
                            Cavity.Add(Across);
                            InCavity.Add(Across);
                            Grown = true;
                            break;
                        }
                        Rim.Add(new int[] { A, B, Across });
                    }
                    if (Grown)
                    {
                        break;
                    }
                }
            }

            foreach (int T in Cavity)
            {
                Alive[T] = false;
            }

            // One new triangle (A, B, P) per rim edge, joined to the triangle beyond the edge and to
            // the new triangles on either side.
            Dictionary<int, int> StartsAt = new Dictionary<int, int>();
            Dictionary<int, int> EndsAt = new Dictionary<int, int>();
            int First = Alive.Count;
            foreach (int[] Edge in Rim)
            {
                int New = Alive.Count;
                Corner.Add(Edge[0]); Corner.Add(Edge[1]); Corner.Add(P);
                Next.Add(Edge[2]); Next.Add(-1); Next.Add(-1);
                Alive.Add(true);
                StartsAt[Edge[0]] = New;
                EndsAt[Edge[1]] = New;

                if (Edge[2] >= 0)
                {
                    for (int e = 0; e < 3; e++)
                    {
                        if (Corner[Edge[2] * 3 + e] == Edge[1] && Corner[Edge[2] * 3 + (e + 1) % 3] == Edge[0])
                        {
                            Next[Edge[2] * 3 + e] = New;
                        }
                    }
                }
            }
            for (int New = First; New < Alive.Count; New++)
            {
                Next[New * 3 + 1] = StartsAt[Corner[New * 3 + 1]];
                Next[New * 3 + 2] = EndsAt[Corner[New * 3]];
            }
            return First;
        }

        /// <summary>
        /// The triangle that holds point P, found by walking from Start towards it; a walk that goes
        /// round in circles ends in a search of every triangle.
        /// </summary>
        private int Locate(int P, int Start)
        {
            int T = Start;
            for (int Steps = 0; Steps < Alive.Count; Steps++)
            {
                int Across = -1;
                for (int e = 0; e < 3 && Across < 0; e++)
                {
                    if (Orient(Corner[T * 3 + e], Corner[T * 3 + (e + 1) % 3], P) < 0)
                    {
                        Across = Next[T * 3 + e];
                    }
                }
                if (Across < 0)
                {
                    return T;
                }
                T = Across;
            }
            for (T = 0; T < Alive.Count; T++)
            {
                if (Alive[T] && Orient(Corner[T * 3], Corner[T * 3 + 1], P) >= 0
                    && Orient(Corner[T * 3 + 1], Corner[T * 3 + 2], P) >= 0
                    && Orient(Corner[T * 3 + 2], Corner[T * 3], P) >= 0)
                {
                    return T;
                }
            }
            return Start;
        }

        /// <summary>
        /// Positive when C lies to the left of the line from A to B.
        /// </summary>
        private double Orient(int A, int B, int C)
        {
            return (X[B] - X[A]) * (Y[C] - Y[A]) - (Y[B] - Y[A]) * (X[C] - X[A]);
        }

        /// <summary>
        /// True when point P lies inside the circumcircle of triangle T.
        /// </summary>
        private bool InCircle(int T, int P)
        {
            double ADX = X[Corner[T * 3]] - X[P], ADY = Y[Corner[T * 3]] - Y[P];
            double BDX = X[Corner[T * 3 + 1]] - X[P], BDY = Y[Corner[T * 3 + 1]] - Y[P];
            double CDX = X[Corner[T * 3 + 2]] - X[P], CDY = Y[Corner[T * 3 + 2]] - Y[P];
            return (ADX * ADX + ADY * ADY) * (BDX * CDY - CDX * BDY)
                 + (BDX * BDX + BDY * BDY) * (CDX * ADY - ADX * CDY)
                 + (CDX * CDX + CDY * CDY) * (ADX * BDY - BDX * ADY) > 0;
        }
    }
}
