// Stand-in for Excel (Excel can't be had here): a range of cells of a worksheet read by the stand-in, with Excel's
// indexing: Rows[i] and Columns[i] give the i-th whole row or column, Cells[k] the k-th cell counted along the rows from
// the range's top-left (it may lie outside the range), Cells[r, c] the cell at r, c from the top-left; End moves as
// Ctrl+arrow does. Only the members the code calls; it reads workbooks, so writing a value is not supported.
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelStandIn
{
    /// <summary>What one index of a range counts: cells, whole rows or whole columns.</summary>
    internal enum RangeKind { Cells, Rows, Columns }

    public class Range : Excel.Range
    {
        internal readonly Worksheet Sheet;
        internal readonly int Top, Left, Bottom, Right;
        private readonly RangeKind kind;

        internal Range(Worksheet sheet, int top, int left, int bottom, int right, RangeKind kind)
        {
            Sheet = sheet;
            Top = top;
            Left = left;
            Bottom = bottom;
            Right = right;
            this.kind = kind;
        }

        public Excel.Range Cells => new Range(Sheet, Top, Left, Bottom, Right, RangeKind.Cells);

        public int Row => Top;

        public int Column => Left;

        /// <summary>The number of rows, columns or cells, as the range counts them.</summary>
        public int Count =>
            kind == RangeKind.Rows ? Bottom - Top + 1 : kind == RangeKind.Columns ? Right - Left + 1 : checked((Bottom - Top + 1) * (Right - Left + 1));

        /// <summary>One index counts along the range's rows, columns or cells; two give a cell from the top-left.</summary>
        public object this[object RowIndex, [Optional] object ColumnIndex]
        {
            get
            {
                int i = Convert.ToInt32(RowIndex);
                if (ColumnIndex != null && ColumnIndex != Type.Missing)
                {
                    int r = Top + i - 1, c = Left + Convert.ToInt32(ColumnIndex) - 1;
                    return new Range(Sheet, r, c, r, c, RangeKind.Cells);
                }
                switch (kind)
                {
                    case RangeKind.Rows:
                        return new Range(Sheet, Top + i - 1, Left, Top + i - 1, Right, kind);
                    case RangeKind.Columns:
                        return new Range(Sheet, Top, Left + i - 1, Bottom, Left + i - 1, kind);
                    default:
                        int width = Right - Left + 1;
                        int row = Top + (i - 1) / width, column = Left + (i - 1) % width;
                        return new Range(Sheet, row, column, row, column, kind);
                }
            }
            set { throw new NotSupportedException("The Excel stand-in only reads workbooks."); }
        }

        /// <summary>The value of the range's first cell: null when empty, else a double, string, bool or DateTime.</summary>
        public object Value => Sheet.ValueAt(Top, Left);

        public object get_Value(object RangeValueDataType) => Value;

        public void set_Value(object RangeValueDataType, object p1)
        {
            throw new NotSupportedException("The Excel stand-in only reads workbooks.");
        }

        /// <summary>The first cell's value as text, "" when empty (number formats are not applied).</summary>
        public object Text => Convert.ToString(Value);

        /// <summary>End[direction], as the code indexes it.</summary>
        public Ends End => new Ends(this);

        /// <summary>
        /// From the first cell, as Ctrl+arrow: to the last filled cell of the block it is in when the next cell is filled
        /// too, else to the next filled cell, else to the sheet's edge.
        /// </summary>
        public Excel.Range get_End(Excel.XlDirection Direction)
        {
            int dr = Direction == Excel.XlDirection.xlUp ? -1 : Direction == Excel.XlDirection.xlDown ? 1 : 0;
            int dc = Direction == Excel.XlDirection.xlToLeft ? -1 : Direction == Excel.XlDirection.xlToRight ? 1 : 0;
            int r = Top, c = Left;
            bool inBlock = !Sheet.IsEmpty(r, c) && Inside(r + dr, c + dc) && !Sheet.IsEmpty(r + dr, c + dc);
            while (Inside(r + dr, c + dc))
            {
                r += dr;
                c += dc;
                if (inBlock && (!Inside(r + dr, c + dc) || Sheet.IsEmpty(r + dr, c + dc)))
                    break;
                if (!inBlock && !Sheet.IsEmpty(r, c))
                    break;
            }
            return new Range(Sheet, r, c, r, c, RangeKind.Cells);
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 1; i <= Count; i++)
                yield return this[i, Type.Missing];
        }

        private static bool Inside(int row, int column) => row >= 1 && row <= Worksheet.MaxRows && column >= 1 && column <= Worksheet.MaxColumns;

        public class Ends
        {
            private readonly Range range;

            internal Ends(Range range)
            {
                this.range = range;
            }

            public Excel.Range this[Excel.XlDirection Direction] => range.get_End(Direction);
        }
    }
}
