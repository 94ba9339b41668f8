// Stand-in for Excel (Excel can't be had here): the application object behind ProgId Excel.Application, which
// Interaction.CreateObject makes from the plug-in's folder, its open workbooks and their worksheets. A workbook is read
// whole from its .xlsx (or .xls) file by ExcelDataReader and kept in memory; nothing is ever written back. It implements
// the plug-in's own interop interfaces (Microsoft.Office.Interop.Excel), only the members the code calls; a class that
// the code reaches through `dynamic` answers with its public members, so they are implemented publicly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using ExcelDataReader;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelStandIn
{
    [ProgId("Excel.Application")]
    public class Application : Excel.Application
    {
        private readonly Workbooks workbooks;

        public Application()
        {
            workbooks = new Workbooks(this);
        }

        public Excel.Workbooks Workbooks => workbooks;

        /// <summary>The sheets of the active workbook, the one opened last.</summary>
        public Excel.Sheets Worksheets
        {
            get
            {
                if (workbooks.Books.Count == 0)
                    throw new COMException("No workbook is open.");
                return workbooks.Books.Last().Worksheets;
            }
        }

        /// <summary>There is no window: the stand-in keeps the setting only.</summary>
        public bool Visible { get; set; }

        public void Quit()
        {
            foreach (Workbook book in workbooks.Books.ToList())
                book.Close(false);
        }

        /// <summary>The cells two ranges of one sheet share, or null.</summary>
        public Excel.Range Intersect(object Arg1, object Arg2)
        {
            Range a = (Range)Arg1, b = (Range)Arg2;
            if (a.Sheet != b.Sheet)
                throw new COMException("The ranges are on different sheets.");
            int top = Math.Max(a.Top, b.Top), left = Math.Max(a.Left, b.Left);
            int bottom = Math.Min(a.Bottom, b.Bottom), right = Math.Min(a.Right, b.Right);
            return top > bottom || left > right ? null : new Range(a.Sheet, top, left, bottom, right, RangeKind.Cells);
        }
    }

    public class Workbooks : Excel.Workbooks
    {
        internal readonly Application App;
        internal readonly List<Workbook> Books = new List<Workbook>();

        internal Workbooks(Application app)
        {
            App = app;
        }

        /// <summary>Reads the workbook; the other arguments of Excel's Open change nothing here.</summary>
        public Excel.Workbook Open(string Filename, [Optional] object UpdateLinks, [Optional] object ReadOnly, [Optional] object Format,
            [Optional] object Password, [Optional] object WriteResPassword, [Optional] object IgnoreReadOnlyRecommended, [Optional] object Origin,
            [Optional] object Delimiter, [Optional] object Editable, [Optional] object Notify, [Optional] object Converter, [Optional] object AddToMru,
            [Optional] object Local, [Optional] object CorruptLoad)
        {
            Workbook book = new Workbook(this, Filename);
            Books.Add(book);
            return book;
        }

        public IEnumerator GetEnumerator() => Books.GetEnumerator();
    }

    public class Workbook : Excel.Workbook
    {
        private readonly Workbooks owner;
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        internal Workbook(Workbooks owner, string fileName)
        {
            this.owner = owner;
            using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    Worksheet sheet = new Worksheet(this, reader.Name);
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                            row[i] = reader.GetValue(i);
                        sheet.Cells.Add(row);
                    }
                    sheets.Add(sheet);
                }
                while (reader.NextResult());
            }
            // Which sheet was active when the file was saved is not read: the first one is.
            ActiveSheet = sheets[0];
        }

        public object ActiveSheet { get; internal set; }

        /// <summary>Nothing is saved, whatever is asked: the workbook leaves the open ones.</summary>
        public void Close([Optional] object SaveChanges, [Optional] object Filename, [Optional] object RouteWorkbook)
        {
            owner.Books.Remove(this);
        }

        public Excel.Sheets Worksheets => new Sheets(sheets);
    }

    public class Sheets : Excel.Sheets
    {
        private readonly List<Worksheet> sheets;

        internal Sheets(List<Worksheet> sheets)
        {
            this.sheets = sheets;
        }

        public IEnumerator GetEnumerator() => sheets.GetEnumerator();
    }

    public class Worksheet : Excel.Worksheet
    {
        internal const int MaxRows = 1048576, MaxColumns = 16384;

        internal readonly Workbook Book;

        /// <summary>The cells' values by row, from A1; a row holds as many values as the widest row.</summary>
        internal readonly List<object[]> Cells = new List<object[]>();

        internal Worksheet(Workbook book, string name)
        {
            Book = book;
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>Makes the sheet the workbook's active one.</summary>
        public void Select(object Replace)
        {
            Book.ActiveSheet = this;
        }

        public Excel.Range Rows => new Range(this, 1, 1, MaxRows, MaxColumns, RangeKind.Rows);

        public Excel.Range Columns => new Range(this, 1, 1, MaxRows, MaxColumns, RangeKind.Columns);

        /// <summary>From the first to the last cell that holds a value; A1 on an empty sheet.</summary>
        public Excel.Range UsedRange
        {
            get
            {
                int top = 0, left = 0, bottom = 0, right = 0;
                for (int r = 1; r <= Cells.Count; r++)
                    for (int c = 1; c <= Cells[r - 1].Length; c++)
                        if (!IsEmpty(r, c))
                        {
                            top = top == 0 ? r : top;
                            left = left == 0 ? c : Math.Min(left, c);
                            bottom = r;
                            right = Math.Max(right, c);
                        }
                return top == 0 ? new Range(this, 1, 1, 1, 1, RangeKind.Cells) : new Range(this, top, left, bottom, right, RangeKind.Cells);
            }
        }

        /// <summary>A cell's value: null when empty, else a double, string, bool or DateTime.</summary>
        internal object ValueAt(int row, int column) =>
            row <= Cells.Count && column <= Cells[row - 1].Length ? Cells[row - 1][column - 1] : null;

        internal bool IsEmpty(int row, int column) => string.IsNullOrEmpty(Convert.ToString(ValueAt(row, column)));
    }
}
