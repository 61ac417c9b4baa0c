/*
 * Console entry point for the upgrade. Main first saves custom rows of the view table, with their
 * ViewColumn rows, into memory. It then makes sure the Version table exists, loads the scripts,
 * compares the stored and target version positions, and runs table updates through a DBUpgrade
 * chain. After that it runs the newest step's rebuild and the kit-number mapping, and finally
 * reinserts the saved views under their original ids. Errors in the save and restore phases are
 * swallowed, and anything else is logged by the outer catch through Monitor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data.SqlClient;

namespace FleetDatabaseUpgrade
{
    /// <summary>
    /// One saved ViewColumn row, with both values kept as strings.
    /// </summary>
    public class ViewColumnDatabaseTableClass
    {
        public ViewColumnDatabaseTableClass()
        {
            this.ColumnName_Column_Item_String = "";
            this.SortOrder_Column_Item_String = "";
        }

        public string ColumnName_Column_Item_String { get; set; }
        public string SortOrder_Column_Item_String { get; set; }
    }

    /// <summary>
    /// One saved row of the view table, plus the column rows read for its ViewId.
    /// </summary>
    public class ViewDatabaseTableClass
    {
        public ViewDatabaseTableClass()
        {
            this.ViewId_Column_Item_String = "";
            this.Name_Column_Item_String = "";
            this.ViewType_Column_Item_String = "";
            this.QueryRowFilter_Column_Item_String = "";
            this.QuerySort_Column_Item_String = "";
            this.QueryInformation_Column_Item_String = "";
            this.Statistic_Column_Item_String = "";
            this.viewColumnDatabaseTableClass_instances = new List<ViewColumnDatabaseTableClass>();
        }

        public string ViewId_Column_Item_String { get; set; }
        public string Name_Column_Item_String { get; set; }
        public string ViewType_Column_Item_String { get; set; }
        public string QueryRowFilter_Column_Item_String { get; set; }
        public string QuerySort_Column_Item_String { get; set; }
        public string QueryInformation_Column_Item_String { get; set; }
        public string Statistic_Column_Item_String { get; set; }
        public List<ViewColumnDatabaseTableClass> viewColumnDatabaseTableClass_instances { get; set; }
    }
    class Program
    {
        /// <summary>
        /// Tries dbupgrade.log, then dbupgrade_2.log, _3 and _4, moving to the next file only when
        /// opening or writing the previous one throws. If all four fail, the message is lost. The
        /// timestamp is month/day with milliseconds, unlike Monitor's format, although both write
        /// to the same main file.
        /// </summary>
        public static void WriteLog(string response)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dbupgrade.log"), true))
                {
                    sw.WriteLine(string.Format("{0} # {1}", DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.fff"), response));
                    sw.Dispose();
                }

            }
            catch
            {
                try
                {
                    using (StreamWriter sw2 = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dbupgrade_2.log"), true))
                    {
                        sw2.WriteLine(string.Format("{0} # {1}", DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.fff"), response));
                        sw2.Dispose();
                    }

                }
                catch
                {
                    try
                    {
                        using (StreamWriter sw3 = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dbupgrade_3.log"), true))
                        {
                            sw3.WriteLine(string.Format("{0} # {1}", DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.fff"), response));
                            sw3.Dispose();
                        }

                    }
                    catch
                    {
                        try
                        {
                            using (StreamWriter sw4 = new StreamWriter(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dbupgrade_4.log"), true))
                            {
                                sw4.WriteLine(string.Format("{0} # {1}", DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss.fff"), response));
                                sw4.Dispose();
                            }

                        }
                        catch
                        {
                        }
                    }
                }

            }
        }
        static void Main(string[] args)
        {
            //Introducing monitoring of app to see what is going on
            try
            {
                Monitor.Write("========================Begin========================");
                List<ViewDatabaseTableClass> views = new List<ViewDatabaseTableClass>();
                string viewid = "";
                int viewCount = 0;
                // Same server and catalog as DBLayer, without its pool settings. This one
                // connection object is opened and closed again for each command below.
                SqlConnection myConnection = new SqlConnection("Data Source=.\\SQLEXPRESS;Initial Catalog=FleetManagement;Integrated Security=True");
                try
                {
                    // All view rows are read, but only those whose ViewType contains "custom",
                    // ignoring case, are kept. If reading fails partway, the error goes to
                    // WriteLog and the views read so far are kept.
                    SqlCommand myCommand = new SqlCommand("select * from [view]", myConnection);
                    myConnection.Open();
                    SqlDataReader myReader = myCommand.ExecuteReader();
                    try
                    {
                        while (myReader.Read())
                        {
                            // A DBNull ViewType becomes "" and the row is not kept.
                            if (myReader["ViewType"].ToString().ToLower().Contains("custom"))
                            {
                                ViewDatabaseTableClass viewdatabaseTableClass_instance = new ViewDatabaseTableClass();
                                viewdatabaseTableClass_instance.ViewId_Column_Item_String = myReader["ViewId"].ToString();
                                viewdatabaseTableClass_instance.Name_Column_Item_String = myReader["Name"].ToString();
                                viewdatabaseTableClass_instance.ViewType_Column_Item_String = myReader["ViewType"].ToString();
                                viewdatabaseTableClass_instance.QueryRowFilter_Column_Item_String = myReader["QueryRowFilter"].ToString();
                                viewdatabaseTableClass_instance.QuerySort_Column_Item_String = myReader["QuerySort"].ToString();
                                viewdatabaseTableClass_instance.QueryInformation_Column_Item_String = myReader["QueryInformation"].ToString();
                                views.Add(viewdatabaseTableClass_instance);
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        WriteLog("Exception occurred when reading entries in View database table. Exception: " + ex.ToString());
                    }

                    // The connection is closed here because each view reopens it for its own
                    // ViewColumn query.
                    myConnection.Close();

                    viewCount = views.Count;

                    // An exception outside the inner try, such as from ExecuteReader, jumps to the
                    // empty outer catch. The remaining views then keep empty column lists, but
                    // they are still reinserted during the restore.
                    for (int i = 0; i < viewCount; i++)
                    {
                        viewid = views[i].ViewId_Column_Item_String;
                        SqlCommand myCommand2 = new SqlCommand("SELECT ColumnName, SortOrder from [ViewColumn] where ViewId=@ViewId", myConnection);
                        myCommand2.Parameters.AddWithValue("@ViewId", viewid);
                        myConnection.Open();
                        SqlDataReader myReader2 = myCommand2.ExecuteReader();
                        try
                        {
                            while (myReader2.Read())
                            {
                                ViewColumnDatabaseTableClass viewColumnDatabaseTableClass_instance = new ViewColumnDatabaseTableClass();
                                viewColumnDatabaseTableClass_instance.ColumnName_Column_Item_String = myReader2["ColumnName"].ToString();
                                viewColumnDatabaseTableClass_instance.SortOrder_Column_Item_String = myReader2["SortOrder"].ToString();
                                views[i].viewColumnDatabaseTableClass_instances.Add(viewColumnDatabaseTableClass_instance);
                            }
                        }
                        catch
                        {
                        }
                        myConnection.Close();
                    }
                }
                catch
                {
                }

                // The upgrade goes ahead whether or not the view snapshot succeeded.
                Monitor.Write("Checking database...");
                Biz.InitiDatabase();

                Monitor.Write("Loading upgrade script...");
                Script[] scriptlist = Biz.LoadAllScripts();

                Monitor.Write("Checking database versions...");
                //Db exists and we have target version built in dotnet code - proceed.
                string targetVersion = Biz.GetTargetVersion(); 
                string sourceVersion = Biz.GetDBVersion();

                Monitor.Write("Target Version:" + targetVersion);
                Monitor.Write("Current Version:" + sourceVersion);

                // GetVersionOrderIndex returns a string, so it is parsed here; an unregistered
                // version parses to -1.
                int sourceIndex = Convert.ToInt32(Version.GetVersionOrderIndex(sourceVersion));
                int targetIndex = Convert.ToInt32(Version.GetVersionOrderIndex(targetVersion));
                bool isOld = false;
                Monitor.Write("sourceIndex: " + sourceIndex + ", targetIndex: " + targetIndex);
                // An unregistered stored version (-1), or one positioned after the target, marks
                // the database as old. In that case no table scripts run, and only the target
                // step's rebuild runs below.
                if (sourceIndex == -1 || sourceIndex > targetIndex)//If source Index is -1 or greter than target........
                {
                    isOld = true;
                    sourceIndex = targetIndex - 1;
                }
                Monitor.Write("Preparing to upgrade...");
                DBUpgrade last = null;
                if(!isOld)
                {
                    // When the database is already at the target (13 == 13), sourceIndex drops to
                    // 12, so the 4.0 table script and rebuild run again. After this check
                    // sourceIndex is at most targetIndex - 1, so the loop below builds at least
                    // one link and last is not null.
                    if (sourceIndex == targetIndex)
                    {
                        Monitor.Write("sourceIndex == targetIndex");
                        sourceIndex--;
                    }
                    Monitor.Write("sourceIndex: " + sourceIndex + ", targetIndex: " + targetIndex);
                    //build up step cascading..
                    for (int stepIndex = sourceIndex + 1; stepIndex <= targetIndex; stepIndex++)
                    {
                        // Each new link wraps the one before it, so last ends up as the target
                        // step, and calling UpdateTables on it recurses down to the first.
                        // Example: with a stored "3.3" (index 10) and target 13, links 11 to 13
                        // are built, and table changes run for 3.4.1, then 3.5.1, then 4.0, with a
                        // completion log after each.
                        last = new DBUpgrade(last, scriptlist[stepIndex]);
                        last.OnCompleted += new EventHandler(Upgrade_OnCompleted);
                    }
                    Monitor.Write("Upgrading...");
                    last.UpdateTables();
                }  
                else
                {
                    // This lone link gets no OnCompleted handler, and UpdateTables is not called
                    // on it.
                    last = new DBUpgrade(null, scriptlist[targetIndex]);
                } 
                
                Monitor.Write("Rebuild Storage Procedure and Functions...");
                // Only the newest link's rebuild script runs, followed by Script writing its
                // version ("4.0") into dbo.version. Rebuild scripts of intermediate steps are not
                // executed.
                last.RebuildSPandFunction();//Call to DB layer is here
                
                Monitor.Write("Create new Radio Family and Kit Number map...");
                // The first statement inside CreateKitNumberMap is not caught, so if it fails the
                // outer catch logs the error and the view restore below is skipped.
                Biz.CreateKitNumberMap();
                
                //restore custom views
                try
                {
                    string view_Name = "";
                    string view_ViewType = "";
                    string view_QueryRowFilter = "";
                    string view_ViewId = "";
                    string view_QuerySort = "";
                    string view_QueryInformation = "";

                    string viewcolumn_Name = "";
                    string viewcolumn_SortOrder = "";
                    int viewcolumn_Count = 0;


                    for(int i = 0; i < viewCount; i++)
                    {
                        view_Name = views[i].Name_Column_Item_String;
                        view_ViewType = views[i].ViewType_Column_Item_String;
                        view_QueryRowFilter = views[i].QueryRowFilter_Column_Item_String;
                        viewid = views[i].ViewId_Column_Item_String;
                        view_QuerySort = views[i].QuerySort_Column_Item_String;
                        view_QueryInformation = views[i].QueryInformation_Column_Item_String;

                        // Each saved view is reinserted under its original ViewId by turning
                        // IDENTITY_INSERT on for that one statement. Description and
                        // QueryAllowUserToEdit are written as NULL, and Statistic,
                        // IsShowParaDialog and IsUseRowfilter as 0, 0 and 1, rather than the saved
                        // values. If any insert throws, the empty catch ends the whole restore.
                        SqlCommand myCommand4 = new SqlCommand("SET IDENTITY_INSERT [dbo].[view] ON; INSERT INTO [view](ViewId, [Name], ViewType, [Description], QueryRowFilter, QuerySort, QueryAllowUserToEdit, QueryInformation, Statistic, IsShowParaDialog, IsUseRowfilter) VALUES(@ViewId, @Name, @ViewType, NULL, @QueryRowFilter, @QuerySort, NULL, @QueryInformation, 0, 0, 1); SET IDENTITY_INSERT [dbo].[view] OFF;", myConnection);
                        myCommand4.Parameters.AddWithValue("@ViewId", viewid);
                        myCommand4.Parameters.AddWithValue("@Name", view_Name);
                        myCommand4.Parameters.AddWithValue("@ViewType", view_ViewType);
                        myCommand4.Parameters.AddWithValue("@QueryRowFilter", view_QueryRowFilter);
                        myCommand4.Parameters.AddWithValue("@QuerySort", view_QuerySort);
                        myCommand4.Parameters.AddWithValue("@QueryInformation", view_QueryInformation);
                        myConnection.Open();
                        myCommand4.ExecuteNonQuery();
                        myConnection.Close();

                        // Column rows are written back in the order they were read, tied to the
                        // view's original id.
                        viewcolumn_Count = views[i].viewColumnDatabaseTableClass_instances.Count;
                        for(int j = 0; j < viewcolumn_Count; j++)
                        {
                            viewcolumn_Name = views[i].viewColumnDatabaseTableClass_instances[j].ColumnName_Column_Item_String;
                            viewcolumn_SortOrder = views[i].viewColumnDatabaseTableClass_instances[j].SortOrder_Column_Item_String;

                            SqlCommand myCommand5 = new SqlCommand("INSERT INTO [ViewColumn](ColumnName, ViewId, SortOrder) VALUES(@ColumnName, @ViewId, @SortOrder)", myConnection);
                            myCommand5.Parameters.AddWithValue("@ColumnName", viewcolumn_Name);
                            myCommand5.Parameters.AddWithValue("@ViewId", viewid);
                            myCommand5.Parameters.AddWithValue("@SortOrder", viewcolumn_SortOrder);
                            myConnection.Open();
                            myCommand5.ExecuteNonQuery();
                            myConnection.Close();
                        }
                    }
                }
                catch
                {
                }
                
                Monitor.Write("Entire upgrade completed!");
            }
            catch(Exception ex)
            {
                Monitor.Write(ex.ToString());
            }

        }
        /// <summary>
        /// Attached to every chain link; the message carries that link's version string, for
        /// example "v3.5.1".
        /// </summary>
        static void Upgrade_OnCompleted(string versionNumber)
        {
            Monitor.Write(string.Format("Table structure upgrade to database v{0} completed!", versionNumber));
        }
    }
}
