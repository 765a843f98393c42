// Stands in for Oracle.DataAccess.Client (ODP.NET) as 022's COracle calls it.
// Plain stand-in: there is no Oracle client on this machine, so opening a connection fails
// with the message the caller shows; the ODBC path (PostgreSQL, MariaDB) is the working one.
using System;
using System.Data;
using System.Data.Common;

namespace Oracle.DataAccess.Client
{
    public class OracleConnection : DbConnection
    {
        private ConnectionState m_state = ConnectionState.Closed;
        public override string ConnectionString { get; set; }
        public override string Database { get { return string.Empty; } }
        public override string DataSource { get { return string.Empty; } }
        public override string ServerVersion { get { return string.Empty; } }
        public string ServiceName { get { return string.Empty; } }
        public override ConnectionState State { get { return m_state; } }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        public override void Close() { m_state = ConnectionState.Closed; }
        public override void Open() { throw new InvalidOperationException("Oracle Data Provider for .NET is not available on this system."); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new InvalidOperationException(); }
        protected override DbCommand CreateDbCommand() { return new OracleCommand(string.Empty, this); }
    }

    public class OracleCommand : DbCommand
    {
        public OracleCommand(string cmdText, OracleConnection conn) { CommandText = cmdText; DbConnection = conn; }
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { throw new NotSupportedException(); } }
        protected override DbTransaction DbTransaction { get; set; }
        public override void Cancel() { }
        public override int ExecuteNonQuery() { throw new InvalidOperationException("Oracle connection is not open."); }
        public override object ExecuteScalar() { throw new InvalidOperationException("Oracle connection is not open."); }
        public override void Prepare() { }
        public new OracleDataReader ExecuteReader(CommandBehavior behavior) { throw new InvalidOperationException("Oracle connection is not open."); }
        protected override DbParameter CreateDbParameter() { throw new NotSupportedException(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }
    }

    /// <summary>Never made: a reader comes only from an open connection.</summary>
    public abstract class OracleDataReader : DbDataReader
    {
        public long FetchSize { get; set; }
    }
}

namespace Oracle.DataAccess.Types
{
    /// <summary>The namespace the callers import; no type of it is used.</summary>
    public static class NamespaceAnchor { }
}
