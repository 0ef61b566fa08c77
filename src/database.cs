using System;
using System.Configuration;
using System.Data;
using System.Text;
using Microsoft.Data.Odbc;

namespace CyveTix
{
    /// <summary>
    /// Access to the MariaDB database over ODBC. All screens share one connection, built from the
    /// ConnectionString setting in App.config. Callers never close it.
    /// </summary>
    public static class database
    {
        private static OdbcConnection conn;

        /// <summary>
        /// Returns the shared connection, opening it first when it has never been opened or when
        /// it is closed or broken. Throws when the database cannot be reached.
        /// </summary>
        public static OdbcConnection openConnection()
        {
            if (conn != null && conn.State == ConnectionState.Open)
            {
                return conn;
            }
            if (conn != null)
            {
                try
                {
                    conn.Dispose();
                }
                catch (Exception ex)
                {
                    ex.GetBaseException();
                }
                conn = null;
            }
            OdbcConnection c = new OdbcConnection(ConfigurationManager.AppSettings["ConnectionString"]);
            c.Open();
            conn = c;
            return conn;
        }

        /// <summary>
        /// Runs any statement and returns its rows. Never throws and never returns null: an error
        /// or a statement without a result set gives an empty table.
        /// </summary>
        public static DataTable getTableFromSql(string sql)
        {
            DataTable dt = new DataTable();
            try
            {
                OdbcDataAdapter adapter = new OdbcDataAdapter(sql, openConnection());
                adapter.Fill(dt);
                adapter.Dispose();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                dt = new DataTable();
            }
            return dt;
        }

        /// <summary>
        /// First column of the first row as text, "" when there is no row or the value is null.
        /// BIT(1) columns arrive as bool and read "True"/"False"; a bit literal (b'1') arrives as
        /// a one-byte array and reads the same way.
        /// </summary>
        public static string queryValue(string sql)
        {
            DataTable dt = getTableFromSql(sql);
            if (dt.Rows.Count == 0 || dt.Columns.Count == 0)
            {
                return "";
            }
            object v = dt.Rows[0][0];
            if (v == null || v == DBNull.Value)
            {
                return "";
            }
            byte[] bytes = v as byte[];
            if (bytes != null)
            {
                if (bytes.Length == 1 && bytes[0] <= 1)
                {
                    return bytes[0] == 1 ? "True" : "False";
                }
                return Encoding.UTF8.GetString(bytes);
            }
            return v.ToString();
        }

        /// <summary>
        /// The first value at or above start that no row of table holds in column, or -1 when the
        /// lookup fails. table and column are names chosen by the program, never user input.
        /// </summary>
        public static int getId(string table, string column, int start)
        {
            // A failed lookup counts as taken here; the query below then fails too and gives -1.
            if (!isFKUsed(table, column, start))
            {
                return start;
            }
            try
            {
                // start is taken, so the first free value follows the end of the run of taken
                // values that begins at start: the smallest taken value whose successor is free.
                OdbcCommand cmd = new OdbcCommand("select min(a.`" + column + "`) + 1 from `" + table + "` a where a.`" + column + "` >= ?"
                    + " and not exists (select 1 from `" + table + "` b where b.`" + column + "` = a.`" + column + "` + 1)", openConnection());
                cmd.Parameters.Add(new OdbcParameter("start", start));
                object v = cmd.ExecuteScalar();
                cmd.Dispose();
                if (v == null || v == DBNull.Value)
                {
                    return -1;
                }
                return Convert.ToInt32(v);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// The integer in s, 0 for null, empty or unreadable text. A decimal such as "2.00" gives
        /// its whole part.
        /// </summary>
        public static int ParseInt(string s)
        {
            if (s == null)
            {
                return 0;
            }
            int i;
            if (int.TryParse(s.Trim(), out i))
            {
                return i;
            }
            decimal d;
            if (decimal.TryParse(s.Trim(), System.Globalization.NumberStyles.Number,
                System.Globalization.CultureInfo.InvariantCulture, out d) && d >= int.MinValue && d <= int.MaxValue)
            {
                return (int)d;
            }
            return 0;
        }

        /// <summary>Runs sql with its ? placeholders bound to values, in order; returns the rows it changed.</summary>
        internal static int Exec(string sql, params object[] values)
        {
            using (OdbcCommand cmd = Command(sql, values))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>The first column of the first row sql gives, its ? placeholders bound to values.</summary>
        internal static object Scalar(string sql, params object[] values)
        {
            using (OdbcCommand cmd = Command(sql, values))
            {
                return cmd.ExecuteScalar();
            }
        }

        private static OdbcCommand Command(string sql, object[] values)
        {
            OdbcCommand cmd = new OdbcCommand(sql, openConnection());
            foreach (object v in values)
            {
                cmd.Parameters.Add(new OdbcParameter("?", v));
            }
            return cmd;
        }

        /// <summary>
        /// True when a row of table holds value in column. A failed lookup also answers true, so
        /// a row is never deleted while its use is unknown.
        /// </summary>
        public static bool isFKUsed(string table, string column, int value)
        {
            try
            {
                OdbcCommand cmd = new OdbcCommand("select count(*) from `" + table + "` where `" + column + "` = ?", openConnection());
                cmd.Parameters.Add(new OdbcParameter("value", value));
                int n = Convert.ToInt32(cmd.ExecuteScalar());
                cmd.Dispose();
                return n > 0;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                return true;
            }
        }
    }
}
