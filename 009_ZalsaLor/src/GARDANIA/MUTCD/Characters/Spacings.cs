/*
 * Looks up spacing values for a pair of adjacent characters in hard-coded tables, keyed by the
 * preceding character and by the group of characters that the following one belongs to. The
 * constructor stores a character series, a height and a spacing mode, then derives one scale
 * factor from them through CalcSpacingFactor. GetUpperSpacing multiplies its table value by that
 * stored factor, while GetLowerSpacing returns its table value unscaled. The fields are assigned
 * only in the constructor, so an instance gives the same result every time for the same pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARDANIA.MUTCD.Characters
{
    /// <summary>
    /// Characters are passed as strings and compared ordinally and case-sensitively, both by the
    /// switch statements and by string.Contains, so "a" and "A" select different table rows and
    /// different groups.
    /// </summary>
    public class Spacings
    {
        /// <summary>
        /// Width entry per series, filled by the constructor with eight fixed values.
        /// CalcSpacingFactor only reads the ratio of one entry to the E entry (110), so scaling
        /// every value by the same amount changes nothing, but changing the E entry alone rescales
        /// every series.
        /// </summary>
        private Dictionary<CharacterSeries, float> I640Width = new Dictionary<CharacterSeries, float>();
        /// <summary>
        /// Scale applied to each GetUpperSpacing result; computed once at the end of the
        /// constructor and not recomputed afterwards, so it reflects the arguments passed to the
        /// constructor.
        /// </summary>
        private float spacingFactor;
        /// <summary>
        /// Series whose width entry, divided by the E entry, forms the series part of the scale
        /// factor.
        /// </summary>
        private CharacterSeries charSeries;
        /// <summary>
        /// Kept private, so code outside the class must use the three-argument constructor and
        /// always gets a filled width table and a computed factor; an instance made through this
        /// one would have an empty table and a factor of 0.
        /// </summary>
        private Spacings() { }
        /// <summary>
        /// Selects the multiplier (1, 0.75 or 0.5) that CalcSpacingFactor applies on top of the
        /// height and series parts.
        /// </summary>
        private SpacingMode spacingMode;
        /// <summary>
        /// Divided by 640 to give the height part of the scale factor, so 640 gives 1 and 320 gives
        /// 0.5; a height of 0 makes every upper spacing 0.
        /// </summary>
        private float charHeight;

        /// <summary>
        /// No argument is checked here; a series with no entry in the width table makes the
        /// CalcSpacingFactor call at the end throw KeyNotFoundException, so construction fails
        /// rather than producing an instance.
        /// </summary>
        public Spacings(CharacterSeries Series, float Height, SpacingMode SpacingMode)
        {
            // Ratios to the E entry that these values produce: A 60/110 ≈ 0.545, D 100/110 ≈
            // 0.909, F 120/110 ≈ 1.091, EMod 128/110 ≈ 1.164, Lower 160/110 ≈ 1.455.
            I640Width.Add(CharacterSeries.A, 60f);
            I640Width.Add(CharacterSeries.B, 80f);
            I640Width.Add(CharacterSeries.C, 90f);
            I640Width.Add(CharacterSeries.D, 100f);
            I640Width.Add(CharacterSeries.E, 110f);
            I640Width.Add(CharacterSeries.F, 120f);
            I640Width.Add(CharacterSeries.EMod, 128f);
            I640Width.Add(CharacterSeries.Lower, 160f);
            // These three assignments must come before the CalcSpacingFactor call below, because
            // that method reads all three fields; called earlier it would see a height of 0 and
            // default field values and store a factor of 0.
            charSeries = Series;
            charHeight = Height;
            spacingMode = SpacingMode;
            // Stored so each GetUpperSpacing call multiplies by it without recomputing.
            spacingFactor = this.CalcSpacingFactor();
        }

        /// <summary>
        /// The switch picks a row by PrecedingLetter, then the if-else chain tests FollowingLetter
        /// against that row's groups in order and the first hit wins; the table value is then
        /// multiplied by spacingFactor. Example with series D, height 320, Medium: factor = 0.5 ×
        /// 100/110 × 0.75 ≈ 0.3409, so "A" then "V" gives 165 × 0.3409 = 56.25.
        /// </summary>
        public float GetUpperSpacing(string PrecedingLetter, string FollowingLetter)
        {
            // Starts at 0 and stays 0 when FollowingLetter falls in no group tested by the chosen
            // row, for example any lowercase letter after "A"; 0 times the factor is still 0.
            float space = 0;
            // A null PrecedingLetter matches no case label and goes to default; lowercase letters
            // and other characters without a row take the same default.
            switch (PrecedingLetter)
            {
                // The groups tested in every row share no character, so for a single character the
                // order of the tests does not change the result; order matters only for
                // multi-character strings, since Contains matches substrings such as "WX".
                case "A": // Draft Set 2
                case "V":
                case "W":
                case "X":
                    // Once a case has matched, a null FollowingLetter makes Contains throw
                    // ArgumentNullException; the same holds for the first test of every row.
                    if ("AVWX5".Contains(FollowingLetter)) // Test A
                    {
                        space = 165;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter)) // Test B
                    {
                        // In every letter row the B-group value is the largest of the row; here
                        // 245.
                        space = 245;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter)) // Test C
                    {
                        // Tested separately from "36" below although both give 175 in this row;
                        // the other letter rows merge the two tests into one.
                        space = 175;
                    }
                    else if ("J" == FollowingLetter) // Test D
                    {
                        // J after A, V, W or X gives 145, the smallest value of this row.
                        space = 145;
                    }
                    else if ("T7".Contains(FollowingLetter)) // Test E
                    {
                        space = 150;
                    }
                    else if ("Y" == FollowingLetter) // Test F
                    {
                        // Y after A gives 160 times the factor; at a factor of 0.3409 that is
                        // about 54.5.
                        space = 160;
                    }
                    else if ("Z1".Contains(FollowingLetter)) // Test G
                    {
                        // Every row, digit rows included, sets the "Z1" value exactly 65 above its
                        // "AVWX5" value; here 230 against 165.
                        space = 230;
                    }
                    else if ("36".Contains(FollowingLetter)) // Test H
                    {
                        // Only 3 and 6 can reach this test, because every other digit listed was
                        // already taken by an earlier group.
                        space = 175;
                    }
                    else if ("-()&".Contains(FollowingLetter)) // Test I
                    {
                        // Hyphen, parentheses and ampersand get 185 in every row, the same number
                        // the default branch gives an unlisted preceding character.
                        space = 185;
                    }

                    // Reaching the break with no match leaves space at 0, for example "A" followed
                    // by "a" or "%".
                    break;
                // Against the A row, each group value here is 20 higher except "CGOQS24890"/"36"
                // at 185 (10 higher), T7 at 175 (25 higher) and punctuation, unchanged at 185.
                case "B": // Draft Set 3
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        space = 185;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        // "B" then a B-group letter gives 265, the largest value of this row.
                        space = 265;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        space = 185;
                    }
                    else if ("J" == FollowingLetter)
                    {
                        space = 165;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        space = 175;
                    }
                    else if ("Y" == FollowingLetter)
                    {
                        space = 180;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        space = 250;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        space = 185;
                    }

                    // As in the A row, an unmatched FollowingLetter leaves 0, for instance "B"
                    // followed by "b".
                    break;
                // The C/E row and the G row below hold identical values in every group, so an edit
                // to one leaves the two out of step unless repeated in the other.
                case "C": // Draft Set 4
                case "E":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        space = 180;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        space = 260;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        space = 185;
                    }
                    else if ("J" == FollowingLetter)
                    {
                        space = 160;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        space = 165;
                    }
                    else if ("Y" == FollowingLetter)
                    {
                        space = 175;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        space = 245;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        space = 185;
                    }

                    break;
                // Example at factor 1 (series E, height 640, Wide): "O" then "O" falls in the
                // "CGOQS24890" test and gives 180.
                case "D":  // Draft Set 5
                case "O":
                case "P":
                case "Q":
                case "R":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        space = 175;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        space = 250;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        space = 180;
                    }
                    else if ("J" == FollowingLetter)
                    {
                        space = 150;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        space = 160;
                    }
                    else if ("Y" == FollowingLetter)
                    {
                        space = 165;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        space = 240;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        space = 185;
                    }

                    break;
                // F and T share a row whose values are 5 above the K/L row for each letter and
                // digit group; "T" then "A" gives 150 before scaling.
                case "F":  // Draft Set 6
                case "T":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        space = 150;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        space = 230;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        space = 160;
                    }
                    else if ("J" == FollowingLetter)
                    {
                        space = 130;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        space = 135;
                    }
                    else if ("Y" == FollowingLetter)
                    {
                        space = 145;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        space = 215;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        space = 185;
                    }

                    break;
                // Values equal those of the C/E row group for group; "G" then "T" gives 165 before
                // scaling.
                case "G":  // Draft Set 7
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        space = 180;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        space = 260;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        space = 185;
                    }
                    else if ("J" == FollowingLetter)
                    {
                        space = 160;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        space = 165;
                    }
                    else if ("Y" == FollowingLetter)
                    {
                        space = 175;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        space = 245;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        space = 185;
                    }

                    break;
                // This row holds the largest value of the upper table, 325 for a following B-group
                // letter; at series E, height 640, Medium the factor is 0.75, so "H" then "N"
                // gives 325 × 0.75 = 243.75.
                case "H": // Draft Set 8
                case "I":
                case "J":
                case "M":
                case "N":
                case "U":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        space = 245;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        space = 325;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        space = 250;
                    }
                    else if ("J" == FollowingLetter)
                    {
                        space = 225;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        space = 230;
                    }
                    else if ("Y" == FollowingLetter)
                    {
                        space = 240;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        space = 310;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        space = 185;
                    }

                    break;
                // The K/L row holds the smallest value of the upper table, 120 before "J"; with
                // series A, height 640, Narrow the factor is 60/110 × 0.5 ≈ 0.2727, giving about
                // 32.7.
                case "K": // Draft Set 9
                case "L":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        space = 145;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        space = 225;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        space = 150;
                    }
                    else if ("J" == FollowingLetter)
                    {
                        space = 120;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        space = 130;
                    }
                    else if ("Y" == FollowingLetter)
                    {
                        space = 135;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        space = 210;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        space = 185;
                    }

                    break;
                // S and Y share one row whose values lie 15 above the K/L row for each group
                // except punctuation, e.g. 160 against 145 for "AVWX5".
                case "S":
                case "Y": // Draft Set 10
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        space = 160;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        space = 240;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        space = 165;
                    }
                    else if ("J" == FollowingLetter)
                    {
                        space = 135;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        space = 145;
                    }
                    else if ("Y" == FollowingLetter)
                    {
                        space = 150;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        space = 225;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        space = 185;
                    }

                    break;
                // "Z" then "B" gives 310 and "Z" then "Z" gives 295, keeping the 65 gap above the
                // row's "AVWX5" value of 230.
                case "Z": // Draft Set 11
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        space = 230;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        space = 310;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        space = 240;
                    }
                    else if ("J" == FollowingLetter)
                    {
                        space = 210;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        space = 215;
                    }
                    else if ("Y" == FollowingLetter)
                    {
                        space = 225;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        space = 295;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        space = 185;
                    }

                    break;
                // Digit rows test no B-group letters, J or Y, so those following characters leave
                // space at 0; "1" then "B" returns 0 whatever the factor.
                case "1": // Draft Set 12
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        space = 245;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter))
                    {
                        space = 250;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        space = 230;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        space = 310;
                    }
                    else if ("36".Contains(FollowingLetter))
                    {
                        space = 260;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        space = 185;
                    }

                    break;
                // Row 2 matches the S/Y row for the groups both test (160, 165, 145, 225) apart
                // from "36", which is 175 here.
                case "2": // Draft Set 13
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        space = 160;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter))
                    {
                        space = 165;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        space = 145;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        space = 225;
                    }
                    else if ("36".Contains(FollowingLetter))
                    {
                        space = 175;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        space = 185;
                    }

                    break;
                // "36" at 200 is 5 above "CGOQS24890", so "3" then "3" gives 200 but "3" then "8"
                // gives 195.
                case "3": // Draft Set 14
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        space = 185;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter))
                    {
                        space = 195;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        space = 175;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        space = 250;
                    }
                    else if ("36".Contains(FollowingLetter))
                    {
                        space = 200;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        space = 185;
                    }

                    break;
                // Example at factor 1: "4" then "7" gives 210 and "4" then "1" gives 290.
                case "4": // Draft Set 15
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        space = 225;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter))
                    {
                        space = 230;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        space = 210;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        space = 290;
                    }
                    else if ("36".Contains(FollowingLetter))
                    {
                        space = 240;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        space = 185;
                    }

                    break;
                // 5 and 6 share one row; "5" then "5" gives 165, the same as "5" then "A", since
                // both are in "AVWX5".
                case "5": // Draft Set 16
                case "6":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        space = 165;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter))
                    {
                        space = 175;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        space = 150;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        space = 230;
                    }
                    else if ("36".Contains(FollowingLetter))
                    {
                        space = 180;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        space = 185;
                    }

                    break;
                // "7" then "7" gives 135, the smallest value among the digit rows.
                case "7": // Draft Set 17
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        space = 150;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter))
                    {
                        space = 160;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        space = 135;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        space = 215;
                    }
                    else if ("36".Contains(FollowingLetter))
                    {
                        space = 165;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        space = 185;
                    }

                    break;
                // 8, 9 and 0 share one row, in which "36" and punctuation both give 185.
                case "8": // Drat Set 18
                case "9":
                case "0":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        space = 175;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter))
                    {
                        space = 180;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        space = 160;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        space = 240;
                    }
                    else if ("36".Contains(FollowingLetter))
                    {
                        space = 185;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        space = 185;
                    }

                    break;
                // FollowingLetter is not examined in this branch, so even a null one is accepted
                // and 185 times the factor is returned.
                default:
                    space = 185;
                    break;
            }

            // With series E, height 640 and Wide the factor is 1 and the table value comes back
            // unchanged; any other combination rescales every result by the same ratio.
            space *= spacingFactor;
            return space;
        }

        /// <summary>
        /// Returns the table value for the preceding character and the lowercase group holding the
        /// following one, without multiplying by spacingFactor, so series, height and mode have no
        /// effect here. Example: "T" then "o" falls in "acdegoq" and returns 120 on any instance.
        /// </summary>
        public Single GetLowerSpacing(string PrecedingLetter, string FollowingLetter)
        {
            // Stays 0 when PrecedingLetter has no case (digits, punctuation, null) or when
            // FollowingLetter is not a lowercase letter, such as an uppercase letter or a digit.
            Single correction = 0;
            // There is no default branch, so an unmatched PrecedingLetter leaves correction at 0
            // and FollowingLetter is never examined.
            switch (PrecedingLetter)
            {
                // Each case tests the same eight lowercase groups, which together hold all 26
                // lowercase letters once each, so any single lowercase FollowingLetter after any
                // letter gets a nonzero value.
                case "A":
                case "W":
                case "X":
                    // Once a case has matched, a null FollowingLetter makes Contains throw
                    // ArgumentNullException here.
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 150;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        // In every case the "bhiklmnpru" value is the largest and the "j" value is
                        // the smallest, tied with "acdegoq" only in the F case.
                        correction = 170;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 140;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 95;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        // The A/W/X and B cases are the only ones where "st" and "vy" get
                        // different values; every other case returns the same number for both
                        // tests.
                        correction = 120;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 100;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 120;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 155;
                    }

                    break;
                // "B" then "a" gives 180, 30 above the 150 of the A/W/X case.
                case "B":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 180;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 230;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 170;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 120;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 165;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 140;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 140;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 185;
                    }

                    break;
                // C, E and G share one case here; in GetUpperSpacing G has its own row, though
                // with the same values as C/E.
                case "C":
                case "E":
                case "G":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 170;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 210;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 155;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 110;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 150;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 150;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 160;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 175;
                    }

                    break;
                // P has its own case further down, unlike the GetUpperSpacing row where it shares
                // D's values.
                case "D":
                case "O":
                case "Q":
                case "R":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 165;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 215;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 160;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 105;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 150;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 150;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 160;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 170;
                    }

                    break;
                // Literals with a leading zero such as 080 are ordinary decimal integers in C#, so
                // this is 80.
                case "F":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 080;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 160;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 100;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 080;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 090;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 090;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 095;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 120;
                    }

                    break;
                // The H/I/M/N case holds the largest value of the lower table, 260, for a
                // following "bhiklmnpru" letter.
                case "H":
                case "I":
                case "M":
                case "N":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 220;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 260;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 210;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 170;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 205;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 205;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 215;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 225;
                    }

                    break;
                // J and U form their own case here, while GetUpperSpacing groups them with H, I, M
                // and N.
                case "J":
                case "U":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 215;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 230;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 205;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 165;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 190;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 190;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 200;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 220;
                    }

                    break;
                // Example: "L" then "j" gives 75 and "L" then "b" gives 190.
                case "K":
                case "L":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 130;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 190;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 120;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 075;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 115;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 115;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 125;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 140;
                    }

                    break;
                // Example: "P" then "j" gives 80, well below the 180 for "P" then "n".
                case "P":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 155;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 180;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 145;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 080;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 130;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 130;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 140;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 150;
                    }

                    break;
                // Example: "S" then "t" gives 135 and "S" then "h" gives 205.
                case "S":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 150;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 205;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 140;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 100;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 135;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 135;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 145;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 155;
                    }

                    break;
                // Example: "T" then "h" gives 190 and "T" then "j" gives 90.
                case "T":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 120;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 190;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 110;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 090;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 120;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 120;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 130;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 140;
                    }

                    break;
                // V has its own case while A, W and X share one; "V" then "o" gives 110 against
                // 150 for "W" then "o".
                case "V":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 110;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 180;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 120;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 095;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 135;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 135;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 145;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 155;
                    }

                    break;
                // The Y case holds the smallest value among the uppercase cases, 70 before "j".
                case "Y":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 080;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 160;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 100;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 070;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 075;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 075;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 090;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 130;
                    }

                    break;
                // Example: "Z" then "z" gives 210 and "Z" then "j" gives 140.
                case "Z":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 200;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 240;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 195;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 140;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 190;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 190;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 200;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 210;
                    }

                    break;
                // Lowercase preceding letters start here; each of the 26 appears in exactly one of
                // the lowercase cases. Example: "a" then "b" gives 245.
                case "a":
                case "d":
                case "g":
                case "h":
                case "i":
                case "j":
                case "l":
                case "m":
                case "n":
                case "q":
                case "u":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 195;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 245;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 185;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 140;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 180;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 180;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 190;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 200;
                    }

                    break;
                // Example: "o" then "n" gives 195 and "o" then "j" gives 85.
                case "b":
                case "f":
                case "k":
                case "o":
                case "p":
                case "s":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 140;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 195;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 130;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 085;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 125;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 125;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 135;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 145;
                    }

                    break;
                // Example: "e" then "s" gives 135.
                case "c":
                case "e":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 150;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 200;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 140;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 095;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 135;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 135;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 145;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 155;
                    }

                    break;
                // The r case holds the smallest value of the lower table: "r" then "j" gives 40.
                case "r":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 095;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 150;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 090;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 040;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 080;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 080;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 090;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 100;
                    }

                    break;
                // Example: "t" then "e" gives 145.
                case "t":
                case "z":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 145;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 200;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 135;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 090;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 130;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 130;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 140;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 150;
                    }

                    break;
                // Example: "y" then "o" gives 125 and "y" then "j" gives 70.
                case "v":
                case "y":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 125;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 180;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 115;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 070;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 110;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 110;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 120;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 130;
                    }

                    break;
                // Example: "w" then "a" gives 130.
                case "w":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 130;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 180;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 120;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 075;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 115;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 115;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 125;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 135;
                    }

                    break;
                // Example: "x" then "x" gives 130.
                case "x":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        correction = 135;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        correction = 185;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        correction = 125;
                    }
                    else if ("j" == FollowingLetter)
                    {
                        correction = 080;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        correction = 120;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        correction = 120;
                    }
                    else if ("x" == FollowingLetter)
                    {
                        correction = 130;
                    }
                    else if ("z" == FollowingLetter)
                    {
                        correction = 140;
                    }

                    break;
            }
            // Returned as the raw table number; spacingFactor is not applied, so the same pair
            // gives the same value on every instance.
            return correction;
        }

        /// <summary>
        /// Computes height/640 × width[series]/width[E] × mode multiplier. It is public, but it
        /// reads only fields set in the constructor, so calling it again returns the value already
        /// stored in spacingFactor.
        /// </summary>
        public Single CalcSpacingFactor()
        {
            // Assigned on every branch of the switch below, including default.
            Single adjustmentFactor;
            // Float division; a height of 640 gives 1 and 480 gives 0.75.
            Single heightFactor = this.charHeight / 640f;
            // Both lookups use the dictionary indexer, which throws KeyNotFoundException for a
            // series with no entry. Example for Lower: 160/110 ≈ 1.4545; for E the ratio is 1.
            Single seriesFactor = I640Width[this.charSeries] / I640Width[CharacterSeries.E];
            // The mode only multiplies the product by a constant, so Wide, Medium and Narrow
            // results stand in the ratio 4:3:2 for the same height and series.
            switch (spacingMode)
            {
                case SpacingMode.Wide:
                    // Example: series F at height 640 gives 120/110 ≈ 1.0909.
                    adjustmentFactor = heightFactor * seriesFactor;
                    break;
                case SpacingMode.Medium:
                    // Example: series E at height 320 gives 0.5 × 1 × 0.75 = 0.375.
                    adjustmentFactor = heightFactor * seriesFactor * 0.75f;
                    break;
                case SpacingMode.Narrow:
                    // Example: series Lower at height 640 gives 1.4545 × 0.5 ≈ 0.7273.
                    adjustmentFactor = heightFactor * seriesFactor * 0.5f;
                    break;
                default:
                    // Any other value, such as an undefined number cast to SpacingMode, is treated
                    // like Medium.
                    adjustmentFactor = heightFactor * seriesFactor * 0.75f;
                    break;
            }

            // Example with series D, height 320, Medium: 0.5 × 0.9091 × 0.75 ≈ 0.3409, the factor
            // used in the GetUpperSpacing example.
            return adjustmentFactor;
        }
    }
}
