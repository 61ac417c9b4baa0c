namespace DBAccess
{
    using System;
    using custom_exception;
    using RegistryAccess;

    /// <summary>
    /// The DBAccessBase is the parent class for CPS or RDAC database.
    /// It should be the parent of any database class.
    /// </summary>
    public class DBAccessBase
    {

        #region Constructors and Deconstructors

        /// <summary>
        /// Initializes a new instance of the DBAccessBase class.
        /// </summary>
        /// <param name="appType"> The application type. Distinguish it's from CPS or RDAC</param>
        public DBAccessBase(DBConstants.ApplicationType appType)
        {
            this.dbFileLocation = string.Empty;
            this.databasePath = string.Empty;

            // Both application types read the same folder; only the file name differs below.
            IPersistentApplicationSettings globalRegistryAccess =
                new CPersistentApplicationSettings();
            this.applicationType = appType;
        
            // Uses the same database as CPS
            globalRegistryAccess.GetDatabasePath(
                ref this.databasePath);

            if (appType == DBConstants.ApplicationType.CPS)
            {
                this.dbFileLocation = this.databasePath + @"userdata.sdf";
            }
            else if (appType == DBConstants.ApplicationType.RDAC)
            {
                this.dbFileLocation = this.databasePath + @"applog.sdf";
            }
        }

        /// <summary>
        /// Initializes a new instance of the DBAccessBase class with
        /// an  option to automatically upgrade or create the database.
        /// </summary>
        /// <param name="appType"> The application type. Distinguish it's from CPS or RDAC</param>
        /// <param name="autoConnectDB"> true to auto create or upgrade database </param>
        public DBAccessBase(DBConstants.ApplicationType appType, bool autoConnectDB)
            : this(appType)
        {
        }
        #endregion

        /// <summary>
        /// it will try to upgrade the database file from remotesys.sdf,
        /// if it does not exist, creates a new database file
        /// </summary>
        /// <param name="hostID">host's id in base64 format</param>
        public void UpgradeOrCreateDB(string hostID)
        {
            // Only CPS does any work. For RDAC this call returns without touching a file.
            this.InitializeDatabase(hostID);
        }

        #region Member Variables
        /// <summary>
        /// application type
        /// </summary>
        private DBConstants.ApplicationType applicationType;
        #endregion

        #region Protected Methods
        /// <summary>
        /// Checks a database file exists or not
        /// </summary>
        /// <returns> True if database exists</returns>
        protected bool CheckIfDatabaseExists()
        {
            // This is also false for an empty path, as left for an application type other than CPS
            // or RDAC.
            return System.IO.File.Exists(this.dbFileLocation);
        }

        /// <summary>
        /// Attempts to Create the CPS and RDAC database.
        /// </summary>
        /// <param name="hostID"> host id </param>
        protected void CreateDatabase(string hostID)
        {
            System.Data.SqlServerCe.SqlCeConnection conn = null;
            try
            {
                // The engine only creates the file, and it fails if the file already exists, so
                // callers check CheckIfDatabaseExists first.
                new System.Data.SqlServerCe.SqlCeEngine(DBConstants.GetCurrentDBConnection(this.dbFileLocation)).CreateDatabase();
                this.OpenConnection(ref conn);
                
                // DeviceCapability goes first because creating it also stores hostID through a
                // separate LicenseDBAccess.
                this.CreateDeviceCapabilityTable(ref conn, hostID);
                this.CreateSystemsTable(ref conn);
                this.CreateSystemLogTable(ref conn);
            }
            catch
            {
                // The caught exception is discarded. Every failure becomes 4836, including the
                // 4834 and 4835 raised by the steps above, and the trace is the stack of this
                // method. GetType() gives the runtime type, so a LicenseDBAccess reports its own
                // class name.
                CCustomException e = CCustomExceptionHandler.CreateException(
                    4836u,
                    GetType().ToString(),
                    "CreateDatabase",
                    Environment.StackTrace.ToString());
                throw e;
            }
            finally
            {
                // OpenConnection assigns conn before opening it, so conn can be non-null even when
                // Open failed. Close is then called on a connection that is already closed.
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }
        
        /// <summary>
        /// Attempts to Upgrade or Create CPS or RDAC database.
        /// </summary>
        /// <param name="hostID"> host id </param>
        protected void InitializeDatabase(string hostID)
        {
            System.Data.SqlServerCe.SqlCeConnection conn = null;
            try
            {
                // Only deals with CPS, it upgrades and creates database seperately
                if (this.applicationType == DBConstants.ApplicationType.CPS)
                {
                    string legacyDatabasePath = this.databasePath + @"remotesys.sdf";
                    // An existing current file is never recreated or upgraded; only its missing
                    // tables are added below. Upgrade runs only when the current file is absent
                    // and the legacy file is present.
                    if (!this.CheckIfDatabaseExists())
                    {
                        // if legacy database file exist
                        if (System.IO.File.Exists(legacyDatabasePath))
                        {
                            try
                            {
                                // The legacy file is opened without a password or encryption.
                                // Upgrade writes the result to dbFileLocation with the current
                                // password and encryption.
                                System.Data.SqlServerCe.SqlCeEngine upgradeEngine = new
                                    System.Data.SqlServerCe.SqlCeEngine(DBConstants.GetLegacyDBConnection(legacyDatabasePath));

                                upgradeEngine.Upgrade(DBConstants.GetCurrentDBConnection(this.dbFileLocation));
                                upgradeEngine.Dispose();
                            }
                            catch
                            {
                                CCustomException e = CCustomExceptionHandler.CreateException(
                                    4833u,
                                    GetType().ToString(),
                                    "InitializeDatabase",
                                    Environment.StackTrace.ToString());
                                throw e;
                            }
                        }
                        else
                        {
                            try
                            {
                                string dbConnection = DBConstants.GetCurrentDBConnection(this.dbFileLocation);
                                
                                System.Data.SqlServerCe.SqlCeEngine databaseEngine = new System.Data.SqlServerCe.SqlCeEngine(dbConnection);
                                databaseEngine.CreateDatabase();
                                databaseEngine.Dispose();
                            }
                            catch
                            {
                                CCustomException e = CCustomExceptionHandler.CreateException(
                                    4836u,
                                    GetType().ToString(),
                                    "InitializeDatabase",
                                    Environment.StackTrace.ToString());
                                throw e;
                            }
                        }
                    }

                    // This point is reached whether the file was just upgraded, just created or
                    // already present. Each table is made only if it is missing, so repeated calls
                    // leave an existing database as it is.
                    this.OpenConnection(ref conn);

                    if (!this.CheckIfTableExists("DeviceCapability", ref conn))
                    {
                        this.CreateDeviceCapabilityTable(ref conn, hostID);
                    }

                    if (!this.CheckIfTableExists("Systems", ref conn))
                    {
                        this.CreateSystemsTable(ref conn);
                    }

                    if (!this.CheckIfTableExists("SystemLog", ref conn))
                    {
                        this.CreateSystemLogTable(ref conn);
                    }
                }
            }
            catch
            {
                // Any failure in this method reaches the caller as 4832, including the 4833 and
                // 4836 raised above, so the inner codes are not kept.
                CCustomException e = CCustomExceptionHandler.CreateException(
                    4832u,
                    GetType().ToString(),
                    "InitializeDatabase",
                    Environment.StackTrace.ToString());
                throw e;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Createse a  DeviceCapability table, only used by CPS
        /// </summary>
        /// <param name="conn"> conn object</param>
        /// <param name="hostID"> host id </param>
        private void CreateDeviceCapabilityTable(ref System.Data.SqlServerCe.SqlCeConnection conn, string hostID)
        {
            try
            {
                System.Data.SqlServerCe.SqlCeCommand createTbl = conn.CreateCommand();
                // id is the key, up to 250 characters, matching the NVarChar(250) parameters in
                // LicenseDBAccess. response may be null, but isHostID may not.
                createTbl.CommandText =
                    "CREATE TABLE DeviceCapability (id nvarchar(250) NOT NULL PRIMARY KEY, " +
                    "response image, isHostID bit NOT NULL)";
                // The table must exist before SetHostID below queries it and inserts into it.
                createTbl.ExecuteNonQuery();
                                
                // The nested object resolves the same file from the same application type. It
                // opens its own connection while the caller's conn is still open.
                LicenseDBAccess licDBUtilities = new
                            LicenseDBAccess(this.applicationType, hostID);
                
                // This stores hostID as the host row with a null response. It throws 4839 if a
                // different host id is already stored, and 4840 if this id is already present.
                licDBUtilities.SetHostID(hostID);
            }
            catch (Exception)
            {
                // Code 4834 is shared by all three table creators; the function name tells them
                // apart.
                CCustomException e = CCustomExceptionHandler.CreateException(
                    4834u,
                    GetType().ToString(),
                    "CreateDeviceCapabilityTable",
                    Environment.StackTrace.ToString());
                throw e;
            }
        }

        /// <summary>
        /// Createse a  SystemLog table
        /// </summary>
        /// <param name="conn"> conn object</param>
        private void CreateSystemLogTable(ref System.Data.SqlServerCe.SqlCeConnection conn)
        {
            try
            {
                System.Data.SqlServerCe.SqlCeCommand createTbl = conn.CreateCommand();

                createTbl.CommandText =
                    "CREATE TABLE SystemLog " +
                    "(SystemAlias  nvarchar(32), Timestamp datetime, UserName nvarchar(30), " +
                    "RadioID int, IPAddress nvarchar(15), UDPPort int, EventType int, Response nvarchar(1000), " +
                    "EntryID uniqueidentifier NOT NULL PRIMARY KEY)";
                createTbl.ExecuteNonQuery();
            }
            catch
            {
                CCustomException e = CCustomExceptionHandler.CreateException(
                    4834u,
                    GetType().ToString(),
                    "CreateSystemLogTable",
                    Environment.StackTrace.ToString());
                throw e;
            }
        }

        /// <summary>
        /// Createse a  Systems table
        /// </summary>
        /// <param name="conn"> conn object</param>
        private void CreateSystemsTable(ref System.Data.SqlServerCe.SqlCeConnection conn)
        {
            try
            {
                System.Data.SqlServerCe.SqlCeCommand createTbl = conn.CreateCommand();
                // SystemAlias is the key, up to 32 characters as in SystemLog. AuthenticationKey
                // holds at most 60 bytes.
                createTbl.CommandText =
                    "CREATE TABLE Systems (SystemAlias nvarchar(32) NOT NULL PRIMARY KEY, RemoteIP nvarchar(15), " +
                    "RemotePort int, LocalID int, LocalUDPPort int, AuthenticationKey varbinary(60))";
                createTbl.ExecuteNonQuery();
            }
            catch
            {
                CCustomException e = CCustomExceptionHandler.CreateException(
                    4834u,
                    GetType().ToString(),
                    "CreateSystemsTable",
                    Environment.StackTrace.ToString());
                throw e;
            }
        }
     
        /// <summary>
        /// Checks the availability of the table
        /// </summary>
        /// <param name="tableName">table name intented to search</param>
        /// <param name="conn">open connection</param>
        /// <returns>record exists in the tbl</returns>
        private bool CheckIfTableExists(string tableName, ref System.Data.SqlServerCe.SqlCeConnection conn)
        {
            try
            {
                bool bResults = false;
                System.Data.SqlServerCe.SqlCeDataReader dataReader = null;

                // first, we look for the table asking for some info
                string sqlCommand =
                    "SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = @tableName";

                using (System.Data.SqlServerCe.SqlCeCommand tblQueryCmd =
                   new System.Data.SqlServerCe.SqlCeCommand(sqlCommand, conn))
                {
                    // A null name is searched as an empty string, which matches no table, so the
                    // result is false.
                    tblQueryCmd.Parameters.AddWithValue("@tableName", tableName ?? string.Empty);
                    dataReader = tblQueryCmd.ExecuteReader();

                    if (dataReader != null)
                    {
                        // The first row is enough to show the table exists.
                        while (dataReader.Read())
                        {
                            bResults = true;
                            break;
                        }
                    }
                }
                return bResults;
            }
            catch
            {
                CCustomException e = CCustomExceptionHandler.CreateException(
                    4837u,
                    GetType().ToString(),
                    "CheckIfTableExists",
                    Environment.StackTrace.ToString());

                throw e;
            }
        }

        /// <summary>
        /// Opens the SQL connection
        /// </summary>
        /// <param name="conn"> sql connection object </param>
        protected void OpenConnection(ref System.Data.SqlServerCe.SqlCeConnection conn)
        {
            try
            {
                string dbConnection = DBConstants.GetCurrentDBConnection(this.dbFileLocation);

                // conn is assigned before Open so that both the catch below and the caller's
                // finally can close it when Open fails.
                conn = new System.Data.SqlServerCe.SqlCeConnection(
                    dbConnection);

                conn.Open();
            }
            catch (Exception)
            {
                if (conn != null)
                {
                    conn.Close();
                }
                CCustomException e = CCustomExceptionHandler.CreateException(
                    4835u,
                    GetType().ToString(),
                    "OpenConnection",
                    Environment.StackTrace.ToString());
                throw e;
            }
        }
        #endregion

        /// <summary>
        /// The database file location
        /// </summary>
        protected string dbFileLocation;

        /// <summary>
        /// The database path location
        /// </summary>
        private string databasePath;
    }

    /// <summary>
    /// Tamper detection hooks
    /// </summary>
    public class DotfDetection
    {
        /// <summary>
        /// Detects system access
        /// </summary>
        public static void SystemAccess_Detect()
        {
            return;
         }

        /// <summary>
        /// Handles a detection result
        /// </summary>
        /// <param name="isTampered">true if tampering was detected</param>
        public static void handle(bool isTampered)
        {
        }
        /// <summary>
        /// Initializes a new instance of the DotfDetection class.
        /// </summary>
        public DotfDetection()
        {
        }
    }
    
    /// <summary>
    /// custom exception handler 
    /// </summary>
    internal class CCustomExceptionHandler
    {
        /// <summary>
        /// class name used in exceptions
        /// </summary>
        public const string CUST_EXCPT_HNDLER = "CCustomExceptionHandler";

        /// <summary>
        /// function name used in exceptions
        /// </summary>
        private const string FTN_HANDLENEW = "HandleNew";

        /// <summary>
        /// Prevents a default instance of the CCustomExceptionHandler class from being created.
        /// </summary>
        private CCustomExceptionHandler()
        {
        }

        #region Operations

        /// <summary>
        /// handles exceptions thrown from catch statements
        /// </summary>
        /// <param name="exception">exception</param>
        public static void HandleE(Exception exception)
        {
            // if custom light exception is false then it is a .net exception
            // so wrap with custom light exception
            if (!custom_exception.CCustomException.
                CheckErrorIDExsists(exception))
            {
                // A Source of "X" becomes "4844|X". The code is formatted with the invariant
                // culture so the prefix is the same on every machine.
                exception.Source =
                    4844u.ToString(
                    System.Globalization.NumberFormatInfo.InvariantInfo) +
                    "|" + exception.Source;
                custom_exception.CCustomException.Rethrow(exception);
            }
            else
            {
                // rethrow custom light exception
                custom_exception.CCustomException.Rethrow(exception);
            }
        }

        /// <summary>
        /// Merges two exceptions as one. Adds a new layer.
        /// </summary>
        /// <param name="exception"> generated exception</param>
        /// <param name="newErrorID"> error code </param>
        public static void HandleE(Exception exception, uint newErrorID)
        {
            // if custom light exception is false then it is a .net exception
            // so wrap with custom light exception 
            if (!custom_exception.CCustomException.
                CheckErrorIDExsists(exception))
            {
                // This applies the same tagging with the caller's code, e.g. 4841 gives "4841|"
                // followed by the old Source. An exception that already has an id is thrown again
                // as it is.
                exception.Source =
                   newErrorID.ToString(
                    System.Globalization.NumberFormatInfo.InvariantInfo)
                    + "|" + exception.Source;
                custom_exception.CCustomException.Rethrow(exception);
            }
            else
            {
                // rethrow custom light exception
                throw exception;
            }
        }

        /// <summary>
        /// OBSOLETE: it is better to use other methods
        /// Checks for null objects and throws an exception, if needed.
        /// </summary>
        /// <param name="obj"> any object</param>
        public static void HandleNew(object obj)
        {
            if (obj == null)
            {
                // A null object raises 4739; anything else returns without effect.
                CCustomException e = CreateException(
                    4739u,
                    CUST_EXCPT_HNDLER,
                    FTN_HANDLENEW,
                    Environment.StackTrace.ToString());
                throw e;
            }
        }
        /// <summary>
        /// Creates a custom exceptio object.
        /// </summary>
        /// <param name="ErrorID">ErrorID</param>
        /// <param name="ClassName">ClassName</param>
        /// <param name="FunctionName">FunctionName</param>
        /// <param name="Trace">stack trace string</param>
        /// <returns>exception</returns>
        public static CCustomException CreateException(uint ErrorID,
            string ClassName,
            string FunctionName,
            string Trace)
        {
            // The location reads "<class>, <function>", e.g. "DBAccess.LicenseDBAccess,
            // SetHostID".
            CCustomException objExc = new CCustomException(
                ErrorID,
                "DB Access",
                ClassName + ", " + FunctionName,
                Trace);
            return objExc;
        }
        #endregion
    }
    /// <summary>
    /// CPS and RDAC System Log 
    /// </summary>
    public class SystemLogItem
    {
        #region Member Variable

        /// <summary>
        /// timestamp
        /// </summary>
        private DateTime timestamp;

        /// <summary>
        /// systemAlias name
        /// </summary>
        private string systemAlias;

        /// <summary>
        /// user name in the device
        /// </summary>
        private string userName;

        /// <summary>
        /// ip address
        /// </summary>
        private string ipAddress;

        /// <summary>
        /// remote radio id
        /// </summary>
        private uint radioID;
        /// <summary>
        /// remote port number
        /// </summary>
        private uint udpPort;

        /// <summary>
        /// event type
        /// </summary>
        private DBConstants.EventType eventType;

        /// <summary>
        /// response issued by the unit
        /// </summary>
        private string response;

        #endregion
        #region Operations

        /// <summary>
        /// Initializes a new instance of the SystemLogItem class.
        /// </summary>
        public SystemLogItem()
        {
        }

        /// <summary>
        /// Gets and sets System Alias 
        /// </summary>
        public string SystemAlias
        {
            get { return this.systemAlias; }
            set { this.systemAlias = value; }
        }

        /// <summary>
        /// Gets and sets timestamp
        /// </summary>
        public DateTime Timestamp
        {
            get { return this.timestamp; }
            set { this.timestamp = value; }
        }

        /// <summary>
        /// Gets and sets user name
        /// </summary>
        public string UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        }

        /// <summary>
        /// Gets and sets radio id
        /// </summary>
        public uint RadioID
        {
            get { return this.radioID; }
            set { this.radioID = value; }
        }

        /// <summary>
        /// Gets and sets ip address
        /// </summary>
        public string IPAddress
        {
            get { return this.ipAddress; }
            set { this.ipAddress = value; }
        }

        /// <summary>
        /// Gets and sets udp port
        /// </summary>
        public uint UDPPort
        {
            get { return this.udpPort; }
            set { this.udpPort = value; }
        }

        /// <summary>
        /// Gets and sets event type
        /// </summary>
        public DBConstants.EventType EventType
        {
            get { return this.eventType; }
            set { this.eventType = value; }
        }

        /// <summary>
        /// Gets and sets response string
        /// </summary>
        public string Response
        {
            get { return this.response; }
            set { this.response = value; }
        }

        #endregion
    }

    /// <summary>
    /// A class for the constant variables
    /// </summary>
    public static class DBConstants
    {
        #region Public Market Enumeration
        /// <summary>
        /// Application types using the database
        /// </summary>
        public enum ApplicationType
        {
            /// <summary>
            /// legacy users + device database
            /// </summary>
            CPS = 0,

            /// <summary>
            /// remote logs
            /// </summary>
            RDAC = 1
        }

        /// <summary>
        /// System log event types
        /// </summary>
        public enum EventType
        {
            /// <summary>
            /// attemps to connect a device remotely
            /// </summary>
            ATTEMPT_TO_CONNECT = 0,
            /// <summary>
            /// system is connected
            /// </summary>
            SYSTEM_CONNECT,
        
            /// <summary>
            /// system is disconnected
            /// </summary>
            REMOTE_DISCONNECT,
        
            /// <summary>
            /// database parameters are read
            /// </summary>
            REMOTE_READ,

            /// <summary>
            /// database parameters are written
            /// </summary>
            REMOTE_WRITE,

            /// <summary>
            /// database parameters are updated
            /// </summary>
            REMOTE_UPDATE,

            /// <summary>
            /// features are activated
            /// </summary>
            FEATURE_ACTIVATION
        };
        #endregion

        #region Variables Used in the synthesizer table operations

        /// <summary>
        /// Query field name - For timestamp ADDED FOR RDAC
        /// </summary>
        public const string TIMESTAMP_FIELD = "Timestamp";

        /// <summary>
        /// Query field name - For system alias ADDED FOR RDAC
        /// </summary>
        public const string SYSTEMALIAS_FIELD = "SystemAlias";

        /// <summary>
        /// Query field name - For entry id
        /// </summary>
        public const string ENTRYID_FIELD = "EntryID";

        /// <summary>
        /// Query field name - For Radio id ADDED FOR RDAC
        /// </summary>
        public const string SYSTEMID_FIELD = "SystemID";

        /// <summary>
        /// Query field name - For system type ADDED FOR RDAC
        /// </summary>
        public const string SYSTEMTYPE_FIELD = "SystemType";

        /// <summary>
        /// Query field name - For user name  ADDED FOR RDAC
        /// </summary>
        public const string USERNAME_FIELD = "UserName";

        /// <summary>
        /// Query field name - For RadioID ADDED FOR RDAC
        /// </summary>
        public const string RADIOID_FIELD = "RadioID";

        /// <summary>
        /// Query field name - For IPAddress ADDED FOR RDAC
        /// </summary>
        public const string IPADDRESS_FIELD = "IPAddress";

        /// <summary>
        /// Query field name - For UDPPort ADDED FOR RDAC
        /// </summary>
        public const string UDPPORT_FIELD = "UDPPort";

        /// <summary>
        /// Query field name - For EventType ADDED FOR RDAC
        /// </summary>
        public const string EVENTTYPE_FIELD = "EventType";

        /// <summary>
        /// Query field name - For Response ADDED FOR RDAC
        /// </summary>
        public const string RESPONSE_FIELD = "Response";

        /// <summary>
        /// Query field name - For RemoteIP ADDED FOR RDAC
        /// </summary>
        public const string REMOTEIP_FIELD = "RemoteIP";

        /// <summary>
        /// Query field name - For RemotePort  ADDED FOR RDAC
        /// </summary>
        public const string REMOTEPORT_FIELD = "RemotePort";

        /// <summary>
        /// Query field name - For LocalID ADDED FOR RDAC
        /// </summary>
        public const string LOCALID_FIELD = "LocalID";

        /// <summary>
        /// Query field name - For LocalRDACPORT  ADDED FOR RDAC
        /// </summary>
        public const string LOCALUDPPORT_FIELD = "LocalUDPPort";

        /// <summary>
        /// Query field name - For AuthenticationKey ADDED FOR RDAC
        /// </summary>
        public const string AUTHENTICATIONKEY_FIELD = "AuthenticationKey";

        /// <summary>
        /// Variables used for Aescending and Descending orders
        /// </summary>
        public const string ASCENDING = "ASC";

        /// <summary>
        /// Descending
        /// </summary>
        public const string DESCENDING = "DESC";       
        #endregion

        public const char MAIL_SEPERATOR = '|';
        /// <summary>
        /// This is the same text that CreateException puts into every exception as the module.
        /// </summary>
        public const string DBACCESS = "DB Access";

        /// <summary>
        /// ", "
        /// </summary>
        public const string COMMASPACE = ", ";

        /// <summary>
        /// Pipe
        /// </summary>
        public const string PIPE = "|";

        /// <summary>
        ///  comma
        /// </summary>
        public const char COMMAS = ',';

        /// <summary>
        /// "0"
        /// </summary>
        public const string ZERO = "0";

        /// <summary>
        /// ",0"
        /// </summary>
        public const string ZEROVALUE = ",0";

        /// <summary>
        /// semi-colon
        /// </summary>
        public const string SEMICOLONSPACE = "; ";

        /// <summary>
        /// semi-colon
        /// </summary>
        public const string SEMICOLON = ";";

        #region Global Constants
        /// <summary>
        /// Event Type Section string in export to log
        /// </summary>
        public const string EVENTTYPE_LOG_SECTION = "EVENTTYPE";

        /// <summary>
        /// Date Time Log Section
        /// </summary>
        public const string DATETIME_LOG_SECTION = "DATETIME";

        /// <summary>
        /// User Log Section
        /// </summary>
        public const string USER_LOG_SECTION = "USER";

        /// <summary>
        /// Subscriber ID Section
        /// </summary>
        public const string RC_SUBSCRIBERID_LOG_SECTION = "RC_SUBSCRIBERID";

        /// <summary>
        /// Repeater IP Log Section
        /// </summary>
        public const string REPEATER_IP_LOG_SECTION = "REPEATER_IP";
        /// <summary>
        /// MTST UDP port Log Section
        /// </summary>
        public const string MTST_MTSTUDPPT_LOG_SECTION = "MTST_MTSTUDPPT";

        /// <summary>
        /// Response String Name
        /// </summary>
        public const string RESPONSE_LOG_SECTION = "RESPONSE";
        #endregion

        #region Database Constants

        /// <summary>
        /// "userdata.sdf
        /// </summary>
        public const string USERDATA_DB = @"userdata.sdf";

        /// <summary>
        /// "applog.sdf
        /// </summary>
        public const string APPLOG_DB = @"applog.sdf";

        /// <summary>
        /// "remotesys.sdf
        /// </summary>
        public const string REMOTESYS_DB = @"remotesys.sdf";     

        // devicecapability table name
        public const string DEVICE_CAPABILITY_TABLE = @"DeviceCapability";

        // systemlog table name
        public const string SYSTEMLOG_TABLE = @"SystemLog";

        // systems table name
        public const string SYSTEMS_TABLE = @"Systems";

        // Password of the encrypted database
        public const string DB_KEY = "<DATABASE_PASSWORD>";
        public const string DATASOURCE_PROPERTY = "Data Source = ";
        public const string PASSWORD_PROPERTY = "Password = ";
        public const string DB_ENCRYPT = "Encrypt = TRUE;";

        /// <summary>
        /// used for query a table
        /// </summary>
        public const string AT_SYMBOL = @"@";

        /// <summary>
        /// device capability key
        /// </summary>
        public const string ID_COLUMN = @"id";

        /// <summary>
        /// device capability response
        /// </summary>
        public const string RESPONSE_COLUMN = "response";

        /// <summary>
        /// host id flag in device capability 
        /// </summary>
        public const string HOST_ID_COLUMN = @"isHostID";

        /// <summary>
        /// Connecting to legacy database (the database prior to V3.03)
        /// </summary>
        /// <param name="legacyDatabasePath">Application-based db location</param>
        /// <returns>connection string</returns>
        public static string GetLegacyDBConnection(string legacyDatabasePath)
        {
            // For example "Data Source = <folder>\remotesys.sdf;", with no password and no
            // encryption.
            return DBConstants.DATASOURCE_PROPERTY +
                                legacyDatabasePath +
                                DBConstants.SEMICOLON;
        }

        /// <summary>
        /// Current db access from V3.03.00
        /// </summary>
        /// <param name="databasePath">current database path</param>
        /// <returns>connection string</returns>
        public static string GetCurrentDBConnection(string databasePath)
        {
            return DBConstants.DATASOURCE_PROPERTY +
                    databasePath +
                    DBConstants.SEMICOLONSPACE +
                    DBConstants.PASSWORD_PROPERTY +
                    DBConstants.DB_KEY +
                    DBConstants.SEMICOLONSPACE +
                    DBConstants.DB_ENCRYPT;
        }
        #endregion
    }


    /// <summary>
    /// Device capability and host id database access
    /// </summary>
    public class LicenseDBAccess : DBAccessBase
    {
       
        #region Member Functions

        /// <summary>The data base location</summary>
        private string dbLocation { get; set; }

        /// <summary>The host ID</summary>
        private string hostID { get; set; }
        /// <summary>
        /// This only resolves the file path and keeps the host id. The database is not touched
        /// until a public method runs AuthenticateDB.
        /// </summary>
        public LicenseDBAccess(DBConstants.ApplicationType appType, string hostIDString)
            : base(appType)
        {
            hostID = hostIDString;
        }
        
        /// <summary>
        /// Deletes hostID in the table, private method
        /// </summary>
        private void DeleteHostID()
        {
            System.Data.SqlServerCe.SqlCeConnection conn = null;

            try
            { 
                this.OpenConnection(ref conn);

                System.Data.SqlServerCe.SqlCeCommand deleteCmd = conn.CreateCommand();              
                // This removes every row flagged as host, whatever its id; the other device
                // capability rows stay.
                deleteCmd.CommandText = @"DELETE FROM DeviceCapability WHERE isHostID = 1";
                deleteCmd.ExecuteNonQuery();
            }
            catch
            {
                CCustomException e = CCustomExceptionHandler.CreateException(
                    4838u,
                    GetType().ToString(),
                    "DeleteHostID",
                    Environment.StackTrace.ToString());
                throw e;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Check host ID in the DB and compares with host ID generated in ID generated
        /// from the machine and try to query the record
        /// </summary>
        private void AuthenticateDB()
        {    
            System.Data.SqlServerCe.SqlCeConnection conn = null;
            try
            {
                if (this.CheckIfDatabaseExists())
                {
                    string hID = this.QueryHostID();

                    // if no hostid or exception, it is another application. we only care 
                    // about empty host id, and different host id
                    if (hID.Length > 0)
                    {
                        if (!hID.Equals(this.hostID))
                        {
                            // The old row is deleted first because SetHostID refuses to run while
                            // a different host id is still stored (4839).
                            this.DeleteHostID();
                            this.SetHostID(this.hostID);
                        }
                    }
                }
                else
                {
                    // CreateDatabase builds the file and all three tables, and stores this.hostID
                    // as the host row.
                    this.CreateDatabase(this.hostID);
                }
            }
            catch (CCustomException ed)
            {
                // Custom exceptions keep their codes. Any other exception goes through HandleE,
                // which prefixes its Source with 4844 when it carries no error id.
                throw ed;
            }
            catch (Exception ex)
            {
                CCustomExceptionHandler.HandleE(ex);
            }
            finally
            {
                if (conn != null)
                {   
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Adds or Updates If Exists
        /// </summary>
        /// <param name="id">unique id</param>
        /// <param name="response">binary response</param>
        /// <param name="isHostID">host id indication</param>
        public void AddNewOrUpdateExistRecord(string id, byte[] response, bool isHostID)
        {
            // When a host row is already stored, passing isHostID true for any other id leaves two
            // host rows. After that, QueryHostID, and so AuthenticateDB, fails with 4842.
            System.Data.SqlServerCe.SqlCeConnection conn = null;

            try
            {
                // This runs before every read and write. QueryRecordByID below runs it a second
                // time.
                this.AuthenticateDB();
                
                // The parameter labels are "@id", "@response" and "@isHostID".
                string idConditionLabel = DBConstants.AT_SYMBOL + DBConstants.ID_COLUMN;
                string responseConditionLabel = DBConstants.AT_SYMBOL + DBConstants.RESPONSE_COLUMN;
                string hostIDConditionLabel = DBConstants.AT_SYMBOL + DBConstants.HOST_ID_COLUMN;

                // it exist
                if (this.QueryRecordByID(id))
                {
                    this.OpenConnection(ref conn);
                    System.Data.SqlServerCe.SqlCeCommand cmd = conn.CreateCommand();
                    // Only response and the host flag change; the id stays. Unlike the insert
                    // path, this path does not reject a null response, and a null id is matched as
                    // an empty string.
                    cmd.CommandText = "update DeviceCapability set response=" + responseConditionLabel + ", isHostID=" +
                                      hostIDConditionLabel + " where id = " + idConditionLabel;

                    System.Data.SqlServerCe.SqlCeParameter param = new System.Data.SqlServerCe.SqlCeParameter(
                        responseConditionLabel, System.Data.SqlDbType.Image);

                    cmd.Parameters.Add(param);

                    param = new System.Data.SqlServerCe.SqlCeParameter(
                        hostIDConditionLabel, System.Data.SqlDbType.Bit);
                    cmd.Parameters.Add(param);

                    param = new System.Data.SqlServerCe.SqlCeParameter(
                        idConditionLabel, System.Data.SqlDbType.NVarChar, 250);
                    param.Size = 250;
                    cmd.Parameters.Add(param);

                    cmd.Prepare();
                    cmd.Parameters[DBConstants.RESPONSE_COLUMN].Value = response;
                    cmd.Parameters[DBConstants.HOST_ID_COLUMN].Value = isHostID;
                    cmd.Parameters[DBConstants.ID_COLUMN].Value = id ?? string.Empty;
                    cmd.ExecuteNonQuery();
                }
                else
                {
                    this.OpenConnection(ref conn);
                    System.Data.SqlServerCe.SqlCeCommand cmd = conn.CreateCommand();
                    
                    // The statement names no columns, so the values must stay in the table's
                    // column order (id, response, isHostID) as created in
                    // CreateDeviceCapabilityTable. The insert in SetHostID relies on the same
                    // order.
                    cmd.CommandText = "INSERT INTO DeviceCapability VALUES (" +
                                        idConditionLabel + ", " +
                                        responseConditionLabel + ", " +
                                        hostIDConditionLabel + ")";

                    System.Data.SqlServerCe.SqlCeParameter param = new System.Data.SqlServerCe.SqlCeParameter(
                        idConditionLabel, System.Data.SqlDbType.NVarChar, 250);
                    param.Size = 250;
                    cmd.Parameters.Add(param);

                    param = new System.Data.SqlServerCe.SqlCeParameter(
                        responseConditionLabel, System.Data.SqlDbType.Image);
                    cmd.Parameters.Add(param);

                    param = new System.Data.SqlServerCe.SqlCeParameter(
                        hostIDConditionLabel, System.Data.SqlDbType.Bit);
                    cmd.Parameters.Add(param);

                    cmd.Prepare();
                    cmd.Parameters[DBConstants.ID_COLUMN].Value = id;

                    // The expected response is not null
                    if (response == null)
                    {
                        CCustomException e = CCustomExceptionHandler.CreateException(
                       4842u,
                       GetType().ToString(),
                       "AddNewOrUpdateExistRecord",
                       Environment.StackTrace.ToString());
                        throw e;
                    }
                    cmd.Parameters[DBConstants.RESPONSE_COLUMN].Value = response;
                    cmd.Parameters[DBConstants.HOST_ID_COLUMN].Value = isHostID;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (CCustomException be)
            {
                // Codes raised by AuthenticateDB, QueryRecordByID or the null check pass through
                // unchanged. Any other failure becomes 4841.
                throw be;
            }
            catch (Exception)
            {
                CCustomException e = CCustomExceptionHandler.CreateException(
                4841u,
                GetType().ToString(),
                "AddNewOrUpdateExistRecord",
                Environment.StackTrace.ToString());
                throw e;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Queries the records by ID, private method
        /// </summary>
        /// <param name="id">id to look for</param>
        /// <returns>true if something found</returns>
        private bool QueryRecordByID(string id)
        {
            // This is called outside the try, so its exceptions reach the caller without the 4843
            // wrapping below.
            this.AuthenticateDB();

            System.Data.SqlServerCe.SqlCeDataReader dataReader = null;
            bool bFound = false;

            System.Data.SqlServerCe.SqlCeConnection conn = null;

            try
            {           
                this.OpenConnection(ref conn);
                string sqlCommand = @"select * from DeviceCapability where id = @id";

                using (System.Data.SqlServerCe.SqlCeCommand cmd =
                    new System.Data.SqlServerCe.SqlCeCommand(sqlCommand, conn))
                {
                    // The id is the primary key, so at most one row matches. A null id is searched
                    // as an empty string.
                    cmd.Parameters.AddWithValue("@id", id ?? string.Empty);
                    dataReader = cmd.ExecuteReader();

                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            bFound = true;
                            break;
                        }
                    }
                }
                return bFound;
            }
            catch (CCustomException be)
            {
                throw be;
            }
            catch (Exception)
            {
                CCustomException e = CCustomExceptionHandler.CreateException(
                    4843u,
                    GetType().ToString(),
                    "QueryRecordByID",
                    Environment.StackTrace.ToString());
                throw e;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }        

        /// <summary>
        /// Queries all ids and return in an array list
        /// </summary>
        /// <returns>array of ids</returns>
        public System.Collections.ArrayList QueryAllIDs()
        {
            System.Collections.ArrayList idList = new System.Collections.ArrayList();
            System.Data.SqlServerCe.SqlCeDataReader dataReader = null;

            System.Data.SqlServerCe.SqlCeConnection conn = null;

            try
            {
                this.AuthenticateDB();

                this.OpenConnection(ref conn);
                string sqlCommand = @"select id from DeviceCapability";

                using (System.Data.SqlServerCe.SqlCeCommand cmd =
                    new System.Data.SqlServerCe.SqlCeCommand(sqlCommand, conn))
                {
                    dataReader = cmd.ExecuteReader();

                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            // Every row is listed, including the host id row. With no rows the
                            // list is empty, and the order is whatever the query returns.
                            idList.Add(dataReader[DBConstants.ID_COLUMN].ToString());
                        }
                    }
                }
                return idList;
            }
            catch (CCustomException be)
            {
                throw be;
            }
            catch (Exception)
            {
                CCustomException e = CCustomExceptionHandler.CreateException(
                    4843u,
                    GetType().ToString(),
                    "QueryAllIDs",
                    Environment.StackTrace.ToString());
                throw e;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }
       

        /// <summary>
        /// Gets binary response by its id
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>byte access</returns>
        public byte[] GetBinaryByID(string id)
        {
            byte[] binaryBuffer = null;
            System.Data.SqlServerCe.SqlCeConnection conn = null;
            try
            {
                this.AuthenticateDB();

                System.Data.SqlServerCe.SqlCeDataReader dataReader = null;
                int nCount = 0;
                long lRead = 0;
                byte[] readBuff = null;
                this.OpenConnection(ref conn);
                string sqlCommand = @"select response from DeviceCapability where id = @id";

                using (System.Data.SqlServerCe.SqlCeCommand cmd =
                    new System.Data.SqlServerCe.SqlCeCommand(sqlCommand, conn))
                {      
                    cmd.Parameters.AddWithValue("@id", id ?? string.Empty);

                    // Temporary Variables
                    long lIndex = 0;
                    long lSize = 0;
                    // Column 0 is response, the only column selected.
                    int nCounter = 0;
       
                    dataReader = cmd.ExecuteReader();

                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            nCount++;

                            // The host row has a null response, as stored by SetHostID, so asking
                            // for the host id returns null.
                            if (!dataReader.IsDBNull(nCounter))
                            {
                                // With a null buffer, GetBytes returns the field length in bytes,
                                // which is used here to size the buffer exactly.
                                lSize = dataReader.GetBytes(nCounter, 0, null, 0, 0);

                                readBuff = new byte[lSize];
                                lRead = dataReader.GetBytes(nCounter, lIndex, readBuff, 0, (int)lSize);
                            }
                        }
                    }

                }

                // Null is returned when no row matches, or when the response is null or empty.
                // Otherwise a 40-byte response, for example, gives lSize 40, lRead 40 and a
                // 40-byte copy.
                if (lRead > 0)
                {
                    binaryBuffer = new byte[lRead];
                    Array.Copy(readBuff, binaryBuffer, lRead);
                }

                return binaryBuffer;
            }
            catch (CCustomException be)
            {
                throw be;
            }
            catch (Exception)
            {
                CCustomException e = CCustomExceptionHandler.CreateException(
                    4843u,
                    GetType().ToString(),
                    "GetBinaryByID",
                    Environment.StackTrace.ToString());
                throw e;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Querys the host ID from the DB. private method
        /// </summary>
        /// <returns>host id</returns>
        private string QueryHostID()
        {
            System.Data.SqlServerCe.SqlCeConnection conn = null;
            string id = string.Empty;
            try
            {
                int nCount;
                System.Data.SqlServerCe.SqlCeDataReader dataReader;

                nCount = 0;

                this.OpenConnection(ref conn);
                dataReader = null;
                // This selects the rows whose host flag is set; DeleteHostID matches the same rows
                // with isHostID = 1.
                string sqlCommand = @"select id from DeviceCapability where isHostID = 'true'";

                using (System.Data.SqlServerCe.SqlCeCommand cmd =
                    new System.Data.SqlServerCe.SqlCeCommand(sqlCommand, conn))
                {      
                    dataReader = cmd.ExecuteReader();

                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            // With several rows only the last id is kept, but that case is
                            // rejected below. With none, id stays empty.
                            id = dataReader["id"].ToString();
                            nCount++;
                        }
                    }
                }

                // Check for available records
                if (nCount > 1)
                {
                    CCustomException e = CCustomExceptionHandler.CreateException(
                        4842u,
                        GetType().ToString(),
                        "QueryHostID",
                        Environment.StackTrace.ToString());

                    throw e;            
                }

                // An empty string means no host id is stored; callers test Length rather than
                // null.
                return id;
            
            }
            catch (CCustomException be)
            {
                throw be;
            }
            catch (Exception)
            {
                CCustomException e = CCustomExceptionHandler.CreateException(
                    4843u,
                    GetType().ToString(),
                    "QueryHostID",
                    Environment.StackTrace.ToString());
                throw e;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Sets hosti d
        /// </summary>
        /// <param name="hostID">host id</param>
        public void SetHostID(string hostID)
        {
            System.Data.SqlServerCe.SqlCeConnection conn = null;

            try
            {           
                // It does not try correcting id        
                string qHostID = this.QueryHostID();
                // This succeeds only when no host row exists. A different stored id fails here
                // with 4839, and the same id fails below with 4840 because its row is found.
                if ((qHostID.Length > 0) && (!qHostID.Equals(hostID)))
                {
                    CCustomException e = CCustomExceptionHandler.CreateException(
                        4839u,
                        GetType().ToString(),
                        "SetHostID",
                        Environment.StackTrace.ToString());
                    throw e;
                }

                this.OpenConnection(ref conn);

                // Check if host id existis
                System.Data.SqlServerCe.SqlCeDataReader dataReader = null;
                bool bFound = false;
                
                string sqlCommand = @"select * from DeviceCapability where id = @id";

                using (System.Data.SqlServerCe.SqlCeCommand cmd =
                    new System.Data.SqlServerCe.SqlCeCommand(sqlCommand, conn))
                {
                    cmd.Parameters.AddWithValue("@id", hostID ?? string.Empty);
                    dataReader = cmd.ExecuteReader();

                    if (dataReader != null)
                    {
                        while (dataReader.Read())
                        {
                            bFound = true;
                            break;
                        }
                    }
                }

                // Host id already exists; no update allowed
                if (bFound)
                {
                    CCustomException e = CCustomExceptionHandler.CreateException(
                        4840u,
                        GetType().ToString(),
                        "SetHostID",
                        Environment.StackTrace.ToString());
                    throw e;
                }
                
                string idConditionLabel = DBConstants.AT_SYMBOL + DBConstants.ID_COLUMN;
                string responseConditionLabel = DBConstants.AT_SYMBOL + DBConstants.RESPONSE_COLUMN;
                string hostIDConditionLabel = DBConstants.AT_SYMBOL + DBConstants.HOST_ID_COLUMN;

                this.OpenConnection(ref conn);
                System.Data.SqlServerCe.SqlCeCommand cmd1 = conn.CreateCommand();

                cmd1.CommandText =
                    "INSERT INTO DeviceCapability VALUES (" + idConditionLabel + ", " +
                    responseConditionLabel + ", " + hostIDConditionLabel + ")";

                System.Data.SqlServerCe.SqlCeParameter param = new System.Data.SqlServerCe.SqlCeParameter(
                    idConditionLabel, System.Data.SqlDbType.NVarChar, 250);
                param.Size = 250;
                cmd1.Parameters.Add(param);

                param = new System.Data.SqlServerCe.SqlCeParameter(
                    responseConditionLabel, System.Data.SqlDbType.Image);
                cmd1.Parameters.Add(param);

                param = new System.Data.SqlServerCe.SqlCeParameter(
                    hostIDConditionLabel, System.Data.SqlDbType.Bit);
                cmd1.Parameters.Add(param);

                cmd1.Prepare();
                cmd1.Parameters[DBConstants.ID_COLUMN].Value = hostID;
                // The host row carries only the id and the flag, with no response.
                cmd1.Parameters[DBConstants.RESPONSE_COLUMN].Value = System.DBNull.Value;
                cmd1.Parameters[DBConstants.HOST_ID_COLUMN].Value = true;

                cmd1.ExecuteNonQuery();  
            }
            catch (CCustomException be)
            {
                throw be;
            }
            catch (Exception)
            {
                CCustomException e = CCustomExceptionHandler.CreateException(
                    4840u,
                    GetType().ToString(),
                    "SetHostID",
                    Environment.StackTrace.ToString());
                throw e;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                }
            }
        }
        #endregion
    }
}
