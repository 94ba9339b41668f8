/*
 * Holds the fixed sign colours as static Color values, with one shared SolidBrush and one pen of
 * width 1 built from each. It maps lower-case colour names from sign data onto those shared
 * objects. The static constructor runs before the class is first used and builds every brush and
 * pen from the colour fields; static field initialisers always run before the static constructor
 * body, so the colours are already set. Both lookup methods accept names in any letter case,
 * return the shared instance and true for a listed name, and fall back to black with false for
 * anything else.
 */
using System;
using System.Linq;
using System.Drawing;

namespace GARDANIA.MUTCD.SignColours
{
    // Define MUTCD / MASS Colours
    public static class SignColours
    {
        #region Public Fields

        /// <summary>
        /// Black and white use the named system colours; the rest are fixed RGB values with alpha
        /// 255.
        /// </summary>
        public static Color MUTCDBlack = Color.Black;
        public static Color MUTCDWhite = Color.White;
        public static Color MUTCDYellow = Color.FromArgb(255, 250, 214, 23);
        public static Color MUTCDRed = Color.FromArgb(255, 240, 43, 46);
        public static Color MUTCDGreen = Color.FromArgb(255, 33, 92, 51);
        public static Color MUTCDBrown = Color.FromArgb(255, 174, 98, 25);
        public static Color MUTCDBlue = Color.FromArgb(255, 41, 23, 112);
        public static Color MUTCDOrange = Color.FromArgb(255, 247, 146, 57);
        /// <summary>
        /// The three-argument FromArgb sets alpha to 255, so this entry is as opaque as the
        /// four-argument ones.
        /// </summary>
        public static Color MUTCDFlouroYellowGreen = Color.FromArgb(227, 232, 61);
        public static Color MUTCDFlouroOrange = Color.FromArgb(255, 245, 130, 32);
        public static Color MUTCDFlouroRedOrange = Color.FromArgb(244, 121, 62);

        /// <summary>
        /// Assigned in the static constructor. Every lookup hands out these same instances, so a
        /// caller that disposes or changes one affects all other users.
        /// </summary>
        public static SolidBrush BlackBrush;
        public static SolidBrush WhiteBrush;
        public static SolidBrush YellowBrush;
        public static SolidBrush RedBrush;
        public static SolidBrush GreenBrush;
        public static SolidBrush BrownBrush;
        public static SolidBrush BlueBrush;
        public static SolidBrush OrangeBrush;
        public static SolidBrush FlouroYellowGreenBrush;
        public static SolidBrush FlouroOrangeBrush;
        public static SolidBrush FlouroRedOrangeBrush;

        /// <summary>
        /// Every pen has width 1; a caller needing another width has to build its own pen from the
        /// colour field.
        /// </summary>
        public static Pen BlackPen;
        public static Pen YellowPen;
        public static Pen WhitePen;
        public static Pen BluePen;
        public static Pen BrownPen;
        public static Pen GreenPen;
        public static Pen OrangePen;
        public static Pen RedPen;
        public static Pen FlouroYellowGreenPen;
        public static Pen FlouroOrangePen;
        public static Pen FlouroRedOrangePen;
        #endregion Public Fields

        #region Public Constructors

        /// <summary>
        /// The order of assignments does not matter, since each brush or pen reads only a colour
        /// field already set by its initialiser.
        /// </summary>
        static SignColours()
        {
            // Declare Solid Brushes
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

            // Declare Pens
            BlackPen = new Pen(MUTCDBlack, 1);
            WhitePen = new Pen(MUTCDWhite, 1);
            YellowPen = new Pen(MUTCDYellow, 1);
            RedPen = new Pen(MUTCDRed, 1);
            GreenPen = new Pen(MUTCDGreen, 1);
            BrownPen = new Pen(MUTCDBrown, 1);
            BluePen = new Pen(MUTCDBlue, 1);
            OrangePen = new Pen(MUTCDOrange, 1);
            FlouroYellowGreenPen = new Pen(MUTCDFlouroYellowGreen, 1);
            FlouroOrangePen = new Pen(MUTCDFlouroOrange, 1);
            FlouroRedOrangePen = new Pen(MUTCDFlouroRedOrange, 1);
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Lower-case names accepted by both lookup methods, each with a matching case in their
        /// switches. The fluorescent names put the base colour first and the suffix last, such as
        /// orange_flouro, while the field names put Flouro first.
        /// </summary>
        public static string[] ValidColours =
            new string[] {"black", "blue", "brown", "green", "orange",
                "orange_flouro", "red", "red_orange_flouro",
                "white", "yellow", "yellow_green_flouro"};

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Returns the shared pen for a colour name in any letter case. For example, Yellow lowers
        /// to yellow and gives YellowPen with true, while purple gives BlackPen with false.
        /// ColourName must not be null, since ToLower is called on it.
        /// </summary>
        public static bool GetColourPenByName(string ColourName, out Pen ColourPen)
        {
            // Contains here is the LINQ extension over the array, comparing the lowered name with
            // ordinal string equality.
            if (ValidColours.Contains(ColourName.ToLower()))
            {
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
                        ColourPen = new Pen(Color.FromName(ColourName), 1);
                        break;
                }
                return true;
            }
            else
            {
                // Black is handed back even on failure, so a caller that ignores the result still
                // gets a usable pen.
                ColourPen = BlackPen;
                return false;
            }
        }

        /// <summary>
        /// Same lookup as GetColourPenByName, but it returns the shared SolidBrush; the same rules
        /// for case and null apply.
        /// </summary>
        public static bool GetColourBrushByName(string ColourName, out SolidBrush ColourBrush)
        {
            if (ValidColours.Contains(ColourName.ToLower()))
            {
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
                return true;
            }
            else
            {
                // Failure again yields the shared black brush along with false.
                ColourBrush = BlackBrush;
                return false;
            }
        }

        #endregion Public Methods
    }
}
