/*
 * Reads and writes a SQL Server Compact database that holds a SystemLog event table and a Systems
 * configuration table, turning rows into SystemLogItem and CSystemInfo objects. Each database
 * method first picks a connection by the bAutoConnectDB flag. In auto mode it opens a private
 * connection through the inherited OpenConnection and closes it before returning; otherwise it
 * runs on the shared cn, which the caller must open with Connect beforehand and close with Close
 * afterwards. The public log and alias queries only build a SQL string and pass it to one of three
 * private reader helpers, which handle the command, the reader and connection cleanup. Database
 * failures are rethrown as a CCustomException built by CCustomExceptionHandler from a numeric
 * code, the class name, a method name and the current stack trace.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Xml;
using System.Windows.Forms;

using custom_exception;

namespace DBAccess
{
    /// <summary>
    /// An instance is in one of two connection modes, fixed at construction. No method changes
    /// bAutoConnectDB afterwards, so in every method the branch that opens a temporary connection
    /// and the branch that closes it always pair up.
    /// </summary>
    public class CSystemAccess : DBAccessBase
    {
        /// <summary>
        /// Shared connection, used only when bAutoConnectDB is false. The two-argument constructor
        /// creates it but leaves it closed, and it stays null in auto mode, which is why every use
        /// of it sits behind a check of the flag.
        /// </summary>
        private SqlCeConnection cn = null;
        /// <summary>
        /// True means each operation opens and closes its own temporary connection; false means all
        /// operations reuse cn. Both constructors overwrite this default.
        /// </summary>
        private bool bAutoConnectDB = true;

        // the connection monitor setting is ingored when the db access is created from this
        // constructor
        public CSystemAccess(DBConstants.ApplicationType appType): base(appType)
        {
            // Forces auto mode, so cn is never created and Connect and Close do nothing for
            // instances built through this constructor.
            bAutoConnectDB = true;
        }

        // the application needs to connect to the db
        public CSystemAccess(DBConstants.ApplicationType appType, bool autoConnectDB): base(appType, autoConnectDB)
        {
            // The flag is kept here as well as passed to the base constructor, because every
            // method in this class branches on this copy.
            this.bAutoConnectDB = autoConnectDB;

            // Only the connection object is built here, from the connection string that
            // DBConstants.GetCurrentDBConnection derives from the inherited dbFileLocation. It is
            // not opened until Connect runs.
            if (this.bAutoConnectDB == false)
                // open connection to db
                this.cn = new SqlCeConnection(DBConstants.GetCurrentDBConnection(this.dbFileLocation));
        }

        /// <summary>
        /// Opens the shared connection in manual mode and does nothing in auto mode. In manual mode
        /// it must run before any other operation. Any open failure, including calling it a second
        /// time on a connection that is already open, is replaced by a custom exception with code
        /// 4731, and the original exception is dropped.
        /// </summary>
        public void Connect()
        {
            if (this.bAutoConnectDB == false)
                // open connection to db
                try
                {
                    this.cn.Open();
                }
                catch
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(4731u,
                               this.GetType().ToString(), "Connect",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }
        }

        /// <summary>
        /// Closes the shared connection in manual mode only; in auto mode each operation has
        /// already closed its own connection.
        /// </summary>
        public void Close()
        {
            if (this.bAutoConnectDB == false)
                this.cn.Close();
        }

        /// <summary>
        /// Counts every row of SystemLog and writes the count into numLogEntries. The caller's
        /// value is assigned only after the scalar query succeeds, so it is left as it was if any
        /// step throws.
        /// </summary>
        public void CheckNumEntries(ref int numLogEntries)
        {
            // create a connection object
            SqlCeCommand cmd = null;
            // OpenConnection fills this only in auto mode; in manual mode it stays null, hence the
            // flag checks before it is closed.
            SqlCeConnection temp_cn = null;

            if (this.bAutoConnectDB == true)
            {
                // open connection to db
                try
                {
                    // OpenConnection from the base class fills temp_cn through the ref argument.
                    // Any exception it throws is turned into code 4731, the same code every method
                    // here uses for a failed open.
                    this.OpenConnection(ref temp_cn);
                }
                catch
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(4731u,
                               this.GetType().ToString(), "CheckNumEntries",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                cmd = temp_cn.CreateCommand();
            }
            else
                cmd = this.cn.CreateCommand();

            cmd.CommandText = "select count(*) from SystemLog";

            // A failure to execute the query or cast its result becomes code 4732. The finally
            // block still disposes the command and closes a temporary connection, so the
            // connection is closed on both paths.
            try
            {
                // Execute the command and return the number of rows
                // in the log.
                numLogEntries = (Int32)cmd.ExecuteScalar();
            }
            catch
            {
                CCustomException ex = CCustomExceptionHandler.CreateException(4732u,
                               this.GetType().ToString(), "CheckNumEntries",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }
            finally
            {
                cmd.Dispose();

                if (this.bAutoConnectDB == true)
                    temp_cn.Close();
            }
        }
        /// <summary>
        /// Removes every SystemLog row whose Timestamp is earlier than the start of
        /// deleteBeforeDate's day, inside a transaction that is rolled back if the delete fails.
        /// </summary>
        public void DeleteLogEntries(System.DateTime deleteBeforeDate)
        {
            // create a connection object
            SqlCeCommand cmd = null;
            SqlCeConnection temp_cn = null;

            if (this.bAutoConnectDB == true)
            {
                try
                {
                    this.OpenConnection(ref temp_cn);
                }
                catch
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(4731u,
                                   this.GetType().ToString(), "DeleteLogEntries",
                                   System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                cmd = temp_cn.CreateCommand();
            }
            else
                cmd = cn.CreateCommand();

            // The date is written with the invariant short date pattern MM/dd/yyyy, so the time of
            // day is dropped. A deleteBeforeDate late in the afternoon still compares against
            // midnight, and rows from that same day are kept.
            cmd.CommandText = "delete from SystemLog where Timestamp < '" +
                              deleteBeforeDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture) + "'";

            // The transaction is begun on whichever connection the command was created from, after
            // the command text is set but before it runs.
            SqlCeTransaction tran = null;

            if (this.bAutoConnectDB == true)
                tran = temp_cn.BeginTransaction();
            else
                tran = cn.BeginTransaction();

            try
            {
                // Execute the command and remove the older rows
                // from the database.
                cmd.ExecuteNonQuery();

                tran.Commit();
            }
            catch
            {
                // Rollback undoes a partial delete before the failure is reported as code 4734.
                // The finally block then releases the command and any temporary connection.
                tran.Rollback();

                CCustomException ex = CCustomExceptionHandler.CreateException(4734u,
                               this.GetType().ToString(), "DeleteLogEntries",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }
            finally
            {
                cmd.Dispose();

                if (this.bAutoConnectDB == true)
                    temp_cn.Close();
            }
        }
        // Call the SQLStatement passed.
        private System.Collections.Generic.List<object> GetLogEntriesBySQL(string sqlStatement)
        {
            // Runs a SELECT that returns SystemLog columns and maps each row to a SystemLogItem,
            // returning them as a list of object. Every public log query below goes through here,
            // so those queries must return every column read by name in the loop; a missing column
            // fails the read with code 4738.
            System.Collections.Generic.List<object> listObject = new System.Collections.Generic.List<object>();

            // create a connection object
            SqlCeCommand cmd = null;
            SqlCeConnection temp_cn = null;

            if (this.bAutoConnectDB == true)
            {
                try
                {
                    this.OpenConnection(ref temp_cn);
                }
                catch
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(4731u,
                               this.GetType().ToString(), "GetLogEntriesBySQL",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                cmd = temp_cn.CreateCommand();
            }
            else
                cmd = cn.CreateCommand();

            // The statement runs exactly as given. Callers build the text themselves, doubling
            // single quotes in any alias they embed.
            cmd.CommandText = sqlStatement;

            SqlCeDataReader reader = null;

            try
            {
                // Create a SqlDataReader object
                // by calling ExecuteReader on the SqlCommand object
                reader = cmd.ExecuteReader();
            }
            catch
            {
                // reader is still null whenever ExecuteReader itself threw, so this close is
                // skipped in that case. Cleanup is done by hand because this try has no finally
                // and the method leaves through the throw.
                if (reader != null) reader.Close();

                cmd.Dispose();

                if (this.bAutoConnectDB == true)
                    temp_cn.Close();

                CCustomException ex = CCustomExceptionHandler.CreateException(4732u,
                               this.GetType().ToString(), "GetLogEntriesBySQL",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }

            // Rows are read by column name, so column order in the statement does not matter. Any
            // read or conversion failure, such as Convert.ToUInt32 rejecting a DBNull RadioID,
            // discards the rows gathered so far and raises code 4738.
            try
            {
                // Iterate over the SqlDataReader object
                // and get the data values required from
                // the log table based on the Column
                // Name and not it's ordinal value.
                while (reader.Read())
                {
                    SystemLogItem item = new SystemLogItem();

                    // Convert.ToString turns a DBNull text column into an empty string rather than
                    // null.
                    item.SystemAlias = System.Convert.ToString(reader["SystemAlias"], System.Globalization.CultureInfo.InvariantCulture);
                    item.UserName = System.Convert.ToString(reader["UserName"], System.Globalization.CultureInfo.InvariantCulture);
                    item.RadioID = System.Convert.ToUInt32(reader["RadioID"], System.Globalization.CultureInfo.InvariantCulture);
                    item.IPAddress = System.Convert.ToString(reader["IPAddress"], System.Globalization.CultureInfo.InvariantCulture);
                    item.UDPPort = System.Convert.ToUInt32(reader["UDPPort"], System.Globalization.CultureInfo.InvariantCulture);
                    // EventType is unboxed from the reader value straight to the enum with a cast,
                    // unlike the other numeric columns, which go through Convert.
                    item.EventType = (DBConstants.EventType)reader["EventType"];
                    item.Response = System.Convert.ToString(reader["Response"], System.Globalization.CultureInfo.InvariantCulture);
                    item.Timestamp = System.Convert.ToDateTime(reader["Timestamp"], System.Globalization.CultureInfo.InvariantCulture);

                    listObject.Add(item);
                }
            }
            catch
            {
                CCustomException ex = CCustomExceptionHandler.CreateException(4738u,
                               this.GetType().ToString(), "GetLogEntriesBySQL",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }
            finally
            {
                // Closes the reader first, then disposes the command, then closes a temporary
                // connection. This runs after a successful read and after a mapping failure alike.
                reader.Close();
                cmd.Dispose();

                if (this.bAutoConnectDB == true)
                    temp_cn.Close();
            }
            // An empty result set gives an empty list, not null.
            return listObject;
        }

        /// <summary>
        /// Returns every SystemLog row, with no filter and no Order by, so row order is whatever
        /// the database yields.
        /// </summary>
        public System.Collections.Generic.List<object> GetLog()
        {
            System.Collections.Generic.List<object> listObject = null;

            // create the SQL statement
            string sqlStatement = "select * from SystemLog";

            try
            {
                listObject = GetLogEntriesBySQL(sqlStatement);
            }
            catch (CCustomException ex)
            {
                // Only CCustomException is caught here and thrown again as it is; any other
                // exception type passes through untouched. The other public query wrappers repeat
                // the same pattern.
                throw ex;
            }
            return listObject;
        }

        /// <summary>
        /// Reports the earliest and latest SystemLog timestamps through two separate scalar queries
        /// on one command. startDate is written before the second query runs, so if the Max query
        /// fails, the caller's startDate has already changed while endDate has not.
        /// </summary>
        public void GetLogDateRange(ref System.DateTime startDate, ref System.DateTime endDate)
        {
            // create a connection object
            SqlCeCommand cmd = null;
            SqlCeConnection temp_cn = null;

            if (this.bAutoConnectDB == true)
            {
                // open connection to db
                try
                {
                    this.OpenConnection(ref temp_cn);
                }
                catch
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(4731u,
                               this.GetType().ToString(), "GetLogDateRange",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                cmd = temp_cn.CreateCommand();
            }
            else
                cmd = this.cn.CreateCommand();

            Object obj = null;
            Object maxDate = null;

            // Min runs first because an empty table shows up here as DBNull, which lets the method
            // stop before running the second query.
            cmd.CommandText = "select Min(Timestamp) from SystemLog";

            try
            {
                // min date
                obj = cmd.ExecuteScalar();
            }
            catch
            {
                // This catch has no finally, so the command and any temporary connection are
                // released by hand before code 4732 is raised.
                cmd.Dispose();

                if (this.bAutoConnectDB == true)
                    temp_cn.Close();

                CCustomException ex = CCustomExceptionHandler.CreateException(4732u,
                               this.GetType().ToString(), "GetLogDateRange",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }

            // An empty SystemLog makes Min return DBNull. In that case cleanup is done and code
            // 4737 is raised instead of a conversion error, so callers can tell an empty log from
            // a failed query.
            if (obj == null || obj == System.DBNull.Value)
            {
                // first time
                cmd.Dispose();

                if (this.bAutoConnectDB == true)
                    temp_cn.Close();

                CCustomException ex = CCustomExceptionHandler.CreateException(4737u,
                               this.GetType().ToString(), "GetLogDateRange",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }

            startDate = System.Convert.ToDateTime(obj, System.Globalization.CultureInfo.InvariantCulture);

            // Reusing the same command only needs a new CommandText, since no parameters are
            // involved.
            cmd.CommandText = "select Max(Timestamp) from SystemLog";

            try
            {
                // max date
                maxDate = cmd.ExecuteScalar();
            }
            catch
            {
                CCustomException ex = CCustomExceptionHandler.CreateException(4732u,
                               this.GetType().ToString(), "GetLogDateRange",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }
            finally
            {
                // After this finally the command and any temporary connection are closed, so the
                // check on maxDate below uses no database resources.
                cmd.Dispose();

                if (this.bAutoConnectDB == true)
                    temp_cn.Close();
            }

            // Only a null result is tested here; for an empty table, the Min check above has
            // already raised code 4737.
            if (maxDate == null)
            {
                CCustomException ex = CCustomExceptionHandler.CreateException(4737u,
                               this.GetType().ToString(), "GetLogDateRange",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }

            endDate = System.Convert.ToDateTime(maxDate, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Runs a statement that returns a SystemAlias column and collects that column's text from
        /// each row, in reader order. Connection choice, cleanup and error codes follow
        /// GetLogEntriesBySQL: 4731 for opening, 4732 for executing, 4738 for reading.
        /// </summary>
        private System.Collections.Generic.List<string> GetSystemAliasBySQL(string sqlStatement)
        {
            System.Collections.Generic.List<string> listObject = new System.Collections.Generic.List<String>();

            // create a connection object
            SqlCeCommand cmd = null;
            SqlCeConnection temp_cn = null;

            if (this.bAutoConnectDB == true)
            {
                try
                {
                    this.OpenConnection(ref temp_cn);
                }
                catch
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(4731u,
                               this.GetType().ToString(), "GetSystemAliasBySQL",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                cmd = temp_cn.CreateCommand();
            }
            else
                cmd = this.cn.CreateCommand();

            cmd.CommandText = sqlStatement;

            SqlCeDataReader reader = null;

            try
            {
                // Create a SqlDataReader object
                // by calling ExecuteReader on the SqlCommand object
                reader = cmd.ExecuteReader();
            }
            catch
            {
                if (reader != null) reader.Close();

                cmd.Dispose();

                if (this.bAutoConnectDB == true)
                    temp_cn.Close();

                CCustomException ex = CCustomExceptionHandler.CreateException(4732u,
                               this.GetType().ToString(), "GetSystemAliasBySQL",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }

            // A DBNull alias becomes an empty string through Convert.ToString, so the list can
            // hold an empty entry.
            try
            {
                // Iterate over the SqlDataReader object
                // and get the system alias of each row
                // based on the Column Name and not it's ordinal value.
                while (reader.Read())
                {
                    listObject.Add(System.Convert.ToString(reader["SystemAlias"], System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            catch
            {
                CCustomException ex = CCustomExceptionHandler.CreateException(4738u,
                               this.GetType().ToString(), "GetSystemAliasBySQL",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }
            finally
            {
                reader.Close();
                cmd.Dispose();

                if (this.bAutoConnectDB == true)
                    temp_cn.Close();
            }
            return listObject;
        }

        /// <summary>
        /// Replaces the reference held in the caller's systemList with a new list of the distinct
        /// aliases in SystemLog; the caller's original list object is not filled. On failure
        /// systemList keeps its old reference, because the assignment never happens.
        /// </summary>
        public void GetSystemAliasRange(ref System.Collections.Generic.List<string> systemList)
        {
            // create the SQL statement
            string sqlStatement = "select distinct SystemAlias from SystemLog";

            try
            {
                systemList = GetSystemAliasBySQL(sqlStatement);
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Works like GetSystemAliasRange but keeps only rows from midnight of startDate's day up
        /// to midnight of endDate's day, since both dates are cut to MM/dd/yyyy. Passing the same
        /// day for both gives an empty range, so to cover one whole day endDate must be the
        /// following day.
        /// </summary>
        public void GetSystemAliasRangeByDate(ref System.Collections.Generic.List<string> systemList, 
                                       System.DateTime startDate, System.DateTime endDate)
        {
            // create the SQL statement
            string sqlStatement = "select distinct SystemAlias from SystemLog where Timestamp >= '" +
                                  startDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture) +
                                  "' and Timestamp < '" + endDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture) + "'";

            try
            {
                systemList = GetSystemAliasBySQL(sqlStatement);
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns log rows for one alias within the half-open day range from startDate to endDate.
        /// Single quotes in the alias are doubled so it stays inside the SQL string literal; for
        /// example a'b becomes a''b. A null alias makes Replace throw a NullReferenceException
        /// before any query runs.
        /// </summary>
        public System.Collections.Generic.List<object> GetLogByFilterWithSystemAlias(System.DateTime startDate, 
                                              System.DateTime endDate, string systemAlias)
        {
            // create the SQL statement
            string sqlStatement = "select * from SystemLog where SystemAlias = '" + systemAlias.Replace("'", "''") +
                                  "' and Timestamp >= '" + startDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture) +
                                  "' and Timestamp < '" + endDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture) + "'";

            System.Collections.Generic.List<object> listObject = null;

            try
            {
                listObject = GetLogEntriesBySQL(sqlStatement);
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            return listObject;
        }

        /// <summary>
        /// Returns all log rows for one alias, quoting it the same way as
        /// GetLogByFilterWithSystemAlias, with no date limit and no sort.
        /// </summary>
        public System.Collections.Generic.List<object> GetLogBySystemAlias(string systemAlias)
        {
            // create the SQL statement
            string sqlStatement = "select * from SystemLog where SystemAlias = '" + systemAlias.Replace("'", "''") + "'";

            System.Collections.Generic.List<object> listObject = null;

            try
            {
                listObject = GetLogEntriesBySQL(sqlStatement);
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            return listObject;
        }

        /// <summary>
        /// Builds a date-ranged query, optionally narrowed to one alias and optionally sorted by
        /// one column. Only string.Empty turns off the alias filter; a null alias takes the else
        /// branch, where Replace throws.
        /// </summary>
        public System.Collections.Generic.List<object> GetLogByColumnSort(System.DateTime startDate, 
                                       System.DateTime endDate, string systemAlias, string columnName, 
                                       System.Windows.Forms.SortOrder sortDirection)
        {
            System.Collections.Generic.List<object> listObject = null;

            // create the SQL statement
            string sqlStatement = string.Empty;

            if (systemAlias == string.Empty)
                sqlStatement = "select * from SystemLog where Timestamp >= '" + startDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture) +
                               "' and Timestamp < '" + endDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture) + "'";
            else
                sqlStatement = "select * from SystemLog where Timestamp >= '" + startDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture) +
                    "' and Timestamp < '" + endDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture) + "' and SystemAlias = '" +
                                                          systemAlias.Replace("'", "''") + "'";

            // The sort column is appended only if it looks like a plain identifier: a letter or
            // underscore followed by letters, digits or underscores. For example Timestamp with
            // SortOrder.Descending appends " Order by Timestamp DESC", while an empty name, or one
            // with a space or bracket, leaves the query unsorted with no error. A well-formed name
            // that is not a SystemLog column passes this test and fails at execution as code 4732.
            // Any direction other than Descending, including SortOrder.None, sorts ascending.
            if (!string.IsNullOrEmpty(columnName) &&
                System.Text.RegularExpressions.Regex.IsMatch(columnName, "^[A-Za-z_][A-Za-z0-9_]*$"))
                sqlStatement = sqlStatement + " Order by " + columnName + " " + ((sortDirection == SortOrder.Descending) ? "DESC" : "ASC");

            // retrieve the result from db.
            try
            {
                listObject = GetLogEntriesBySQL(sqlStatement);
            }
            catch (CCustomException ex)
            {
                throw ex;
            }

            return listObject;
        }

        /// <summary>
        /// Follows the same alias and sorting rules as the dated overload above, but with no date
        /// limit.
        /// </summary>
        public System.Collections.Generic.List<object> GetLogByColumnSort(string systemAlias,
                                       string columnName, SortOrder sortDirection)
        {
            System.Collections.Generic.List<object> listObject = null;

            // create the SQL statement
            string sqlStatement = string.Empty;

            // An empty alias selects the whole log; any other non-null alias filters on it, with
            // quotes doubled.
            if (systemAlias == string.Empty)
                sqlStatement = "select * from SystemLog";
            else
                sqlStatement = "select * from SystemLog where SystemAlias = '" +
                                                          systemAlias.Replace("'", "''") + "'";

            // Same identifier check as the other overload: a rejected name quietly falls back to
            // an unsorted result.
            if (!string.IsNullOrEmpty(columnName) &&
                System.Text.RegularExpressions.Regex.IsMatch(columnName, "^[A-Za-z_][A-Za-z0-9_]*$"))
                sqlStatement = sqlStatement + " Order by " + columnName + " " + ((sortDirection == SortOrder.Descending) ? "DESC" : "ASC");

            // retrieve the result from db.
            try
            {
                listObject = GetLogEntriesBySQL(sqlStatement);
            }
            catch (CCustomException ex)
            {
                throw ex;
            }

            return listObject;
        }

        /// <summary>
        /// Returns all log rows with Timestamp from midnight of startDate's day up to, but not
        /// including, midnight of endDate's day, unsorted.
        /// </summary>
        public System.Collections.Generic.List<object> GetLogByDateFilter(System.DateTime startDate, System.DateTime endDate)
        {
            System.Collections.Generic.List<object> listObject = null;

            // create the SQL statement
            string sqlStatement = "select * from SystemLog where Timestamp >= '" + startDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture) +
                                  "' and Timestamp < '" + endDate.ToString("d", System.Globalization.CultureInfo.InvariantCulture) + "'";
            try
            {
                listObject = GetLogEntriesBySQL(sqlStatement);
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
            return listObject;
        }

        /// <summary>
        /// Reads Systems rows into CSystemInfo objects. Like the log helper, it builds a new list,
        /// cleans up on every path, and raises 4731, 4732 or 4738 depending on whether opening,
        /// executing or reading failed.
        /// </summary>
        private System.Collections.Generic.List<CSystemInfo> GetSystemsBySQL(string sqlStatement)
        {
            System.Collections.Generic.List<CSystemInfo> systemInforms = new System.Collections.Generic.List<CSystemInfo>();

            // create a connection object
            SqlCeCommand cmd = null;
            SqlCeConnection temp_cn = null;

            if (this.bAutoConnectDB == true)
            {
                try
                {
                    this.OpenConnection(ref temp_cn);
                }
                catch
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(4731u,
                                   this.GetType().ToString(), "GetSystemsBySQL",
                                   System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                cmd = temp_cn.CreateCommand();
            }
            else
                cmd = this.cn.CreateCommand();


            cmd.CommandText = sqlStatement;

            SqlCeDataReader reader = null;

            try
            {
                // Create a SqlDataReader object
                // by calling ExecuteReader on the SqlCommand object
                reader = cmd.ExecuteReader();
            }
            catch
            {
                if (reader != null) reader.Close();

                cmd.Dispose();

                if (this.bAutoConnectDB == true)
                    temp_cn.Close();

                CCustomException ex = CCustomExceptionHandler.CreateException(4732u,
                               this.GetType().ToString(), "GetSystemsBySQL",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }

            try
            {
                // Iterate over the SqlDataReader object
                // and get the data values required from
                // the systems table based on the Column
                // Name and not it's ordinal value.
                while (reader.Read())
                {
                    CSystemInfo sysInfo = new CSystemInfo();

                    sysInfo.SystemAlias = System.Convert.ToString(reader["SystemAlias"], System.Globalization.CultureInfo.InvariantCulture);
                    // AuthenticationKey is the one column checked for DBNull, which maps to a null
                    // array. Any other value must be a byte array, or the cast throws and the read
                    // ends as code 4738.
                    sysInfo.AuthenticationKey = (reader["AuthenticationKey"] == System.DBNull.Value) ? null :
                        (byte[])reader["AuthenticationKey"];
                    sysInfo.LocalID = System.Convert.ToUInt32(reader["LocalID"], System.Globalization.CultureInfo.InvariantCulture);
                    // The LocalUDPPort column is read into the LocalPort property; UpdateSystems
                    // writes that property back to the same column.
                    sysInfo.LocalPort = System.Convert.ToUInt32(reader["LocalUDPPort"], System.Globalization.CultureInfo.InvariantCulture);
                    sysInfo.RemoteIP = System.Convert.ToString(reader["RemoteIP"], System.Globalization.CultureInfo.InvariantCulture);
                    sysInfo.RemotePort = System.Convert.ToUInt32(reader["RemotePort"], System.Globalization.CultureInfo.InvariantCulture);

                    systemInforms.Add(sysInfo);
                }
            }
            catch
            {
                CCustomException ex = CCustomExceptionHandler.CreateException(4738u,
                               this.GetType().ToString(), "GetSystemsBySQL",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }
            finally
            {
                reader.Close();
                cmd.Dispose();

                if (this.bAutoConnectDB == true)
                    temp_cn.Close();
            }
            return systemInforms;
        }

        /// <summary>
        /// Replaces the caller's list reference with a new list of every row in the Systems table.
        /// On failure the caller's reference is left as it was.
        /// </summary>
        public void GetSystems(ref System.Collections.Generic.List<CSystemInfo> systemInforms)
        {
            // create the SQL statement
            string sqlStatement = "select * from Systems";

            try
            {
                systemInforms = GetSystemsBySQL(sqlStatement);
            }
            catch (CCustomException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites the whole Systems table from systemInforms. All rows are deleted and then each
        /// item is inserted, within one transaction, so a failure at any step rolls back the delete
        /// too and the previous rows remain. An empty list commits an empty table.
        /// </summary>
        public void UpdateSystems(System.Collections.Generic.List<CSystemInfo> systemInforms)
        {
            // create a connection object
            SqlCeCommand cmd = null;
            SqlCeConnection temp_cn = null;

            if (this.bAutoConnectDB == true)
            {
                try
                {
                    this.OpenConnection(ref temp_cn);
                }
                catch
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(4731u,
                                   this.GetType().ToString(), "UpdateSystems",
                                   System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }
                cmd = temp_cn.CreateCommand();
            }
            else
                cmd = this.cn.CreateCommand();

            SqlCeTransaction temp_tran = null;

            if (this.bAutoConnectDB == true)
                temp_tran = temp_cn.BeginTransaction();
            else
                temp_tran = cn.BeginTransaction();

            // Assigning the transaction to the command makes the delete and every insert run
            // inside it, so a failed insert undoes the delete as well.
            cmd.Transaction = temp_tran;

            // first delete all rows from system table
            // create the SQL statement
            cmd.CommandText = "delete from Systems";

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch
            {
                // If the delete fails, nothing has changed yet. Rollback, disposal and close are
                // done by hand because this try has no finally, and then code 4734 is raised.
                temp_tran.Rollback();
                cmd.Dispose();

                if (this.bAutoConnectDB == true)
                    temp_cn.Close();

                CCustomException ex = CCustomExceptionHandler.CreateException(4734u,
                               this.GetType().ToString(), "UpdateSystems",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }

            try
            {
                // A null systemInforms makes the foreach throw, which lands in the catch below and
                // rolls back the delete, so the table keeps its old rows.
                foreach (CSystemInfo sysInfo in systemInforms)
                {
                    // the data values are passed to the insert command as parameters
                    cmd.CommandText = "insert into Systems(SystemAlias, AuthenticationKey, LocalID, LocalUDPPort, RemoteIP, RemotePort) " +
                                      "values(@SystemAlias, @AuthenticationKey, @LocalID, @LocalUDPPort, @RemoteIP, @RemotePort)";

                    // The same command is reused for every item, so its parameters are cleared
                    // each time and each insert binds only the current item's six values.
                    cmd.Parameters.Clear();

                    cmd.Parameters.Add("@SystemAlias", SqlDbType.NVarChar);
                    cmd.Parameters["@SystemAlias"].Value = sysInfo.SystemAlias;

                    cmd.Parameters.Add("@AuthenticationKey", SqlDbType.VarBinary);
                    cmd.Parameters["@AuthenticationKey"].IsNullable = true;
                    // A null key is sent as DBNull so the column stores NULL, which
                    // GetSystemsBySQL maps back to a null array.
                    cmd.Parameters["@AuthenticationKey"].Value = (sysInfo.AuthenticationKey != null) ? 
                        (object)sysInfo.AuthenticationKey : System.DBNull.Value;

                    cmd.Parameters.Add("@LocalID", SqlDbType.Int);
                    cmd.Parameters["@LocalID"].Value = sysInfo.LocalID;

                    cmd.Parameters.Add("@LocalUDPPort", SqlDbType.Int);
                    cmd.Parameters["@LocalUDPPort"].Value = sysInfo.LocalPort;

                    cmd.Parameters.Add("@RemoteIP", SqlDbType.NVarChar);
                    cmd.Parameters["@RemoteIP"].Value = sysInfo.RemoteIP;

                    cmd.Parameters.Add("@RemotePort", SqlDbType.Int);
                    cmd.Parameters["@RemotePort"].Value = sysInfo.RemotePort;

                    cmd.ExecuteNonQuery();
                }
                // Commit is reached only after every item has been inserted.
                temp_tran.Commit();
            }
            catch
            {
                // A failing insert undoes the earlier delete and all inserts already done, then
                // raises code 4735. The finally block disposes the command and closes any
                // temporary connection.
                temp_tran.Rollback();

                CCustomException ex = CCustomExceptionHandler.CreateException(4735u,
                               this.GetType().ToString(), "UpdateSystems",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }
            finally
            {
                cmd.Dispose();

                if (this.bAutoConnectDB == true)
                    temp_cn.Close();
            }
        }

        /// <summary>
        /// Parses one event given as XML, stores it as a new SystemLog row whose EntryID comes from
        /// NEWID() in the database, and returns the item built from the XML. Parsing happens before
        /// any connection is opened, so text that LoadXml rejects, including an empty string,
        /// raises code 4736 without touching the database.
        /// </summary>
        public SystemLogItem LogSystemEvent(string systemAlias, string systemLogXML)
        {
            // Create Xml document
            XmlDocument xmlDoc = null;
            
            // Construct a DOM from the string
            try
            {
                xmlDoc = new XmlDocument();
                // With XmlResolver set to null, LoadXml does not fetch external entities or DTDs
                // referenced by the text.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(systemLogXML);
            }
            catch 
            {
                CCustomException ex = CCustomExceptionHandler.CreateException(4736u,
                               this.GetType().ToString(), "LogSystemEvent",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }

            // Fields whose elements are absent keep the SystemLogItem defaults, and those defaults
            // are what gets inserted.
            SystemLogItem item = new SystemLogItem();
            item.SystemAlias = systemAlias;

            // get the child elements information to send back to the calling app
            foreach (XmlNode childNode in xmlDoc.DocumentElement.ChildNodes)
            {
                // Only direct children of the root element are examined, matched by exact,
                // case-sensitive name; text, comment and unknown nodes fall through the switch. A
                // repeated element overwrites the earlier value. Conversion errors here, such as
                // non-numeric EVENTTYPE text, are not wrapped and surface as the conversion's own
                // exception.
                switch (childNode.Name)
                {
                    case "EVENTTYPE":
                        item.EventType = (DBConstants.EventType)System.Convert.ToUInt32(childNode.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "DATETIME":
                        // DATETIME text is parsed with the invariant culture, so a numeric form
                        // such as MM/dd/yyyy is read month first.
                        item.Timestamp = System.Convert.ToDateTime(childNode.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "USER":
                        item.UserName = childNode.InnerText;
                        break;

                    case "RC_SUBSCRIBERID":
                        item.RadioID = System.Convert.ToUInt32(childNode.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "REPEATER_IP":
                        item.IPAddress = childNode.InnerText;
                        break;

                    case "MTST_MTSTUDPPT":
                        item.UDPPort = System.Convert.ToUInt32(childNode.InnerText, System.Globalization.CultureInfo.InvariantCulture);
                        break;

                    case "RESPONSE":
                        // RESPONSE keeps OuterXml, which includes the element's own tags around
                        // its content, while the other fields keep only InnerText.
                        item.Response = childNode.OuterXml;
                        break;
                }
            }

            // create a connection object
            SqlCeCommand cmd = null;
            SqlCeConnection temp_cn = null;

            if (this.bAutoConnectDB == true)
            {
                try
                {
                    this.OpenConnection(ref temp_cn);
                }
                catch
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(4731u,
                               this.GetType().ToString(), "LogCapacityEvent", 
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                cmd = temp_cn.CreateCommand();
            }
            else
                cmd = this.cn.CreateCommand();

            // the data values are passed to the insert command as parameters
            cmd.CommandText = "insert into SystemLog(EntryID, SystemAlias, EventType, Timestamp, UserName, " +
                              "RadioID, IPAddress, UDPPort, Response) values(NEWID(), " +
                                "@SystemAlias, @EventType, @Timestamp, @UserName, @RadioID, @IPAddress, @UDPPort, @Response)";
            
            cmd.Parameters.Clear();

            // Values are bound as parameters rather than spliced into the text, so the alias, user
            // name and XML response need no quote doubling, unlike the query strings built above.
            cmd.Parameters.Add("@SystemAlias", SqlDbType.NVarChar);
            cmd.Parameters["@SystemAlias"].Value = item.SystemAlias;

            cmd.Parameters.Add("@EventType", SqlDbType.Int);
            cmd.Parameters["@EventType"].Value = item.EventType;

            cmd.Parameters.Add("@Timestamp", SqlDbType.DateTime);
            cmd.Parameters["@Timestamp"].Value = item.Timestamp;

            cmd.Parameters.Add("@UserName", SqlDbType.NVarChar);
            cmd.Parameters["@UserName"].Value = item.UserName;

            cmd.Parameters.Add("@RadioID", SqlDbType.Int);
            cmd.Parameters["@RadioID"].Value = item.RadioID;

            cmd.Parameters.Add("@IPAddress", SqlDbType.NVarChar);
            cmd.Parameters["@IPAddress"].Value = item.IPAddress;

            cmd.Parameters.Add("@UDPPort", SqlDbType.Int);
            cmd.Parameters["@UDPPort"].Value = item.UDPPort;

            cmd.Parameters.Add("@Response", SqlDbType.NVarChar);
            cmd.Parameters["@Response"].Value = item.Response;

            // The transaction begins on the connection the command came from, after all parameters
            // are bound.
            SqlCeTransaction temp_tran = null;

            if (this.bAutoConnectDB == true)
                temp_tran = temp_cn.BeginTransaction();
            else
                temp_tran = cn.BeginTransaction();

            try
            {
                // Execute the command and return the number of rows
                // inserted into the database.
                cmd.ExecuteNonQuery();

                temp_tran.Commit();
            }
            catch
            {
                // A failed insert is rolled back and reported as code 4735, and the finally block
                // still releases the command and any temporary connection.
                temp_tran.Rollback();

                CCustomException ex = CCustomExceptionHandler.CreateException(4735u,
                               this.GetType().ToString(), "LogSystemEvent",
                               System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }
            finally
            {
                cmd.Dispose();

                if (this.bAutoConnectDB == true)
                    temp_cn.Close();
            }

            // The returned item is the one built from the XML, not a re-read of the stored row, so
            // the EntryID generated by NEWID() is not passed back to the caller.
            return item;
        }
    }
}
