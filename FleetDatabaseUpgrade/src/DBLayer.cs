/*
 * ADO.NET access to a fixed local SQL Server Express catalog, where each method opens its own
 * connection from the pooled connection string inside a using block. GetDBVersion reads the stored
 * version and InitiDatabase makes sure the Version table and its date column exist. RunScript
 * executes a multi-batch script split on GO lines, UpdateVersion overwrites the stored version,
 * and GetUnknownBattery lists kit numbers that have no radio family yet.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace FleetDatabaseUpgrade
{
    class DBLayer
    {
        static string connectionString = "Data Source=.\\SQLEXPRESS;Initial Catalog=FleetManagement;Integrated Security=True;Pooling=True;Min Pool Size=5;Max Pool Size=100";
        /// <summary>
        /// With no row, ExecuteScalar yields null and the ToString call throws; a missing table
        /// throws as well. Either exception reaches Main's outer catch.
        /// </summary>
        public static string GetDBVersion()
		{
			string sql = "select top 1 BuildVersion from dbo.version";
			string version = string.Empty;

			using (SqlConnection conn = new SqlConnection(connectionString))
			{
				SqlCommand cmd = new SqlCommand(sql, conn);
				conn.Open();
				version = cmd.ExecuteScalar().ToString().Trim();
				conn.Close();
			}

			return version;
		}

        /// <summary>
        /// Runs the same ALTER TABLE twice. The first attempt swallows any SqlException, for
        /// example when the column is already present or the table does not exist. A SqlException
        /// from the second attempt is logged and followed by an IF NOT EXISTS script. On a database
        /// whose Version table already has the column, that script does nothing. Without a Version
        /// table, it creates one with both columns and a single seed row.
        /// </summary>
        public static void InitiDatabase()
        {
            try
            {
                Monitor.Write("QRS Alter and add date check ..");

                string Addsql = @"
                        ALTER  TABLE [dbo].[Version]  
                            ADD DateOfLastVersionCheck varchar(255);
                    ";

                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    SqlCommand cmd = new SqlCommand(Addsql, conn);

                    SqlParameter p = new SqlParameter("BuildVersion", "1.1");
                    cmd.Parameters.Add(p);

                    p = new SqlParameter("DateOfLastVersionCheck", "EMPTY");
                    cmd.Parameters.Add(p);



                    conn.Open();//no catch to escalate any DB errors
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException)
            { /*DateOfLastVersionCheck ALREADY IN !!!!!!*/ }


            try
            {
                Monitor.Write("QRS Alter and add date check ..");

                string Addsql = @"
                        ALTER  TABLE [dbo].[Version]  
                            ADD DateOfLastVersionCheck varchar(255);
                    ";

                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    SqlCommand cmd = new SqlCommand(Addsql, conn);

                    SqlParameter p = new SqlParameter("BuildVersion", "1.1");
                    cmd.Parameters.Add(p);

                    p = new SqlParameter("DateOfLastVersionCheck", "EMPTY");
                    cmd.Parameters.Add(p);



                    conn.Open();//no catch to escalate any DB errors
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch (SqlException e)
            {
                Monitor.Write(">>>>>>>>>>>>>>>>>>>>>>>>>>>>   SQL Exception" + e.Message);

                // The seed row stores "1.1", index 0 in VersionTree, so Main then applies every
                // step from index 1 through the target.
                string sql = @"IF NOT EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[Version]') AND type in (N'U'))
                                BEGIN
                                CREATE TABLE [dbo].[Version]
                                (
                                    [BuildVersion] [nvarchar](15) NULL,
                                    [DateOfLastVersionCheck] [nvarchar](255) NULL
                                ) ON [PRIMARY]

                                INSERT [Version] VALUES (@BuildVersion,@DateOfLastVersionCheck )
                                END
";
                Monitor.Write("QRS USING SQL CONNECTION TRY TO CONNEXT TO ");
                Monitor.Write(connectionString);

                Monitor.Write("QRS Update Version old way...");


                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    SqlCommand cmd = new SqlCommand(sql, conn);

                    SqlParameter p = new SqlParameter("BuildVersion", "1.1");
                    cmd.Parameters.Add(p);

                    p = new SqlParameter("DateOfLastVersionCheck", "EMPTY");
                    cmd.Parameters.Add(p);



                    conn.Open();//no catch to escalate any DB errors
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
                Monitor.Write("QRS End of INIT");
            }    

        /// <summary>
        /// Batches are split only on a GO line framed by CRLF on both sides, so a GO with LF-only
        /// endings or other spacing stays inside its batch. Batches run in order on one open
        /// connection, and the first failure throws and stops the rest. This method opens no
        /// transaction, so batches that already ran stay applied unless the script text manages
        /// one.
        /// </summary>
        public static void RunScript(string script)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                string[] scriptlist = script.Split(new string[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string sql in scriptlist)
                {
                    Console.WriteLine("executing command = {0}", sql);
                    // This check only prints a console marker and does not change what runs.
                    if (sql.Contains("RadioFamilyKit"))
                    {
                        Console.WriteLine("-------------------- WAIT HERE --------------------");
                    }
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// There is no WHERE clause, so every row of dbo.version gets the new value.
        /// </summary>
        public static void UpdateVersion(string versionNumber)
        {
            string sql = "update dbo.version set BuildVersion=@BuildVersion";

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                SqlParameter p = new SqlParameter("BuildVersion", versionNumber);
                SqlCommand cmd = new SqlCommand(sql, conn);
                cmd.Parameters.Add(p);
                conn.Open();//no catch to escalate any DB errors
                cmd.ExecuteNonQuery();
                conn.Close();
            }
        }
        /// <summary>
        /// Returns one table of distinct kitn values for batteries with radiofamilyid 0 and
        /// BatteryStatusTypeId other than 2. Fill opens and closes its own connection from the
        /// connection string.
        /// </summary>
        public static DataSet GetUnknownBattery()
        {
            DataSet ds = new DataSet();
            SqlDataAdapter adapter = new SqlDataAdapter("select distinct kitn from dbo.battery where radiofamilyid=0 and BatteryStatusTypeId<>2", connectionString);
            adapter.Fill(ds);
            return ds;
        }

    }
}
