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

        public object ExecuteScalar() { return inner.ExecuteScalar(); }

        public void Dispose() { inner.Dispose(); }
    }

    public sealed class OdbcDataAdapter : IDisposable
    {
        private readonly System.Data.Odbc.OdbcDataAdapter inner;

        public OdbcDataAdapter(string selectCommandText, OdbcConnection connection)
        {
            inner = new System.Data.Odbc.OdbcDataAdapter(selectCommandText, connection.Inner);
        }

        public int Fill(DataSet dataSet, string srcTable) { return inner.Fill(dataSet, srcTable); }

        public int Fill(DataTable dataTable) { return inner.Fill(dataTable); }

        public void Dispose() { inner.Dispose(); }
    }
}
