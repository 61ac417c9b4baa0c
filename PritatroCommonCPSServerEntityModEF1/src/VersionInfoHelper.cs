using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;

namespace Pritatro.CommonCPS.Server.EntityModel
{
    /// <summary>
    /// Utility class for Version XML parse.
    /// </summary>
    public class VersionInfoHelper
    {
        //RM version.
        private static readonly string RM_VERSION = "01.02";

        //version xml file.
        private string filePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"versions.xml");             

        /// <summary>
        /// Xml document object to store the file contents.
        /// </summary>
        private XElement doc;

        /// <summary>
        /// Constructor.
        /// 
        /// Load the xml file.
        /// </summary>
        public VersionInfoHelper()
        {
            // The path is resolved against the application base directory, so the file is found
            // regardless of the process working directory.
            if (!File.Exists(filePath))
            {
                throw new Exception("Version file versions.xml not found!");
            }
            // doc holds the root element, so later lookups such as "CurrentVersion" are its direct
            // children.
            doc = XElement.Load(filePath);
        }

        /// <summary>
        /// Return current RM version.
        /// </summary>
        /// <returns></returns>
        public static string GetRMVersion()
        {
            // This is a fixed value that does not come from versions.xml, so it can be read
            // without loading the file.
            return RM_VERSION;
        }

        /// <summary>
        /// Retrieve current ServerVersion and its attributes 
        /// from loaded xml file.
        /// </summary>
        /// <returns></returns>
        public ServerVersion GetServerVersion()
        {
            ServerVersion serverVersion = null;

            //read current selected version element.
            string serverVersionID = doc.Element("CurrentVersion").Element("CurrentServerVersion").Attribute("ServerVersionID").Value;

            //find current selected version element.
            XElement currentServerVersionElement = doc.Element("ServerVersions").Elements("ServerVersion").Where(e => e.Attribute("ID").Value.Equals(serverVersionID)).FirstOrDefault();

            //build ServerVersion element for current selected version.
            if (currentServerVersionElement != null)
            {
                serverVersion = new ServerVersion();
                // The matched element carries this same ID, so the value read from
                // CurrentServerVersion is reused.
                serverVersion.ID = serverVersionID;
                serverVersion.RMVersion = currentServerVersionElement.Attribute("RMVersion").Value;
                serverVersion.ProductVersion = currentServerVersionElement.Attribute("ProductVersion").Value;
                List<CompatibleClientVersion> compCliVersions = new List<CompatibleClientVersion>();
                // A missing CompatibleClientVersions element throws NullReferenceException. An
                // empty one yields no client entries.
                IEnumerable<XElement> clientvers = currentServerVersionElement.Element("CompatibleClientVersions").Elements("ClientVersion");
                foreach (XElement cliElement in clientvers)
                {
                    // Any ClientType other than "RMC", "DP" or "JP" falls back to
                    // RadioManagementControl. The checks compare ordinally and case-sensitively,
                    // so "rmc" also takes this default.
                    RMClientType type = RMClientType.RadioManagementControl;
                    // A ClientVersion element without a ClientType, ClientRMVersion or PAC
                    // attribute throws NullReferenceException here rather than being skipped.
                    if (cliElement.Attribute("ClientType").Value.Equals("RMC"))
                    {
                        type = RMClientType.RadioManagementControl;
                    }
                    if (cliElement.Attribute("ClientType").Value.Equals("DP"))
                    {
                        type = RMClientType.DeviceProgrammer;
                    }
                    if (cliElement.Attribute("ClientType").Value.Equals("JP"))
                    {
                        type = RMClientType.JobProcessor;
                    }
                    compCliVersions.Add(
                      new CompatibleClientVersion
                      {
                          ClientType = type,
                          ClientRMVersion = cliElement.Attribute("ClientRMVersion").Value,
                          Pac = cliElement.Attribute("PAC").Value
                      });
                }
                // This list is always set, and it is empty when the server version lists no
                // clients.
                serverVersion.CompatibleClientVersions = compCliVersions;
            }
            else
            {
                // The method never returns null. A CurrentServerVersion ID with no matching
                // ServerVersion ID is treated as a broken file.
                throw new Exception("Server version element cannot be found!");
            }
            return serverVersion;
        }
    }

    /// <summary>
    /// This class is used to store the Server Versions attributes.
    /// </summary>
    public class ServerVersion
    {
        /// <summary>
        /// property to get/set ID
        /// </summary>
        public string ID { get; set; }
   
        /// <summary>
        /// property to get/set RMVersion
        /// </summary>
        public string RMVersion { get; set; }

        /// <summary>
        /// property to get/set ProductVersion
        /// </summary>
        public string ProductVersion { get; set; }

        /// <summary>
        /// List of Compatible Client Versions.
        /// property to get/set compClientVersions
        /// </summary>
        public List<CompatibleClientVersion> CompatibleClientVersions { get; set; }   
    }

    /// <summary>
    /// This class is used to store the Compatible Client Versions attributes.
    /// </summary>
    public class CompatibleClientVersion
    {
        /// <summary>
        /// Property to get/set RMClientType
        /// </summary>
        public RMClientType ClientType { get; set; }        
        /// <summary>
        /// Property to get/set ClientRMVersion
        /// </summary>    
        public string ClientRMVersion { get; set; } 

        /// <summary>
        /// Property to get/set Pac
        /// </summary>
        public string Pac;
    }
}
