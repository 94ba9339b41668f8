/*
 * Lays out a string as a row of sign-lettering characters and draws it either onto a
 * System.Drawing Graphics surface or into an AutoCAD DBObjectCollection. A CreateWord overload
 * must run first on a fresh instance: it builds one Character per input char, gives each a width
 * and a gap (from pair spacing tables, or by spreading a fixed total width evenly), and records
 * the word's width, height and nine justification anchors. The draw methods read that state. Each
 * character's x offset is the sum of the earlier widths plus the gap stored on the character that
 * follows each one. That row is shifted by part of WordWidth and WordHeight chosen by the
 * Justification, then moved to the insertion point. The overloads that take offsets and an angle
 * also rotate each character through AdjustCharacterLocation; the shorter overloads only
 * translate.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Drawing;
using System.Windows;

using Autodesk.AutoCAD;
using Autodesk;

using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;

using GARDANIA.Reflection.TypeOperations;
using GARDANIA.AutoCAD;
using GARDANIA.AutoCAD.Entities;

namespace GARDANIA.MUTCD.Characters
{
    /// <summary>
    /// Single-use layout object: CreateWord appends to Characters, adds to WordWidth and adds keys
    /// to JustificationPoints, so one instance holds one word.
    /// </summary>
    public class Word
    {
        /// <summary>
        /// Creates the two collections up front so that CreateWord can call Add on them straight
        /// away; the numeric fields start at zero, which the width sum in CreateWord relies on.
        /// </summary>
        public Word()
        {
            Characters = new Collection<Character>();
            JustificationPoints = new Dictionary<Justification, PointF>();
        }
        /// <summary>
        /// Characters in the same order as the input string, spaces included, so index i here
        /// matches char i of the word and the layout loops can walk them in order.
        /// </summary>
        public System.Collections.ObjectModel.Collection<Character> Characters;
        /// <summary>
        /// Set to the input string's Length, so spaces and punctuation count; the fixed-width
        /// CreateWord divides the spare width by LetterCount minus one.
        /// </summary>
        public int LetterCount;
        /// <summary>
        /// Total advance of the word. The pair-spacing overload sums each character's width and gap
        /// into it; the fixed-width overload takes it as given. The justification shifts in every
        /// draw method are fractions of this value.
        /// </summary>
        public float WordWidth;
        /// <summary>
        /// Height of a sample "I" built at the requested height in characterSeries, not the tallest
        /// character in the word; vertical justification shifts use it.
        /// </summary>
        public float WordHeight;
        /// <summary>
        /// Series given to CreateWord. It is used for uppercase letters, digits and the sample "I",
        /// while lowercase letters and other chars with no case are built in CharacterSeries.Lower.
        /// </summary>
        public CharacterSeries characterSeries;
        /// <summary>
        /// Nine anchor points measured from the word's top-left at (0,0), with y growing toward the
        /// bottom row. Each draw method subtracts the same amounts when it justifies, though it
        /// computes them again instead of reading this dictionary.
        /// </summary>
        public Dictionary<Justification, PointF> JustificationPoints;

        /// <summary>
        /// Places one character for the rotating draw methods. CharacterNumber indexes Characters,
        /// FirstCharPoint is where the first character's origin goes before rotation, and every
        /// later character is pushed right along x from that point by the advance of its
        /// predecessors.
        /// </summary>
        private void AdjustCharacterLocation(PointF InsertionPoint, int CharacterNumber, PointF FirstCharPoint, float RotationAngle)
        {
            // The first character needs no advance, so it goes straight to FirstCharPoint, and it
            // is transformed even when it is a space.
            if (CharacterNumber == 0)
            {
                // The steps run in a fixed order: shift by the layout offset, rotate, then shift
                // to InsertionPoint. Swapping any two would change which position the rotation
                // acts on, and the characters would no longer line up along one rotated baseline.
                this.Characters[CharacterNumber].Translate(FirstCharPoint.X, FirstCharPoint.Y);
                this.Characters[CharacterNumber].Rotate(RotationAngle);
                this.Characters[CharacterNumber].Translate(InsertionPoint.X, InsertionPoint.Y);
            }
            else
            {
                // Advance along the baseline for the current character, rebuilt from scratch on
                // every call, so placing n characters costs about n squared over two additions.
                float charWidths = 0;
                for (int m = 0; m < CharacterNumber; m++)
                {
                    // The gap stored on a character is the gap before it, so gap m+1 is added
                    // after width m. Example: widths 3, 2, 4 and gaps 0, 1, 0.5 put character 2 at
                    // 3 + 1 + 2 + 0.5 = 6.5. Since m+1 never exceeds CharacterNumber, the index
                    // stays in range.
                    charWidths = charWidths + this.Characters[m].Width + this.Characters[m + 1].Spacing;
                }
                // Only x moves; every character shares the first character's y before rotation, so
                // the word stays on one baseline.
                var NewCharPoint = new PointF(FirstCharPoint.X + charWidths, FirstCharPoint.Y);
                // A space after the first position is left unmoved, but its width and gap still
                // count in the advance of every later character, so it still opens a gap.
                if (this.Characters[CharacterNumber].characterString != " ")
                {
                    this.Characters[CharacterNumber].Translate(NewCharPoint.X, NewCharPoint.Y);
                    this.Characters[CharacterNumber].Rotate(RotationAngle);
                    this.Characters[CharacterNumber].Translate(InsertionPoint.X, InsertionPoint.Y);
                }
            }
        }

        /// <summary>
        /// Builds the word using kerning-style gaps that depend on each pair of neighbouring chars,
        /// looked up in a Spacings table made for the series, height and spacing mode. It then sums
        /// the total width and fills the anchors. An empty string adds no characters and leaves
        /// WordWidth at zero.
        /// </summary>
        public void CreateWord(string Word, CharacterSeries Series, SpacingMode spacingMode, float CharacterHeight)
        {
            LetterCount = Word.Length;
            characterSeries = Series;
            // One spacing table for the whole word, so every pair is looked up at the same height
            // and mode.
            Spacings spacingParams = new Spacings(Series, CharacterHeight, spacingMode);
            // Digits equal their own lowercase form, so this list keeps them out of the Lower
            // series in the case test below.
            string[] numbers = new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0" };
            char[] characterArray = Word.ToCharArray();
            for (int i = 0; i < characterArray.Count(); i++)
            {
                // The first character has no predecessor to pair with, so it is built with a gap
                // of 0.
                if (i == 0)
                {
                    Character newChar = new Character();

                    // A char counts as lowercase when lowering it changes nothing and it is not a
                    // digit. "a" goes to Lower, "A" to characterSeries, "5" to characterSeries,
                    // and a space or a hyphen also goes to Lower because it has no case.
                    if (characterArray[i].ToString() == characterArray[i].ToString().ToLower() && !(numbers.Contains(characterArray[i].ToString())))
                    {
                        this.Characters.Add(newChar.BuildCharacter(characterArray[i].ToString(), CharacterHeight, 0f, CharacterSeries.Lower));
                    }
                    else
                    {
                        this.Characters.Add(newChar.BuildCharacter(characterArray[i].ToString(), CharacterHeight, 0f, characterSeries));
                    }
                }
                else
                {
                    // The gap for character i depends on the pair (previous char, this char), so
                    // the table can return tighter or wider gaps for particular neighbours.
                    string CurrentCharacter = characterArray[i - 1].ToString();
                    string NewCharacter = characterArray[i].ToString();
                    string NewCharLower = NewCharacter.ToLower();
                    float CharacterSpacing;

                    // Only the EMod series uses the separate lowercase spacing table. In every
                    // other series even lowercase letters are spaced with the upper table.
                    if (Series == CharacterSeries.EMod && NewCharacter == NewCharLower)
                    {
                        int digit;
                        // A one-char string parses as an int only for a digit, so "7" after "E"
                        // uses the upper table and "a" after "E" uses the lower one.
                        if (int.TryParse(NewCharacter, out digit))
                        {
                            CharacterSpacing = spacingParams.GetUpperSpacing(CurrentCharacter, NewCharacter);
                        }
                        else
                        {
                            CharacterSpacing = spacingParams.GetLowerSpacing(CurrentCharacter, NewCharacter);
                        }
                    }
                    else
                    {
                        // Uppercase chars in EMod, and every char in any other series, use the
                        // upper table.
                        CharacterSpacing = spacingParams.GetUpperSpacing(CurrentCharacter, NewCharacter);
                    }

                    Character newChar = new Character();

                    // Same case test as for the first character: Lower series for chars with no
                    // distinct uppercase form other than digits, characterSeries otherwise. The
                    // gap just computed is stored on the new character.
                    if (characterArray[i].ToString() == characterArray[i].ToString().ToLower() && !(numbers.Contains(characterArray[i].ToString())))
                    {
                        this.Characters.Add(newChar.BuildCharacter(characterArray[i].ToString(), CharacterHeight, CharacterSpacing, CharacterSeries.Lower));
                    }
                    else
                    {
                        this.Characters.Add(newChar.BuildCharacter(characterArray[i].ToString(), CharacterHeight, CharacterSpacing, characterSeries));
                    }
                }
            }

            // The first character's gap is 0 here, so the sum is all widths plus the gaps between
            // them. Example: widths 3, 2, 4 with gaps 0, 1, 0.5 give WordWidth 10.5.
            foreach (var charac in this.Characters)
            {
                // Adds onto the field's current value, so the result is only the word's width when
                // the field starts at zero, as on a new instance.
                WordWidth = WordWidth + charac.Width + charac.Spacing;
            }
            Character sampleCharacter = new Character();
            // Builds a throwaway "I" just to read its height. WordHeight therefore tracks the
            // series and requested height but ignores any taller or shorter glyphs in the word.
            WordHeight = sampleCharacter.BuildCharacter("I", CharacterHeight, 0f, characterSeries).Height;
            // Dictionary.Add throws ArgumentException on an existing key, so a second CreateWord
            // on the same instance fails here after it has already appended more characters.
            JustificationPoints.Add(Justification.TL, new PointF(0f, 0f));
            JustificationPoints.Add(Justification.TC, new PointF(WordWidth / 2f, 0f));
            JustificationPoints.Add(Justification.TR, new PointF(WordWidth, 0f));
            // Middle row uses half the height. For a word 10.5 wide and 4 high, ML is (0, 2) and
            // MC is (5.25, 2).
            JustificationPoints.Add(Justification.ML, new PointF(0f, WordHeight / 2f));
            JustificationPoints.Add(Justification.MC, new PointF(WordWidth / 2f, WordHeight / 2f));
            JustificationPoints.Add(Justification.MR, new PointF(WordWidth, WordHeight / 2f));
            // Bottom row sits at y = WordHeight, the same direction the draw methods subtract when
            // they move a word up for bottom justification.
            JustificationPoints.Add(Justification.BL, new PointF(0f, WordHeight));
            JustificationPoints.Add(Justification.BC, new PointF(WordWidth / 2f, WordHeight));
            JustificationPoints.Add(Justification.BR, new PointF(WordWidth, WordHeight));
        }

        /// <summary>
        /// Builds the word to fill an exact width. Characters are built with no gap, their widths
        /// are summed, and the leftover width is shared equally among the gaps. No pair spacing or
        /// lowercase series is used.
        /// </summary>
        public void CreateWord(string Word, CharacterSeries Series, float wordWidth, float CharacterHeight)
        {
            LetterCount = Word.Length;
            characterSeries = Series;
            char[] characterArray = Word.ToCharArray();
            float charactersWidth = 0f;
            for (int i = 0; i < characterArray.Count(); i++)
            {
                Character newChar = new Character();
                // Every char, lowercase or not, is built in characterSeries with a gap of 0,
                // unlike the pair-spacing overload.
                this.Characters.Add(newChar.BuildCharacter(characterArray[i].ToString(), CharacterHeight, 0f, characterSeries));
                // Reading back index i relies on Characters having been empty before this call, so
                // that the i-th added item sits at index i.
                charactersWidth += this.Characters[i].Width;
            }

            // The requested width is stored as given, not recomputed from the characters, so the
            // justification anchors use exactly this value.
            WordWidth = wordWidth;
            // Spare width per gap. Example: four letters whose widths sum to 8, with wordWidth 11,
            // give (11 - 8) / 3 = 1. If the widths exceed wordWidth the gap turns negative and
            // letters overlap. With one letter the divisor is 0, and float division gives infinity
            // or NaN rather than throwing.
            float additionalSpacing = (WordWidth - charactersWidth) / (float)(LetterCount - 1);
            foreach (var c in this.Characters)
            {
                // The first character gets the same gap, but the layout loops only read the gaps
                // of characters 1 and up, so the placed row spans exactly WordWidth.
                c.Spacing = additionalSpacing;
            }

            Character sampleCharacter = new Character();
            // Height is taken from a sample "I" exactly as in the pair-spacing overload, so both
            // overloads justify vertically in the same way.
            WordHeight = sampleCharacter.BuildCharacter("I", CharacterHeight, 0f, characterSeries).Height;
            // Same nine anchors as the other overload, measured against the fixed WordWidth.
            JustificationPoints.Add(Justification.TL, new PointF(0f, 0f));
            JustificationPoints.Add(Justification.TC, new PointF(WordWidth / 2f, 0f));
            JustificationPoints.Add(Justification.TR, new PointF(WordWidth, 0f));
            JustificationPoints.Add(Justification.ML, new PointF(0f, WordHeight / 2f));
            JustificationPoints.Add(Justification.MC, new PointF(WordWidth / 2f, WordHeight / 2f));
            JustificationPoints.Add(Justification.MR, new PointF(WordWidth, WordHeight / 2f));
            JustificationPoints.Add(Justification.BL, new PointF(0f, WordHeight));
            JustificationPoints.Add(Justification.BC, new PointF(WordWidth / 2f, WordHeight));
            JustificationPoints.Add(Justification.BR, new PointF(WordWidth, WordHeight));
        }

        /// <summary>
        /// Draws to a GDI+ Graphics with rotation. The offsets position the justified word relative
        /// to its anchor, RotationAngle turns it, and InsertionPoint moves it into place. Each
        /// character is transformed through AdjustCharacterLocation and then painted with the
        /// stroke and void brushes.
        /// </summary>
        public void DrawWord(PointF InsertionPoint, float HorizontalOffset, float VerticalOffset, float RotationAngle, Justification Justify, Graphics DrawTarget, SolidBrush StrokeBrush, SolidBrush VoidBrush)
        {
            for (int i = 0; i < this.Characters.Count; i++)
            {
                // The justification is rechecked for every character. A Justify value outside the
                // nine listed cases matches no case and draws nothing.
                switch (Justify)
                {
                    case Justification.TL:
                        {
                            // Top-left needs no shift; the offsets become the first character's
                            // point directly.
                            var PointATL = new PointF(HorizontalOffset, VerticalOffset);
                            AdjustCharacterLocation(InsertionPoint, i, PointATL, RotationAngle);
                            this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        break;
                    case Justification.TC:
                        {
                            // Centering subtracts half the width. With WordWidth 10 and a
                            // horizontal offset of 0 the first character starts at x = -5, so the
                            // word's midpoint lands on the offset.
                            var PointATC = new PointF(HorizontalOffset - WordWidth / 2f, VerticalOffset);
                            AdjustCharacterLocation(InsertionPoint, i, PointATC, RotationAngle);
                            this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        break;
                    case Justification.TR:
                        {
                            // Right justification subtracts the full width, so the end of the last
                            // character lands on the horizontal offset.
                            var PointATR2 = new PointF(HorizontalOffset - WordWidth, VerticalOffset);
                            AdjustCharacterLocation(InsertionPoint, i, PointATR2, RotationAngle);
                            this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        break;
                    case Justification.ML:
                        {
                            // Middle rows subtract half of WordHeight from y. With WordHeight 4
                            // and a vertical offset of 0 the baseline point is y = -2.
                            var PointAML = new PointF(HorizontalOffset, VerticalOffset - WordHeight / 2f);
                            AdjustCharacterLocation(InsertionPoint, i, PointAML, RotationAngle);
                            this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        break;
                    case Justification.MC:
                        {
                            // Both shifts at once. WordWidth 10, WordHeight 4 and offsets (1, 1)
                            // give a first point of (-4, -1) before rotation and insertion.
                            var PointAMC = new PointF(HorizontalOffset - WordWidth / 2f, VerticalOffset - WordHeight / 2f);
                            AdjustCharacterLocation(InsertionPoint, i, PointAMC, RotationAngle);
                            this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        break;
                    case Justification.MR:
                        {
                            // Middle-right: the full width comes off x and half the height off y.
                            var PointAMR = new PointF(HorizontalOffset - WordWidth, VerticalOffset - WordHeight / 2f);
                            AdjustCharacterLocation(InsertionPoint, i, PointAMR, RotationAngle);
                            this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        break;
                    case Justification.BL:
                        {
                            // Bottom rows subtract the full WordHeight, which matches the B
                            // anchors at y = WordHeight in JustificationPoints.
                            var PointABL = new PointF(HorizontalOffset, VerticalOffset - WordHeight);
                            AdjustCharacterLocation(InsertionPoint, i, PointABL, RotationAngle);
                            this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        break;
                    case Justification.BC:
                        {
                            // Bottom-center: half the width off x and the full height off y.
                            var PointABC = new PointF(HorizontalOffset - WordWidth / 2f, VerticalOffset - WordHeight);
                            AdjustCharacterLocation(InsertionPoint, i, PointABC, RotationAngle);
                            this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        break;
                    case Justification.BR:
                        {
                            // Bottom-right subtracts both full dimensions. This is the same as
                            // offset minus the BR anchor (WordWidth, WordHeight).
                            var PointABR = new PointF(HorizontalOffset - WordWidth, VerticalOffset - WordHeight);
                            AdjustCharacterLocation(InsertionPoint, i, PointABR, RotationAngle);
                            this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Draws to a GDI+ Graphics with no rotation or offsets. Characters are only translated, to
        /// InsertionPoint shifted by the justification, and the advance arithmetic of
        /// AdjustCharacterLocation is repeated inline for each case.
        /// </summary>
        public void DrawWord(PointF InsertionPoint, Justification Justify, Graphics DrawTarget, SolidBrush StrokeBrush, SolidBrush VoidBrush)
        {
            for (int i = 0; i < this.Characters.Count; i++)
            {
                switch (Justify)
                {
                    case Justification.TL:
                        // The first character is translated and drawn without a space check, so a
                        // leading space is still passed to DrawCharacter.
                        if (i == 0)
                        {
                            this.Characters[i].Translate(InsertionPoint.X, InsertionPoint.Y);
                            this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                        }
                        else
                        {
                            // Same advance as AdjustCharacterLocation: each earlier width plus the
                            // gap stored on the character after it.
                            float charWidths2 = 0f;
                            for (int j = 0; j < i; j++)
                            {
                                charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                            }
                            PointF NewCharPoint = new PointF(InsertionPoint.X + charWidths2, InsertionPoint.Y);
                            // Later spaces are neither moved nor drawn, yet their width and gap
                            // still push the following characters right.
                            if (this.Characters[i].characterString != " ")
                            {
                                this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                        }
                        break;
                    case Justification.TC:
                        {
                            // Top-center start point: InsertionPoint moved left by half of
                            // WordWidth. With X 20 and WordWidth 10 the row starts at x = 15.
                            PointF InitialTC = new PointF(InsertionPoint.X - WordWidth / 2f, InsertionPoint.Y);
                            if (i == 0)
                            {
                                this.Characters[i].Translate(InitialTC.X, InitialTC.Y);
                                this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                            else
                            {
                                float charWidths2 = 0f;
                                for (int j = 0; j < i; j++)
                                {
                                    charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                                }
                                PointF NewCharPoint = new PointF(InitialTC.X + charWidths2, InitialTC.Y);
                                if (this.Characters[i].characterString != " ")
                                {
                                    this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                    this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                                }
                            }
                        }
                        break;
                    case Justification.TR:
                        {
                            // Top-right start point: the row ends at InsertionPoint.X because the
                            // whole WordWidth is subtracted.
                            PointF InitialTR = new PointF(InsertionPoint.X - WordWidth, InsertionPoint.Y);
                            if (i == 0)
                            {
                                this.Characters[i].Translate(InitialTR.X, InitialTR.Y);
                                this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                            else
                            {
                                float charWidths2 = 0f;
                                for (int j = 0; j < i; j++)
                                {
                                    charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                                }
                                PointF NewCharPoint = new PointF(InitialTR.X + charWidths2, InitialTR.Y);
                                if (this.Characters[i].characterString != " ")
                                {
                                    this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                    this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                                }
                            }
                        }
                        break;
                    case Justification.ML:
                        {
                            // Middle-left start point: only y moves, up by half of WordHeight.
                            PointF InitialML = new PointF(InsertionPoint.X, InsertionPoint.Y - WordHeight / 2f);
                            if (i == 0)
                            {
                                this.Characters[i].Translate(InitialML.X, InitialML.Y);
                                this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                            else
                            {
                                float charWidths2 = 0f;
                                for (int j = 0; j < i; j++)
                                {
                                    charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                                }
                                PointF NewCharPoint = new PointF(InitialML.X + charWidths2, InitialML.Y);
                                if (this.Characters[i].characterString != " ")
                                {
                                    this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                    this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                                }
                            }
                        }
                        break;
                    case Justification.MC:
                        {
                            // Middle-center start point. InsertionPoint (20, 10) with WordWidth 10
                            // and WordHeight 4 starts the row at (15, 8), so (20, 10) is the
                            // word's center.
                            PointF InitialMC = new PointF(InsertionPoint.X - WordWidth / 2f, InsertionPoint.Y - WordHeight / 2f);
                            if (i == 0)
                            {
                                this.Characters[i].Translate(InitialMC.X, InitialMC.Y);
                                this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                            else
                            {
                                float charWidths2 = 0f;
                                for (int j = 0; j < i; j++)
                                {
                                    charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                                }
                                PointF NewCharPoint = new PointF(InitialMC.X + charWidths2, InitialMC.Y);
                                if (this.Characters[i].characterString != " ")
                                {
                                    this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                    this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                                }
                            }
                        }
                        break;
                    case Justification.MR:
                        {
                            // Middle-right start point: the full width comes off x and half the
                            // height off y.
                            PointF InitialMR = new PointF(InsertionPoint.X - WordWidth, InsertionPoint.Y - WordHeight / 2f);
                            if (i == 0)
                            {
                                this.Characters[i].Translate(InitialMR.X, InitialMR.Y);
                                this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                            else
                            {
                                float charWidths2 = 0f;
                                for (int j = 0; j < i; j++)
                                {
                                    charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                                }
                                PointF NewCharPoint = new PointF(InitialMR.X + charWidths2, InitialMR.Y);
                                if (this.Characters[i].characterString != " ")
                                {
                                    this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                    this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                                }
                            }
                        }
                        break;
                    case Justification.BL:
                        {
                            // Bottom-left start point: y moves up by the full WordHeight, so
                            // InsertionPoint marks the word's lower-left corner.
                            PointF InitialBL = new PointF(InsertionPoint.X, InsertionPoint.Y - WordHeight);
                            if (i == 0)
                            {
                                this.Characters[i].Translate(InitialBL.X, InitialBL.Y);
                                this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                            else
                            {
                                float charWidths2 = 0f;
                                for (int j = 0; j < i; j++)
                                {
                                    charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                                }
                                PointF NewCharPoint = new PointF(InitialBL.X + charWidths2, InitialBL.Y);
                                if (this.Characters[i].characterString != " ")
                                {
                                    this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                    this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                                }
                            }
                        }
                        break;
                    case Justification.BC:
                        {
                            // Bottom-center start point: half the width off x and the full height
                            // off y.
                            PointF InitialBC = new PointF(InsertionPoint.X - WordWidth / 2f, InsertionPoint.Y - WordHeight);
                            if (i == 0)
                            {
                                this.Characters[i].Translate(InitialBC.X, InitialBC.Y);
                                this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                            else
                            {
                                float charWidths2 = 0f;
                                for (int j = 0; j < i; j++)
                                {
                                    charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                                }
                                PointF NewCharPoint = new PointF(InitialBC.X + charWidths2, InitialBC.Y);
                                if (this.Characters[i].characterString != " ")
                                {
                                    this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                    this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                                }
                            }
                        }
                        break;
                    case Justification.BR:
                        {
                            // Bottom-right start point: both full dimensions are subtracted, so
                            // InsertionPoint marks the lower-right corner.
                            PointF InitialBR = new PointF(InsertionPoint.X - WordWidth, InsertionPoint.Y - WordHeight);
                            if (i == 0)
                            {
                                this.Characters[i].Translate(InitialBR.X, InitialBR.Y);
                                this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                            }
                            else
                            {
                                float charWidths2 = 0f;
                                for (int j = 0; j < i; j++)
                                {
                                    charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                                }
                                PointF NewCharPoint = new PointF(InitialBR.X + charWidths2, InitialBR.Y);
                                if (this.Characters[i].characterString != " ")
                                {
                                    this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                    this.Characters[i].DrawCharacter(DrawTarget, StrokeBrush, VoidBrush);
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// AutoCAD version of the rotating draw. Placement matches the GDI+ overload, but each
        /// character goes through DrawCharacterToACAD with the SignEntities collection, the brushes
        /// and the wHatch flag.
        /// </summary>
        public void DrawWordToACAD(PointF InsertionPoint, float HorizontalOffset, float VerticalOffset, float RotationAngle, Justification Justify, Autodesk.AutoCAD.DatabaseServices.DBObjectCollection SignEntities, System.Drawing.SolidBrush StrokeBrush, System.Drawing.SolidBrush VoidBrush, bool wHatch)
        {
            // Rebuilding the advance for each character inside AdjustCharacterLocation makes this
            // loop quadratic in the word length, like the GDI+ overloads.
            for (int i = 0; i < this.Characters.Count; i++)
            {
                switch (Justify)
                {
                    case Justification.TL:
                        // Spaces are skipped before any transform, including a space in the first
                        // position, yet later characters still leave room for them because the
                        // advance sums every earlier width.
                        if (this.Characters[i].characterString != " ")
                        {
                            var PointATL = new PointF(HorizontalOffset, VerticalOffset);
                            AdjustCharacterLocation(InsertionPoint, i, PointATL, RotationAngle);
                            // wHatch is only passed through to the character; this method does not
                            // read it.
                            this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                    case Justification.TC:
                        if (this.Characters[i].characterString != " ")
                        {
                            // Same horizontal centering as the GDI+ rotating overload: half of
                            // WordWidth comes off the horizontal offset before rotation.
                            var PointATC = new PointF(HorizontalOffset - WordWidth / 2f, VerticalOffset);
                            AdjustCharacterLocation(InsertionPoint, i, PointATC, RotationAngle);
                            this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                    case Justification.TR:
                        if (this.Characters[i].characterString != " ")
                        {
                            var PointATR2 = new PointF(HorizontalOffset - WordWidth, VerticalOffset);
                            AdjustCharacterLocation(InsertionPoint, i, PointATR2, RotationAngle);
                            this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                    case Justification.ML:
                        if (this.Characters[i].characterString != " ")
                        {
                            var PointAML = new PointF(HorizontalOffset, VerticalOffset - WordHeight / 2f);
                            AdjustCharacterLocation(InsertionPoint, i, PointAML, RotationAngle);
                            this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                    case Justification.MC:
                        if (this.Characters[i].characterString != " ")
                        {
                            // Middle-center shifts both axes by half, so the point
                            // (HorizontalOffset, VerticalOffset) becomes the word's center before
                            // rotation and insertion.
                            var PointAMC = new PointF(HorizontalOffset - WordWidth / 2f, VerticalOffset - WordHeight / 2f);
                            AdjustCharacterLocation(InsertionPoint, i, PointAMC, RotationAngle);
                            this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                    case Justification.MR:
                        if (this.Characters[i].characterString != " ")
                        {
                            var PointAMR = new PointF(HorizontalOffset - WordWidth, VerticalOffset - WordHeight / 2f);
                            AdjustCharacterLocation(InsertionPoint, i, PointAMR, RotationAngle);
                            this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                    case Justification.BL:
                        if (this.Characters[i].characterString != " ")
                        {
                            // Bottom-left moves the row up by the full WordHeight so the offset
                            // point marks the word's lower-left corner.
                            var PointABL = new PointF(HorizontalOffset, VerticalOffset - WordHeight);
                            AdjustCharacterLocation(InsertionPoint, i, PointABL, RotationAngle);
                            this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                    case Justification.BC:
                        if (this.Characters[i].characterString != " ")
                        {
                            var PointABC = new PointF(HorizontalOffset - WordWidth / 2f, VerticalOffset - WordHeight);
                            AdjustCharacterLocation(InsertionPoint, i, PointABC, RotationAngle);
                            this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                    case Justification.BR:
                        if (this.Characters[i].characterString != " ")
                        {
                            // Bottom-right subtracts both full dimensions, which equals the
                            // offsets minus the BR anchor.
                            var PointABR = new PointF(HorizontalOffset - WordWidth, VerticalOffset - WordHeight);
                            AdjustCharacterLocation(InsertionPoint, i, PointABR, RotationAngle);
                            this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// AutoCAD version of the translate-only draw. Each justification computes a start point
        /// from InsertionPoint, places the first character there, places later ones by the summed
        /// advance and hands each placed character to DrawCharacterToACAD.
        /// </summary>
        public void DrawWordToACAD(PointF InsertionPoint, Justification Justify, Autodesk.AutoCAD.DatabaseServices.DBObjectCollection SignEntities, System.Drawing.SolidBrush StrokeBrush, System.Drawing.SolidBrush VoidBrush, bool wHatch)
        {
            for (int i = 0; i < this.Characters.Count; i++)
            {
                switch (Justify)
                {
                    case Justification.TL:
                        // In the top-left case a leading space is skipped like any other space.
                        if (i == 0)
                        {
                            if (this.Characters[i].characterString != " ")
                            {
                                this.Characters[i].Translate(InsertionPoint.X, InsertionPoint.Y);
                                this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        else
                        {
                            // Advance for character i: earlier widths plus the gap stored on the
                            // character after each one, as in every other draw path.
                            float charWidths2 = 0f;
                            for (int j = 0; j < i; j++)
                            {
                                charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                            }
                            PointF NewCharPoint = new PointF(InsertionPoint.X + charWidths2, InsertionPoint.Y);
                            // Spaces after the first position are not added to SignEntities but
                            // still take up their width in the row.
                            if (this.Characters[i].characterString != " ")
                            {
                                this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                            }
                        }
                        break;
                    case Justification.TC:
                        {
                            // Top-center start point: InsertionPoint shifted left by half of
                            // WordWidth.
                            PointF InitialTC = new PointF(InsertionPoint.X - WordWidth / 2f, InsertionPoint.Y);
                            if (i == 0)
                            {
                                if (this.Characters[i].characterString != "")
                                {
                                    this.Characters[i].Translate(InitialTC.X, InitialTC.Y);
                                    this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                                }
                            }
                            else
                            {
                                float charWidths2 = 0f;
                                for (int j = 0; j < i; j++)
                                {
                                    charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                                }
                                PointF NewCharPoint = new PointF(InitialTC.X + charWidths2, InitialTC.Y);
                                if (this.Characters[i].characterString != " ")
                                {
                                    this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                    this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                                }
                            }
                        }
                        break;
                    case Justification.TR:
                        {
                            // Top-right start point: the row ends at InsertionPoint.X.
                            PointF InitialTR = new PointF(InsertionPoint.X - WordWidth, InsertionPoint.Y);
                            if (i == 0)
                            {
                                if (this.Characters[i].characterString != "")
                                {
                                    this.Characters[i].Translate(InitialTR.X, InitialTR.Y);
                                    this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                                }
                            }
                            else
                            {
                                float charWidths2 = 0f;
                                for (int j = 0; j < i; j++)
                                {
                                    charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                                }
                                PointF NewCharPoint = new PointF(InitialTR.X + charWidths2, InitialTR.Y);
                                if (this.Characters[i].characterString != " ")
                                {
                                    this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                    this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                                }
                            }
                        }
                        break;
                    case Justification.ML:
                        {
                            // Middle-left start point: the row is raised by half of WordHeight.
                            PointF InitialML = new PointF(InsertionPoint.X, InsertionPoint.Y - WordHeight / 2f);
                            if (i == 0)
                            {
                                if (this.Characters[i].characterString != "")
                                {
                                    this.Characters[i].Translate(InitialML.X, InitialML.Y);
                                    this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                                }
                            }
                            else
                            {
                                float charWidths2 = 0f;
                                for (int j = 0; j < i; j++)
                                {
                                    charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                                }
                                PointF NewCharPoint = new PointF(InitialML.X + charWidths2, InitialML.Y);
                                if (this.Characters[i].characterString != " ")
                                {
                                    this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                    this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                                }
                            }
                        }
                        break;
                    case Justification.MC:
                        {
                            // Middle-center start point, the word's center at InsertionPoint.
                            // WordWidth 8, WordHeight 3 and InsertionPoint (0, 0) give a start of
                            // (-4, -1.5).
                            PointF InitialMC = new PointF(InsertionPoint.X - WordWidth / 2f, InsertionPoint.Y - WordHeight / 2f);
                            if (i == 0)
                            {
                                if (this.Characters[i].characterString != "")
                                {
                                    this.Characters[i].Translate(InitialMC.X, InitialMC.Y);
                                    this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                                }
                            }
                            else
                            {
                                float charWidths2 = 0f;
                                for (int j = 0; j < i; j++)
                                {
                                    charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                                }
                                PointF NewCharPoint = new PointF(InitialMC.X + charWidths2, InitialMC.Y);
                                if (this.Characters[i].characterString != " ")
                                {
                                    this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                    this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                                }
                            }
                        }
                        break;
                    case Justification.MR:
                        {
                            // Middle-right start point: the full width comes off x and half the
                            // height off y.
                            PointF InitialMR = new PointF(InsertionPoint.X - WordWidth, InsertionPoint.Y - WordHeight / 2f);
                            if (i == 0)
                            {
                                if (this.Characters[i].characterString != "")
                                {
                                    this.Characters[i].Translate(InitialMR.X, InitialMR.Y);
                                    this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                                }
                            }
                            else
                            {
                                float charWidths2 = 0f;
                                for (int j = 0; j < i; j++)
                                {
                                    charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                                }
                                PointF NewCharPoint = new PointF(InitialMR.X + charWidths2, InitialMR.Y);
                                if (this.Characters[i].characterString != " ")
                                {
                                    this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                    this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                                }
                            }
                        }
                        break;
                    case Justification.BL:
                        {
                            // Bottom-left start point: the row is raised by the full WordHeight.
                            PointF InitialBL = new PointF(InsertionPoint.X, InsertionPoint.Y - WordHeight);
                            if (i == 0)
                            {
                                if (this.Characters[i].characterString != "")
                                {
                                    this.Characters[i].Translate(InitialBL.X, InitialBL.Y);
                                    this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                                }
                            }
                            else
                            {
                                float charWidths2 = 0f;
                                for (int j = 0; j < i; j++)
                                {
                                    charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                                }
                                PointF NewCharPoint = new PointF(InitialBL.X + charWidths2, InitialBL.Y);
                                if (this.Characters[i].characterString != " ")
                                {
                                    this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                    this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                                }
                            }
                        }
                        break;
                    case Justification.BC:
                        {
                            // Bottom-center start point: half the width off x and the full height
                            // off y.
                            PointF InitialBC = new PointF(InsertionPoint.X - WordWidth / 2f, InsertionPoint.Y - WordHeight);
                            if (i == 0)
                            {
                                if (this.Characters[i].characterString != "")
                                {
                                    this.Characters[i].Translate(InitialBC.X, InitialBC.Y);
                                    this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                                }
                            }
                            else
                            {
                                float charWidths2 = 0f;
                                for (int j = 0; j < i; j++)
                                {
                                    charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                                }
                                PointF NewCharPoint = new PointF(InitialBC.X + charWidths2, InitialBC.Y);
                                if (this.Characters[i].characterString != " ")
                                {
                                    this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                    this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                                }
                            }
                        }
                        break;
                    case Justification.BR:
                        {
                            // Bottom-right start point: both full dimensions are subtracted, so
                            // InsertionPoint marks the lower-right corner.
                            PointF InitialBR = new PointF(InsertionPoint.X - WordWidth, InsertionPoint.Y - WordHeight);
                            if (i == 0)
                            {
                                if (this.Characters[i].characterString != "")
                                {
                                    this.Characters[i].Translate(InitialBR.X, InitialBR.Y);
                                    this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                                }
                            }
                            else
                            {
                                float charWidths2 = 0f;
                                for (int j = 0; j < i; j++)
                                {
                                    charWidths2 = charWidths2 + this.Characters[j].Width + this.Characters[j + 1].Spacing;
                                }
                                PointF NewCharPoint = new PointF(InitialBR.X + charWidths2, InitialBR.Y);
                                // Last case follows the same pattern: later spaces are skipped,
                                // and every other character is translated to its advance and added
                                // through DrawCharacterToACAD.
                                if (this.Characters[i].characterString != " ")
                                {
                                    this.Characters[i].Translate(NewCharPoint.X, NewCharPoint.Y);
                                    this.Characters[i].DrawCharacterToACAD(SignEntities, StrokeBrush, VoidBrush, wHatch);
                                }
                            }
                        }
                        break;
                }
            }
        }
    }
}
