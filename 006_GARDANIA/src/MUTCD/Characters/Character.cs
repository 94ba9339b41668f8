/*
 * Builds a sign-lettering glyph from a one-character string and the named series, then places,
 * transforms and renders it. BuildCharacter fetches the shapes for that character at the requested
 * height and returns a new Character. JustifyCharacter positions the point lists against the Width
 * × Height box. Rotate, Scale and the two translate methods change the GraphicsPath shapes in
 * place. DrawCharacter paints the paths onto a GDI+ Graphics, and DrawCharacterToACAD adds AutoCAD
 * polylines and hatches to a caller-supplied DBObjectCollection; both treat the first path as the
 * outline and later paths as voids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GARDANIA.MUTCD.Export;
using GARDANIA.MUTCD.SignColours;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Drawing.Drawing2D;
using Autodesk.AutoCAD.DatabaseServices;

namespace GARDANIA.MUTCD.Characters
{
    /// <summary>
    /// Class describes a character 
    /// </summary>
    public class Character
    {
        /// <summary>
        /// Creates an empty character with no points or paths.
        /// </summary>
        public Character()
        {
            // Both collections start empty rather than null, so a character that no definition
            // filled can still be looped over, transformed and drawn without a null check.
            CharacterPoints = new Collection<List<PointF>>();
            CharacterPaths = new Collection<GraphicsPath>();
        }

        #region Fields for storing the character
        /// <summary>
        /// Holds the exact string given to BuildCharacter, case kept; the draw methods compare it
        /// case-sensitively against "i" and "j", so "I" and "J" follow the outline-plus-voids rule.
        /// </summary>
        public string characterString;
        public CharacterSeries characterSeries;
        /// <summary>
        /// Only JustifyCharacter moves these point lists; Rotate, Scale and the translate methods
        /// leave them as they are, and the draw methods read only CharacterPaths.
        /// </summary>
        public Collection<List<PointF>> CharacterPoints;
        /// <summary>
        /// Index 0 is filled as the outline and higher indexes as voids. The transform methods
        /// change these GraphicsPath objects in place, so every holder of the same objects sees the
        /// change.
        /// </summary>
        public Collection<GraphicsPath> CharacterPaths;
        /// <summary>
        /// Width of the character or string of characters as determined when they where assembled
        /// </summary>
        public float Width = 0;
        /// <summary>
        /// Height of the character or string of characters as determined when they where assembled
        /// </summary>
        public float Height = 0;

        /// <summary>
        /// Copied from BuildCharacter's argument onto the returned character; nothing in this class
        /// reads it.
        /// </summary>
        public float Spacing = 0;
        #endregion

        #region Methods for constructing and drawing the characters
        /// <summary>
        /// Returns a new Character from CharacterDefinitions, not this instance; letters match in
        /// either case. A string with no case, such as "?" or "AB", leaves ch as a plain empty
        /// Character, which draws nothing but still gets Spacing and characterString.
        /// </summary>
        public Character BuildCharacter(string RequiredChar, float CharacterHeight, float Spacing, CharacterSeries Series)
        {
            CharacterDefinitions cd = new CharacterDefinitions(Series);
            Character ch = new Character();
            // The series is stored on this instance, while the returned character gets its shapes
            // from cd, which was built with the same series.
            characterSeries = Series;
            switch (RequiredChar)
            {
                case "A":
                case "a": ch = cd.A(CharacterHeight); break;
                case "B":
                case "b": ch = cd.B(CharacterHeight); break;
                case "C":
                case "c": ch = cd.C(CharacterHeight); break;
                case "D":
                case "d": ch = cd.D(CharacterHeight); break;
                case "E":
                case "e": ch = cd.E(CharacterHeight); break;
                case "F":
                case "f": ch = cd.F(CharacterHeight); break;
                case "G":
                case "g": ch = cd.G(CharacterHeight); break;
                case "H":
                case "h": ch = cd.H(CharacterHeight); break;
                case "I":
                case "i": ch = cd.I(CharacterHeight); break;
                case "J":
                case "j": ch = cd.J(CharacterHeight); break;
                case "K":
                case "k": ch = cd.K(CharacterHeight); break;
                case "L":
                case "l": ch = cd.L(CharacterHeight); break;
                case "M":
                case "m": ch = cd.M(CharacterHeight); break;
                case "N":
                case "n": ch = cd.N(CharacterHeight); break;
                case "O":
                case "o": ch = cd.O(CharacterHeight); break;
                case "P":
                case "p": ch = cd.P(CharacterHeight); break;
                case "Q":
                case "q": ch = cd.Q(CharacterHeight); break;
                case "R":
                case "r": ch = cd.R(CharacterHeight); break;
                case "S":
                case "s": ch = cd.S(CharacterHeight); break;
                case "T":
                case "t": ch = cd.T(CharacterHeight); break;
                case "U":
                case "u": ch = cd.U(CharacterHeight); break;
                case "V":
                case "v": ch = cd.V(CharacterHeight); break;
                case "W":
                case "w": ch = cd.W(CharacterHeight); break;
                case "X":
                case "x": ch = cd.X(CharacterHeight); break;
                case "Y":
                case "y": ch = cd.Y(CharacterHeight); break;
                case "Z":
                case "z": ch = cd.Z(CharacterHeight); break;
                case "1": ch = cd.One(CharacterHeight); break;
                case "2": ch = cd.Two(CharacterHeight); break;
                case "3": ch = cd.Three(CharacterHeight); break;
                case "4": ch = cd.Four(CharacterHeight); break;
                case "5": ch = cd.Five(CharacterHeight); break;
                case "6": ch = cd.Six(CharacterHeight); break;
                case "7": ch = cd.Seven(CharacterHeight); break;
                case "8": ch = cd.Eight(CharacterHeight); break;
                case "9": ch = cd.Nine(CharacterHeight); break;
                case "0": ch = cd.Zero(CharacterHeight); break;
                case ".": ch = cd.Dot(CharacterHeight); break;
                case "-": ch = cd.Dash(CharacterHeight); break;
                case "&": ch = cd.Ampersand(CharacterHeight); break;
                case "(": ch = cd.OpenBracket(CharacterHeight); break;
                case ")": ch = cd.CloseBracket(CharacterHeight); break;
                case " ": ch = cd.Space(CharacterHeight); break;
                case "/": ch = cd.Slash(CharacterHeight); break;
            } 
            // Set after the switch so they land on whichever object the matching definition
            // returned.
            ch.Spacing = Spacing;
            ch.characterString = RequiredChar;
            return ch;
        }

        /// <summary>
        /// Offsets every point so InsertionPoint lands on the chosen corner, edge midpoint or
        /// centre of the Width × Height box. Example: MC with Width 10, Height 20, insertion
        /// (100,50) and point (4,6) gives (100+4-5, 50+6-10) = (99,46). Width and Height must
        /// already be set, or every case acts like TL.
        /// </summary>
        public void JustifyCharacter(PointF InsertionPoint, Justification Justify)
        {
            Collection<List<PointF>> trans = new Collection<List<PointF>>();
            foreach (List<PointF> lpf in CharacterPoints) // Each character is a [0]outline, [1]Void, [2]Void2 
            {
                List<PointF> lpoints = lpf;
                List<PointF> ltrans = new List<PointF>();
                foreach (PointF p in lpoints) //Each point of the character path
                {
                    PointF pf = p;
                    float x;
                    float y;
                    // A Justification value outside these nine cases adds no point, so that
                    // contour's list comes out empty.
                    switch (Justify)
                    {
                        case Justification.TL:
                            x = InsertionPoint.X + pf.X;
                            y = InsertionPoint.Y + pf.Y;
                            ltrans.Add(new PointF(x, y));
                            break;
                        case Justification.TC:
                            x = InsertionPoint.X + (pf.X - Width / 2);
                            y = InsertionPoint.Y + pf.Y;
                            ltrans.Add(new PointF(x, y));
                            break;
                        case Justification.TR:
                            x = InsertionPoint.X + (pf.X - Width);
                            y = InsertionPoint.Y + pf.Y;
                            ltrans.Add(new PointF(x, y));
                            break;
                        case Justification.ML:
                            x = InsertionPoint.X + pf.X;
                            y = InsertionPoint.Y + (pf.Y - Height / 2);
                            ltrans.Add(new PointF(x, y));
                            break;
                        case Justification.MC:
                            x = InsertionPoint.X + (pf.X - Width / 2);
                            y = InsertionPoint.Y + (pf.Y - Height / 2);
                            ltrans.Add(new PointF(x, y));
                            break;
                        case Justification.MR:
                            x = InsertionPoint.X + (pf.X - Width);
                            y = InsertionPoint.Y + (pf.Y - Height / 2);
                            ltrans.Add(new PointF(x, y));
                            break;
                        case Justification.BL:
                            x = InsertionPoint.X + pf.X;
                            y = InsertionPoint.Y + (pf.Y - Height);
                            ltrans.Add(new PointF(x, y));
                            break;
                        case Justification.BC:
                            x = InsertionPoint.X + (pf.X - Width / 2);
                            y = InsertionPoint.Y + (pf.Y - Height);
                            ltrans.Add(new PointF(x, y));
                            break;
                        case Justification.BR:
                            x = InsertionPoint.X + (pf.X - Width);
                            y = InsertionPoint.Y + (pf.Y - Height);
                            ltrans.Add(new PointF(x, y));
                            break;
                    }
                }
                trans.Add(ltrans);
            }
            // The shifted lists go into trans first and are copied back only after Clear, because
            // CharacterPoints is still being enumerated by the first loop and cannot be changed
            // during it.
            CharacterPoints.Clear();
            foreach (List<PointF> lpf1 in trans)
            {
                List<PointF> lpoints = lpf1;
                List<PointF> ltrans = new List<PointF>();
                foreach (PointF p in lpoints)
                {
                    PointF pf = p;
                    float x;
                    float y;
                    x = pf.X;
                    y = pf.Y;
                    ltrans.Add(new PointF(x, y));
                }
                CharacterPoints.Add(ltrans);
            }        
        }

        /// <summary>
        /// One matrix is reused for every path; each path is moved in place by (XAdjust, YAdjust).
        /// </summary>
        public void TranslateCharacter(float XAdjust, float YAdjust)
        {            
            Matrix translate = new Matrix();
            translate.Translate(XAdjust, YAdjust);
            foreach(GraphicsPath gp in this.CharacterPaths)
            {
                gp.Transform(translate);
            }

        }

        public void RotateCharacter(float Angle, PointF RotationBasePoint)
        {            

        }

        /// <summary>
        /// Matrix.Rotate turns by Angle degrees about the origin (0,0), not about the character's
        /// own centre; a point at (10,0) rotated by 90 ends near (0,10). The collection is rebuilt
        /// from the same path objects in the same order.
        /// </summary>
        public void Rotate(float Angle)
        {
            Collection<GraphicsPath> paths = new Collection<GraphicsPath>();
            Matrix rotate = new Matrix();
            rotate.Rotate(Angle);
            GraphicsPath path;
            foreach (GraphicsPath p in this.CharacterPaths)
            {
                path = p;
                path.Transform(rotate);
                paths.Add(path);
            }
            this.CharacterPaths.Clear();
            foreach (GraphicsPath p in paths)
            {
                path = p;
                this.CharacterPaths.Add(path);
            }
        }

        /// <summary>
        /// Scales about the origin, so a shape's offset from (0,0) is scaled too: a point at (2,3)
        /// with factors 2 and 3 ends at (4,9). Translate after scaling if the position must stay
        /// put.
        /// </summary>
        public void Scale(float XFactor, float YFactor)
        {
            Collection<GraphicsPath> paths = new Collection<GraphicsPath>();
            GraphicsPath path;
            Matrix Scale;
            foreach (GraphicsPath p in this.CharacterPaths)
            {
                path = p;
                Scale = new Matrix();
                Scale.Scale(XFactor, YFactor);
                path.Transform(Scale);
                paths.Add(path);
            }
            this.CharacterPaths.Clear();
            foreach (GraphicsPath p in paths)
            {
                path = p;
                this.CharacterPaths.Add(path);
            }
        }

        /// <summary>
        /// Gives the same result as TranslateCharacter but builds a fresh matrix for each path and
        /// rebuilds the collection from the same objects.
        /// </summary>
        public void Translate(float XAdjust, float YAdjust)
        {
            Collection<GraphicsPath> paths = new Collection<GraphicsPath>();
            GraphicsPath path;
            Matrix translation;
            foreach (GraphicsPath p in this.CharacterPaths)
            {
                path = p;
                translation = new Matrix();
                translation.Translate(XAdjust, YAdjust);
                path.Transform(translation);
                paths.Add(path);
            }
            this.CharacterPaths.Clear();
            foreach (GraphicsPath p in paths)
            {
                path = p;
                this.CharacterPaths.Add(path);
            }
        }

        /// <summary>
        /// The order matters: the outline is filled first, then each void is filled over it with
        /// VoidBrush so that counters, such as the hole in "O", show through. The loop for "i" and
        /// "j" fills every part with StrokeBrush instead of VoidBrush.
        /// </summary>
        public void DrawCharacter(Graphics DrawTarget, SolidBrush StrokeBrush, SolidBrush VoidBrush)
        {
            string[] JoinedCharacters = new string[]{"i","j"};
            List<string> NoVoidCharacters = JoinedCharacters.ToList<string>();
            int CharacterStructureCount = this.CharacterPaths.Count;            
            if (CharacterStructureCount == 1)
            {
                DrawTarget.FillPath(StrokeBrush, CharacterPaths[0]);
            }
            else if (CharacterStructureCount > 1) // A character with no paths, such as a space, draws nothing
            {
                if (!NoVoidCharacters.Contains(this.characterString))
                {
                    DrawTarget.FillPath(StrokeBrush, CharacterPaths[0]);
                    for (int i = 1; i < CharacterStructureCount; i++)
                    {
                        DrawTarget.FillPath(VoidBrush, CharacterPaths[i]);
                    }
                }
                else
                {
                    foreach(GraphicsPath g in CharacterPaths)
                    {
                        DrawTarget.FillPath(StrokeBrush, g);    
                    }
                }
            }
        }

        /// <summary>
        /// Adds AutoCAD entities to ShapeEntities through ACADFunctions. With cHatch, each path
        /// gets a polyline plus a hatch in its brush colour. Without it, both brushes are replaced
        /// with black and only the polylines are added.
        /// </summary>
        public void DrawCharacterToACAD(DBObjectCollection ShapeEntities, SolidBrush StrokeBrush, SolidBrush VoidBrush, bool cHatch)
        {
            if (!cHatch)
            { 
                StrokeBrush = SignColours.SignColours.BlackBrush;
                VoidBrush = SignColours.SignColours.BlackBrush;
            }
            string[] JoinedCharacters = new string[] { "i", "j" };
            List<string> NoVoidCharacters = JoinedCharacters.ToList<string>();
            ACADFunctions ACADFuncs = new ACADFunctions();
            int CharacterStructureCount = this.CharacterPaths.Count;
            if (CharacterStructureCount == 1)
            {
                if(cHatch)
                {
                    ACADFuncs.ShapeToACADPolyline(ShapeEntities, CharacterPaths[0], StrokeBrush);
                    ACADFuncs.OpenShapeToACADHatch(ShapeEntities, CharacterPaths[0], StrokeBrush);
                }
                else
                    ACADFuncs.ShapeToACADPolyline(ShapeEntities, CharacterPaths[0]);
            }
            else if (CharacterStructureCount > 1) // A character with no paths, such as a space, adds nothing
            {
                // As in DrawCharacter, paths after the first are voids unless characterString is
                // exactly "i" or "j".
                if (!NoVoidCharacters.Contains(this.characterString))
                {
                    if (cHatch)
                    {
                        ACADFuncs.ShapeToACADPolyline(ShapeEntities, CharacterPaths[0], StrokeBrush);
                        ACADFuncs.OpenShapeToACADHatch(ShapeEntities, CharacterPaths[0], StrokeBrush);
                    }
                    else
                        ACADFuncs.ShapeToACADPolyline(ShapeEntities, CharacterPaths[0]);
                    for (int i = 1; i < CharacterStructureCount; i++)
                    {
                        if (cHatch)
                        {
                            ACADFuncs.ShapeToACADPolyline(ShapeEntities, CharacterPaths[i], VoidBrush);
                            ACADFuncs.OpenShapeToACADHatch(ShapeEntities, CharacterPaths[i], VoidBrush);
                        }
                        else
                            ACADFuncs.ShapeToACADPolyline(ShapeEntities, CharacterPaths[i]);
                    }
                }
                else
                {
                    foreach (GraphicsPath g in CharacterPaths)
                    {
                        if (cHatch)
                        {
                            ACADFuncs.ShapeToACADPolyline(ShapeEntities, g, VoidBrush);
                            ACADFuncs.OpenShapeToACADHatch(ShapeEntities, g, StrokeBrush);
                        }
                        else
                            ACADFuncs.ShapeToACADPolyline(ShapeEntities, g);
                    }
                }
            }
        }

        #endregion
    }
}
