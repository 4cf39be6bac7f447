// Stand-in for the Jet 4.0 OLE DB engine (see OleDbConnection.cs): commands over SQLite.
// CommandType.StoredProcedure runs the saved query of that name, binding the command's parameters by
// position to the names in the query's list, as Jet binds OLE DB parameters; their own names don't
// matter. CommandType.Text runs the text as it is, binding parameters by name.
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Builds an SQLite command on the connection's inner SQLite connection, and on its transaction
    /// if one is set, at each Execute call. A stored procedure is first looked up by name in
    /// MSysQueries, which OleDbConnection's script fills, and it fails when fewer values are given
    /// than the query names.
    /// </summary>
    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }

        public OleDbCommand(string cmdText) : this(cmdText, null, null) { }

        public OleDbCommand(string cmdText, OleDbConnection connection) : this(cmdText, connection, null) { }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction)
        {
            CommandText = cmdText;
            Connection = connection;
            Transaction = transaction;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }
        public new OleDbTransaction Transaction { get; set; }
        public new OleDbParameterCollection Parameters { get { return parameters; } }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { Transaction = (OleDbTransaction)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        /// <summary>
        /// Does nothing here, while System.Data.OleDb's Cancel tries to stop the running command.
        /// </summary>
        public override void Cancel() { }

        public override void Prepare() { }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = Build())
                return cmd.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand cmd = Build())
                return OleDbDataReader.JetValue(cmd.ExecuteScalar());
        }

        public new OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        /// <summary>
        /// The behavior is ignored, so CloseConnection does not close the connection along with the
        /// reader, as it does in System.Data.OleDb.
        /// </summary>
        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            using (SqliteCommand cmd = Build())
            using (SqliteDataReader reader = cmd.ExecuteReader())
                return new OleDbDataReader(reader);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        private SqliteCommand Build()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command needs an open and available Connection.");
            SqliteCommand cmd = Connection.Inner.CreateCommand();
            if (Transaction != null)
                cmd.Transaction = Transaction.Inner;
            if (CommandType != CommandType.StoredProcedure)
            {
                cmd.CommandText = CommandText;
                foreach (OleDbParameter p in parameters)
                    cmd.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value ?? DBNull.Value));
                return cmd;
            }

            cmd.CommandText = "SELECT Params, Statement FROM MSysQueries WHERE Name = @name";
            cmd.Parameters.Add(new SqliteParameter("@name", CommandText));
            string names, statement;
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                if (!r.Read())
                    throw new InvalidOperationException(string.Format("The Microsoft Jet database engine cannot find the input table or query '{0}'.", CommandText));
                names = r.GetString(0);
                statement = r.GetString(1);
            }
            cmd.Parameters.Clear();
            cmd.CommandText = statement;
            List<string> list = new List<string>();
            foreach (string name in names.Split(','))
                if (name.Trim() != "")
                    list.Add(name.Trim());
            if (parameters.Count < list.Count)
                throw new InvalidOperationException("No value given for one or more required parameters.");
            for (int i = 0; i < list.Count; i++)
                cmd.Parameters.Add(new SqliteParameter(list[i], parameters[i].Value ?? DBNull.Value));
            return cmd;
        }
    }
}
