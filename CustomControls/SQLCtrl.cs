/*
 * SQLCtrl: the program's data-access wrapper over System.Data.SqlClient. One instance holds one
 * connection (opened on first use) and one command whose Parameters stay in place between calls
 * until the caller clears them. RunProc and ReaderQuery leave their rows in sqlReader; the
 * previous reader is closed before anything else runs on the connection. BeginTransaction puts
 * every later command into one transaction until Commit or Rollback.
 * Timeouts are in minutes (a decimal, so fractions are allowed); without one the SqlClient
 * default applies. With handleErrors false (what the callers pass) SQL errors are thrown to the
 * caller; with true they are written to the error log and RunProc returns false.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace CustomControls
{
    public class SQLCtrl : IDisposable
    {
        private readonly SqlConnection _conn;
        private readonly SqlCommand _cmd;
        private readonly bool _handleErrors;
        private SqlTransaction _tran;

        public SqlDataReader sqlReader { get; private set; }

        public SqlParameterCollection Parameters => _cmd.Parameters;

        public SQLCtrl() : this(false, false) { }

        public SQLCtrl(bool cloud) : this(cloud, false) { }

        public SQLCtrl(bool cloud, bool handleErrors) : this(cloud, handleErrors, 0) { }

        /// <summary>Store database (or its cloud copy on CLOUD_IP) with the login from DBConnections.</summary>
        public SQLCtrl(bool cloud, bool handleErrors, decimal timeoutMinutes)
            : this(cloud ? DBConnections.CLOUD_IP : DBConnections.DB_IP, DBConnections.DB_USER,
                   DBConnections.DB_PASS, DBConnections.DB_NAME, handleErrors, timeoutMinutes) { }

        public SQLCtrl(string ip, string user, string pass, string db) : this(ip, user, pass, db, false) { }

        public SQLCtrl(string ip, string user, string pass, string db, bool handleErrors)
            : this(ip, user, pass, db, handleErrors, 0) { }

        /// <summary>A blank user means the store login from DBConnections.</summary>
        public SQLCtrl(string ip, string user, string pass, string db, bool handleErrors, decimal timeoutMinutes)
        {
            if (string.IsNullOrEmpty(user))
            {
                user = DBConnections.DB_USER;
                pass = DBConnections.DB_PASS;
            }
            _conn = new SqlConnection(ConnectionString(ip, user, pass, db));
            _cmd = _conn.CreateCommand();
            if (timeoutMinutes > 0)
                _cmd.CommandTimeout = (int)Math.Min(int.MaxValue, Math.Ceiling(timeoutMinutes * 60));
            _handleErrors = handleErrors;
        }

        internal static string ConnectionString(string ip, string user, string pass, string db)
        {
            var b = new SqlConnectionStringBuilder
            {
                DataSource = ip ?? "",
                InitialCatalog = db ?? "",
                UserID = user ?? "",
                Password = pass ?? ""
            };
            return b.ConnectionString;
        }

        public SqlParameter AddParam(object value, string name)
        {
            return AddParam(new SqlParameter(name, value ?? DBNull.Value));
        }

        public SqlParameter AddParam(object value, string name, SqlDbType type)
        {
            return AddParam(value, name, type, ParameterDirection.Input);
        }

        public SqlParameter AddParam(object value, string name, SqlDbType type, ParameterDirection direction)
        {
            var p = new SqlParameter(name, type) { Value = value ?? DBNull.Value, Direction = direction };
            return AddParam(p);
        }

        /// <summary>A parameter that only receives a value (Output or ReturnValue).</summary>
        public SqlParameter AddParam(string name, SqlDbType type, ParameterDirection direction)
        {
            return AddParam(new SqlParameter(name, type) { Direction = direction });
        }

        public SqlParameter AddParam(SqlParameter parameter)
        {
            return _cmd.Parameters.Add(parameter);
        }

        /// <summary>
        /// Runs a stored procedure; its rows are left in sqlReader. When the call has Output,
        /// InputOutput or ReturnValue parameters the reader is closed at once so their values can
        /// be read from Parameters straight after the call.
        /// </summary>
        public bool RunProc(string procName)
        {
            try
            {
                Prepare(procName, CommandType.StoredProcedure);
                sqlReader = _cmd.ExecuteReader();
                foreach (SqlParameter p in _cmd.Parameters)
                {
                    if (p.Direction != ParameterDirection.Input)
                    {
                        sqlReader.Close();
                        break;
                    }
                }
                return true;
            }
            catch (SqlException ex) when (_handleErrors)
            {
                HelperMethods.addErrorLog("SQLCtrl " + procName + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>Runs SQL text with the current Parameters; its rows are left in sqlReader.</summary>
        public void ReaderQuery(string sql)
        {
            try
            {
                Prepare(sql, CommandType.Text);
                sqlReader = _cmd.ExecuteReader();
            }
            catch (SqlException ex) when (_handleErrors)
            {
                HelperMethods.addErrorLog("SQLCtrl query: " + ex.Message);
            }
        }

        /// <summary>Runs SQL text with the current Parameters and returns the rows affected (-1 on a handled error).</summary>
        public int ExecuteNonQuery(string sql)
        {
            try
            {
                Prepare(sql, CommandType.Text);
                return _cmd.ExecuteNonQuery();
            }
            catch (SqlException ex) when (_handleErrors)
            {
                HelperMethods.addErrorLog("SQLCtrl statement: " + ex.Message);
                return -1;
            }
        }

        public void BeginTransaction()
        {
            CloseReader();
            Open();
            _tran = _conn.BeginTransaction();
            _cmd.Transaction = _tran;
        }

        public void Commit()
        {
            CloseReader();
            if (_tran != null) _tran.Commit();
            EndTransaction();
        }

        /// <summary>Undoes the open transaction; does nothing when none is open (or the connection is gone).</summary>
        public void Rollback()
        {
            CloseReader();
            if (_tran != null && _tran.Connection != null) _tran.Rollback();
            EndTransaction();
        }

        public void Close()
        {
            CloseReader();
            EndTransaction();
            _conn.Close();
        }

        /// <summary>Closes the connection only: callers use one instance again after its using block.</summary>
        public void Dispose()
        {
            Close();
        }

        private void Prepare(string text, CommandType type)
        {
            CloseReader();
            Open();
            _cmd.CommandText = text;
            _cmd.CommandType = type;
        }

        private void Open()
        {
            if (_conn.State != ConnectionState.Open) _conn.Open();
        }

        private void CloseReader()
        {
            if (sqlReader != null && !sqlReader.IsClosed) sqlReader.Close();
        }

        private void EndTransaction()
        {
            _tran = null;
            _cmd.Transaction = null;
        }
    }
}
