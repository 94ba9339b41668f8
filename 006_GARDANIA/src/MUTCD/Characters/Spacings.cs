/*
 * Computes the gap to leave between two adjacent characters on a sign from fixed pair tables. A
 * Spacings object is built for one character series, letter height and spacing mode. Its
 * constructor fills a per-series width table and derives one scaling factor from those three
 * inputs before any lookup can run. GetUpperSpacing picks a base distance from the preceding
 * character and the group the following character falls in, then multiplies it by that factor.
 * GetLowerSpacing does the same kind of lookup for pairs that end in a lowercase letter, but
 * returns the base value unscaled. No method changes the stored fields after construction, so one
 * instance can serve any number of lookups for its series, height and mode.
 */
namespace GARDANIA.MUTCD.Characters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Each instance is bound to one series, height and mode for its whole life. Text set at
    /// another height or in another series needs its own instance, because the factor is fixed at
    /// construction.
    /// </summary>
    public class Spacings
    {  
        /// <summary>
        /// Private, so code outside the class can only build an instance through the three-argument
        /// constructor. That constructor is the one that fills I640Width and sets spacingFactor; an
        /// instance made here would have an empty table and a factor of 0.
        /// </summary>
        private Spacings()
        {           
        }

        /// <summary>
        /// Reference width for each series at the 640 base height. CalcSpacingFactor only uses the
        /// ratio of an entry to the Series E entry, so scaling every entry by the same amount would
        /// not change any result. The table is private and rebuilt in every constructor call, so it
        /// cannot be shared or altered from outside.
        /// </summary>
        Dictionary<CharacterSeries, float> I640Width = new Dictionary<CharacterSeries, float>();

        /// <summary>
        /// Multiplier applied to every value GetUpperSpacing returns. It is computed once in the
        /// constructor and never refreshed, so it always reflects the series, height and mode given
        /// there.
        /// </summary>
        float spacingFactor;
        /// <summary>
        /// Construction inputs kept so CalcSpacingFactor can read them. Nothing in the class
        /// reassigns them after the constructor.
        /// </summary>
        CharacterSeries charSeries;
        SpacingMode spacingMode;
        /// <summary>
        /// Letter height, in the same units as the 640 base. A height of 0 gives a factor of 0 and
        /// so zero upper spacing for every pair. 1280 doubles every upper value, and a negative
        /// height flips the sign.
        /// </summary>
        float charHeight;
        /// <summary>
        /// Order matters here. The width table is filled first, then the three inputs are stored,
        /// and only then is the factor computed, because CalcSpacingFactor reads the table and all
        /// three fields. Calling it before the assignments would compute from unset fields, where
        /// the height is still 0, and every upper spacing would come out 0.
        /// </summary>
        public Spacings(CharacterSeries Series, float Height, SpacingMode SpacingMode)
        {            
            // Dictionary.Add throws on a repeated key, so each series can appear only once in this
            // list. Adding a new series means adding one line here; otherwise CalcSpacingFactor's
            // lookup fails for it.
            I640Width.Add(CharacterSeries.A, 60);
            I640Width.Add(CharacterSeries.B, 80);
            I640Width.Add(CharacterSeries.C, 90);
            I640Width.Add(CharacterSeries.D, 100);
            I640Width.Add(CharacterSeries.E, 110);
            I640Width.Add(CharacterSeries.F, 120);
            // EMod and Lower are scaled like any other entry. A Lower instance, for example,
            // multiplies upper spacing by 160/110 ≈ 1.455 before the height and mode are applied.
            I640Width.Add(CharacterSeries.EMod, 128);
            I640Width.Add(CharacterSeries.Lower, 160);

            charSeries = Series;
            charHeight = Height;
            spacingMode = SpacingMode;
            // Storing the factor here turns each later GetUpperSpacing call into one table lookup
            // and one multiply. If the table lookup inside throws, construction fails and no
            // instance is returned.
            spacingFactor = CalcSpacingFactor();

        }

        /// <summary>
        /// Returns the gap between two characters where the second is an uppercase letter, a digit,
        /// or one of - ( ) &amp;. The preceding character selects a case block. Within that block,
        /// the first group containing the following character supplies a base value, and the result
        /// is that base times spacingFactor. Example: "A" then "V" gives 165; for Series E, height
        /// 640, Wide it stays 165, and for Series C, height 320, Medium it becomes 165 × 0.3068 ≈
        /// 50.6.
        /// </summary>
        public float GetUpperSpacing(string PrecedingLetter, string FollowingLetter)
        {
            // Starts at 0. A following character that matches no group in the chosen block
            // therefore returns 0 after scaling, rather than the 185 used for an unknown preceding
            // character.
            float spacing = 0;

            //ALL Distances done for Series E and Height = 640
            switch (PrecedingLetter)
            {
                // A, V, W and X share one row of values. The follower groups are tested top to
                // bottom and the first match wins. No character appears in two groups, so the
                // order affects only how many tests run, not which value is picked.
                case "A":
                case "V":
                case "W":
                case "X":
                    // string.Contains is an ordinal substring test, so matching is case-sensitive
                    // and a lowercase "v" matches none of these groups. A null FollowingLetter
                    // makes this first Contains call throw ArgumentNullException before any other
                    // branch is tried.
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        spacing = 165;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        spacing = 245;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter))
                    {
                        // In this block the "36" group further down also gets 175, but it is kept
                        // as a separate branch. The other letter blocks join the two groups with
                        // || because their values match.
                        spacing = 175;
                    }
                    else if ("J" ==  FollowingLetter)
                    {
                        // J is compared with == rather than Contains because its group holds a
                        // single character. String == compares by value, and a null argument
                        // simply fails this test.
                        spacing = 145;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        // T and the digit 7 share a group, so a T or a 7 after A gets the same
                        // 150.
                        spacing = 150;
                    }
                    else if ("Y" ==  FollowingLetter)
                    {
                        spacing = 160;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        // Z and 1 share a group and get 230 after A.
                        spacing = 230;
                    }
                    else if ("36".Contains(FollowingLetter))
                    {
                        spacing = 175;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        // Hyphen, parentheses and ampersand get 185 after every preceding
                        // character in this method. That is the same value as the default case, so
                        // the gap before these marks does not depend on the character in front of
                        // them.
                        spacing = 185;
                    }
                    break;

                // Here the CGOQS24890 group and the 36 group are joined with || because both use
                // 185. Within this block, J gets the smallest value (165) and the BDEFHIKLMNPRU
                // group the largest (265).
                case "B":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        // Same 185 as the CGOQS24890/36 group below, so after B the AVWX5 group
                        // and the round-shaped group are spaced alike.
                        spacing = 185;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        spacing = 265;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    else if ("J" ==  FollowingLetter)
                    {
                        spacing = 165;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        spacing = 175;
                    }
                    else if ("Y" ==  FollowingLetter)
                    {
                        spacing = 180;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        spacing = 250;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    break;

                // C and E have exactly the same values as G further down. They sit in separate
                // cases, so editing one row does not change the other.
                case "C":
                case "E":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        spacing = 180;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        // 260 is the largest value in this block. In every letter-headed block of
                        // this method, the BDEFHIKLMNPRU group gets the largest value and J the
                        // smallest.
                        spacing = 260;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    else if ("J" ==  FollowingLetter)
                    {
                        spacing = 160;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        spacing = 165;
                    }
                    else if ("Y" ==  FollowingLetter)
                    {
                        spacing = 175;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        spacing = 245;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    break;


                // D, O, P, Q and R share one row here. In GetLowerSpacing, P has its own block and
                // the others are grouped with D.
                case "D":
                case "O":
                case "P":
                case "Q":
                case "R":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        spacing = 175;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        spacing = 250;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        spacing = 180;
                    }
                    else if ("J" ==  FollowingLetter)
                    {
                        // 150 before J, the smallest value in this block.
                        spacing = 150;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        spacing = 160;
                    }
                    else if ("Y" ==  FollowingLetter)
                    {
                        spacing = 165;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        spacing = 240;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    break;

                // F and T share a row. They have some of the smaller values in this method, such
                // as 130 before J and 135 before T or 7.
                case "F":
                case "T":

                    // Example: "T" then "A" at base scale gives 150. With a Series D, height 480,
                    // Narrow instance (factor ≈ 0.3409), that becomes about 51.1.
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        spacing = 150;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        spacing = 230;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        spacing = 160;
                    }
                    else if ("J" ==  FollowingLetter)
                    {
                        spacing = 130;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        spacing = 135;
                    }
                    else if ("Y" ==  FollowingLetter)
                    {
                        spacing = 145;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        spacing = 215;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    break;

                // G repeats the C/E values exactly; see that block.
                case "G":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        spacing = 180;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        spacing = 260;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    else if ("J" ==  FollowingLetter)
                    {
                        spacing = 160;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        spacing = 165;
                    }
                    else if ("Y" ==  FollowingLetter)
                    {
                        spacing = 175;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        spacing = 245;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    break;

                // This block has the largest values in this method (325 before the BDEFHIKLMNPRU
                // group). J appears here as a preceding character, while J as a follower is its
                // own group. The two roles are looked up independently, so "J" then "J" reads 225
                // from this block.
                case "H":
                case "I":
                case "J":
                case "M":
                case "N":
                case "U":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        spacing = 245;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        spacing = 325;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        spacing = 250;
                    }
                    else if ("J" ==  FollowingLetter)
                    {
                        // 225 before J. This is also the value returned for the pair "J" then "J".
                        spacing = 225;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        spacing = 230;
                    }
                    else if ("Y" ==  FollowingLetter)
                    {
                        spacing = 240;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        spacing = 310;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    break;

                // K and L have the smallest values among the letter blocks in this method, down to
                // 120 before J.
                case "K":
                case "L":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        spacing = 145;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        spacing = 225;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        spacing = 150;
                    }
                    else if ("J" ==  FollowingLetter)
                    {
                        spacing = 120;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        spacing = 130;
                    }
                    else if ("Y" ==  FollowingLetter)
                    {
                        spacing = 135;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        spacing = 210;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    break;

                // S and Y share a row. Y as a follower, in contrast, is tested on its own further
                // down in every block.
                case "S":
                case "Y":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        spacing = 160;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        spacing = 240;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        spacing = 165;
                    }
                    else if ("J" ==  FollowingLetter)
                    {
                        spacing = 135;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        spacing = 145;
                    }
                    else if ("Y" ==  FollowingLetter)
                    {
                        spacing = 150;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        spacing = 225;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    break;

                // Z's values sit just below the H/I/J/M/N/U block. For example, Z before Z or 1
                // gives 295, where H gives 310.
                case "Z":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        spacing = 230;
                    }
                    else if ("BDEFHIKLMNPRU".Contains(FollowingLetter))
                    {
                        spacing = 310;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter) || "36".Contains(FollowingLetter))
                    {
                        spacing = 240;
                    }
                    else if ("J" ==  FollowingLetter)
                    {
                        spacing = 210;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        spacing = 215;
                    }
                    else if ("Y" ==  FollowingLetter)
                    {
                        spacing = 225;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        spacing = 295;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    break;

                // The digit blocks test only the AVWX5, CGOQS24890, T7, Z1, 36 and -()& groups. A
                // letter from the BDEFHIKLMNPRU, J or Y groups matches nothing here and leaves
                // spacing at 0. Letters that share a group with a digit, such as A or C, still
                // match.
                case "1":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        spacing = 245;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter))
                    {
                        spacing = 250;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        spacing = 230;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        spacing = 310;
                    }
                    else if ("36".Contains(FollowingLetter))
                    {
                        // The 36 group gets 260 here, 10 more than the CGOQS24890 group just
                        // above; in this block the two are kept apart because the values differ.
                        spacing = 260;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    break;

                // After 2, the values run from 145 before T or 7 to 225 before Z or 1.
                case "2":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        spacing = 160;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter))
                    {
                        spacing = 165;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        spacing = 145;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        spacing = 225;
                    }
                    else if ("36".Contains(FollowingLetter))
                    {
                        spacing = 175;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    break;

                // After 3, the 36 group gets 200, the largest 36 value of any digit block except 1
                // and 4.
                case "3":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter))
                    {
                        spacing = 195;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        spacing = 175;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        spacing = 250;
                    }
                    else if ("36".Contains(FollowingLetter))
                    {
                        spacing = 200;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    break;

                // 4 has the largest digit-block values after 1, for example 290 before Z or 1.
                case "4":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        spacing = 225;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter))
                    {
                        spacing = 230;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        spacing = 210;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        spacing = 290;
                    }
                    else if ("36".Contains(FollowingLetter))
                    {
                        spacing = 240;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    break;

                // 5 and 6 share a row. Note that 5 as a follower belongs to the AVWX5 group, so
                // "5" then "5" reads 165 from the first branch.
                case "5":
                case "6":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        spacing = 165;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter))
                    {
                        spacing = 175;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        spacing = 150;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        spacing = 230;
                    }
                    else if ("36".Contains(FollowingLetter))
                    {
                        spacing = 180;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    break;

                // 7 has the smallest digit-block values, 135 before T or 7.
                case "7":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        spacing = 150;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter))
                    {
                        spacing = 160;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        spacing = 135;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        spacing = 215;
                    }
                    else if ("36".Contains(FollowingLetter))
                    {
                        spacing = 165;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    break;

                // 8, 9 and 0 share a row. Here the 36 branch and the -()& branch both give 185.
                case "8":
                case "9":
                case "0":
                    if ("AVWX5".Contains(FollowingLetter))
                    {
                        spacing = 175;
                    }
                    else if ("CGOQS24890".Contains(FollowingLetter))
                    {
                        spacing = 180;
                    }
                    else if ("T7".Contains(FollowingLetter))
                    {
                        spacing = 160;
                    }
                    else if ("Z1".Contains(FollowingLetter))
                    {
                        spacing = 240;
                    }
                    else if ("36".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    else if ("-()&".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    break;

                // Any preceding string with no case lands here: lowercase letters, punctuation,
                // spaces, strings longer than one character, and null, since a switch on a null
                // string goes to default. The follower is not examined at all, so every such pair
                // gets 185 before scaling.
                default:
                    spacing = 185;
                    break;
            }
            // Scaling is applied once to whichever value was chosen, including the 185 fallback. A
            // no-match 0 stays 0. Example: with spacingFactor ≈ 0.3409 (Series D, height 480,
            // Narrow), 245 becomes about 83.5.
            spacing = spacing * spacingFactor;
            return spacing;
        }

        /// <summary>
        /// Returns the gap before a lowercase letter. The preceding character may be uppercase or
        /// lowercase; all 26 of each have a case. It picks a block, and the follower's group within
        /// that block picks the value. There is no default case, so a digit or punctuation mark
        /// before the letter yields 0. The value is returned without spacingFactor.
        /// </summary>
        public float GetLowerSpacing(string PrecedingLetter, string FollowingLetter)
        {
            // Stays 0 when the preceding character has no case, or when the follower fits no
            // group, for example an uppercase letter, a digit or a null follower that fails the ==
            // tests after Contains has thrown.
            float spacing = 0;

            //ALL Distances done for Series E and Height = 640
            switch (PrecedingLetter)
            {
                // V, grouped with A, W and X in GetUpperSpacing, has its own block here with
                // different values. In this block vy gets 100, below st at 120, where most other
                // blocks give the two groups the same value.
                case "A":
                case "W":
                case "X":
                    // The eight follower groups used in every block cover all 26 lowercase letters
                    // exactly once. A single lowercase letter therefore always matches one branch,
                    // and the order of the tests never changes the result.
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 150;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 170;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 140;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        // j gets the smallest value in nearly every block of this method; here it
                        // is 95.
                        spacing = 95;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 120;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 100;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 120;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 155;
                    }
                    break;

                // B spaces the b-group letters (bhiklmnpru) widest at 230. The vy and x groups
                // share 140.
                case "B":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 180;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 230;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 170;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 120;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 165;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 140;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 140;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 185;
                    }
                    break;

                // C, E and G share one row here. In GetUpperSpacing, G sits in its own case with
                // the same values as C and E.
                case "C":
                case "E":
                case "G":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 170;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 210;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 155;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 110;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 150;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 150;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 160;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 175;
                    }
                    break;

                // D, O, Q and R share this row. P, which joins them in GetUpperSpacing, has its
                // own block further down.
                case "D":
                case "O":
                case "Q":
                case "R":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 165;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 215;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 160;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 105;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 150;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 150;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 160;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 170;
                    }
                    break;

                // F and Y give 80 before round letters in the acdegoq group, the smallest value
                // for that group across all blocks.
                case "F":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 80;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 160;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 100;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 80;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 90;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 90;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 95;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 120;
                    }
                    break;

                // H, I, M and N give the largest values in this method, for example 260 before the
                // b-group letters.
                case "H":
                case "I":
                case "M":
                case "N":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 220;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 260;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 210;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 170;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 205;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 205;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 215;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 225;
                    }
                    break;

                // J and U share a row with H, I, M and N in GetUpperSpacing, but here they differ
                // from that block, for example 230 rather than 260 before the b-group letters.
                case "J":
                case "U":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 215;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 230;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 205;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 165;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 190;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 190;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 200;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 220;
                    }
                    break;

                // K and L go down to 75 before j.
                case "K":
                case "L":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 130;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 190;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 120;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 75;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 115;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 115;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 125;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 140;
                    }
                    break;

                // 80 before j, close to the K/L value; P's other values lie between the S and T
                // blocks.
                case "P":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 155;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 180;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 145;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 80;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 130;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 130;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 140;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 150;
                    }
                    break;

                // S before x gives 145, the same as c and e before x.
                case "S":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 150;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 205;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 140;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 100;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 135;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 135;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 145;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 155;
                    }
                    break;

                // T before round letters gives 120. The st, vy and x groups then step up by 10
                // each.
                case "T":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 120;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 190;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 110;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 90;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 120;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 120;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 130;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 140;
                    }
                    break;

                // V's own row: 110 before round letters, rising to 180 before the b-group letters.
                case "V":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 110;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 180;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 120;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 95;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 135;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 135;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 145;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 155;
                    }
                    break;

                // Y has some of the tightest values here, 75 before s, t, v or y and 70 before j.
                case "Y":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 80;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 160;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 100;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 70;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 75;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 75;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 90;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 130;
                    }
                    break;

                // Z keeps wide values, 240 before the b-group letters and 210 before z.
                case "Z":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 200;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 240;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 195;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 140;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 190;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 190;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 200;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 210;
                    }
                    break;

                // Lowercase preceding letters are handled only in this method; GetUpperSpacing
                // sends all of them to its 185 default. These eleven letters share the widest
                // lowercase row.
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
                        spacing = 195;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 245;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 140;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 180;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 180;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 190;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 200;
                    }
                    break;

                // b, f, k, o, p and s share a row, 55 below the a/d/g row before round letters
                // (140 against 195).
                case "b":
                case "f":
                case "k":
                case "o":
                case "p":
                case "s":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 140;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 195;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 130;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 85;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 125;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 125;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 135;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 145;
                    }
                    break;

                // c and e: 150 before round letters, 200 before the b-group letters.
                case "c":
                case "e":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 150;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 200;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 140;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 95;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 135;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 135;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 145;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 155;
                    }
                    break;

                // r has the tightest values of any block in this method, down to 40 before j.
                case "r":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 95;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 150;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 90;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 40;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 80;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 80;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 90;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 100;
                    }
                    break;

                // t and z share a row, 145 before round letters.
                case "t":
                case "z":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 145;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 200;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 135;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 90;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 130;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 130;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 140;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 150;
                    }
                    break;

                // v and y go down to 70 before j, tied with Y for the smallest j value after r.
                case "v":
                case "y":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 125;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 180;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 115;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 70;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 110;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 110;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 120;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 130;
                    }
                    break;

                // w sits 5 above v and y in each group.
                case "w":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 130;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 180;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 120;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 75;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 115;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 115;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 125;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 135;
                    }
                    break;

                // x sits 5 above w in each group.
                case "x":
                    if ("acdegoq".Contains(FollowingLetter))
                    {
                        spacing = 135;
                    }
                    else if ("bhiklmnpru".Contains(FollowingLetter))
                    {
                        spacing = 185;
                    }
                    else if ("fw".Contains(FollowingLetter))
                    {
                        spacing = 125;
                    }
                    else if ("j" ==  FollowingLetter)
                    {
                        spacing = 80;
                    }
                    else if ("st".Contains(FollowingLetter))
                    {
                        spacing = 120;
                    }
                    else if ("vy".Contains(FollowingLetter))
                    {
                        spacing = 120;
                    }
                    else if ("x" ==  FollowingLetter)
                    {
                        spacing = 130;
                    }
                    else if ("z" ==  FollowingLetter)
                    {
                        spacing = 140;
                    }
                    break;
            }

            // Returned as read; spacingFactor plays no part, so every instance returns the same
            // value for a given pair whatever series, height or mode it was built with.
            return spacing;
        }

        /// <summary>
        /// Combines three ratios into one multiplier. They are the height over 640, this series'
        /// width over the Series E width, and a mode multiplier of 1 for Wide, 0.75 for Medium and
        /// 0.5 for Narrow. It reads only the stored fields and returns the result without storing
        /// it; the constructor keeps the value in spacingFactor. Example: Series D, height 480,
        /// Narrow gives 0.75 × (100/110) × 0.5 ≈ 0.3409.
        /// </summary>
        public float CalcSpacingFactor()
        {
            float rtn;

            // charHeight is a float, so the division is done in floating point and heights below
            // 640 give fractions rather than truncating to 0. For example, 320 gives 0.5.
            float HeightFactor = charHeight / 640;  //640mm is base height for all spacing calulations
            // Throws KeyNotFoundException if charSeries has no entry. Because the constructor
            // calls this method, that makes construction itself fail.
            float SeriesWidth = I640Width[charSeries];
            // The reference is read from the same table, so with charSeries E the ratio is exactly
            // 1. Editing the E entry would change the factor of every other series.
            float ESeriesWidth = I640Width[CharacterSeries.E];

            float SeriesFactor = SeriesWidth / ESeriesWidth;  //110 is the width of Series E for 640mm height, that is the base series
            // The mode only shrinks spacing relative to Wide. No case gives a multiplier above 1.
            switch (spacingMode)
            {
                case SpacingMode.Wide:
                    // Wide keeps full distances, so Series E at height 640 reproduces the
                    // GetUpperSpacing table values unchanged.
                    rtn = HeightFactor * SeriesFactor;
                    break;

                case SpacingMode.Medium:
                    // Medium keeps three quarters. Example: Series E at height 640 turns a 245
                    // table value into 183.75.
                    rtn = HeightFactor * SeriesFactor * .75f;
                    break;

                case SpacingMode.Narrow:
                    // Narrow halves. Example: Series E at height 640 turns 245 into 122.5.
                    rtn = HeightFactor * SeriesFactor * .5f;
                    break;

                // Any mode value outside the three named cases uses the Medium multiplier of 0.75.
                default:
                    rtn = HeightFactor * SeriesFactor * .75f;
                    break;
            }

            return rtn;

        }
    }
}
