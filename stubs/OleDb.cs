// Stand-in for System.Data.OleDb and the company's SQL Server database, compiled into the library
// when the build is not on Windows (Mono implements no OLE DB, and SQL Server can't be had here).
// It hands each statement on to SQLite through Mono.Data.Sqlite: the file named by the environment
// variable OLEDB_SQLITE_DB, made from stubs/transport.sql. Only the members that DAL and SQLCONSTANT
// call are here.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer = 3,
    }

    public class OleDbException : Exception
    {
        public OleDbException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;

        // The connection string stays as the caller builds it; the database is the setting's file.
        public OleDbConnection(string connectionString)
        {
        }

        public void Open()
        {
            string file = Environment.GetEnvironmentVariable("OLEDB_SQLITE_DB");
            try
            {
                Sqlite = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
                Sqlite.Open();
            }
            catch (Exception e)
            {
                throw new OleDbException("Cannot open the database '" + file + "': " + e.Message, e);
            }
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand(this);
        }

        public void Close()
        {
            Sqlite?.Close();
        }

        public void Dispose()
        {
            Sqlite?.Dispose();
        }
    }

    public class OleDbParameter
    {
        public string ParameterName { get; set; }
        public DbType DbType { get; set; }
        public OleDbType OleDbType { get; set; }
        public object Value { get; set; }

        public OleDbParameter()
        {
        }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter parameter = new OleDbParameter(name, value);
            Add(parameter);
            return parameter;
        }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbConnection Connection { get; }
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        internal OleDbCommand(OleDbConnection connection)
        {
            Connection = connection;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = ToSqlite())
            {
                try
                {
                    return command.ExecuteNonQuery();
                }
                catch (SqliteException e)
                {
                    throw new OleDbException(e.Message, e);
                }
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            try
            {
                return new OleDbDataReader(ToSqlite().ExecuteReader());
            }
            catch (SqliteException e)
            {
                throw new OleDbException(e.Message, e);
            }
        }

        // "?" markers bind by position. A stored procedure records its parameter values as one row
        // of the table of its name, whose columns are the parameters' names without '@'.
        private SqliteCommand ToSqlite()
        {
            SqliteCommand command = Connection.Sqlite.CreateCommand();
            if (CommandType == CommandType.StoredProcedure)
            {
                List<string> columns = Parameters.ConvertAll(p => p.ParameterName.TrimStart('@'));
                command.CommandText = "INSERT INTO " + CommandText + " (" + string.Join(", ", columns)
                    + ") VALUES (" + string.Join(", ", columns.ConvertAll(c => "?")) + ")";
            }
            else
            {
                command.CommandText = FromTransactSql(CommandText);
            }
            foreach (OleDbParameter parameter in Parameters)
            {
                command.Parameters.Add(new SqliteParameter { Value = parameter.Value });
            }
            return command;
        }

        // Rewrites only the T-SQL forms that DAL sends and SQLite does not take.
        private static string FromTransactSql(string sql)
        {
            Match top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s+(\d+)\s+(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (top.Success)
                return "SELECT " + top.Groups[2].Value + " LIMIT " + top.Groups[1].Value;
            sql = Regex.Replace(sql, @"^\s*DELETE\s+(?!FROM\b)", "DELETE FROM ", RegexOptions.IgnoreCase);
            return Regex.Replace(sql, @"^\s*INSERT\s+(?!INTO\b)", "INSERT INTO ", RegexOptions.IgnoreCase);
        }

        public void Dispose()
        {
        }
    }

    public class OleDbDataReader
    {
        private readonly SqliteDataReader reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public object this[string name] => reader[name];

        public bool Read()
        {
            return reader.Read();
        }

        public void Close()
        {
            reader.Close();
        }
    }
}
