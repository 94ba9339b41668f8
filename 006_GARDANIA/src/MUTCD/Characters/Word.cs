using Autodesk.AutoCAD.DatabaseServices;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using GARDANIA.MUTCD.ACAD;

namespace GARDANIA.MUTCD.Characters
{
    /// <summary>
    /// Holds one laid-out word: the Character list plus the overall size and anchors that the draw
    /// methods use to justify it. All fields are public and are filled by CreateWord, so a new
    /// instance has an empty list, zero size and no anchors until one of the CreateWord overloads
    /// runs.
    /// </summary>
    public class Word
    {
        /// <summary>
        /// Order is significant: every draw path finds character i's horizontal offset by walking
        /// entries 0 to i-1, so removing or reordering entries moves every later character.
        /// </summary>
        public Collection<Character> Characters; //Collection of characters that make up the word
        /// <summary>
        /// Includes each character's Spacing as well as its Width. The spacing-mode CreateWord only
        /// adds to this value and never resets it, while the fixed-width CreateWord overwrites it
        /// with the requested width.
        /// </summary>
        public float WordWidth = 0f; //The width of the word (in drawing units, inches)
        public float WordHeight = 0f; //The Height of the word(in drawing units, inches)

        /// <summary>
        /// Taken from the input string's length, which equals Characters.Count after a single
        /// CreateWord on a fresh Word. The fixed-width CreateWord divides by LetterCount - 1.
        /// </summary>
        public int LetterCount; //The number of characters in the word
        /// <summary>
        /// Series requested by the caller. In the spacing-mode CreateWord, characters that ToLower
        /// leaves unchanged and that are not digits are built from CharacterSeries.Lower instead,
        /// so entries in Characters do not all have to use this series.
        /// </summary>
        public CharacterSeries characterSeries;

        //The Left, top, center, and bottom points for the overall word
        public Dictionary<Justification, PointF> JustificationPoints;

        //Initialize a new instance of the GARDANIA.Word class
        public Word()
        {
            // Both containers start empty rather than null so CreateWord can add to them directly.
            // A Word drawn before CreateWord draws nothing, because every draw loop runs over zero
            // characters.
            Characters = new Collection<Character>();
            JustificationPoints = new Dictionary<Justification, PointF>();
        }

        //Private function for adjusting the relocating a character to the appropriate position between characters.
        private void AdjustCharacterLocation(PointF InsertionPoint, int CharacterNumber, PointF FirstCharPoint, float RotationAngle)
        {
            // Places one character in three steps: move it by FirstCharPoint plus its pen offset,
            // call Rotate with RotationAngle, then move it by InsertionPoint. Rotate runs after
            // the offset move and before the InsertionPoint move, so RotationAngle acts on the
            // glyph in its offset position and the final move by InsertionPoint is not rotated.
            // Every call acts on the Character object stored in the list.
            if (CharacterNumber == 0) //First character, do not respace this character
            {
                Characters[CharacterNumber].Translate(FirstCharPoint.X, FirstCharPoint.Y);
                Characters[CharacterNumber].Rotate(RotationAngle);
                Characters[CharacterNumber].Translate(InsertionPoint.X, InsertionPoint.Y);
            }
            else //respace this character according to the proper font spacing
            {
                float spacing = 0f;
                // The pen offset is rebuilt from index 0 on every call. Each earlier character
                // adds its Width, and each following character adds its own Spacing, so a
                // character's Spacing is the gap in front of it. Example: widths 1.0 and 0.8, with
                // Spacing 0.2 on character 1 and 0.3 on character 2, give character 2 an offset of
                // (1.0 + 0.2) + (0.8 + 0.3) = 2.3. Character 0's Spacing is never read.
                for (int x = 0; x < CharacterNumber; x++)
                {
                    // x + 1 is at most CharacterNumber, so the lookup stays inside the list
                    // whenever CharacterNumber is a valid index.
                    spacing += Characters[x].Width + Characters[x + 1].Spacing;
                }
                //Calculate this character's insertion point
                PointF characterPoint = new PointF(FirstCharPoint.X + spacing, FirstCharPoint.Y);
                // A space is neither moved nor rotated. Its Width still counts in the offsets of
                // the characters after it, so it still opens a gap in the word.
                if (Characters[CharacterNumber].characterString != " ")
                {
                    Characters[CharacterNumber].Translate(characterPoint.X, characterPoint.Y);
                    Characters[CharacterNumber].Rotate(RotationAngle);
                    Characters[CharacterNumber].Translate(InsertionPoint.X, InsertionPoint.Y);
                }
            }
        }

        //Create a word from a string and a Character Series
        public void CreateWord(string Word, CharacterSeries Series, SpacingMode spacingMode, float CharacterHeight)
        {
            // Word must not be null. An empty string yields no characters, a WordWidth of 0 and
            // anchors that depend only on the sample height.
            LetterCount = Word.Length;
            characterSeries = Series;
            //Determine the proper spacing for each character
            Spacings spacings = new Spacings(characterSeries, CharacterHeight, spacingMode);

            // Digits are tested against this list because ToLower leaves them unchanged; without
            // the test they would count as lowercase and be built from CharacterSeries.Lower.
            String[] Numbers = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0" };

            char[] LetterArray = Word.ToCharArray(); //array of the characters in Word in the order they appear

            //initialize new word array.
            for (int i = 0; i < LetterArray.Count(); i++)
            {
                // The first character has no predecessor, so no pair spacing applies and it is
                // built with 0 in the spacing argument.
                if (i == 0)
                {
                    Character CharA = new Character();
                    // Anything that ToLower leaves unchanged and that is not a digit goes to the
                    // Lower series: lowercase letters, but also spaces and punctuation. Example:
                    // in "Ab", 'A' differs from "a" and is built in the requested series, while
                    // 'b' is built in Lower.
                    if (LetterArray[i].ToString() == LetterArray[i].ToString().ToLower() && !Numbers.Contains(LetterArray[i].ToString()))
                        Characters.Add(CharA.BuildCharacter(LetterArray[i].ToString(), CharacterHeight, 0, CharacterSeries.Lower));
                    else
                        Characters.Add(CharA.BuildCharacter(LetterArray[i].ToString(), CharacterHeight, 0, characterSeries));
                    continue;// continue the for loop
                }
                else
                {
                    // Spacing is looked up by the raw pair (previous, current) of input
                    // characters, not from the Character objects already built.
                    string preString = LetterArray[i-1].ToString();
                    string curString = LetterArray[i].ToString();
                    string curStringLower = curString.ToLower();
                    float preload;

                    // Only the EMod series uses lowercase-specific spacing. For any other series,
                    // a lowercase letter's gap still comes from GetUpperSpacing, even though the
                    // letter itself is built from the Lower series below.
                    if(Series == CharacterSeries.EMod && curString == curStringLower)
                    {
                        int j;
                        // A one-character string parses as an int only when it is a digit 0 to 9,
                        // so digits in EMod text keep upper spacing. Example: in "A1" the pair
                        // ("A", "1") goes to GetUpperSpacing, and in "Ab" the pair ("A", "b") goes
                        // to GetLowerSpacing.
                        if (int.TryParse(curString, out j))
                            preload = spacings.GetUpperSpacing(preString, curString);
                        else
                            preload = spacings.GetLowerSpacing(preString, curString);
                    }
                    else
                        preload = spacings.GetUpperSpacing(preString, curString);

                    // Uses the same lowercase-and-not-digit test as the first character to choose
                    // the series. preload is passed in the argument where the first character
                    // received 0.
                    Character CharA = new Character();
                    if (LetterArray[i].ToString() == LetterArray[i].ToString().ToLower() && !Numbers.Contains(LetterArray[i].ToString()))
                        Characters.Add(CharA.BuildCharacter(LetterArray[i].ToString(), CharacterHeight, preload, CharacterSeries.Lower));
                    else
                        Characters.Add(CharA.BuildCharacter(LetterArray[i].ToString(), CharacterHeight, preload, characterSeries));
                        continue;// continue the for loop
                    
                }
            }

            // Adds every character's Spacing, including the first character's, which the placement
            // code never uses as an offset.
            foreach (Character c in Characters)
            {
                WordWidth += c.Width + c.Spacing;
            }

            //Get character sample word height
            Character CharB = new Character();
            WordHeight = CharB.BuildCharacter("I", CharacterHeight, 0f, characterSeries).Height;

            //Set Justification points
            JustificationPoints.Add(Justification.TL, new PointF(0f, 0f));
            // Anchors use a frame where y grows downward: the top is y = 0 and the bottom is y =
            // WordHeight. Example: WordWidth 10 and WordHeight 4 give TC (5, 0), MC (5, 2) and BR
            // (10, 4).
            JustificationPoints.Add(Justification.TC, new PointF((WordWidth / 2), 0f));
            JustificationPoints.Add(Justification.TR, new PointF(WordWidth, 0f));
            JustificationPoints.Add(Justification.ML, new PointF(0f, (WordHeight / 2)));
            // Dictionary.Add throws ArgumentException for a key that is already present. A second
            // CreateWord on the same Word therefore throws at the first anchor, after its
            // characters have already been appended and WordWidth increased.
            JustificationPoints.Add(Justification.MC, new PointF((WordWidth / 2), (WordHeight / 2)));
            JustificationPoints.Add(Justification.MR, new PointF(WordWidth, (WordHeight / 2)));
            JustificationPoints.Add(Justification.BL, new PointF(0f, WordHeight));
            JustificationPoints.Add(Justification.BC, new PointF((WordWidth / 2), WordHeight));
            JustificationPoints.Add(Justification.BR, new PointF(WordWidth, WordHeight));
        }

        //Create a word from a string and a Character Series
        public void CreateWord(string Word, CharacterSeries Series, float wordWidth, float CharacterHeight)
        {
            // Fits the word to a given total width. Characters are built in the requested series
            // with no pair spacing, and the width left over is shared equally among the gaps
            // between adjacent characters. No Spacings lookup is made, and lowercase letters are
            // not switched to the Lower series.
            LetterCount = Word.Length;
            characterSeries = Series;

            String[] Numbers = { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0" };

            char[] LetterArray = Word.ToCharArray(); //array of the characters in Word in the order they appear
            // Holds the sum of glyph widths only; the gaps are derived from what wordWidth leaves
            // after this sum.
            float charactersWidth = 0;

            //initialize new word array.
            for (int i = 0; i < LetterArray.Count(); i++)
            {
                Character CharA = new Character();
                // Characters[i] is the character just added only if the list was empty when this
                // call began, which holds for a fresh Word.
                Characters.Add(CharA.BuildCharacter(LetterArray[i].ToString(), CharacterHeight, 0f, characterSeries));
                charactersWidth += Characters[i].Width;
            }

            //want to space evenly
            WordWidth = wordWidth;
            // n characters have n - 1 gaps. Example: three characters 2.0 wide with wordWidth 10
            // give (10 - 6) / 2 = 2.0, so they start at 0, 4 and 8, and the last one ends at
            // exactly 10. If the glyphs are wider than wordWidth, the gap is negative and
            // characters overlap. With one letter the divisor is 0, and float division gives
            // infinity or NaN instead of throwing.
            float additionalSpacing = (WordWidth - charactersWidth) / (LetterCount - 1);

            foreach (Character c in Characters)
            {
                // Every character gets the same Spacing, the first one included. Placement reads
                // Spacing only from characters 1 onward, so the first one's value does not affect
                // any position.
                c.Spacing = additionalSpacing;
            }

            //Get character sample word height
            Character CharB = new Character();
            // WordHeight and the anchors are computed as in the spacing-mode overload. WordWidth
            // here is the requested width, not a sum of widths and spacings.
            WordHeight = CharB.BuildCharacter("I", CharacterHeight, 0f, characterSeries).Height;

            //Set Justification points
            JustificationPoints.Add(Justification.TL, new PointF(0f, 0f));
            JustificationPoints.Add(Justification.TC, new PointF((WordWidth / 2), 0f));
            JustificationPoints.Add(Justification.TR, new PointF(WordWidth, 0f));
            JustificationPoints.Add(Justification.ML, new PointF(0f, (WordHeight / 2)));
            JustificationPoints.Add(Justification.MC, new PointF((WordWidth / 2), (WordHeight / 2)));
            JustificationPoints.Add(Justification.MR, new PointF(WordWidth, (WordHeight / 2)));
            JustificationPoints.Add(Justification.BL, new PointF(0f, WordHeight));
            JustificationPoints.Add(Justification.BC, new PointF((WordWidth / 2), WordHeight));
            JustificationPoints.Add(Justification.BR, new PointF(WordWidth, WordHeight));
        }

        //Draw the word on the graphics target surface given an insertion poing and offsets
        public void DrawWord(PointF InsertionPoint, float HorizontalOffset, float VerticalOffset, float RotationAngle, Justification Justify, Graphics DrawTarget,
            SolidBrush StrokeBrush, SolidBrush VoidBrush)
        {
            // Draws with rotation. For each character, the anchor chosen by Justify is subtracted
            // from (HorizontalOffset, VerticalOffset), which gives the start point at which that
            // anchor lands on the offset point. AdjustCharacterLocation then adds the pen offset,
            // rotates and moves the character to InsertionPoint. The Y shifts are subtracted
            // because anchors are measured down from the top. A Justify value outside the nine
            // cases draws nothing.
            for (int i = 0; i < Characters.Count; i++)
            {
                PointF characterPoint;
                switch (Justify)
                {
                    case Justification.TL:
                        // TL needs no shift because its anchor is (0, 0).
                        characterPoint = new PointF(HorizontalOffset, VerticalOffset);
                        AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                        // DrawCharacter is called for every index, including spaces that
                        // AdjustCharacterLocation left unmoved.
                        Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        break;
                    case Justification.TC:
                        // Example: WordWidth 10 and offsets (3, 0) put the word's left edge at 3 -
                        // 5 = -2, so its horizontal centre sits on the offset point before
                        // rotation.
                        characterPoint = new PointF(HorizontalOffset - (WordWidth / 2), VerticalOffset);
                        AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                        Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        break;
                    case Justification.TR:
                        // The full WordWidth is subtracted, so the word's right edge, as WordWidth
                        // defines it, lands on HorizontalOffset.
                        characterPoint = new PointF(HorizontalOffset - WordWidth, VerticalOffset);
                        AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                        Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        break;
                    case Justification.ML:
                        // Middle anchors raise the start by half the sample-capital height, so
                        // VerticalOffset marks the middle of the WordHeight band.
                        characterPoint = new PointF(HorizontalOffset, VerticalOffset - (WordHeight / 2));
                        AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                        Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        break;
                    case Justification.MC:
                        // Example: WordWidth 10, WordHeight 4 and zero offsets start the first
                        // character at (-5, -2) before rotation and the move to InsertionPoint.
                        characterPoint = new PointF(HorizontalOffset - (WordWidth / 2), VerticalOffset - (WordHeight / 2));
                        AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                        Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        break;
                    case Justification.MR:
                        // The amounts subtracted in each case equal the entry that CreateWord
                        // stored under the same key in JustificationPoints. They are recomputed
                        // here from WordWidth and WordHeight, not read from that dictionary.
                        characterPoint = new PointF(HorizontalOffset - WordWidth, VerticalOffset - (WordHeight / 2));
                        AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                        Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        break;
                    case Justification.BL:
                        // Bottom anchors subtract the full WordHeight, so the offset point marks
                        // the lower edge of the word's height band.
                        characterPoint = new PointF(HorizontalOffset, VerticalOffset - WordHeight);
                        AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                        Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        break;
                    case Justification.BC:
                        characterPoint = new PointF(HorizontalOffset - (WordWidth / 2), VerticalOffset - WordHeight);
                        AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                        Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        break;
                    case Justification.BR:
                        // Example: WordWidth 10, WordHeight 4 and zero offsets start the word at
                        // (-10, -4) before rotation.
                        characterPoint = new PointF(HorizontalOffset - WordWidth, VerticalOffset - WordHeight);
                        AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                        Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        break;
                }
            }
        }

        //Draw the word on the graphics target surface given an insertion poing and Justification
        public void DrawWord(PointF InsertionPoint, Justification Justify, Graphics DrawTarget, SolidBrush StrokeBrush, SolidBrush VoidBrush)
        {
            // Draws without rotation. The Justify anchor is subtracted from InsertionPoint to get
            // the word's top-left start, and each character is translated there plus the summed
            // widths and spacings of the characters before it. The pen offset is computed inline
            // with the same rule as AdjustCharacterLocation, but Rotate is never called.
            for (int i = 0; i < Characters.Count; i++)
            {
                float spacing;
                int x;
                PointF characterPoint, newJustPoint;
                switch (Justify)
                {
                    case Justification.TL:
                        // The first character is drawn even when it is a space; only spaces after
                        // it are skipped.
                        if (i == 0) //First Character
                        {
                            Characters[i].Translate(InsertionPoint.X, InsertionPoint.Y);
                            Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            // Example: widths 1.0 and 0.8, with Spacing 0.25 on characters 1 and
                            // 2, place character 2 at InsertionPoint.X + (1.0 + 0.25) + (0.8 +
                            // 0.25) = InsertionPoint.X + 2.3.
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(InsertionPoint.X + spacing, InsertionPoint.Y);
                            // A skipped space is neither translated nor drawn. Its width still
                            // pushes later characters right, because the summing loop walks every
                            // earlier entry.
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                        }
                        break;
                    case Justification.TC:
                        // newJustPoint is recomputed on every iteration, but it depends only on
                        // InsertionPoint and the word size, so all characters share the same
                        // start.
                        newJustPoint = new PointF(InsertionPoint.X - (WordWidth / 2), InsertionPoint.Y);
                        if (i == 0) //First Character
                        {
                            Characters[i].Translate(newJustPoint.X, newJustPoint.Y);
                            Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(newJustPoint.X + spacing, newJustPoint.Y);
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                        }
                        break;
                    case Justification.TR:
                        // Right alignment: with WordWidth 12 and InsertionPoint.X 20, the word
                        // starts at X = 8.
                        newJustPoint = new PointF(InsertionPoint.X - WordWidth, InsertionPoint.Y);
                        if (i == 0) //First Character
                        {
                            Characters[i].Translate(newJustPoint.X, newJustPoint.Y);
                            Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(newJustPoint.X + spacing, newJustPoint.Y);
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                        }
                        break;
                    case Justification.ML:
                        // Half of WordHeight is subtracted, so InsertionPoint.Y marks the middle
                        // of the height band that the sample capital defines.
                        newJustPoint = new PointF(InsertionPoint.X, InsertionPoint.Y - (WordHeight / 2));
                        if (i == 0) //First Character
                        {
                            Characters[i].Translate(newJustPoint.X, newJustPoint.Y);
                            Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(newJustPoint.X + spacing, newJustPoint.Y);
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                        }
                        break;
                    case Justification.MC:
                        // Example: WordWidth 6, WordHeight 2 and InsertionPoint (10, 10) give a
                        // start of (7, 9).
                        newJustPoint = new PointF(InsertionPoint.X - (WordWidth / 2), InsertionPoint.Y - (WordHeight / 2));
                        if (i == 0) //First Character
                        {
                            Characters[i].Translate(newJustPoint.X, newJustPoint.Y);
                            Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(newJustPoint.X + spacing, newJustPoint.Y);
                            if(Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                        }
                        break;
                    case Justification.MR:
                        // Combines the right-alignment X shift with the middle Y shift; the start
                        // is the point half a height above the word's right edge, moved left by
                        // the full width.
                        newJustPoint = new PointF(InsertionPoint.X - WordWidth, InsertionPoint.Y - (WordHeight / 2));
                        if (i == 0) //First Character
                        {
                            Characters[i].Translate(newJustPoint.X, newJustPoint.Y);
                            Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(newJustPoint.X + spacing, newJustPoint.Y);
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                        }
                        break;
                    case Justification.BL:
                        // Example: WordHeight 4 and InsertionPoint (0, 10) place every character
                        // at Y = 6.
                        newJustPoint = new PointF(InsertionPoint.X, InsertionPoint.Y - WordHeight);
                        if (i == 0) //First Character
                        {
                            Characters[i].Translate(newJustPoint.X, newJustPoint.Y);
                            Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(newJustPoint.X + spacing, newJustPoint.Y);
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                        }
                        break;
                    case Justification.BC:
                        // Centres horizontally on InsertionPoint.X and places the bottom of the
                        // height band on InsertionPoint.Y.
                        newJustPoint = new PointF(InsertionPoint.X - (WordWidth / 2), InsertionPoint.Y - WordHeight);
                        if (i == 0) //First Character
                        {
                            Characters[i].Translate(newJustPoint.X, newJustPoint.Y);
                            Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(newJustPoint.X + spacing, newJustPoint.Y);
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                        }
                        break;
                    case Justification.BR:
                        // Moves the start left by the full width and up by the full height, which
                        // puts the bottom-right corner of the word's box on InsertionPoint.
                        newJustPoint = new PointF(InsertionPoint.X - WordWidth, InsertionPoint.Y - WordHeight);
                        if (i == 0) //First Character
                        {
                            Characters[i].Translate(newJustPoint.X, newJustPoint.Y);
                            Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(newJustPoint.X + spacing, newJustPoint.Y);
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                        }
                        break;
                }
            }
        }

        //Draw the word in the AutoCAD Graphics Surface
        public void DrawWordToACAD(PointF InsertionPoint, float HorizontalOffset, float VerticalOffset, float RotationAngle, Justification Justify, 
            DBObjectCollection SignEntities, SolidBrush StrokeBrush, SolidBrush VoidBrush, bool wHatch)
        {
            // Uses the same placement as the rotating DrawWord, but each character goes to
            // DrawCharacterToACAD with SignEntities, both brushes and wHatch passed through
            // unchanged. Spaces are tested before anything else, so at any index, the first
            // included, they are neither placed nor output. Their widths still count toward later
            // characters' offsets inside AdjustCharacterLocation.
            for (int i = 0; i < Characters.Count; i++)
            {
                PointF characterPoint;
                switch (Justify)
                {
                    case Justification.TL:
                        // This test comes before the first-character branch in
                        // AdjustCharacterLocation. A leading space is therefore skipped here,
                        // while the rotating DrawWord passes it to DrawCharacter.
                        if (Characters[i].characterString != " ")
                        {
                            characterPoint = new PointF(HorizontalOffset, VerticalOffset);
                            AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                            Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                    case Justification.TC:
                        if (Characters[i].characterString != " ")
                        {
                            // Example: WordWidth 10 and HorizontalOffset 0 give a start X of -5
                            // before rotation.
                            characterPoint = new PointF(HorizontalOffset - (WordWidth / 2), VerticalOffset);
                            AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                            Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                    case Justification.TR:
                        if (Characters[i].characterString != " ")
                        {
                            characterPoint = new PointF(HorizontalOffset - WordWidth, VerticalOffset);
                            AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                            Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                    case Justification.ML:
                        if (Characters[i].characterString != " ")
                        {
                            characterPoint = new PointF(HorizontalOffset, VerticalOffset - (WordHeight / 2));
                            AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                            Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                    case Justification.MC:
                        if (Characters[i].characterString != " ")
                        {
                            // Example: WordWidth 8, WordHeight 3 and offsets (1, 1) give a start
                            // of (1 - 4, 1 - 1.5) = (-3, -0.5).
                            characterPoint = new PointF(HorizontalOffset - (WordWidth / 2), VerticalOffset - (WordHeight / 2));
                            AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                            Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                    case Justification.MR:
                        if (Characters[i].characterString != " ")
                        {
                            characterPoint = new PointF(HorizontalOffset - WordWidth, VerticalOffset - (WordHeight / 2));
                            AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                            Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                    case Justification.BL:
                        if (Characters[i].characterString != " ")
                        {
                            characterPoint = new PointF(HorizontalOffset, VerticalOffset - WordHeight);
                            AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                            Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                    case Justification.BC:
                        if (Characters[i].characterString != " ")
                        {
                            characterPoint = new PointF(HorizontalOffset - (WordWidth / 2), VerticalOffset - WordHeight);
                            AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                            Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                    case Justification.BR:
                        if (Characters[i].characterString != " ")
                        {
                            // The start is offset by the full width and the full height, so the
                            // word's bottom-right corner is placed at the offset point before
                            // rotation.
                            characterPoint = new PointF(HorizontalOffset - WordWidth, VerticalOffset - WordHeight);
                            AdjustCharacterLocation(InsertionPoint, i, characterPoint, RotationAngle);
                            Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                }
            }
        }

        //Draw the word in the AutoCAD Graphics Surface
        public void DrawWordToACAD(PointF InsertionPoint, Justification Justify, DBObjectCollection SignEntities, SolidBrush StrokeBrush, SolidBrush VoidBrush, bool wHatch)
        {
            // Non-rotating output to AutoCAD. It uses the same start-point and pen-offset
            // arithmetic as the non-rotating DrawWord, and passes characters to
            // DrawCharacterToACAD with SignEntities, both brushes and wHatch.
            for (int i = 0; i < Characters.Count; i++)
            {
                float spacing;
                int x;
                PointF characterPoint, newJustPoint;
                switch (Justify)
                {
                    case Justification.TL:
                        if (i == 0) //First Character
                        {
                            // In the TL case a leading space is skipped, so no entity is created
                            // for it.
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(InsertionPoint.X, InsertionPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                // The offset loop also counts spaces that were not output, so each
                                // character's position does not depend on whether earlier ones
                                // were drawn.
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(InsertionPoint.X + spacing, InsertionPoint.Y);
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        break;
                    case Justification.TC:
                        // As in every case except TL, the start is InsertionPoint minus the
                        // anchor; here half of WordWidth is subtracted on X.
                        newJustPoint = new PointF(InsertionPoint.X - (WordWidth / 2), InsertionPoint.Y);
                        if (i == 0) //First Character
                        {
                            if (Characters[i].characterString != "")
                            {
                                Characters[i].Translate(newJustPoint.X, newJustPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(newJustPoint.X + spacing, newJustPoint.Y);
                            // From the second character on, every case skips a space with the same
                            // test, after its offset has been computed.
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        break;
                    case Justification.TR:
                        // Example: WordWidth 12 and InsertionPoint.X 20 give a start X of 8.
                        newJustPoint = new PointF(InsertionPoint.X - WordWidth, InsertionPoint.Y);
                        if (i == 0) //First Character
                        {
                            if (Characters[i].characterString != "")
                            {
                                Characters[i].Translate(newJustPoint.X, newJustPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush,wHatch);
                            }
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(newJustPoint.X + spacing, newJustPoint.Y);
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        break;
                    case Justification.ML:
                        // Example: WordHeight 4 and InsertionPoint.Y 10 place every character at Y
                        // = 8.
                        newJustPoint = new PointF(InsertionPoint.X, InsertionPoint.Y - (WordHeight / 2));
                        if (i == 0) //First Character
                        {
                            if (Characters[i].characterString != "")
                            {
                                Characters[i].Translate(newJustPoint.X, newJustPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(newJustPoint.X + spacing, newJustPoint.Y);
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        break;
                    case Justification.MC:
                        // Example: WordWidth 6, WordHeight 2 and InsertionPoint (10, 10) give a
                        // start of (7, 9).
                        newJustPoint = new PointF(InsertionPoint.X - (WordWidth / 2), InsertionPoint.Y - (WordHeight / 2));
                        if (i == 0) //First Character
                        {
                            if (Characters[i].characterString != "")
                            {
                                Characters[i].Translate(newJustPoint.X, newJustPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(newJustPoint.X + spacing, newJustPoint.Y);
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        break;
                    case Justification.MR:
                        newJustPoint = new PointF(InsertionPoint.X - WordWidth, InsertionPoint.Y - (WordHeight / 2));
                        if (i == 0) //First Character
                        {
                            if (Characters[i].characterString != "")
                            {
                                Characters[i].Translate(newJustPoint.X, newJustPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(newJustPoint.X + spacing, newJustPoint.Y);
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        break;
                    case Justification.BL:
                        // The full WordHeight is subtracted, so InsertionPoint.Y marks the lower
                        // edge of the height band.
                        newJustPoint = new PointF(InsertionPoint.X, InsertionPoint.Y - WordHeight);
                        if (i == 0) //First Character
                        {
                            if (Characters[i].characterString != "")
                            {
                                Characters[i].Translate(newJustPoint.X, newJustPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(newJustPoint.X + spacing, newJustPoint.Y);
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        break;
                    case Justification.BC:
                        newJustPoint = new PointF(InsertionPoint.X - (WordWidth / 2), InsertionPoint.Y - WordHeight);
                        if (i == 0) //First Character
                        {
                            if (Characters[i].characterString != "")
                            {
                                Characters[i].Translate(newJustPoint.X, newJustPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(newJustPoint.X + spacing, newJustPoint.Y);
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        break;
                    case Justification.BR:
                        // Example: WordWidth 10, WordHeight 4 and InsertionPoint (20, 20) give a
                        // start of (10, 16).
                        newJustPoint = new PointF(InsertionPoint.X - WordWidth, InsertionPoint.Y - WordHeight);
                        if (i == 0) //First Character
                        {
                            if (Characters[i].characterString != "")
                            {
                                Characters[i].Translate(newJustPoint.X, newJustPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        else //All other characters
                        {
                            spacing = 0f;
                            for (x = 0; x < i; x++)
                            {
                                spacing += Characters[x].Width + Characters[x + 1].Spacing;
                            }
                            //Calculate where on the surface this character belongs
                            characterPoint = new PointF(newJustPoint.X + spacing, newJustPoint.Y);
                            if (Characters[i].characterString != " ")
                            {
                                Characters[i].Translate(characterPoint.X, characterPoint.Y);
                                Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        break;
                }
            }
        }

    }
}
