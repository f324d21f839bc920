// Stand-in for Microsoft.Office.Interop.Excel, which drives Excel through COM: only the members
// that the program's export calls. It keeps the cells of each sheet, and SaveAs writes the
// workbook to the file given as an XML Spreadsheet 2003 document (one Worksheet per sheet, its
// cells in row order), which spreadsheet programs open.
using System.Collections.Generic;
using System.Xml;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }

    public enum XlSheetType
    {
        xlWorksheet = -4167
    }

    public enum XlSaveAsAccessMode
    {
        xlShared = 2
    }

    public class Application
    {
        private readonly Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }

        public void Quit()
        {
            workbooks.Clear();
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks : List<Workbook>
    {
        /// <summary>
        /// A new workbook of one sheet.
        /// </summary>
        public Workbook Add(object Template)
        {
            // Template is ignored here; Excel uses it as the type or file that the new workbook is
            // based on.
            Workbook workbook = new Workbook();
            workbook.Worksheets.Add(null, null, 1, XlSheetType.xlWorksheet);
            base.Add(workbook);
            return workbook;
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();

        /// <summary>
        /// The sheet at this position, counted from 1.
        /// </summary>
        public object get_Item(object Index)
        {
            // Only a position works here; a sheet name, which Excel also accepts, fails the int
            // cast.
            return sheets[(int)Index - 1];
        }

        /// <summary>
        /// Adds Count new sheets before the sheet Before, or after the sheet After, or else first;
        /// returns the last one added.
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            int count = Count is int ? (int)Count : 1;
            int index = 0;
            if (Before is Worksheet)
                index = sheets.IndexOf((Worksheet)Before);
            else if (After is Worksheet)
                index = sheets.IndexOf((Worksheet)After) + 1;
            Worksheet added = null;
            for (int i = 0; i < count; i++)
            {
                added = new Worksheet();
                added.Name = "Feuil" + (sheets.Count + 1);
                sheets.Insert(index + i, added);
            }
            return added;
        }

        internal IEnumerable<Worksheet> All
        {
            get { return sheets; }
        }
    }

    public class Worksheet
    {
        private readonly Range cells = new Range();

        public string Name { get; set; }

        public Range Cells
        {
            get { return cells; }
        }
    }

    public class Range
    {
        private readonly SortedDictionary<int, SortedDictionary<int, object>> rows = new SortedDictionary<int, SortedDictionary<int, object>>();

        /// <summary>
        /// The value of the cell at this row and column, counted from 1; null when empty.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                // Reading gives the stored value, unlike Excel, where Cells[row, column] gives a
                // Range for that cell.
                SortedDictionary<int, object> row;
                object value;
                if (rows.TryGetValue((int)RowIndex, out row) && row.TryGetValue((int)ColumnIndex, out value))
                    return value;
                return null;
            }
            set
            {
                if (!rows.ContainsKey((int)RowIndex))
                    rows[(int)RowIndex] = new SortedDictionary<int, object>();
                rows[(int)RowIndex][(int)ColumnIndex] = value;
            }
        }

        internal SortedDictionary<int, SortedDictionary<int, object>> Rows
        {
            get { return rows; }
        }
    }

    public class Workbook
    {
        private const string Spreadsheet = "urn:schemas-microsoft-com:office:spreadsheet";
        private readonly Sheets worksheets = new Sheets();

        public Sheets Worksheets
        {
            get { return worksheets; }
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            // FileFormat, the passwords, AccessMode and the other options are ignored, whereas
            // Excel saves in the format that FileFormat gives.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            using (XmlWriter writer = XmlWriter.Create((string)Filename, settings))
            {
                writer.WriteStartDocument();
                writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                writer.WriteStartElement("Workbook", Spreadsheet);
                writer.WriteAttributeString("xmlns", "ss", null, Spreadsheet);
                foreach (Worksheet sheet in worksheets.All)
                {
                    writer.WriteStartElement("Worksheet", Spreadsheet);
                    writer.WriteAttributeString("Name", Spreadsheet, sheet.Name);
                    writer.WriteStartElement("Table", Spreadsheet);
                    foreach (KeyValuePair<int, SortedDictionary<int, object>> row in sheet.Cells.Rows)
                    {
                        writer.WriteStartElement("Row", Spreadsheet);
                        writer.WriteAttributeString("Index", Spreadsheet, row.Key.ToString());
                        foreach (KeyValuePair<int, object> cell in row.Value)
                        {
                            bool number = cell.Value is int || cell.Value is float || cell.Value is double || cell.Value is decimal;
                            writer.WriteStartElement("Cell", Spreadsheet);
                            writer.WriteAttributeString("Index", Spreadsheet, cell.Key.ToString());
                            writer.WriteStartElement("Data", Spreadsheet);
                            writer.WriteAttributeString("Type", Spreadsheet, number ? "Number" : "String");
                            writer.WriteString(number ? System.Convert.ToString(cell.Value, System.Globalization.CultureInfo.InvariantCulture) : System.Convert.ToString(cell.Value));
                            writer.WriteEndElement();
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
        }
    }
}
