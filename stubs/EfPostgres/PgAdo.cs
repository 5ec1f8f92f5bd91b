// Stands in for System.Data.SqlClient's SqlConnection/SqlCommand/SqlParameter/SqlDataReader when SQL Server's
// place is taken by PostgreSQL: a connection that takes a SQL Server connection string, commands whose T-SQL is
// rewritten for PostgreSQL (TSql.ToPostgres) and run through Npgsql, and readers that hold whole result sets
// (Npgsql allows one open reader per connection; SQL Server's MARS allowed more).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Npgsql;

namespace EfPostgres
{
    /// <summary>A connection to PostgreSQL that accepts SQL Server connection strings and T-SQL commands.</summary>
    public sealed class PgConnection : DbConnection
    {
        internal readonly NpgsqlConnection Inner = new NpgsqlConnection();
        internal PgTransaction Current;
        private string connectionString = "";

        public PgConnection() { Inner.StateChange += (s, e) => OnStateChange(e); }
        public PgConnection(string connectionString) : this() { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; Inner.ConnectionString = ToNpgsql(connectionString); }
        }

        /// <summary>Turns the SQL Server keywords the program's connection strings use (Data Source=host[,port],
        /// Initial Catalog, User ID, Password) into Npgsql's.</summary>
        internal static string ToNpgsql(string cs)
        {
            var src = new DbConnectionStringBuilder { ConnectionString = cs };
            var dst = new NpgsqlConnectionStringBuilder();
            foreach (string key in src.Keys)
            {
                string v = Convert.ToString(src[key], CultureInfo.InvariantCulture);
                // Keywords other than these four, such as Integrated Security or Connect Timeout,
                // are dropped here, while SqlConnection honours them.
                switch (key.ToLowerInvariant())
                {
                    case "data source":
                        var hp = v.Split(',');
                        dst.Host = hp[0].Trim();
                        if (hp.Length > 1) dst.Port = int.Parse(hp[1].Trim(), CultureInfo.InvariantCulture);
                        break;
                    case "initial catalog": dst.Database = v; break;
                    case "user id": dst.Username = v; break;
                    case "password": dst.Password = v; break;
                }
            }
            return dst.ConnectionString;
        }

        public override string Database { get { return Inner.Database; } }
        public override string DataSource { get { return Inner.DataSource; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }
        public override int ConnectionTimeout { get { return Inner.ConnectionTimeout; } }
        protected override DbProviderFactory DbProviderFactory { get { return PgProviderFactory.Instance; } }
        public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
        public override void Open() { Inner.Open(); }
        public override void Close() { Current = null; Inner.Close(); }
        public override void EnlistTransaction(System.Transactions.Transaction transaction) { Inner.EnlistTransaction(transaction); }
        protected override DbCommand CreateDbCommand() { return new PgCommand { Connection = this }; }

        protected override DbTransaction BeginDbTransaction(IsolationLevel level)
        {
            var tx = level == IsolationLevel.Unspecified ? Inner.BeginTransaction() : Inner.BeginTransaction(level);
            return Current = new PgTransaction(this, tx);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    internal sealed class PgTransaction : DbTransaction
    {
        private readonly PgConnection connection;
        internal readonly NpgsqlTransaction Inner;
        internal PgTransaction(PgConnection connection, NpgsqlTransaction inner) { this.connection = connection; Inner = inner; }
        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); Done(); }
        public override void Rollback() { Inner.Rollback(); Done(); }
        private void Done() { if (connection.Current == this) connection.Current = null; }
        protected override void Dispose(bool disposing) { if (disposing) { Inner.Dispose(); Done(); } base.Dispose(disposing); }
    }

    /// <summary>A T-SQL command run on PostgreSQL; results come back as fully read result sets.</summary>
    internal sealed class PgCommand : DbCommand, ICloneable
    {
        private readonly PgParameterCollection parameters = new PgParameterCollection();
        private PgConnection connection;
        private PgTransaction transaction;

        /// <summary>The CLR types the caller expects per result column (from EF's command tree), or null.</summary>
        internal Type[] ResultTypes;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbConnection DbConnection { get { return connection; } set { connection = (PgConnection)value; } }
        protected override DbTransaction DbTransaction { get { return transaction; } set { transaction = (PgTransaction)value; } }
        protected override DbParameter CreateDbParameter() { return new PgParameter(); }
        /// <summary>
        /// Does nothing in this stub, unlike SqlCommand.Cancel, which tries to stop a command that
        /// is running.
        /// </summary>
        public override void Cancel() { }
        /// <summary>
        /// Does nothing in this stub, unlike SqlCommand.Prepare, which asks the server for a
        /// prepared form of the command.
        /// </summary>
        public override void Prepare() { }

        public object Clone()
        {
            var c = new PgCommand { CommandText = CommandText, CommandTimeout = CommandTimeout, CommandType = CommandType, ResultTypes = ResultTypes, connection = connection, transaction = transaction };
            foreach (PgParameter p in parameters) c.parameters.Add(p.Clone());
            return c;
        }

        private NpgsqlCommand ToNpgsql()
        {
            if (connection == null) throw new InvalidOperationException("PgCommand has no connection.");
            string text = CommandType == CommandType.Text ? TSql.ToPostgres(CommandText) : CommandText;
            var tx = transaction ?? connection.Current;
            var cmd = new NpgsqlCommand(text, connection.Inner, tx == null ? null : tx.Inner) { CommandTimeout = CommandTimeout, CommandType = CommandType };
            // Values that Npgsql sets on output or return-value parameters are never copied back
            // to these PgParameters, whereas SqlCommand fills in each such parameter's Value after
            // it runs.
            foreach (PgParameter p in parameters) cmd.Parameters.Add(p.ToNpgsql());
            return cmd;
        }

        public override int ExecuteNonQuery()
        {
            using (var cmd = ToNpgsql()) return cmd.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (var r = ExecuteDbDataReader(CommandBehavior.Default))
                return r.Read() ? r.GetValue(0) : null;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var sets = new List<PgResultSet>();
            int affected;
            // Unlike SqlDataReader, which streams rows, every result set is read into memory
            // before the reader is handed back, and SequentialAccess is dropped from the behavior.
            using (var cmd = ToNpgsql())
            using (var r = cmd.ExecuteReader(behavior & ~CommandBehavior.CloseConnection & ~CommandBehavior.SequentialAccess))
            {
                do
                {
                    if (r.FieldCount == 0) continue;
                    var set = new PgResultSet(r, sets.Count == 0 ? ResultTypes : null);
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        r.GetValues(row);
                        set.Add(row);
                    }
                    sets.Add(set);
                } while (r.NextResult());
                r.Close();
                affected = r.RecordsAffected;
            }
            return new PgDataReader(sets, affected, (behavior & CommandBehavior.CloseConnection) != 0 ? connection : null);
        }
    }

    internal sealed class PgParameter : DbParameter
    {
        private DbType dbType = DbType.String;
        private bool dbTypeSet;
        public PgParameter() { }

        /// <summary>Copies a SqlParameter's name, direction, type and value (not its size: Npgsql cuts strings to it).</summary>
        public PgParameter(DbParameter p)
        {
            ParameterName = p.ParameterName; Direction = p.Direction; IsNullable = p.IsNullable; Value = p.Value;
            try { DbType = p.DbType; } catch (Exception) { }
        }

        public override DbType DbType { get { return dbType; } set { dbType = value; dbTypeSet = true; } }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { dbType = DbType.String; dbTypeSet = false; }

        internal PgParameter Clone() { return (PgParameter)MemberwiseClone(); }

        /// <summary>Npgsql's name for a T-SQL parameter name (TSql renames @0 to @p_0 the same way).</summary>
        internal static string NpgsqlName(string name)
        {
            name = (name ?? "").TrimStart('@', ':');
            return name.Length > 0 && char.IsDigit(name[0]) ? "p_" + name : name;
        }

        internal NpgsqlParameter ToNpgsql()
        {
            // Size is not passed on, so Npgsql applies no length to the value, where SqlParameter
            // would use Size.
            var p = new NpgsqlParameter { ParameterName = NpgsqlName(ParameterName), Direction = Direction, Value = Value ?? DBNull.Value };
            if (dbTypeSet) p.DbType = dbType;
            return p;
        }
    }

    internal sealed class PgParameterCollection : DbParameterCollection
    {
        private readonly List<PgParameter> items = new List<PgParameter>();
        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return items; } }
        public override int Add(object value) { items.Add((PgParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains(value as PgParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf(value as PgParameter); }
        // T-SQL names are matched with or without their '@'.
        public override int IndexOf(string name) { return items.FindIndex(p => string.Equals(PgParameter.NpgsqlName(p.ParameterName), PgParameter.NpgsqlName(name), StringComparison.OrdinalIgnoreCase)); }
        public override void Insert(int index, object value) { items.Insert(index, (PgParameter)value); }
        public override void Remove(object value) { items.Remove(value as PgParameter); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string name) { items.RemoveAt(IndexOf(name)); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string name) { return items[IndexOf(name)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (PgParameter)value; }
        protected override void SetParameter(string name, DbParameter value) { items[IndexOf(name)] = (PgParameter)value; }
    }

    /// <summary>One result set read to its end; values are given the CLR types the caller expects where known
    /// (PostgreSQL's COUNT is bigint, SQL Server's int; tinyint became smallint; and so on).</summary>
    internal sealed class PgResultSet : List<object[]>
    {
        public readonly string[] Names, TypeNames;
        public readonly Type[] Types;

        public PgResultSet(DbDataReader r, Type[] expected)
        {
            int n = r.FieldCount;
            Names = new string[n]; TypeNames = new string[n]; Types = new Type[n];
            for (int i = 0; i < n; i++)
            {
                Names[i] = r.GetName(i); TypeNames[i] = r.GetDataTypeName(i);
                Types[i] = expected != null && i < expected.Length && expected[i] != null ? expected[i] : r.GetFieldType(i);
            }
        }

        public new void Add(object[] row)
        {
            for (int i = 0; i < row.Length; i++) row[i] = Coerce(row[i], Types[i]);
            base.Add(row);
        }

        internal static object Coerce(object v, Type t)
        {
            if (v == null || v is DBNull || t == null || t.IsInstanceOfType(v)) return v;
            if (t == typeof(bool)) return Convert.ToDecimal(v, CultureInfo.InvariantCulture) != 0;
            return Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }
    }

    internal sealed class PgDataReader : DbDataReader
    {
        private readonly List<PgResultSet> sets;
        private readonly PgConnection closeOnClose;
        private int set, row = -1;
        private bool closed;

        public PgDataReader(List<PgResultSet> sets, int recordsAffected, PgConnection closeOnClose)
        {
            this.sets = sets; RecordsAffected = recordsAffected; this.closeOnClose = closeOnClose;
        }

        private PgResultSet Set { get { return set < sets.Count ? sets[set] : null; } }
        private object[] Row { get { if (row < 0 || Set == null || row >= Set.Count) throw new InvalidOperationException("No current row."); return Set[row]; } }

        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return Set == null ? 0 : Set.Names.Length; } }
        public override bool HasRows { get { return Set != null && Set.Count > 0; } }
        public override bool IsClosed { get { return closed; } }
        public override int RecordsAffected { get; }
        public override object this[int i] { get { return GetValue(i); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override bool Read() { return Set != null && ++row < Set.Count; }
        public override bool NextResult() { row = -1; return ++set < sets.Count; }
        public override void Close() { if (!closed && closeOnClose != null) closeOnClose.Close(); closed = true; }
        public override string GetName(int i) { return Set.Names[i]; }
        public override string GetDataTypeName(int i) { return Set.TypeNames[i]; }
        public override Type GetFieldType(int i) { return Set.Types[i]; }
        public override int GetOrdinal(string name)
        {
            int i = Array.FindIndex(Set.Names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new IndexOutOfRangeException(name);
            return i;
        }
        public override object GetValue(int i) { return Row[i]; }
        public override int GetValues(object[] values) { int n = Math.Min(values.Length, FieldCount); Array.Copy(Row, values, n); return n; }
        public override bool IsDBNull(int i) { return Row[i] == null || Row[i] is DBNull; }
        /// <summary>
        /// A value of another type is converted through Convert here, where SqlDataReader's typed
        /// getters throw InvalidCastException on a type mismatch.
        /// </summary>
        private T As<T>(int i) { return (T)PgResultSet.Coerce(Row[i], typeof(T)); }
        public override bool GetBoolean(int i) { return As<bool>(i); }
        public override byte GetByte(int i) { return As<byte>(i); }
        public override char GetChar(int i) { return Row[i] is string ? ((string)Row[i])[0] : As<char>(i); }
        public override DateTime GetDateTime(int i) { return As<DateTime>(i); }
        public override decimal GetDecimal(int i) { return As<decimal>(i); }
        public override double GetDouble(int i) { return As<double>(i); }
        public override float GetFloat(int i) { return As<float>(i); }
        public override Guid GetGuid(int i) { return As<Guid>(i); }
        public override short GetInt16(int i) { return As<short>(i); }
        public override int GetInt32(int i) { return As<int>(i); }
        public override long GetInt64(int i) { return As<long>(i); }
        /// <summary>
        /// Any value is turned into text, and DBNull gives an empty string, whereas
        /// SqlDataReader.GetString throws for a value that is not a string or is null.
        /// </summary>
        public override string GetString(int i) { return Convert.ToString(Row[i], CultureInfo.InvariantCulture); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override long GetBytes(int i, long offset, byte[] buffer, int bufferOffset, int length)
        {
            var b = (byte[])Row[i];
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - offset));
            Array.Copy(b, offset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int i, long offset, char[] buffer, int bufferOffset, int length)
        {
            var s = GetString(i);
            if (buffer == null) return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - offset));
            s.CopyTo((int)offset, buffer, bufferOffset, n);
            return n;
        }
    }
}
