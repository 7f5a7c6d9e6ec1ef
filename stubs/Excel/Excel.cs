// Stand-in for Microsoft.Office.Interop.Excel (the Excel automation library), outside program that
// cannot be had here; written from its callers (ExcelHelper.cs, printFrm.cs, formsManageFrm.cs,
// Code/ExportExcelFiles.cs), called members only.
// Workbooks, sheets and cells are kept in memory. The one file format, for Workbooks.Open and
// Workbook.SaveAs, is UTF-8 tab-separated text: line n holds row n, its tab-separated fields are
// columns 1, 2, ...; a workbook of more than one sheet is written sheet after sheet, each preceded by a
// line "[SheetName]" (Open reads such a line, a line that is only "[...]", as the start of a sheet).
// A cell value is written as its text (Convert.ToString, invariant culture); a text starting with "'"
// (Excel's text prefix) is stored without it. Formats (Borders, Interior, HorizontalAlignment, Merge,
// PageSetup) are accepted and not kept in the file. PrintPreview, Visible and Quit do nothing.
// Installed as Excel's installer does it, when this library is first loaded (Installer below).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace System.Runtime.CompilerServices
{
    // Marks a module initializer (C# 9); .NET Framework 4.8 lacks the attribute.
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// What Excel 2003's installer leaves: Excel.exe in its folder (here the program's folder) and that folder
    /// as value Path of HKLM\SOFTWARE\Microsoft\Office\11.0\Excel\InstallRoot, where
    /// Code/ExportExcelFiles.cs looks for it. Mono keeps the registry in files (/etc/mono/registry).
    /// </summary>
    internal static class Installer
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Install()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            File.AppendAllText(folder + "Excel.exe", "");
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Office\11.0\Excel\InstallRoot"))
            {
                key.SetValue("Path", folder);
            }
        }
    }

    public enum XlHAlign { xlHAlignRight = -4152 }

    public enum XlSaveAsAccessMode { xlExclusive = 3 }

    public enum XlPlatform { xlMacintosh = 1 }

    public interface _Application
    {
        Application Application { get; }
        Workbooks Workbooks { get; }
        bool Visible { get; set; }
        void Quit();
    }

    public interface Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public Application Application { get { return this; } }
        public Workbooks Workbooks { get { return workbooks; } }
        public bool Visible { get; set; }
        public void Quit() { }
    }

    public class Workbooks
    {
        /// <summary>A new workbook with one empty sheet "Sheet1".</summary>
        public Workbook Add(object Template = null)
        {
            Workbook book = new Workbook();
            book.Worksheets.Add(new Worksheet("Sheet1"));
            return book;
        }

        /// <summary>Reads the file in the format described at the top of this file.</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            Workbook book = new Workbook();
            Worksheet sheet = null;
            int row = 0;
            foreach (string line in File.ReadAllLines(Filename, Encoding.UTF8))
            {
                if (line.Length > 1 && line.StartsWith("[") && line.EndsWith("]") && line.IndexOf('\t') < 0)
                {
                    sheet = new Worksheet(line.Substring(1, line.Length - 2));
                    book.Worksheets.Add(sheet);
                    row = 0;
                    continue;
                }
                if (sheet == null)
                {
                    sheet = new Worksheet("Sheet1");
                    book.Worksheets.Add(sheet);
                }
                row++;
                string[] fields = line.Split('\t');
                for (int col = 1; col <= fields.Length; col++)
                {
                    if (fields[col - 1].Length > 0)
                    {
                        sheet.SetValue(row, col, fields[col - 1]);
                    }
                }
            }
            if (sheet == null)
            {
                book.Worksheets.Add(new Worksheet("Sheet1"));
            }
            return book;
        }

        public void Close() { }
    }

    public class Workbook
    {
        private readonly Sheets sheets = new Sheets();

        public Sheets Sheets { get { return sheets; } }
        public Sheets Worksheets { get { return sheets; } }

        /// <summary>Writes every sheet's cells in the format described at the top of this file.</summary>
        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlExclusive,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null)
        {
            StringBuilder text = new StringBuilder();
            foreach (Worksheet sheet in sheets.List)
            {
                if (sheets.List.Count > 1)
                {
                    text.Append("[").Append(sheet.Name).Append("]\n");
                }
                sheet.Write(text);
            }
            File.WriteAllText((string)Filename, text.ToString(), new UTF8Encoding(false));
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null) { }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();

        /// <summary>Sheet by 1-based index.</summary>
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public object this[object Index] { get { return get_Item(Index); } }

        public object get_Item(object Index)
        {
            return List[Convert.ToInt32(Index) - 1];
        }

        internal void Add(Worksheet sheet)
        {
            sheet.Parent = this;
            List.Add(sheet);
        }
    }

    public class Worksheet
    {
        // cells by (row, column), both from 1
        internal readonly Dictionary<long, object> CellValues = new Dictionary<long, object>();
        internal Sheets Parent;
        private readonly PageSetup pageSetup = new PageSetup();

        internal Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public PageSetup PageSetup { get { return pageSetup; } }

        /// <summary>All cells; Cells[r, c] is the cell in row r, column c.</summary>
        public Range Cells { get { return new Range(this, 1, 1, 1, 1); } }

        /// <summary>The block between two cells given as addresses such as "A5" and "C5".</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            int r1, c1, r2, c2;
            ParseAddress((string)Cell1, out r1, out c1);
            if (Cell2 == null || Cell2 is System.Reflection.Missing)
            {
                r2 = r1;
                c2 = c1;
            }
            else
            {
                ParseAddress((string)Cell2, out r2, out c2);
            }
            return new Range(this, r1, c1, r2, c2);
        }

        /// <summary>Copies this sheet (cells and name) and puts the copy before Before or after After.</summary>
        public void Copy(object Before = null, object After = null)
        {
            Worksheet copy = new Worksheet(Name);
            foreach (KeyValuePair<long, object> cell in CellValues)
            {
                copy.CellValues.Add(cell.Key, cell.Value);
            }
            copy.Parent = Parent;
            Worksheet target = After as Worksheet;
            if (target != null)
            {
                Parent.List.Insert(Parent.List.IndexOf(target) + 1, copy);
            }
            else
            {
                target = Before as Worksheet;
                Parent.List.Insert(target != null ? Parent.List.IndexOf(target) : Parent.List.Count, copy);
            }
        }

        public void PrintPreview(object EnableChanges = null) { }

        internal object GetValue(int row, int col)
        {
            object value;
            CellValues.TryGetValue(Key(row, col), out value);
            return value;
        }

        internal void SetValue(int row, int col, object value)
        {
            string text = value as string;
            if (text != null && text.StartsWith("'"))
            {
                value = text.Substring(1);
            }
            if (value == null)
            {
                CellValues.Remove(Key(row, col));
            }
            else
            {
                CellValues[Key(row, col)] = value;
            }
        }

        internal void Write(StringBuilder text)
        {
            int rows = 0;
            foreach (long key in CellValues.Keys)
            {
                rows = Math.Max(rows, (int)(key >> 32));
            }
            for (int row = 1; row <= rows; row++)
            {
                int cols = 0;
                foreach (long key in CellValues.Keys)
                {
                    if ((int)(key >> 32) == row)
                    {
                        cols = Math.Max(cols, (int)(key & 0xFFFFFFFF));
                    }
                }
                for (int col = 1; col <= cols; col++)
                {
                    if (col > 1)
                    {
                        text.Append('\t');
                    }
                    text.Append(Convert.ToString(GetValue(row, col), CultureInfo.InvariantCulture));
                }
                text.Append('\n');
            }
        }

        private static long Key(int row, int col)
        {
            return ((long)row << 32) | (uint)col;
        }

        private static void ParseAddress(string address, out int row, out int col)
        {
            col = 0;
            int i = 0;
            while (i < address.Length && char.IsLetter(address[i]))
            {
                col = col * 26 + (char.ToUpperInvariant(address[i]) - 'A' + 1);
                i++;
            }
            row = int.Parse(address.Substring(i), CultureInfo.InvariantCulture);
        }
    }

    public class PageSetup
    {
        public object PrintArea { get; set; }
    }

    /// <summary>A block of cells from (row1, col1) to (row2, col2) of one sheet.</summary>
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row1, col1, row2, col2;
        private readonly Borders borders = new Borders();
        private readonly Interior interior = new Interior();

        internal Range(Worksheet sheet, int row1, int col1, int row2, int col2)
        {
            this.sheet = sheet;
            this.row1 = row1;
            this.col1 = col1;
            this.row2 = row2;
            this.col2 = col2;
        }

        /// <summary>The cell at (RowIndex, ColumnIndex) counted from this block's first cell; setting it sets that cell's value.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet, row1 + Convert.ToInt32(RowIndex) - 1, col1 + Convert.ToInt32(ColumnIndex) - 1, row1 + Convert.ToInt32(RowIndex) - 1, col1 + Convert.ToInt32(ColumnIndex) - 1); }
            set { sheet.SetValue(row1 + Convert.ToInt32(RowIndex) - 1, col1 + Convert.ToInt32(ColumnIndex) - 1, value); }
        }

        /// <summary>Value of the block's first cell.</summary>
        public object Value
        {
            get { return sheet.GetValue(row1, col1); }
            set { sheet.SetValue(row1, col1, value); }
        }

        public object Value2
        {
            get { return Value; }
            set { Value = value; }
        }

        public object Text
        {
            get { return Convert.ToString(Value, CultureInfo.InvariantCulture); }
        }

        public Borders Borders { get { return borders; } }
        public Interior Interior { get { return interior; } }
        public object HorizontalAlignment { get; set; }
        public object MergeCells { get; set; }

        public void Merge(object Across = null)
        {
            MergeCells = true;
        }
    }

    public class Borders
    {
        public object LineStyle { get; set; }
    }

    public class Interior
    {
        public object Color { get; set; }
    }
}
