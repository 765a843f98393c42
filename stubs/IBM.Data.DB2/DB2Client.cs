// Stands in for IBM.Data.DB2 (IBM Data Server Provider) as 022's CDB2 calls it.
// Plain stand-in: there is no DB2 client on this machine, so opening a connection fails
// with the message the caller shows; the ODBC path (PostgreSQL, MariaDB) is the working one.
using System;
using System.Data;
using System.Data.Common;

namespace IBM.Data.DB2
{
    public class DB2Connection : DbConnection
    {
        private ConnectionState m_state = ConnectionState.Closed;
        public override string ConnectionString { get; set; }
        public override string Database { get { return string.Empty; } }
        public override string DataSource { get { return string.Empty; } }
        public override string ServerVersion { get { return string.Empty; } }
        public override ConnectionState State { get { return m_state; } }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        public override void Close() { m_state = ConnectionState.Closed; }
        public override void Open() { throw new InvalidOperationException("IBM DB2 Data Provider is not available on this system."); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new InvalidOperationException(); }
        protected override DbCommand CreateDbCommand() { return new DB2Command(string.Empty, this); }
    }

    public class DB2Command : DbCommand
    {
        public DB2Command(string cmdText, DB2Connection conn) { CommandText = cmdText; DbConnection = conn; }
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { throw new NotSupportedException(); } }
        protected override DbTransaction DbTransaction { get; set; }
        public override void Cancel() { }
        public override int ExecuteNonQuery() { throw new InvalidOperationException("DB2 connection is not open."); }
        public override object ExecuteScalar() { throw new InvalidOperationException("DB2 connection is not open."); }
        public override void Prepare() { }
        public new DB2DataReader ExecuteReader(CommandBehavior behavior) { throw new InvalidOperationException("DB2 connection is not open."); }
        protected override DbParameter CreateDbParameter() { throw new NotSupportedException(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }
    }

    /// <summary>Never made: a reader comes only from an open connection.</summary>
    public abstract class DB2DataReader : DbDataReader
    {
    }

    public static class DB2MetaDataCollectionNames
    {
        public const string Tables = "Tables";
    }
}

namespace IBM.Data.DB2Types
{
    /// <summary>The namespace the callers import; no type of it is used.</summary>
    public static class NamespaceAnchor { }
}
