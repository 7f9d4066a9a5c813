/*
 * STAND-IN for SQL Server's client (System.Data.SqlClient), which can't be had here: only the
 * members that SkladovaEvidence calls, handing every statement on to PostgreSQL through Npgsql.
 * The connection string is the one Util builds with SqlConnectionStringBuilder: Data Source names
 * the PostgreSQL host (Debian's socket folder /var/run/postgresql needs no password), Initial
 * Catalog the database, Integrated Security the OS user's own role. Parameter names match without
 * regard to case and values are converted to the parameter's SqlDbType, as SqlClient does.
 * Compiled into the program, these classes take the place of the framework's own (warning CS0436).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace System.Data.SqlClient
{
  class SqlConnection : IDisposable
  {
    internal readonly NpgsqlConnection Npg;

    public SqlConnection(string pConStr)
    {
      var sql = new DbConnectionStringBuilder { ConnectionString = pConStr };
      var npg = new NpgsqlConnectionStringBuilder();
      object o;
      if (sql.TryGetValue("Data Source", out o)) npg.Host = (string)o;
      if (sql.TryGetValue("Initial Catalog", out o)) npg.Database = (string)o;
      if (sql.TryGetValue("Integrated Security", out o) && Convert.ToBoolean(o)) npg.Username = Environment.UserName;
      else {
        if (sql.TryGetValue("User ID", out o)) npg.Username = (string)o;
        if (sql.TryGetValue("Password", out o)) npg.Password = (string)o;
      }
      Npg = new NpgsqlConnection(npg.ConnectionString);
    }

    public void Open() { Npg.Open(); }

    public SqlTransaction BeginTransaction() { return new SqlTransaction(this, Npg.BeginTransaction()); }

    public void Dispose() { Npg.Dispose(); }
  }

  class SqlTransaction
  {
    readonly SqlConnection con;
    readonly NpgsqlTransaction tx;

    internal SqlTransaction(SqlConnection pCon, NpgsqlTransaction pTx) { con = pCon; tx = pTx; }

    // as in SqlClient, a committed or rolled back transaction has no connection
    public SqlConnection Connection { get { return tx.Connection == null ? null : con; } }

    public void Commit() { tx.Commit(); }

    public void Rollback() { tx.Rollback(); }
  }

  class SqlParameter
  {
    public string ParameterName;
    public SqlDbType SqlDbType;
    public object Value;

    // the value as SqlClient would send it for the parameter's type
    internal object Prevod()
    {
      if (Value == null || Value == DBNull.Value) return DBNull.Value;
      switch (SqlDbType) {
        case SqlDbType.Int: return Convert.ToInt32(Value);
        case SqlDbType.DateTime: return Convert.ToDateTime(Value);
        default: return Convert.ToString(Value);
      }
    }
  }

  class SqlParameterCollection
  {
    readonly List<SqlParameter> list = new List<SqlParameter>();

    public SqlParameter this[string pName] { get { return list.Find(p => string.Equals(p.ParameterName, pName, StringComparison.OrdinalIgnoreCase)); } }

    public SqlParameter Add(string pName, SqlDbType pTyp, int pSize = 0)
    {
      var p = new SqlParameter { ParameterName = pName, SqlDbType = pTyp };
      list.Add(p);
      return p;
    }

    public void Clear() { list.Clear(); }

    internal IEnumerable<SqlParameter> Seznam { get { return list; } }
  }

  class SqlCommand
  {
    public SqlConnection Connection { get; set; }
    public SqlTransaction Transaction { get; set; }
    public string CommandText { get; set; }
    public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

    // the statement for PostgreSQL; Npgsql finds @NAME for a parameter added as @name
    internal NpgsqlCommand Npg()
    {
      var cmd = new NpgsqlCommand(CommandText, Connection.Npg);
      foreach (SqlParameter p in Parameters.Seznam) cmd.Parameters.AddWithValue(p.ParameterName, p.Prevod());
      return cmd;
    }

    public int ExecuteNonQuery()
    {
      using (var cmd = Npg()) return cmd.ExecuteNonQuery();
    }

    public SqlDataReader ExecuteReader() { return new SqlDataReader(Npg().ExecuteReader()); }
  }

  class SqlDataReader
  {
    readonly NpgsqlDataReader dr;

    internal SqlDataReader(NpgsqlDataReader pDr) { dr = pDr; }

    public bool Read() { return dr.Read(); }
    public int GetOrdinal(string pName) { return dr.GetOrdinal(pName); }
    public string GetString(int i) { return dr.GetString(i); }
    public int GetInt32(int i) { return dr.GetInt32(i); }
    public void Close() { dr.Close(); }
  }

  class SqlDataAdapter : IDisposable
  {
    readonly SqlCommand cmd;

    public SqlDataAdapter(SqlCommand pCmd) { cmd = pCmd; }

    public int Fill(DataTable pTab)
    {
      using (var da = new NpgsqlDataAdapter(cmd.Npg())) return da.Fill(pTab);
    }

    public void Dispose() { }
  }
}
