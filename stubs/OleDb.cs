// Stand-in for System.Data.OleDb: Access/Jet has no OLE DB provider on Linux, and Mono's own OleDb
// is not implemented. Only the members the site calls, each handed on to SQLite (Mono.Data.Sqlite).
using System.Collections;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Unlike System.Data.OleDb, this stub connection is not IDisposable, so it cannot go in a
    /// using block.
    /// </summary>
    public class OleDbConnection
    {
        internal readonly SqliteConnection Inner;
        public OleDbConnection(string connectionString) { Inner = new SqliteConnection(connectionString); }
        public void Open() { Inner.Open(); }
        public void Close() { Inner.Close(); }
    }

    public class OleDbParameterCollection
    {
        readonly SqliteParameterCollection inner;
        internal OleDbParameterCollection(SqliteParameterCollection inner) { this.inner = inner; }
        // OLE DB binds by position: each value goes to the next ? whatever name it is given.
        public void AddWithValue(string parameterName, object value) { inner.Add(new SqliteParameter { Value = value }); }
    }

    public class OleDbCommand
    {
        readonly SqliteCommand inner;
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            inner = new SqliteCommand(cmdText, connection.Inner);
            Parameters = new OleDbParameterCollection(inner.Parameters);
        }
        public OleDbParameterCollection Parameters { get; private set; }
        public OleDbDataReader ExecuteReader() { return new OleDbDataReader(inner.ExecuteReader()); }
        public int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }
    }

    public class OleDbDataReader : IEnumerable, IDisposable
    {
        readonly SqliteDataReader inner;
        internal OleDbDataReader(SqliteDataReader inner) { this.inner = inner; }
        public bool Read() { return inner.Read(); }
        public object this[string name] { get { return inner[name]; } }
        public void Close() { inner.Close(); }
        public void Dispose() { inner.Dispose(); }
        public IEnumerator GetEnumerator() { return inner.GetEnumerator(); }
    }
}
