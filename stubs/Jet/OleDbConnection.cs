// Stand-in for the Jet 4.0 OLE DB engine (Microsoft.Jet.OLEDB.4.0), which exists only on Windows.
// The System.Data.OleDb classes the clients call, built over SQLite (Mono.Data.Sqlite). The database
// file named by "Data Source" is an SQLite file; when it is missing, Open creates it from the script
// beside it (same name, .sql), whose "CREATE PROCEDURE" statements become saved queries kept in the
// file, as Jet keeps them in the .mdb.
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Opens the SQLite file named by Data Source. A missing file is built from its .sql script in
    /// one transaction, and it is deleted again if the script fails, so the next Open starts over
    /// from the script. Saved queries go into the MSysQueries table that OleDbCommand reads for
    /// stored procedures.
    /// </summary>
    public sealed class OleDbConnection : DbConnection
    {
        private string connectionString;
        internal SqliteConnection Inner;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public override string Database { get { return ""; } }

        /// <summary>The database file: the "Data Source" key, quotes stripped, "\" read as "/".</summary>
        public override string DataSource
        {
            get
            {
                Match m = Regex.Match(connectionString ?? "", @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
                return m.Groups[1].Value.Trim().Trim('\'', '"').Replace('\\', '/');
            }
        }

        public override string ServerVersion { get { return "04.00.0000"; } }

        public override ConnectionState State
        {
            get { return Inner != null && Inner.State == ConnectionState.Open ? ConnectionState.Open : ConnectionState.Closed; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            string file = DataSource;
            bool create = !File.Exists(file);
            string script = Path.ChangeExtension(file, ".sql");
            if (create && !File.Exists(script))
                throw new InvalidOperationException(string.Format("Could not find file '{0}'.", file));

            Inner = new SqliteConnection(string.Format("Data Source={0};Version=3", file));
            Inner.Open();
            if (create)
            {
                try
                {
                    RunScript(File.ReadAllText(script));
                }
                catch
                {
                    Inner.Close();
                    Inner = null;
                    File.Delete(file);
                    throw;
                }
            }
        }

        /// <summary>
        /// Runs the schema script: statements end with ";" at the end of a line; saved queries are
        /// written "CREATE PROCEDURE Name (@a, @b) AS statement;".
        /// </summary>
        private void RunScript(string text)
        {
            Regex proc = new Regex(@"^\s*CREATE\s+PROCEDURE\s+(\w+)\s*(?:\(([^)]*)\))?\s*AS\s+(.*?);?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            using (SqliteTransaction trans = Inner.BeginTransaction())
            {
                Execute("CREATE TABLE MSysQueries (Name TEXT PRIMARY KEY COLLATE NOCASE, Params TEXT, Statement TEXT)", null);
                string statement = "";
                foreach (string line in text.Split('\n'))
                {
                    if (line.Trim().StartsWith("--"))
                        continue;
                    statement += line + "\n";
                    if (!line.TrimEnd().EndsWith(";"))
                        continue;
                    Match m = proc.Match(statement);
                    if (m.Success)
                        Execute("INSERT INTO MSysQueries (Name, Params, Statement) VALUES (@n, @p, @s)", new object[] { "@n", m.Groups[1].Value, "@p", m.Groups[2].Value, "@s", m.Groups[3].Value });
                    else
                        Execute(statement, null);
                    statement = "";
                }
                trans.Commit();
            }
        }

        private void Execute(string sql, object[] nameValues)
        {
            using (SqliteCommand cmd = Inner.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; nameValues != null && i < nameValues.Length; i += 2)
                    cmd.Parameters.Add(new SqliteParameter((string)nameValues[i], nameValues[i + 1]));
                cmd.ExecuteNonQuery();
            }
        }

        public override void Close()
        {
            if (Inner != null)
                Inner.Close();
            Inner = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        public new OleDbTransaction BeginTransaction()
        {
            // On a closed connection Inner is null, so this throws NullReferenceException, where
            // System.Data.OleDb throws InvalidOperationException.
            return new OleDbTransaction(this, Inner.BeginTransaction());
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // The requested isolation level is dropped here, unlike System.Data.OleDb, which
            // passes it to the provider.
            return BeginTransaction();
        }

        public new OleDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }
    }

    public sealed class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection connection;
        internal SqliteTransaction Inner;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        public new OleDbConnection Connection { get { return Inner == null ? null : connection; } }

        protected override DbConnection DbConnection { get { return Connection; } }

        public override IsolationLevel IsolationLevel { get { return IsolationLevel.ReadCommitted; } }

        /// <summary>Commit or Rollback ends the transaction; a second call throws, as with Jet.</summary>
        public override void Commit()
        {
            End().Commit();
        }

        public override void Rollback()
        {
            End().Rollback();
        }

        private SqliteTransaction End()
        {
            SqliteTransaction t = Inner;
            if (t == null)
                throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
            Inner = null;
            return t;
        }
    }
}
