/*
 * Builds the outline of the digit four for the series chosen by SeriesCode, scaled to a requested
 * height. A per-series branch fills two point lists with fixed coordinates, each multiplied by one
 * scale factor. One list holds the glyph's outer boundary and the other the triangular opening
 * enclosed by the diagonal, the stem and the crossbar. Only the outer list sets the returned
 * character's Width and Height. Both lists, and a GraphicsPath polygon built from each, are then
 * stored on the Character, with the outer entry added before the inner one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace GARDANIA.MUTCD.Characters
{
    public partial class CharacterDefinitions
    {
        /// <summary>
        /// Returns a new Character on each call and writes nothing to this instance. It only reads
        /// SeriesCode to pick the coordinate set and DefaultHeight to scale it.
        /// </summary>
        public Character Four(float CharacterHeight)
        {
            // Every coordinate below is multiplied by this ratio. When CharacterHeight equals
            // DefaultHeight, Scale is 1 and the points are used as written. Doubling
            // CharacterHeight doubles them, so 17.441 becomes 34.882.
            float Scale = (CharacterHeight / DefaultHeight);
            Character cReturn = new Character();


            // The outer list traces the glyph's boundary. The inner list traces the opening inside
            // it, so it is kept separate rather than appended to the outline.
            List<PointF> outPointList = new List<PointF>();
            List<PointF> inPointList = new List<PointF>();

            // In series A the stem spans X 12.975 to 17.441, but the crossbar reaches out to
            // 20.459. The crossbar's end, not the stem, therefore sets the right edge and the
            // width.
            if (this.SeriesCode == CharacterSeries.A)
            {
                outPointList.Add(new PointF(17.441f * Scale, 50f * Scale));
                outPointList.Add(new PointF(17.441f * Scale, 38.239f * Scale));
                outPointList.Add(new PointF(20.459f * Scale, 38.239f * Scale));
                outPointList.Add(new PointF(20.459f * Scale, 33.655f * Scale));
                outPointList.Add(new PointF(17.441f * Scale, 33.655f * Scale));
                outPointList.Add(new PointF(17.441f * Scale, 0.000f * Scale));
                outPointList.Add(new PointF(12.975f * Scale, 0.000f * Scale));
                outPointList.Add(new PointF(0.000f * Scale, 33.655f * Scale));
                outPointList.Add(new PointF(0.000f * Scale, 38.239f * Scale));
                outPointList.Add(new PointF(12.975f * Scale, 38.239f * Scale));
                outPointList.Add(new PointF(12.975f * Scale, 50.000f * Scale));
                outPointList.Add(new PointF(17.441f * Scale, 50.000f * Scale));

                // The opening is a triangle. Its vertical side lies on the stem's left edge at X
                // 12.975, and its base lies on the crossbar's top at Y 33.655. The fourth point
                // repeats the first.
                inPointList.Add(new PointF(12.975f * Scale, 33.655f * Scale));
                inPointList.Add(new PointF(12.975f * Scale, 11.158f * Scale));
                inPointList.Add(new PointF(4.225f * Scale, 33.655f * Scale));
                inPointList.Add(new PointF(12.975f * Scale, 33.655f * Scale));
            }
            else if (this.SeriesCode == CharacterSeries.B)
            {
                // Series B traces the same kind of outline from a different corner. The starting
                // corner does not matter, because only the bounding box and the filled polygon are
                // taken from these points.
                outPointList.Add(new PointF(20.459f * Scale, 0.000f * Scale));
                outPointList.Add(new PointF(13.872f * Scale, 0.000f * Scale));
                outPointList.Add(new PointF(0.000f * Scale, 30.938f * Scale));
                outPointList.Add(new PointF(0.000f * Scale, 37.325f * Scale));
                outPointList.Add(new PointF(14.571f * Scale, 37.325f * Scale));
                outPointList.Add(new PointF(14.571f * Scale, 50f * Scale));
                outPointList.Add(new PointF(20.459f * Scale, 50f * Scale));
                outPointList.Add(new PointF(20.459f * Scale, 37.625f * Scale));
                outPointList.Add(new PointF(22.854f * Scale, 37.625f * Scale));
                outPointList.Add(new PointF(22.854f * Scale, 31.637f * Scale));
                outPointList.Add(new PointF(20.459f * Scale, 31.637f * Scale));
                outPointList.Add(new PointF(20.459f * Scale, 0.000f * Scale));

                inPointList.Add(new PointF(14.571f * Scale, 31.637f * Scale));
                inPointList.Add(new PointF(5.689f * Scale, 31.637f * Scale));
                inPointList.Add(new PointF(14.571f * Scale, 11.876f * Scale));
                inPointList.Add(new PointF(14.571f * Scale, 31.637f * Scale));
            }
            else if (this.SeriesCode == CharacterSeries.C)
            {
                // Series C starts at the stem's corner at Y 0 and ends by repeating that point.
                // The diagonal is therefore drawn explicitly from (0, 32.524) to (19.298, 0).
                outPointList.Add(new PointF(25.776f * Scale, 0.000f * Scale));
                outPointList.Add(new PointF(25.776f * Scale, 31.107f * Scale));
                outPointList.Add(new PointF(28.475f * Scale, 31.107f * Scale));
                outPointList.Add(new PointF(28.475f * Scale, 37.787f * Scale));
                outPointList.Add(new PointF(25.776f * Scale, 37.787f * Scale));
                outPointList.Add(new PointF(25.776f * Scale, 50.000f * Scale));
                outPointList.Add(new PointF(19.096f * Scale, 50.000f * Scale));
                outPointList.Add(new PointF(19.096f * Scale, 37.787f * Scale));
                outPointList.Add(new PointF(0.000f * Scale, 37.787f * Scale));
                outPointList.Add(new PointF(0.000f * Scale, 32.524f * Scale));
                outPointList.Add(new PointF(19.298f * Scale, 0.000f * Scale));
                outPointList.Add(new PointF(25.776f * Scale, 0.000f * Scale));

                inPointList.Add(new PointF(19.096f * Scale, 31.107f * Scale));
                inPointList.Add(new PointF(7.760f * Scale, 31.107f * Scale));
                inPointList.Add(new PointF(19.096f * Scale, 11.741f * Scale));
                inPointList.Add(new PointF(19.096f * Scale, 31.107f * Scale));
            }
            else if (this.SeriesCode == CharacterSeries.D)
            {
                // From series D on, the outer list ends at the diagonal's lower end without
                // repeating the first point. GraphicsPath.AddPolygon closes the figure itself, so
                // the diagonal edge is the implicit closing segment back to (22.882, 0).
                outPointList.Add(new PointF(22.882f * Scale, 0.000f * Scale));
                outPointList.Add(new PointF(30.396f * Scale, 0.000f * Scale));
                outPointList.Add(new PointF(30.396f * Scale, 30.260f * Scale));
                outPointList.Add(new PointF(34.904f * Scale, 30.260f * Scale));
                outPointList.Add(new PointF(34.904f * Scale, 37.432f * Scale));
                outPointList.Add(new PointF(30.396f * Scale, 37.432f * Scale));
                outPointList.Add(new PointF(30.396f * Scale, 50.000f * Scale));
                outPointList.Add(new PointF(22.951f * Scale, 50.000f * Scale));
                outPointList.Add(new PointF(22.951f * Scale, 37.432f * Scale));
                outPointList.Add(new PointF(0.000f * Scale, 37.432f * Scale));
                outPointList.Add(new PointF(0.000f * Scale, 32.923f * Scale));

                // The opening is given as three vertices with no repeat. AddPolygon closes it the
                // same way as the outline.
                inPointList.Add(new PointF(22.951f * Scale, 30.260f * Scale));
                inPointList.Add(new PointF(22.951f * Scale, 12.090f * Scale));
                inPointList.Add(new PointF(10.109f * Scale, 30.260f * Scale));
            }
            else if (this.SeriesCode == CharacterSeries.E)
            {
                outPointList.Add(new PointF(28.494f * Scale, 0.000f * Scale));
                outPointList.Add(new PointF(36.344f * Scale, 0.000f * Scale));
                outPointList.Add(new PointF(36.344f * Scale, 31.720f * Scale));
                outPointList.Add(new PointF(43.118f * Scale, 31.720f * Scale));
                outPointList.Add(new PointF(43.118f * Scale, 39.677f * Scale));
                outPointList.Add(new PointF(36.344f * Scale, 39.677f * Scale));
                outPointList.Add(new PointF(36.344f * Scale, 50.000f * Scale));
                outPointList.Add(new PointF(28.494f * Scale, 50.000f * Scale));
                outPointList.Add(new PointF(28.494f * Scale, 39.677f * Scale));
                outPointList.Add(new PointF(0.000f * Scale, 39.677f * Scale));
                outPointList.Add(new PointF(0.000f * Scale, 32.043f * Scale));

                inPointList.Add(new PointF(28.494f * Scale, 31.720f * Scale));
                inPointList.Add(new PointF(28.494f * Scale, 11.720f * Scale));
                inPointList.Add(new PointF(10.753f * Scale, 31.720f * Scale));
            }
            else if (this.SeriesCode == CharacterSeries.F)
            {
                // Series F leaves the outer list open like D and E but closes the opening
                // explicitly. Both forms yield the same polygon once passed to AddPolygon.
                outPointList.Add(new PointF(33.446f * Scale, 0.000f * Scale));
                outPointList.Add(new PointF(42.538f * Scale, 0.000f * Scale));
                outPointList.Add(new PointF(42.538f * Scale, 31.816f * Scale));
                outPointList.Add(new PointF(48.839f * Scale, 31.816f * Scale));
                outPointList.Add(new PointF(48.839f * Scale, 40.713f * Scale));
                outPointList.Add(new PointF(42.538f * Scale, 40.713f * Scale));
                outPointList.Add(new PointF(42.538f * Scale, 50.000f * Scale));
                outPointList.Add(new PointF(33.446f * Scale, 50.000f * Scale));
                outPointList.Add(new PointF(33.446f * Scale, 40.713f * Scale));
                outPointList.Add(new PointF(0.000f * Scale, 40.713f * Scale));
                outPointList.Add(new PointF(0.000f * Scale, 32.029f * Scale));

                inPointList.Add(new PointF(33.446f * Scale, 31.816f * Scale));
                inPointList.Add(new PointF(33.446f * Scale, 12.477f * Scale));
                inPointList.Add(new PointF(13.053f * Scale, 31.816f * Scale));
                inPointList.Add(new PointF(33.446f * Scale, 31.816f * Scale));
            }
            else if (this.SeriesCode == CharacterSeries.EMod || this.SeriesCode == CharacterSeries.Lower)
            {
                outPointList.Add(new PointF(29.490f * Scale, 0.000f * Scale));
                outPointList.Add(new PointF(39.010f * Scale, 0.000f * Scale));
                outPointList.Add(new PointF(39.010f * Scale, 30.959f * Scale));
                outPointList.Add(new PointF(46.569f * Scale, 30.959f * Scale));
                outPointList.Add(new PointF(46.569f * Scale, 40.220f * Scale));
                outPointList.Add(new PointF(39.010f * Scale, 40.220f * Scale));
                outPointList.Add(new PointF(39.010f * Scale, 50.000f * Scale));
                outPointList.Add(new PointF(29.765f * Scale, 50.000f * Scale));
                outPointList.Add(new PointF(29.765f * Scale, 40.220f * Scale));
                outPointList.Add(new PointF(0.000f * Scale, 40.220f * Scale));
                outPointList.Add(new PointF(0.000f * Scale, 31.402f * Scale));

                inPointList.Add(new PointF(29.765f * Scale, 30.959f * Scale));
                inPointList.Add(new PointF(29.765f * Scale, 13.380f * Scale));
                inPointList.Add(new PointF(12.690f * Scale, 30.959f * Scale));
            }

            // Any other SeriesCode leaves both lists empty. The Min and Max calls below then throw
            // InvalidOperationException, because LINQ's Min and Max have no result for an empty
            // float sequence.
            cReturn.CharacterPoints.Add(outPointList);

            // The bounding box is taken from the outer list only, since the opening always lies
            // inside it. In series A, X runs from 0 to 20.459 and Y from 0 to 50, giving a Width
            // of 20.459 × Scale and a Height of 50 × Scale. Repeated closing points do not change
            // these extremes.
            float minX = outPointList.Select(points => points.X).Min();
            float maxX = outPointList.Select(points => points.X).Max();
            float minY = outPointList.Select(points => points.Y).Min();
            float maxY = outPointList.Select(points => points.Y).Max();
            cReturn.Width = maxX - minX;
            cReturn.Height = maxY - minY;

            // Added after the outer list so the point lists keep the same outer-then-inner order
            // as the paths built below.
            cReturn.CharacterPoints.Add(inPointList);

            GraphicsPath outPath = new GraphicsPath();
            outPath.AddPolygon(outPointList.ToArray());
            cReturn.CharacterPaths.Add(outPath);

            // outPath is reassigned rather than cleared. The first GraphicsPath is already held by
            // CharacterPaths, so the opening needs its own path object, or the outline stored
            // there would be altered.
            outPath = new GraphicsPath();
            outPath.AddPolygon(inPointList.ToArray());
            cReturn.CharacterPaths.Add(outPath);
         
            // The Character carries two point lists, two paths and the outline's size, all in the
            // scaled units computed above.
            return cReturn;
            
        }


        }
    }
