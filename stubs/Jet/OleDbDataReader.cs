// Stand-in for the Jet 4.0 OLE DB engine (see OleDbConnection.cs): readers and the data adapter.
// A reader holds its rows in memory, read in full when the command runs, so no SQLite statement
// stays open on a connection the clients leave unclosed. Integers come back as Int32, as Jet's Long
// Integer and AutoNumber do.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Copies every row of the SQLite reader into a DataTable when the command runs, then answers
    /// reader calls from a DataTableReader over that table. A column takes the type of its non-null
    /// values, or object when those types differ, or the SQLite field type when all its values are
    /// null. A nameless column is named "Expr" plus 1000 plus its ordinal, and a repeated name gets
    /// 1, 2 and so on appended.
    /// </summary>
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly DataTableReader rows;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            DataTable table = new DataTable();
            List<object[]> values = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                for (int i = 0; i < row.Length; i++)
                    row[i] = JetValue(reader.GetValue(i));
                values.Add(row);
            }
            for (int i = 0; i < reader.FieldCount; i++)
            {
                Type type = null;
                foreach (object[] row in values)
                    if (!(row[i] is DBNull))
                        type = (type == null || type == row[i].GetType()) ? row[i].GetType() : typeof(object);
                if (type == null)
                    type = reader.GetFieldType(i) == typeof(long) ? typeof(int) : reader.GetFieldType(i);
                if (type == typeof(int))
                    foreach (object[] row in values)
                        if (row[i] is long) type = typeof(long);
                string name = reader.GetName(i) == "" ? "Expr" + (1000 + i) : reader.GetName(i);
                for (int n = 1; table.Columns.Contains(name); n++)
                    name = reader.GetName(i) + n;
                table.Columns.Add(name, type);
            }
            foreach (object[] row in values)
                table.Rows.Add(row);
            RecordsAffected = reader.RecordsAffected;
            rows = table.CreateDataReader();
        }

        /// <summary>SQLite's 64-bit integers as Jet's 32-bit ones, where they fit.</summary>
        internal static object JetValue(object value)
        {
            if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
                return (int)(long)value;
            return value ?? DBNull.Value;
        }

        public override object this[int ordinal] { get { return rows[ordinal]; } }
        public override object this[string name] { get { return rows[name]; } }
        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return rows.FieldCount; } }
        public override bool HasRows { get { return rows.HasRows; } }
        public override bool IsClosed { get { return rows.IsClosed; } }
        public override int RecordsAffected { get; }

        public override void Close() { rows.Close(); }
        /// <summary>
        /// The typed getters go through Convert, so GetString on a number returns its text, where
        /// System.Data.OleDb throws InvalidCastException.
        /// </summary>
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(rows[ordinal]); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(rows[ordinal]); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return rows.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return Convert.ToChar(rows[ordinal]); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return rows.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return rows.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(rows[ordinal]); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(rows[ordinal]); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(rows[ordinal]); }
        public override IEnumerator GetEnumerator() { return rows.GetEnumerator(); }
        public override Type GetFieldType(int ordinal) { return rows.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(rows[ordinal]); }
        public override Guid GetGuid(int ordinal) { return rows.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(rows[ordinal]); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(rows[ordinal]); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(rows[ordinal]); }
        public override string GetName(int ordinal) { return rows.GetName(ordinal); }
        public override int GetOrdinal(string name) { return rows.GetOrdinal(name); }
        public override DataTable GetSchemaTable() { return rows.GetSchemaTable(); }
        public override string GetString(int ordinal) { return Convert.ToString(rows[ordinal]); }
        public override object GetValue(int ordinal) { return rows.GetValue(ordinal); }
        public override int GetValues(object[] values) { return rows.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return rows.IsDBNull(ordinal); }
        public override bool NextResult() { return false; }
        public override bool Read() { return rows.Read(); }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter() { }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }
    }
}
