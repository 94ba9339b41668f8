/*
 * Builds an ampersand glyph as three polygons. The coordinates are scaled by the ratio of a
 * requested height to the instance's DefaultHeight and returned inside a new Character. The first
 * list traces the outer outline, the second a closed loop in the smaller-Y part of the glyph, and
 * the third a loop in the larger-Y part. Each list goes into CharacterPoints and then becomes its
 * own GraphicsPath in CharacterPaths, in the same order, so indexes 0, 1 and 2 match in both
 * collections. Width and Height are measured from the outer outline alone.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GARDANIA.MUTCD.Characters
{
    public partial class CharacterDefinitions
    {
        /// <summary>
        /// Every hard-coded coordinate is multiplied by Ratio, so the glyph scales about the origin
        /// (0,0) rather than about its own centre. For example, when CharacterHeight is twice
        /// DefaultHeight, Ratio is 2 and the first point (38.932, 25.896) becomes (77.864, 51.792).
        /// Ratio comes from a float division, so a DefaultHeight of zero gives an infinite or NaN
        /// ratio instead of an exception. A CharacterHeight of zero collapses every point onto the
        /// origin, and a negative height turns the glyph half a turn about the origin. Each call
        /// builds new lists and paths, so no two results share objects.
        /// </summary>
        public Character Ampersand(float CharacterHeight)
        {
            // The character points are ratioed to the desired height.
            float Ratio = CharacterHeight / this.DefaultHeight;

            // The Character starts empty and gets its point lists, paths and size further down.
            // The Add calls below need its CharacterPoints and CharacterPaths collections to exist
            // on a freshly constructed instance, or they throw a NullReferenceException.
            Character c = new Character();
            // Outer outline of the glyph. It is the only list used for Width and Height, and it
            // ends up at index 0 of both CharacterPoints and CharacterPaths.
            List<PointF> points = new List<PointF>();
            // Closed loop lying inside the outline, spanning X 12.640 to 24.056 and Y 3.603 to
            // 17.79 before scaling; it is stored at index 1.
            List<PointF> points2 = new List<PointF>();
            // Second inner loop, spanning X 6.691 to 27.110 and Y 24.949 to 44.833 before scaling;
            // it is stored at index 2.
            List<PointF> points3 = new List<PointF>();
            // Points are listed in boundary order because AddPolygon joins each point to the next
            // one, so moving an entry could create crossing edges. The walk starts at X 38.932 and
            // ends at the same X, 0.059 units lower in Y. The edge AddPolygon adds to close the
            // figure is therefore a tiny vertical step rather than a visible stroke.
            points.Add(new PointF(38.932F * Ratio, 25.896F * Ratio));
            points.Add(new PointF(38.920F * Ratio, 26.525F * Ratio));
            points.Add(new PointF(38.892F * Ratio, 27.153F * Ratio));
            points.Add(new PointF(38.850F * Ratio, 27.781F * Ratio));
            points.Add(new PointF(38.792F * Ratio, 28.408F * Ratio));
            points.Add(new PointF(38.719F * Ratio, 29.034F * Ratio));
            points.Add(new PointF(38.629F * Ratio, 29.657F * Ratio));
            points.Add(new PointF(38.524F * Ratio, 30.278F * Ratio));
            points.Add(new PointF(38.403F * Ratio, 30.895F * Ratio));
            points.Add(new PointF(38.336F * Ratio, 31.205F * Ratio));
            points.Add(new PointF(38.112F * Ratio, 32.117F * Ratio));
            points.Add(new PointF(37.944F * Ratio, 32.722F * Ratio));
            points.Add(new PointF(37.763F * Ratio, 33.323F * Ratio));
            points.Add(new PointF(37.570F * Ratio, 33.921F * Ratio));
            points.Add(new PointF(37.365F * Ratio, 34.516F * Ratio));
            points.Add(new PointF(37.151F * Ratio, 35.108F * Ratio));
            points.Add(new PointF(36.844F * Ratio, 35.917F * Ratio));
            points.Add(new PointF(36.700F * Ratio, 36.284F * Ratio));
            points.Add(new PointF(36.462F * Ratio, 36.868F * Ratio));
            points.Add(new PointF(36.213F * Ratio, 37.447F * Ratio));
            points.Add(new PointF(35.951F * Ratio, 38.018F * Ratio));
            points.Add(new PointF(35.672F * Ratio, 38.582F * Ratio));
            points.Add(new PointF(35.374F * Ratio, 39.134F * Ratio));
            points.Add(new PointF(35.055F * Ratio, 39.675F * Ratio));
            // Unlike the densely sampled curve before it, this point and the next two make long
            // straight edges: (35.055, 39.675) to (40.078, 45.957), then to (35.038, 50.000), then
            // back to (30.760, 44.864). This angular stroke holds the outline's largest X, 40.078,
            // which sets the right end of the Width range.
            points.Add(new PointF(40.078F * Ratio, 45.957F * Ratio));
            points.Add(new PointF(35.038F * Ratio, 50.000F * Ratio));
            points.Add(new PointF(30.760F * Ratio, 44.864F * Ratio));
            points.Add(new PointF(30.118F * Ratio, 45.414F * Ratio));
            points.Add(new PointF(29.456F * Ratio, 45.942F * Ratio));
            points.Add(new PointF(28.776F * Ratio, 46.446F * Ratio));
            points.Add(new PointF(28.076F * Ratio, 46.923F * Ratio));
            points.Add(new PointF(27.356F * Ratio, 47.367F * Ratio));
            points.Add(new PointF(26.824F * Ratio, 47.668F * Ratio));
            points.Add(new PointF(25.860F * Ratio, 48.151F * Ratio));
            points.Add(new PointF(25.085F * Ratio, 48.489F * Ratio));
            points.Add(new PointF(24.295F * Ratio, 48.794F * Ratio));
            points.Add(new PointF(23.493F * Ratio, 49.067F * Ratio));
            points.Add(new PointF(22.680F * Ratio, 49.311F * Ratio));
            points.Add(new PointF(21.859F * Ratio, 49.528F * Ratio));
            points.Add(new PointF(20.859F * Ratio, 49.755F * Ratio));
            points.Add(new PointF(20.200F * Ratio, 49.885F * Ratio));
            points.Add(new PointF(19.364F * Ratio, 50.026F * Ratio));
            points.Add(new PointF(18.526F * Ratio, 50.140F * Ratio));
            points.Add(new PointF(17.685F * Ratio, 50.224F * Ratio));
            points.Add(new PointF(16.842F * Ratio, 50.275F * Ratio));
            // This point has the outline's largest Y, 50.292, which is the upper end of the range
            // the Height calculation uses.
            points.Add(new PointF(15.968F * Ratio, 50.292F * Ratio));
            points.Add(new PointF(15.152F * Ratio, 50.273F * Ratio));
            points.Add(new PointF(14.307F * Ratio, 50.216F * Ratio));
            points.Add(new PointF(13.464F * Ratio, 50.121F * Ratio));
            points.Add(new PointF(12.626F * Ratio, 49.989F * Ratio));
            points.Add(new PointF(11.794F * Ratio, 49.817F * Ratio));

            points.Add(new PointF(10.971F * Ratio, 49.606F * Ratio));
            points.Add(new PointF(9.764F * Ratio, 49.219F * Ratio));
            points.Add(new PointF(9.359F * Ratio, 49.066F * Ratio));
            points.Add(new PointF(8.574F * Ratio, 48.735F * Ratio));
            points.Add(new PointF(7.808F * Ratio, 48.364F * Ratio));
            points.Add(new PointF(7.063F * Ratio, 47.953F * Ratio));
            points.Add(new PointF(6.342F * Ratio, 47.503F * Ratio));
            points.Add(new PointF(5.650F * Ratio, 47.013F * Ratio));
            points.Add(new PointF(4.988F * Ratio, 46.483F * Ratio));
            points.Add(new PointF(4.575F * Ratio, 46.117F * Ratio));
            points.Add(new PointF(3.769F * Ratio, 45.306F * Ratio));
            points.Add(new PointF(3.215F * Ratio, 44.664F * Ratio));
            points.Add(new PointF(2.701F * Ratio, 43.989F * Ratio));
            points.Add(new PointF(2.226F * Ratio, 43.286F * Ratio));
            points.Add(new PointF(1.652F * Ratio, 42.299F * Ratio));
            points.Add(new PointF(1.401F * Ratio, 41.804F * Ratio));
            points.Add(new PointF(1.053F * Ratio, 41.031F * Ratio));
            points.Add(new PointF(0.752F * Ratio, 40.240F * Ratio));
            points.Add(new PointF(0.498F * Ratio, 39.432F * Ratio));
            points.Add(new PointF(0.281F * Ratio, 38.542F * Ratio));
            points.Add(new PointF(0.144F * Ratio, 37.776F * Ratio));
            points.Add(new PointF(0.045F * Ratio, 36.932F * Ratio));
            // This point has the outline's smallest X, exactly 0.000, so Width works out to the
            // largest X alone, 40.078 times Ratio.
            points.Add(new PointF(0.000F * Ratio, 36.084F * Ratio));
            points.Add(new PointF(0.008F * Ratio, 35.233F * Ratio));
            points.Add(new PointF(0.071F * Ratio, 34.384F * Ratio));
            points.Add(new PointF(0.187F * Ratio, 33.541F * Ratio));
            points.Add(new PointF(0.281F * Ratio, 33.054F * Ratio));
            points.Add(new PointF(0.585F * Ratio, 31.883F * Ratio));
            points.Add(new PointF(0.862F * Ratio, 31.076F * Ratio));
            points.Add(new PointF(1.190F * Ratio, 30.288F * Ratio));
            points.Add(new PointF(1.565F * Ratio, 29.521F * Ratio));
            points.Add(new PointF(1.986F * Ratio, 28.779F * Ratio));
            points.Add(new PointF(2.450F * Ratio, 28.065F * Ratio));
            points.Add(new PointF(3.144F * Ratio, 27.149F * Ratio));
            points.Add(new PointF(3.500F * Ratio, 26.733F * Ratio));
            points.Add(new PointF(4.079F * Ratio, 26.118F * Ratio));
            points.Add(new PointF(4.689F * Ratio, 25.533F * Ratio));
            points.Add(new PointF(5.325F * Ratio, 24.974F * Ratio));
            points.Add(new PointF(5.983F * Ratio, 24.439F * Ratio));
            points.Add(new PointF(6.656F * Ratio, 23.924F * Ratio));
            points.Add(new PointF(7.140F * Ratio, 23.570F * Ratio));
            points.Add(new PointF(8.036F * Ratio, 22.942F * Ratio));
            points.Add(new PointF(8.738F * Ratio, 22.472F * Ratio));
            points.Add(new PointF(9.448F * Ratio, 22.014F * Ratio));
            points.Add(new PointF(10.166F * Ratio, 21.570F * Ratio));
            points.Add(new PointF(10.890F * Ratio, 21.137F * Ratio));
            points.Add(new PointF(11.621F * Ratio, 20.715F * Ratio));
            // Here the walk turns back toward smaller Y and begins the stretch that wraps around
            // the region holding the points2 loop before returning at (20.625, 21.840).
            points.Add(new PointF(11.172F * Ratio, 20.137F * Ratio));
            points.Add(new PointF(10.730F * Ratio, 19.553F * Ratio));
            points.Add(new PointF(10.299F * Ratio, 18.961F * Ratio));
            points.Add(new PointF(9.879F * Ratio, 18.361F * Ratio));
            points.Add(new PointF(9.471F * Ratio, 17.753F * Ratio));
            points.Add(new PointF(9.102F * Ratio, 17.177F * Ratio));
            points.Add(new PointF(8.697F * Ratio, 16.512F * Ratio));
            points.Add(new PointF(8.333F * Ratio, 15.878F * Ratio));
            points.Add(new PointF(7.984F * Ratio, 15.235F * Ratio));
            points.Add(new PointF(7.651F * Ratio, 14.582F * Ratio));
            points.Add(new PointF(7.280F * Ratio, 13.801F * Ratio));
            points.Add(new PointF(7.038F * Ratio, 13.248F * Ratio));
            points.Add(new PointF(6.772F * Ratio, 12.565F * Ratio));
            points.Add(new PointF(6.530F * Ratio, 11.764F * Ratio));
            points.Add(new PointF(6.404F * Ratio, 11.153F * Ratio));
            points.Add(new PointF(6.317F * Ratio, 10.425F * Ratio));
            points.Add(new PointF(6.293F * Ratio, 9.690F * Ratio));
            points.Add(new PointF(6.326F * Ratio, 8.951F * Ratio));
            points.Add(new PointF(6.476F * Ratio, 7.852F * Ratio));
            points.Add(new PointF(6.553F * Ratio, 7.482F * Ratio));
            points.Add(new PointF(6.739F * Ratio, 6.761F * Ratio));
            points.Add(new PointF(6.972F * Ratio, 6.054F * Ratio));
            points.Add(new PointF(7.251F * Ratio, 5.364F * Ratio));
            points.Add(new PointF(7.574F * Ratio, 4.693F * Ratio));
            points.Add(new PointF(7.939F * Ratio, 4.046F * Ratio));
            points.Add(new PointF(8.345F * Ratio, 3.425F * Ratio));
            points.Add(new PointF(8.792F * Ratio, 2.833F * Ratio));
            points.Add(new PointF(9.276F * Ratio, 2.273F * Ratio));
            points.Add(new PointF(9.638F * Ratio, 1.903F * Ratio));
            points.Add(new PointF(10.356F * Ratio, 1.264F * Ratio));
            points.Add(new PointF(10.944F * Ratio, 0.817F * Ratio));
            points.Add(new PointF(11.561F * Ratio, 0.408F * Ratio));
            points.Add(new PointF(12.203F * Ratio, 0.040F * Ratio));
            // Y turns negative from this point until the walk passes (24.969, 0.016). The outline
            // therefore reaches past Y = 0, and its bounding box is not anchored at the origin on
            // that axis.
            points.Add(new PointF(12.866F * Ratio, -0.288F * Ratio));
            points.Add(new PointF(13.547F * Ratio, -0.576F * Ratio));
            points.Add(new PointF(14.242F * Ratio, -0.822F * Ratio));
            points.Add(new PointF(14.623F * Ratio, -0.938F * Ratio));
            points.Add(new PointF(15.662F * Ratio, -1.190F * Ratio));
            points.Add(new PointF(16.383F * Ratio, -1.314F * Ratio));
            points.Add(new PointF(17.111F * Ratio, -1.402F * Ratio));
            points.Add(new PointF(17.844F * Ratio, -1.454F * Ratio));
            // Smallest Y of the outline, -1.474. Together with the largest Y of 50.292, it gives
            // an unscaled Height of 51.766.
            points.Add(new PointF(18.642F * Ratio, -1.474F * Ratio));
            points.Add(new PointF(19.320F * Ratio, -1.462F * Ratio));
            points.Add(new PointF(20.060F * Ratio, -1.418F * Ratio));
            points.Add(new PointF(20.796F * Ratio, -1.338F * Ratio));
            points.Add(new PointF(21.526F * Ratio, -1.220F * Ratio));
            points.Add(new PointF(22.246F * Ratio, -1.063F * Ratio));
            points.Add(new PointF(22.954F * Ratio, -0.863F * Ratio));
            points.Add(new PointF(23.646F * Ratio, -0.618F * Ratio));
            points.Add(new PointF(24.270F * Ratio, -0.348F * Ratio));
            points.Add(new PointF(24.969F * Ratio, 0.016F * Ratio));
            points.Add(new PointF(25.594F * Ratio, 0.404F * Ratio));
            points.Add(new PointF(26.192F * Ratio, 0.835F * Ratio));
            points.Add(new PointF(26.760F * Ratio, 1.307F * Ratio));
            points.Add(new PointF(27.295F * Ratio, 1.816F * Ratio));
            points.Add(new PointF(27.861F * Ratio, 2.439F * Ratio));
            points.Add(new PointF(28.255F * Ratio, 2.936F * Ratio));
            points.Add(new PointF(28.676F * Ratio, 3.541F * Ratio));
            points.Add(new PointF(29.055F * Ratio, 4.173F * Ratio));
            points.Add(new PointF(29.390F * Ratio, 4.828F * Ratio));
            points.Add(new PointF(29.679F * Ratio, 5.505F * Ratio));
            points.Add(new PointF(29.951F * Ratio, 6.297F * Ratio));
            points.Add(new PointF(30.115F * Ratio, 6.913F * Ratio));
            points.Add(new PointF(30.258F * Ratio, 7.637F * Ratio));
            points.Add(new PointF(30.351F * Ratio, 8.371F * Ratio));
            points.Add(new PointF(30.393F * Ratio, 9.109F * Ratio));
            points.Add(new PointF(30.382F * Ratio, 9.847F * Ratio));
            points.Add(new PointF(30.319F * Ratio, 10.583F * Ratio));
            points.Add(new PointF(30.219F * Ratio, 11.228F * Ratio));
            points.Add(new PointF(30.033F * Ratio, 12.028F * Ratio));
            points.Add(new PointF(29.812F * Ratio, 12.732F * Ratio));
            points.Add(new PointF(29.543F * Ratio, 13.418F * Ratio));
            points.Add(new PointF(29.228F * Ratio, 14.085F * Ratio));
            points.Add(new PointF(28.871F * Ratio, 14.728F * Ratio));
            points.Add(new PointF(28.504F * Ratio, 15.301F * Ratio));
            points.Add(new PointF(28.038F * Ratio, 15.936F * Ratio));
            points.Add(new PointF(27.571F * Ratio, 16.501F * Ratio));
            points.Add(new PointF(27.075F * Ratio, 17.041F * Ratio));
            points.Add(new PointF(26.555F * Ratio, 17.559F * Ratio));
            points.Add(new PointF(26.014F * Ratio, 18.057F * Ratio));
            points.Add(new PointF(25.610F * Ratio, 18.410F * Ratio));
            points.Add(new PointF(24.890F * Ratio, 19.003F * Ratio));
            points.Add(new PointF(24.310F * Ratio, 19.452F * Ratio));
            points.Add(new PointF(23.720F * Ratio, 19.886F * Ratio));
            points.Add(new PointF(23.119F * Ratio, 20.305F * Ratio));
            points.Add(new PointF(22.508F * Ratio, 20.710F * Ratio));
            points.Add(new PointF(21.888F * Ratio, 21.100F * Ratio));
            points.Add(new PointF(21.261F * Ratio, 21.477F * Ratio));
            points.Add(new PointF(20.625F * Ratio, 21.840F * Ratio));

            // The walk jumps from (20.625, 21.840) straight to (30.641, 34.366) with no samples in
            // between, so AddPolygon draws one long diagonal edge here with a slope of about
            // 1.251.
            points.Add(new PointF(30.641F * Ratio, 34.366F * Ratio));
            points.Add(new PointF(30.821F * Ratio, 33.886F * Ratio));
            points.Add(new PointF(30.988F * Ratio, 33.401F * Ratio));
            points.Add(new PointF(31.145F * Ratio, 32.912F * Ratio));
            points.Add(new PointF(31.290F * Ratio, 32.420F * Ratio));
            points.Add(new PointF(31.425F * Ratio, 31.925F * Ratio));
            points.Add(new PointF(31.550F * Ratio, 31.426F * Ratio));
            points.Add(new PointF(31.667F * Ratio, 30.925F * Ratio));
            points.Add(new PointF(31.775F * Ratio, 30.422F * Ratio));
            points.Add(new PointF(31.834F * Ratio, 30.131F * Ratio));
            points.Add(new PointF(31.969F * Ratio, 29.411F * Ratio));
            points.Add(new PointF(32.053F * Ratio, 28.903F * Ratio));
            points.Add(new PointF(32.127F * Ratio, 28.394F * Ratio));
            points.Add(new PointF(32.190F * Ratio, 27.884F * Ratio));
            points.Add(new PointF(32.242F * Ratio, 27.373F * Ratio));
            points.Add(new PointF(32.279F * Ratio, 26.862F * Ratio));
            points.Add(new PointF(32.303F * Ratio, 26.349F * Ratio));
            points.Add(new PointF(32.311F * Ratio, 25.837F * Ratio));
            // The previous point (32.311, 25.837) and this one share Y, so the last drawn segment
            // is a horizontal edge 6.621 units long before scaling. AddPolygon's closing edge then
            // rises 0.059 units to the first point.
            points.Add(new PointF(38.932F * Ratio, 25.837F * Ratio));

            // This loop starts at (17.311, 17.79), passes through its smallest Y of 3.603 near
            // (18.319, 3.603) and comes back. It lies wholly within the outline's bounds, so
            // leaving it out of the Width and Height calculation changes neither value.
            points2.Add(new PointF(17.311F * Ratio, 17.79F * Ratio));
            points2.Add(new PointF(16.967F * Ratio, 17.361F * Ratio));
            points2.Add(new PointF(16.627F * Ratio, 16.93F * Ratio));
            points2.Add(new PointF(16.29F * Ratio, 16.497F * Ratio));
            points2.Add(new PointF(15.955F * Ratio, 16.062F * Ratio));
            points2.Add(new PointF(15.624F * Ratio, 15.624F * Ratio));
            points2.Add(new PointF(15.295F * Ratio, 15.182F * Ratio));
            points2.Add(new PointF(14.968F * Ratio, 14.738F * Ratio));
            points2.Add(new PointF(14.763F * Ratio, 14.454F * Ratio));
            points2.Add(new PointF(14.326F * Ratio, 13.835F * Ratio));
            points2.Add(new PointF(14.019F * Ratio, 13.375F * Ratio));
            points2.Add(new PointF(13.728F * Ratio, 12.905F * Ratio));
            points2.Add(new PointF(13.461F * Ratio, 12.424F * Ratio));
            points2.Add(new PointF(13.223F * Ratio, 11.930F * Ratio));
            points2.Add(new PointF(13.065F * Ratio, 11.542F * Ratio));
            points2.Add(new PointF(12.858F * Ratio, 10.895F * Ratio));
            points2.Add(new PointF(12.739F * Ratio, 10.356F * Ratio));
            points2.Add(new PointF(12.664F * Ratio, 9.807F * Ratio));
            points2.Add(new PointF(12.640F * Ratio, 8.995F * Ratio));
            points2.Add(new PointF(12.658F * Ratio, 8.693F * Ratio));
            points2.Add(new PointF(12.729F * Ratio, 8.136F * Ratio));
            points2.Add(new PointF(12.851F * Ratio, 7.587F * Ratio));
            points2.Add(new PointF(13.023F * Ratio, 7.053F * Ratio));
            points2.Add(new PointF(13.247F * Ratio, 6.540F * Ratio));
            points2.Add(new PointF(13.521F * Ratio, 6.056F * Ratio));
            points2.Add(new PointF(13.853F * Ratio, 5.598F * Ratio));
            points2.Add(new PointF(14.222F * Ratio, 5.198F * Ratio));
            points2.Add(new PointF(14.644F * Ratio, 4.832F * Ratio));
            points2.Add(new PointF(15.104F * Ratio, 4.511F * Ratio));
            points2.Add(new PointF(15.596F * Ratio, 4.237F * Ratio));
            points2.Add(new PointF(16.115F * Ratio, 4.009F * Ratio));
            points2.Add(new PointF(16.652F * Ratio, 3.831F * Ratio));
            points2.Add(new PointF(17.203F * Ratio, 3.703F * Ratio));
            points2.Add(new PointF(17.493F * Ratio, 3.657F * Ratio));
            points2.Add(new PointF(18.319F * Ratio, 3.603F * Ratio));
            points2.Add(new PointF(18.875F * Ratio, 3.631F * Ratio));
            points2.Add(new PointF(19.426F * Ratio, 3.709F * Ratio));
            points2.Add(new PointF(19.968F * Ratio, 3.836F * Ratio));
            points2.Add(new PointF(20.497F * Ratio, 4.011F * Ratio));
            points2.Add(new PointF(21.071F * Ratio, 4.264F * Ratio));
            points2.Add(new PointF(21.503F * Ratio, 4.502F * Ratio));
            points2.Add(new PointF(21.970F * Ratio, 4.815F * Ratio));
            points2.Add(new PointF(22.403F * Ratio, 5.169F * Ratio));
            points2.Add(new PointF(22.795F * Ratio, 5.563F * Ratio));
            points2.Add(new PointF(23.139F * Ratio, 5.994F * Ratio));
            points2.Add(new PointF(23.316F * Ratio, 6.265F * Ratio));
            points2.Add(new PointF(23.655F * Ratio, 6.956F * Ratio));
            points2.Add(new PointF(23.829F * Ratio, 7.478F * Ratio));
            points2.Add(new PointF(23.952F * Ratio, 8.020F * Ratio));
            points2.Add(new PointF(24.026F * Ratio, 8.577F * Ratio));
            points2.Add(new PointF(24.056F * Ratio, 9.144F * Ratio));
            points2.Add(new PointF(24.045F * Ratio, 9.714F * Ratio));
            points2.Add(new PointF(23.983F * Ratio, 10.390F * Ratio));
            points2.Add(new PointF(23.913F * Ratio, 10.845F * Ratio));
            points2.Add(new PointF(23.795F * Ratio, 11.396F * Ratio));
            points2.Add(new PointF(23.639F * Ratio, 11.931F * Ratio));
            points2.Add(new PointF(23.444F * Ratio, 12.447F * Ratio));
            points2.Add(new PointF(23.206F * Ratio, 12.939F * Ratio));
            points2.Add(new PointF(22.952F * Ratio, 13.362F * Ratio));
            points2.Add(new PointF(22.598F * Ratio, 13.836F * Ratio));
            points2.Add(new PointF(22.233F * Ratio, 14.241F * Ratio));
            points2.Add(new PointF(21.836F * Ratio, 14.624F * Ratio));
            points2.Add(new PointF(21.415F * Ratio, 14.986F * Ratio));
            points2.Add(new PointF(20.977F * Ratio, 15.334F * Ratio));
            points2.Add(new PointF(20.528F * Ratio, 15.670F * Ratio));
            points2.Add(new PointF(20.283F * Ratio, 15.849F * Ratio));
            points2.Add(new PointF(19.626F * Ratio, 16.32F * Ratio));
            points2.Add(new PointF(19.174F * Ratio, 16.635F * Ratio));
            points2.Add(new PointF(18.718F * Ratio, 16.94F * Ratio));
            points2.Add(new PointF(18.257F * Ratio, 17.236F * Ratio));
            // The last point repeats the first exactly. The loop is already closed in the data,
            // and the edge AddPolygon adds to close it has zero length.
            points2.Add(new PointF(17.311F * Ratio, 17.79F * Ratio));

            // The loop opens with one straight edge from (14.944, 24.949) to (27.110, 40.116),
            // with a slope of about 1.247. That nearly matches the 1.251 slope of the outline's
            // long diagonal, so the stroke between the two keeps an almost constant width along
            // that side.
            points3.Add(new PointF(14.944F * Ratio, 24.949F * Ratio));
            points3.Add(new PointF(27.110F * Ratio, 40.116F * Ratio));
            points3.Add(new PointF(26.759F * Ratio, 40.575F * Ratio));
            points3.Add(new PointF(26.368F * Ratio, 41.003F * Ratio));
            points3.Add(new PointF(25.944F * Ratio, 41.401F * Ratio));
            points3.Add(new PointF(25.494F * Ratio, 41.772F * Ratio));
            points3.Add(new PointF(25.127F * Ratio, 42.046F * Ratio));
            points3.Add(new PointF(24.541F * Ratio, 42.441F * Ratio));
            points3.Add(new PointF(24.044F * Ratio, 42.740F * Ratio));
            points3.Add(new PointF(23.536F * Ratio, 43.017F * Ratio));
            points3.Add(new PointF(23.017F * Ratio, 43.273F * Ratio));
            points3.Add(new PointF(22.394F * Ratio, 43.546F * Ratio));
            points3.Add(new PointF(21.950F * Ratio, 43.721F * Ratio));
            points3.Add(new PointF(21.405F * Ratio, 43.915F * Ratio));
            points3.Add(new PointF(20.853F * Ratio, 44.090F * Ratio));
            points3.Add(new PointF(20.294F * Ratio, 44.246F * Ratio));
            points3.Add(new PointF(19.731F * Ratio, 44.384F * Ratio));
            points3.Add(new PointF(19.164F * Ratio, 44.506F * Ratio));
            points3.Add(new PointF(18.857F * Ratio, 44.565F * Ratio));
            points3.Add(new PointF(18.022F * Ratio, 44.698F * Ratio));
            points3.Add(new PointF(17.447F * Ratio, 44.766F * Ratio));
            points3.Add(new PointF(16.870F * Ratio, 44.812F * Ratio));
            points3.Add(new PointF(16.016F * Ratio, 44.833F * Ratio));
            points3.Add(new PointF(15.710F * Ratio, 44.825F * Ratio));
            points3.Add(new PointF(15.129F * Ratio, 44.789F * Ratio));
            points3.Add(new PointF(14.550F * Ratio, 44.720F * Ratio));
            points3.Add(new PointF(13.978F * Ratio, 44.618F * Ratio));
            points3.Add(new PointF(13.414F * Ratio, 44.480F * Ratio));
            points3.Add(new PointF(12.693F * Ratio, 44.243F * Ratio));
            points3.Add(new PointF(12.324F * Ratio, 44.091F * Ratio));
            points3.Add(new PointF(11.802F * Ratio, 43.838F * Ratio));
            points3.Add(new PointF(11.299F * Ratio, 43.549F * Ratio));
            points3.Add(new PointF(10.813F * Ratio, 43.228F * Ratio));
            points3.Add(new PointF(10.346F * Ratio, 42.877F * Ratio));
            points3.Add(new PointF(9.900F * Ratio, 42.499F * Ratio));
            points3.Add(new PointF(9.478F * Ratio, 42.099F * Ratio));
            points3.Add(new PointF(9.071F * Ratio, 41.671F * Ratio));
            points3.Add(new PointF(8.692F * Ratio, 41.225F * Ratio));
            points3.Add(new PointF(8.339F * Ratio, 40.760F * Ratio));
            points3.Add(new PointF(8.016F * Ratio, 40.275F * Ratio));
            points3.Add(new PointF(7.726F * Ratio, 39.773F * Ratio));
            points3.Add(new PointF(7.469F * Ratio, 39.255F * Ratio));
            points3.Add(new PointF(7.334F * Ratio, 38.937F * Ratio));
            points3.Add(new PointF(7.069F * Ratio, 38.172F * Ratio));
            points3.Add(new PointF(6.924F * Ratio, 37.612F * Ratio));
            points3.Add(new PointF(6.815F * Ratio, 37.041F * Ratio));
            points3.Add(new PointF(6.741F * Ratio, 36.463F * Ratio));
            points3.Add(new PointF(6.699F * Ratio, 35.879F * Ratio));
            points3.Add(new PointF(6.691F * Ratio, 35.185F * Ratio));
            points3.Add(new PointF(6.710F * Ratio, 34.702F * Ratio));
            points3.Add(new PointF(6.763F * Ratio, 34.115F * Ratio));
            points3.Add(new PointF(6.849F * Ratio, 33.533F * Ratio));
            points3.Add(new PointF(6.971F * Ratio, 32.961F * Ratio));
            points3.Add(new PointF(7.130F * Ratio, 32.402F * Ratio));
            points3.Add(new PointF(7.329F * Ratio, 31.859F * Ratio));
            points3.Add(new PointF(7.602F * Ratio, 31.273F * Ratio));
            points3.Add(new PointF(7.851F * Ratio, 30.838F * Ratio));
            points3.Add(new PointF(8.172F * Ratio, 30.362F * Ratio));
            points3.Add(new PointF(8.528F * Ratio, 29.908F * Ratio));
            points3.Add(new PointF(8.912F * Ratio, 29.472F * Ratio));
            points3.Add(new PointF(9.321F * Ratio, 29.054F * Ratio));
            points3.Add(new PointF(9.75F * Ratio, 28.652F * Ratio));
            points3.Add(new PointF(10.193F * Ratio, 28.263F * Ratio));
            points3.Add(new PointF(10.764F * Ratio, 27.789F * Ratio));
            points3.Add(new PointF(11.102F * Ratio, 27.519F * Ratio));
            points3.Add(new PointF(11.563F * Ratio, 27.161F * Ratio));
            points3.Add(new PointF(12.029F * Ratio, 26.814F * Ratio));
            points3.Add(new PointF(12.499F * Ratio, 26.476F * Ratio));
            points3.Add(new PointF(12.975F * Ratio, 26.149F * Ratio));
            points3.Add(new PointF(13.457F * Ratio, 25.832F * Ratio));
            points3.Add(new PointF(13.945F * Ratio, 25.527F * Ratio));
            // The loop ends about 0.58 units from its first point (14.944, 24.949) before scaling,
            // and no closing point is listed. AddPolygon's automatic closing edge bridges that
            // gap.
            points3.Add(new PointF(14.441F * Ratio, 25.232F * Ratio));

            // The outline is added first so it sits at index 0. The two inner loops are added
            // after the size is computed, and the order of these Add calls fixes which index each
            // contour gets.
            c.CharacterPoints.Add(points);
            // Width is the spread of the outline's X values, not the position of its right edge:
            // 40.078 minus 0.000 gives 40.078 times Ratio, for example 80.156 when Ratio is 2.
            // With a negative Ratio, max minus min still gives a positive spread. Max and Min
            // throw on an empty sequence, but the list here is always filled first.
            c.Width = points.Select(p => p.X).Max() - points.Select(p => p.X).Min();
            // Height spans Y from -1.474 to 50.292, giving 51.766 times Ratio. It equals the
            // requested CharacterHeight only when DefaultHeight is 51.766; otherwise the measured
            // height differs from the request by that same factor.
            c.Height = points.Select(p => p.Y).Max() - points.Select(p => p.Y).Min();
            // The inner loops are added after the size is set. Their position in the code does not
            // matter for the bounds, because Width and Height read only the outline list.
            c.CharacterPoints.Add(points2);
            c.CharacterPoints.Add(points3);
            // Each contour gets its own GraphicsPath instead of being a figure in one shared path.
            // CharacterPaths therefore holds three separate paths, and any code that wants the
            // loops to act as holes in the outline has to combine them itself.
            GraphicsPath path = new GraphicsPath();
            // AddPolygon connects the points in list order and closes the figure from the last
            // point back to the first. ToArray copies the list into the array that AddPolygon
            // takes, so later changes to the list would not reach the path.
            path.AddPolygon(points.ToArray());
            c.CharacterPaths.Add(path);
            // Reassigning the local variable does not dispose the previous GraphicsPath; it stays
            // referenced by CharacterPaths. None of the three paths is released here, and they
            // remain with the returned Character.
            path = new GraphicsPath();
            path.AddPolygon(points2.ToArray());
            c.CharacterPaths.Add(path);
            path = new GraphicsPath();
            path.AddPolygon(points3.ToArray());
            c.CharacterPaths.Add(path);
            // The returned Character carries three point lists and three matching paths at the
            // same indexes, plus a Width and Height measured from the outline only.
            return c;
        }
    }
}
