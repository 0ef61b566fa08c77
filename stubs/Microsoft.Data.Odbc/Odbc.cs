// Stand-in for the old Microsoft ODBC .NET provider (namespace Microsoft.Data.Odbc) that the program
// was written against. Each type here only hands its calls on to System.Data.Odbc.
using System;
using System.Data;

namespace Microsoft.Data.Odbc
{
    public sealed class OdbcConnection : IDisposable
    {
        internal readonly System.Data.Odbc.OdbcConnection Inner;

        public OdbcConnection(string connectionString)
        {
            Inner = new System.Data.Odbc.OdbcConnection(connectionString);
        }

        public ConnectionState State { get { return Inner.State; } }

        public void Open() { Inner.Open(); }

        public void Close() { Inner.Close(); }

        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class OdbcParameter
    {
        internal readonly System.Data.Odbc.OdbcParameter Inner;

        public OdbcParameter(string name, object value)
        {
            Inner = new System.Data.Odbc.OdbcParameter(name, value ?? DBNull.Value);
        }
    }

    public sealed class OdbcParameterCollection
    {
        private readonly System.Data.Odbc.OdbcParameterCollection inner;

        internal OdbcParameterCollection(System.Data.Odbc.OdbcParameterCollection inner)
        {
            this.inner = inner;
        }

        public OdbcParameter Add(OdbcParameter parameter)
        {
            inner.Add(parameter.Inner);
            return parameter;
        }
    }

    public sealed class OdbcCommand : IDisposable
    {
        private readonly System.Data.Odbc.OdbcCommand inner;

        public OdbcCommand(string commandText, OdbcConnection connection)
        {
            inner = new System.Data.Odbc.OdbcCommand(commandText, connection.Inner);
            Parameters = new OdbcParameterCollection(inner.Parameters);
        }

        public OdbcParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }

        public object ExecuteScalar()
        {
            DataTable table = new DataTable();
            using (System.Data.Odbc.OdbcDataReader reader = inner.ExecuteReader())
            {
                OdbcDataAdapter.Load(reader, table);
            }
            return table.Rows.Count > 0 && table.Columns.Count > 0 ? table.Rows[0][0] : null;
        }

        internal System.Data.Odbc.OdbcDataReader ExecuteReader() { return inner.ExecuteReader(); }

        public void Dispose() { inner.Dispose(); }
    }

    /// <summary>
    /// Fills tables row by row. Text is read as the driver's UTF-8 bytes: Mono's System.Data.Odbc
    /// drops the last character of a text value that holds certain Chinese characters (those
    /// whose UTF-16 low byte is D8-DB) when it decodes the driver's UTF-16 itself.
    /// </summary>
    public sealed class OdbcDataAdapter : IDisposable
    {
        private readonly OdbcCommand command;

        public OdbcDataAdapter(string selectCommandText, OdbcConnection connection)
        {
            command = new OdbcCommand(selectCommandText, connection);
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable table = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
            return Fill(table);
        }

        public int Fill(DataTable dataTable)
        {
            using (System.Data.Odbc.OdbcDataReader reader = command.ExecuteReader())
            {
                return Load(reader, dataTable);
            }
        }

        internal static int Load(System.Data.Odbc.OdbcDataReader reader, DataTable table)
        {
            if (reader.FieldCount == 0)
            {
                return 0;
            }
            DataColumn[] columns = new DataColumn[reader.FieldCount];
            System.Collections.Generic.HashSet<string> used = new System.Collections.Generic.HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < columns.Length; i++)
            {
                // Repeated names are numbered as DbDataAdapter numbers them: name, name1, name2.
                string name = reader.GetName(i);
                string unique = name;
                for (int n = 1; used.Contains(unique); n++)
                {
                    unique = name + n;
                }
                used.Add(unique);
                columns[i] = table.Columns.Contains(unique) ? table.Columns[unique] : table.Columns.Add(unique, reader.GetFieldType(i));
            }
            int rows = 0;
            byte[] buffer = new byte[4096];
            while (reader.Read())
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < columns.Length; i++)
                {
                    row[columns[i]] = reader.GetFieldType(i) == typeof(string) ? ReadText(reader, i, buffer) : reader.GetValue(i);
                }
                table.Rows.Add(row);
                rows++;
            }
            table.AcceptChanges();
            return rows;
        }

        /// <summary>
        /// The value of text column i, or DBNull. GetBytes hands on the driver's bytes unchanged;
        /// on a NULL it fails with an InvalidCastException, after which IsDBNull answers true.
        /// </summary>
        private static object ReadText(System.Data.Odbc.OdbcDataReader reader, int i, byte[] buffer)
        {
            System.IO.MemoryStream text = new System.IO.MemoryStream();
            try
            {
                long read;
                while ((read = reader.GetBytes(i, text.Length, buffer, 0, buffer.Length)) > 0)
                {
                    text.Write(buffer, 0, (int)read);
                }
            }
            catch (InvalidCastException) when (reader.IsDBNull(i))
            {
                return DBNull.Value;
            }
            return System.Text.Encoding.UTF8.GetString(text.ToArray());
        }

        public void Dispose() { command.Dispose(); }
    }
}
