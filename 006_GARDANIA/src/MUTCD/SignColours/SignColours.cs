/*
 * Holds one fixed set of sign colours as static Color values, plus one shared SolidBrush and one
 * shared 1-unit Pen for each, all built once in the static constructor. Two lookup methods turn a
 * colour name, matched without regard to case, into the matching shared pen or brush. They first
 * check the lowercased name against ValidColours, then pick the object in a switch. For an unknown
 * name they return false and hand back the black pen or brush, so a caller always gets something
 * it can draw with.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

namespace GARDANIA.MUTCD.SignColours
{
    /// <summary>
    /// Static, so every caller in the process shares the same colour, brush and pen objects.
    /// </summary>
    public static class SignColours
    {
        #region Colour Definitions
        /// <summary>
        /// Base colours; the brushes and pens below copy these values when they are built, so
        /// changing a field later does not change an existing brush or pen.
        /// </summary>
        static public Color MUTCDBlack;
        static public Color MUTCDWhite;
        static public Color MUTCDYellow;
        static public Color MUTCDRed;
        static public Color MUTCDGreen;
        static public Color MUTCDBrown;
        static public Color MUTCDBlue;
        static public Color MUTCDOrange;
        static public Color MUTCDFlouroYellowGreen;
        static public Color MUTCDFlouroOrange;
        static public Color MUTCDFlouroRedOrange;
        #endregion
        #region Colour Brushes
        /// <summary>
        /// Fill brushes, one per colour; the lookup method hands these exact instances out.
        /// </summary>
        static public SolidBrush BlackBrush;
        static public SolidBrush WhiteBrush;
        static public SolidBrush YellowBrush;
        static public SolidBrush RedBrush;
        static public SolidBrush GreenBrush;
        static public SolidBrush BrownBrush;
        static public SolidBrush BlueBrush;
        static public SolidBrush OrangeBrush;
        static public SolidBrush FlouroYellowGreenBrush;
        static public SolidBrush FlouroOrangeBrush;
        static public SolidBrush FlouroRedOrangeBrush;
        #endregion
        #region Colour Pens
        /// <summary>
        /// Outline pens of width 1, one per colour; the lookup method hands these exact instances
        /// out.
        /// </summary>
        static public Pen BlackPen;
        static public Pen YellowPen;
        static public Pen WhitePen;
        static public Pen BluePen;
        static public Pen BrownPen;
        static public Pen GreenPen;
        static public Pen OrangePen;
        static public Pen RedPen;
        static public Pen FlouroYellowGreenPen;
        static public Pen FlouroOrangePen;
        static public Pen FlouroRedOrangePen;
        #endregion

        /// <summary>
        /// Runs once before the first use of any static member, so ValidColours and every brush and
        /// pen are set before either lookup method runs; colours must be set before the brushes and
        /// pens that read them.
        /// </summary>
        static SignColours()
        {

            MUTCDBlack = Color.Black;
            MUTCDWhite = Color.White;
            // First argument is alpha; 255 makes the colour fully opaque.
            MUTCDYellow = Color.FromArgb(255, 250, 214, 23);
            MUTCDRed = Color.FromArgb(255, 240, 43, 46);
            MUTCDGreen = Color.FromArgb(255, 33, 92, 51);
            MUTCDBrown = Color.FromArgb(255, 174, 98, 25);
            MUTCDBlue = Color.FromArgb(255, 41, 23, 112);
            MUTCDOrange = Color.FromArgb(255, 247, 146, 57);
            // Three-argument FromArgb sets alpha to 255, so this colour is as opaque as the
            // four-argument ones.
            MUTCDFlouroYellowGreen = Color.FromArgb(227, 232, 61);
            MUTCDFlouroOrange = Color.FromArgb(255, 245, 130, 32);
            MUTCDFlouroRedOrange = Color.FromArgb(244, 121, 62);

            //Define Valid Colours
            ValidColours = new string[] { "black", "blue", "brown", "green", "orange", "orange_flouro", "red", "red_orange_flouro", "white", "yellow", "yellow_green_flouro" };

            // Built from the colour fields just set, one brush per colour.
            BlackBrush = new SolidBrush(MUTCDBlack);
            BlueBrush = new SolidBrush(MUTCDBlue);
            BrownBrush = new SolidBrush(MUTCDBrown);
            FlouroYellowGreenBrush = new SolidBrush(MUTCDFlouroYellowGreen);
            FlouroOrangeBrush = new SolidBrush(MUTCDFlouroOrange);
            FlouroRedOrangeBrush = new SolidBrush(MUTCDFlouroRedOrange);
            GreenBrush = new SolidBrush(MUTCDGreen);
            OrangeBrush = new SolidBrush(MUTCDOrange);
            RedBrush = new SolidBrush(MUTCDRed);
            WhiteBrush = new SolidBrush(MUTCDWhite);
            YellowBrush = new SolidBrush(MUTCDYellow);




            // Each pen is 1 unit wide; a caller needing another width must set it on the shared
            // pen or make its own.
            BlackPen = new Pen(MUTCDBlack, 1F);
            WhitePen = new Pen(MUTCDWhite, 1F);
            YellowPen = new Pen(MUTCDYellow, 1F);
            RedPen = new Pen(MUTCDRed, 1F);
            GreenPen = new Pen(MUTCDGreen, 1F);
            BrownPen = new Pen(MUTCDBrown, 1F);
            BluePen = new Pen(MUTCDBlue, 1F);
            OrangePen = new Pen(MUTCDOrange, 1F);
            FlouroYellowGreenPen = new Pen(MUTCDFlouroYellowGreen, 1F);
            FlouroOrangePen = new Pen(MUTCDFlouroOrange, 1F);
            FlouroRedOrangePen = new Pen(MUTCDFlouroRedOrange, 1F);

        }


        /// <summary>
        /// Lowercase names accepted by both lookup methods; a name must match an entry exactly
        /// after ToLower, so "Orange_Flouro" is accepted but "orange flouro" is not.
        /// </summary>
        public static string[] ValidColours;

        /// <summary>
        /// Returns true and the shared pen for a known colour name, or false and BlackPen for
        /// anything else. The pen returned is the shared static instance, so a change to its Width
        /// or a call to Dispose is seen by every later caller. Example: "RED" lowercases to "red"
        /// and yields RedPen with true.
        /// </summary>
        public static bool GetColourPenByName(string ColourName, out Pen ColourPen)
        {
            bool IsValid;

            // A null ColourName throws at ToLower before any lookup; an empty string is not in the
            // list and takes the false branch.
            if (ValidColours.Contains(ColourName.ToLower()))
            {
                IsValid = true;

                // Lowercased again so the case labels, written in lowercase, match whatever case
                // the caller used.
                switch (ColourName.ToLower())
                {
                    case "black":
                        ColourPen = BlackPen;
                        break;
                    case "blue":
                        ColourPen = BluePen;
                        break;
                    case "brown":
                        ColourPen = BrownPen;
                        break;
                    case "green":
                        ColourPen = GreenPen;
                        break;
                    case "orange":
                        ColourPen = OrangePen;
                        break;
                    case "orange_flouro":
                        ColourPen = FlouroOrangePen;
                        break;
                    case "red":
                        ColourPen = RedPen;
                        break;
                    case "red_orange_flouro":
                        ColourPen = FlouroRedOrangePen;
                        break;
                    case "white":
                        ColourPen = WhitePen;
                        break;
                    case "yellow":
                        ColourPen = YellowPen;
                        break;
                    case "yellow_green_flouro":
                        ColourPen = FlouroYellowGreenPen;
                        break;
                    default:
                        ColourPen = new Pen(Color.FromName(ColourName), 1F);
                        break;
                }
            }
            else
            {

                // Unknown names still return a usable pen, so callers that ignore the result draw
                // in black.
                IsValid = false;
                ColourPen = BlackPen;

            }


            return IsValid;

        }
        /// <summary>
        /// Same lookup as GetColourPenByName, but for fill brushes: true with the shared brush for
        /// a known name, false with BlackBrush otherwise. Example: "Yellow_Green_Flouro" lowercases
        /// to "yellow_green_flouro" and yields FlouroYellowGreenBrush.
        /// </summary>
        public static bool GetColourBrushByName(string ColourName, out SolidBrush ColourBrush)
        {

            bool IsValid;

            // Same case-insensitive check and null behaviour as the pen lookup, so both accept
            // exactly the same names.
            if (ValidColours.Contains(ColourName.ToLower()))
            {
                IsValid = true;

                switch (ColourName.ToLower())
                {
                    case "black":
                        ColourBrush = BlackBrush;
                        break;
                    case "blue":
                        ColourBrush = BlueBrush;
                        break;
                    case "brown":
                        ColourBrush = BrownBrush;
                        break;
                    case "green":
                        ColourBrush = GreenBrush;
                        break;
                    case "orange":
                        ColourBrush = OrangeBrush;
                        break;
                    case "orange_flouro":
                        ColourBrush = FlouroOrangeBrush;
                        break;
                    case "red":
                        ColourBrush = RedBrush;
                        break;
                    case "red_orange_flouro":
                        ColourBrush = FlouroRedOrangeBrush;
                        break;
                    case "white":
                        ColourBrush = WhiteBrush;
                        break;
                    case "yellow":
                        ColourBrush = YellowBrush;
                        break;
                    case "yellow_green_flouro":
                        ColourBrush = FlouroYellowGreenBrush;
                        break;
                    default:
                        ColourBrush = new SolidBrush(Color.FromName(ColourName));
                        break;
                }
            }
            else
            {

                // Falls back to black so a fill never gets an unassigned brush.
                IsValid = false;
                ColourBrush = BlackBrush;

            }


            return IsValid;

        }

    }
}
