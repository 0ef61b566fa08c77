// Stand-in for the Jet Excel provider behind System.Data.OleDb ("Microsoft.Jet.OLEDB.4.0",
// "Extended Properties=Excel 8.0"), which does not exist outside Windows. It keeps the type names
// and the few members the menu import/export uses, and reads and writes .xls workbooks through
// NPOI (HSSF). Statements understood:
//   SELECT * FROM [Sheet$] / [Sheet$A:IU]   the sheet, first row as column names, cells as text
//   CREATE TABLE [Sheet](col type, ...)     a new sheet whose first row holds the column names
//   INSERT INTO [Sheet] VALUES (?, ...)     appends one row from the parameters, as text
// The workbook is loaded on Open (when the file exists) and written back on Close/Dispose when a
// statement changed it.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    public sealed class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public sealed class OleDbConnection : IDisposable
    {
        private readonly string path;
        private IWorkbook workbook;
        internal bool Changed;

        /// <summary>
        /// Only the Data Source value is read, and Provider and Extended Properties such as HDR and
        /// IMEX are ignored. The real OleDbConnection uses them to choose the provider and its
        /// settings.
        /// </summary>
        public OleDbConnection(string connectionString)
        {
            Match m = Regex.Match(connectionString, "Data Source\\s*=\\s*(\"[^\"]*\"|[^;]*)", RegexOptions.IgnoreCase);
            path = m.Success ? m.Groups[1].Value.Trim().Trim('"') : "";
        }

        internal bool IsOpen
        {
            get { return workbook != null; }
        }

        public void Open()
        {
            // Calling Open on an open connection keeps the loaded workbook in this stub, whereas
            // the real OleDbConnection throws InvalidOperationException.
            if (workbook == null && File.Exists(path))
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    workbook = new HSSFWorkbook(fs);
                }
            }
            workbook = workbook ?? new HSSFWorkbook();
        }

        public void Close()
        {
            if (workbook != null && Changed)
            {
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    workbook.Write(fs);
                }
            }
            workbook = null;
            Changed = false;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>Lists the sheets as "Name$" in a TABLE_NAME column, sorted by name as Jet does.</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            // The schema and restrictions arguments are ignored, and only a TABLE_NAME column is
            // returned. The real Tables schema rowset also carries TABLE_TYPE and other columns.
            IWorkbook wb = Workbook;
            List<string> names = new List<string>();
            for (int i = 0; i < wb.NumberOfSheets; i++)
            {
                names.Add(wb.GetSheetName(i) + "$");
            }
            names.Sort(StringComparer.OrdinalIgnoreCase);
            DataTable dt = new DataTable("Tables");
            dt.Columns.Add("TABLE_NAME", typeof(string));
            foreach (string name in names)
            {
                dt.Rows.Add(name);
            }
            return dt;
        }

        internal IWorkbook Workbook
        {
            get
            {
                if (workbook == null)
                {
                    throw new InvalidOperationException("The connection is not open.");
                }
                return workbook;
            }
        }

        /// <summary>"[Menu_Item$A:IU]" gives Menu_Item: the bracketed name up to its '$'.</summary>
        internal static string SheetName(string sql, string keyword)
        {
            Match m = Regex.Match(sql, keyword + "\\s*\\[([^\\]]*)\\]", RegexOptions.IgnoreCase);
            if (!m.Success)
            {
                throw new ArgumentException("Statement not supported: " + sql);
            }
            string name = m.Groups[1].Value.Trim('\'');
            // A cell range after the '$', as in A:IU, is dropped, so the whole sheet is read. Jet
            // returns only the columns of the range.
            int dollar = name.LastIndexOf('$');
            return dollar >= 0 ? name.Substring(0, dollar) : name;
        }

        internal ISheet Sheet(string name)
        {
            ISheet sheet = Workbook.GetSheet(name);
            if (sheet == null)
            {
                throw new InvalidOperationException("Could not find the object '" + name + "$'. Make sure the object exists and that its name is spelt correctly.");
            }
            return sheet;
        }
    }

    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    public sealed class OleDbCommand
    {
        public OleDbCommand()
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        /// <summary>
        /// This is a plain list in this stub, whereas the real property is an
        /// OleDbParameterCollection.
        /// </summary>
        public List<OleDbParameter> Parameters { get; } = new List<OleDbParameter>();

        public int ExecuteNonQuery()
        {
            string sql = CommandText.Trim();
            if (sql.StartsWith("CREATE", StringComparison.OrdinalIgnoreCase))
            {
                string name = OleDbConnection.SheetName(sql, "TABLE");
                int open = sql.IndexOf('(');
                string[] columns = sql.Substring(open + 1, sql.LastIndexOf(')') - open - 1).Split(',');
                IRow header = Connection.Workbook.CreateSheet(name).CreateRow(0);
                for (int i = 0; i < columns.Length; i++)
                {
                    string column = columns[i].Trim().Split(' ')[0].Trim('[', ']');
                    header.CreateCell(i).SetCellValue(column);
                }
                Connection.Changed = true;
                return 0;
            }
            if (sql.StartsWith("INSERT", StringComparison.OrdinalIgnoreCase))
            {
                ISheet sheet = Connection.Sheet(OleDbConnection.SheetName(sql, "INTO"));
                IRow row = sheet.CreateRow(sheet.PhysicalNumberOfRows == 0 ? 0 : sheet.LastRowNum + 1);
                for (int i = 0; i < Parameters.Count; i++)
                {
                    object value = Parameters[i].Value;
                    if (value != null && value != DBNull.Value)
                    {
                        row.CreateCell(i).SetCellValue(Convert.ToString(value));
                    }
                }
                Connection.Changed = true;
                return 1;
            }
            throw new ArgumentException("Statement not supported: " + sql);
        }
    }

    public sealed class OleDbDataAdapter
    {
        private readonly string selectSql;
        private readonly OleDbConnection connection;

        public OleDbDataAdapter(string selectSql, OleDbConnection connection)
        {
            this.selectSql = selectSql;
            this.connection = connection;
        }

        /// <summary>
        /// Reads the sheet as text (HDR=Yes;IMEX=1): the first row names the columns, empty cells
        /// are DBNull, numbers keep their plain text ("12", "12.5"). Opens and closes the
        /// connection itself when it is closed, like DbDataAdapter.
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            bool wasClosed = !connection.IsOpen;
            if (wasClosed)
            {
                connection.Open();
            }
            try
            {
                ISheet sheet = connection.Sheet(OleDbConnection.SheetName(selectSql, "FROM"));
                int width = sheet.Cast<IRow>().Select(row => (int)row.LastCellNum).DefaultIfEmpty(0).Max();
                DataTable dt = new DataTable("Table");
                IRow header = sheet.GetRow(0);
                for (int c = 0; c < width; c++)
                {
                    string name = header == null ? "" : Text(header.GetCell(c)) as string;
                    name = string.IsNullOrEmpty(name) ? "F" + (c + 1) : name;
                    while (dt.Columns.Contains(name))
                    {
                        name += "1";
                    }
                    dt.Columns.Add(name, typeof(string));
                }
                for (int r = 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    DataRow dr = dt.NewRow();
                    for (int c = 0; c < width; c++)
                    {
                        dr[c] = row == null ? DBNull.Value : Text(row.GetCell(c));
                    }
                    dt.Rows.Add(dr);
                }
                dataSet.Tables.Add(dt);
                return dt.Rows.Count;
            }
            finally
            {
                if (wasClosed)
                {
                    connection.Close();
                }
            }
        }

        private static object Text(ICell cell)
        {
            if (cell == null)
            {
                return DBNull.Value;
            }
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Numeric:
                    return DateUtil.IsCellDateFormatted(cell) ? cell.DateCellValue.ToString() : cell.NumericCellValue.ToString();
                case CellType.Boolean:
                    return cell.BooleanCellValue.ToString();
                default:
                    return DBNull.Value;
            }
        }
    }
}
