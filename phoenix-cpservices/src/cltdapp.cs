/*
 * Loads and prepares codeplug definition data, then turns records read back from a radio into XML
 * under the gui data document held by CCPXmlHandling. The constructor builds the helper objects
 * and calls LoadXmlDoc. LoadXmlDoc decrypts and verifies three XML documents and keeps them in
 * static fields shared by every instance, so each document is loaded successfully at most once per
 * process. The constructor then hands the type-ID document to CCPXmlHandling.
 * UnpackAppUCLPartition sorts device records by structure kind: composite records are unpacked at
 * once, and extended-list high records are unpacked together with their associated low records.
 */
namespace phoenix_cpservices
{
	#region using
	using menuhandler;
	#endregion using

	public partial class CLTDApp
	{
        #region constants
        private const string SZ_QUERY_QUERYBOOTLOADERVERS = "QUERYRADIOBOOTLOADERVERSION";
        private const string SZ_QUERY_QUERYPSDTVERS = "QUERYRADIOPSDTVERSION";
        

        private const string TOTALMEMORY = "TOTALMEMORY";
        private const string LANGPACKMEMORY = "LANGPACKMEMORY";

        private const int PSDTLENGTH = 7;
        /// <summary>
        /// Number of leading characters kept from each version string in
        /// HandleBackwardDpndcyOnPack, for example "1234xyz" becomes "1234".
        /// </summary>
        private const int VERSLENGTH = 4;
        /// <summary>
        /// These paths begin with the platform directory separator because LoadXmlDoc appends them
        /// straight to installPath without adding a separator of its own.
        /// </summary>
        private static readonly string PACKUNPACKXML = System.IO.Path.DirectorySeparatorChar + "trunking3600_packunpack.lmx";
        private static readonly string TYPEIDXML = System.IO.Path.DirectorySeparatorChar + "trunking3600_typeid.lmx";

        private static readonly string LAYOUTCONVERSION = System.IO.Path.DirectorySeparatorChar + "trunking3600_layout_conversion.lmx";

        //Tag, Structure and Function Name Constants
        private const string STR_CONCATWDASH = "ConcatWDash";
        private const string ZN_CHAN_PER_ASGN_DLT_TYPE = "ZN_CHAN_PER_ASGN_DLT_TYPE";
        private const string SCAN_PER_DLH_TYPE_GRP = "SCAN_PER_DLH_TYPE_GRP";
        private const string SCAN_PER_DLL_TYPE = "SCAN_PER_DLL_TYPE";
        private const string CP_PHONESYS = "CP_PHONESYS";
        private const string CP_PHONESYSTYPE = "CP_PHONESYSTYPE";
        private const string CP_PHONESYSID = "CP_PHONESYSID";
        private const string CP_ANSYSITEM = "CP_ANSYSITEM";
        private const string CP_ANSYSITEMTYPE = "CP_ANSYSITEMTYPE";
        private const string CP_ANSYSITEMID = "CP_ANSYSITEMID";
        private const string CP_AUTOACCDSEL = "CP_AUTOACCDSEL";
        private const string CP_PDTMFOPT = "CP_PDTMFOPT";
        private const string TRKS_PHDTMFOPT = "TRKS_PHDTMFOPT";
        private const string TRKS_PHONESYS = "TRKS_PHONESYS";
        private const string TRKS_PHONESYSTYPE = "TRKS_PHONESYSTYPE";
        private const string TRKS_PHONESYSID = "TRKS_PHONESYSID";
        private const string PHOENIX_RAD_W_CMP_TYPE = "PHOENIX_RAD_W_CMP_TYPE";
        private const string NEWNAME = "newname";
        private const string STR_65534 = "65534";
        private const string STR_254 = "254";

        //Composite Type Names
        private const string COMBINE_BLOCK = "COMBINE_BLOCK";
        private const string COMBINE_FIELD = "COMBINE_FIELD";

        //Partition Type IDs
        private const string APP_PARTITION = "APP_PARTITION";
        private const string SECURITY_PARTITION = "SECURITY_PARTITION";
        private const string CS_PARTITION = "CS_PARTITION";

        //Structure Types
        private const string EXLISTH = "EXLISTH";
        private const string EXLISTL = "EXLISTL";
        private const string COMPOSITE = "COMPOSITE";

        private const string LAYOUT_CONVERSION = "LAYOUT_CONVERSION";
       /// <summary>
       /// Default XML 
       /// </summary>
        private const string CPROOTTAG = "<LTD_CODEPLUG></LTD_CODEPLUG>";
      
        private const string ACTUALTYPE = "ActualTypeID";
        private const string YES = "Yes";
        private const string NO = "No";
        private const string PARTIAL = "Partial";
        private const string CUSTOM = "Custom";
        private const string ALL = "All";
        private const string LISTID = "ListID";
        private const string LISTLETID = "ListLetID";
        private const string CLONABLE = "Clonable";
        private const string ENTRY_INFO = "_ENTRY_INFO";
        private const string CS_INFO_TYPE = "CS_INFO_TYPE";
        private const string CS_UUID = "CS_UUID";
        private const string CS_MODEL = "CS_MODEL";
        private const string CS_FWVER = "CS_FWVER";
        private const string CS_LANGPACK_CHART = "CS_LANGPACK_CHART";
        private const string CS_LANGPACK_TYPE = "CS_LANGPACK_TYPE";
        private const string CPVAL = "CPVAL";
        private const string STRUCTURE = "STRUCTURE";
        private const string ZERO = "0";
        private const string ONE = "1";
        private const string CPS = "CPS";
        private const string READONLY = "READONLY";
        private const string ASSOCIATEDTYPE = "AssociatedType";
        private const string LISTLETNEEDED = "ListLetNeeded";
        private const string ACCESS = "ACCESS";
        private const string LEQ = "_LEQ";
        private const string ENTRY_DATA = "_ENTRY_DATA";
	    private const string IO_DEFRAGMENTCODEPLUG = "DEFRAGMENTCODEPLUG";
        private const int INT_65535 = 65535;
        #endregion constants
        private const string D2="D2";

        /// <summary>
        /// Obtained from CModelHandler.GetModelHandler using the install path passed to the
        /// constructor.
        /// </summary>
        private modelhandler.CModelHandler modelHandler;

		//class declarations
		private CDataCache tempDataCache;
		private CDeviceInfo deviceInfo;
		/// <summary>
		/// Created last in the constructor because it needs the static typeIDDoc, which LoadXmlDoc
		/// fills first; its guiData document receives every node built by UnpackAppUCLPartition.
		/// </summary>
		internal CCPXmlHandling cpXmlHandling;
		/// <summary>
		/// These three documents are static, so every CLTDApp instance in the process shares them;
		/// LoadXmlDoc sets each one together with its flag below.
		/// </summary>
		private static System.Xml.XmlDocument typeIDDoc;
		private static System.Xml.XmlDocument unpackPackDoc;
        private static System.Xml.XmlDocument layoutConversionDoc;
		private CXMLProcess xmlProcess;
		private CFldRange fldRange;
		private CDataConvert dataConvert;
		private System.Xml.XmlDocument langFileInfo;
		private System.Xml.XmlDocument langRadioInfo;
		/// <summary>
		/// The constructor resets these file, memory and data fields to null, zero or false.
		/// </summary>
		private byte[][] lpkgData;
		private uint availMemorySize;
		/// <summary>
		/// Closed and cleared by both Close and the finalizer, which also clear fi.
		/// </summary>
		private System.IO.FileStream fs;
		private System.IO.FileInfo fi;
		private CCPData composite;
		private CCPData exList;
		private CCPData dataArray;

		private bool compositeExist;
		private bool exListExist;
		private int availMemSize;
		private string installPath;

        public const string KEY = "REPLACE_WITH_KEY";
        public const string IV="REPLACE_WITH_IV";

        /// <summary>
        /// This field is separate from xmlProcess; the constructor assigns each of them its own new
        /// CXMLProcess.
        /// </summary>
        private CXMLProcess xmlProcecss;

		/// <summary>
		/// The bytes 0xFF followed by 0xFE form the UTF-16 little-endian byte order mark.
		/// </summary>
		private const byte BOM1 =(byte) 0xFF;
		private const byte BOM2 =(byte) 0xFE;
		private const string DEVICEINFO = "DeviceInfo";
		private const string SZ_QUERY_RADIO_SOFTWAREVERSION = "QUERYRADIOSOFTWAREVERSION";
		private const string MODEL_TYPE = "MODEL_TYPE";
        private const string READ_DEVICE = "ReadDevice";
		private static readonly string LANGUAGEPACK_DIR = System.IO.Path.DirectorySeparatorChar + "languagepacks";
		private const string RESOURCE_DIR = "\\resources";
		private const string FTN_CHECKCPVERSION = "CheckCPVersion";
		private const string FTN_SORTSYNCHRINDEX = "SortAndSynchronizeIndex";
		private const string FTN_CVTMATRIX2MACKINAW = "CvtMatrix2Mackinaw";
		private const string FTN_CVTMACKINAW2MATRIX = "CvtMackinaw2Matrix";
		private const string FTN_CVTCOMBINE2INDEX = "CvtCombine2Index";
		private const string FTB_CVTINDEX2COMBINE = "CvtIndex2Combine";
		private const string FTB_ADDFAKEFIELDS = "AddFakeFields";
		private const string ZN_CHAN_PER_ASGN_DLH_TYPE_GRP = "ZN_CHAN_PER_ASGN_DLH_TYPE_GRP";
		private const string ZN_CHAN_PER_ASGN_DLL_TYPE = "ZN_CHAN_PER_ASGN_DLL_TYPE";
		private const string ZCPALELL_PERSITEM = "ZCPALELL_PERSITEM";
		private const string FTN_MERGEALIAS = "MergeAlias";
		private const string FTN_SPLITALIAS = "SplitAlias";
		private const string FTN_COMBINEBLOCKS = "CombineBlocks";
		private const string FTN_SPLITBLOCKS = "SplitBlocks";
		private const string FTN_REMOVEUNASSIGNEDSCANMEMBERS = "RemoveUnassignedScanMembers";
        private const string FTN_ADDUNASSIGNEDSCANMEMBERS = "AddUnassignedScanMembers";
		private const string CMP_TYPE_GRP = "_CMP_TYPE_GRP";
		private const string DLH_TYPE_GRP = "_DLH_TYPE_GRP";
		private const string DLT_TYPE_GRP = "DLT_TYPE_GRP";
		private const string CMP_TYPE = "_CMP_TYPE";
		private const string DLH_TYPE = "_DLH_TYPE";
		private const string DLL_TYPE = "_DLL_TYPE";
		private const string DLT_TYPE = "_DLT_TYPE";
		private const string RESORT = "RESORT";
		private const string ALIAS = "ALIAS";
		private const string BLOCKS = "BLOCKS";
		private const string INDEX = "INDEX";
		private const string FAKE = "fake";
		private const string SCANLSTELL_SLENZONE = "SCANLSTELL_SLENZONE";
		private const string SCANLSTELL_SLENCHAN = "SCANLSTELL_SLENCHAN";

		//variable declarations
		private static bool typeIDLoaded;
		private static bool unpackPackDocLoaded;
        private static bool layoutCvtLoaded;

		#region constructor & destructor
		/// <summary>
		/// Constructor for CLTDApp. 
		/// </summary>
		/// <param name="deviceInfo">device information</param>
		/// <param name="installPath">package installation path</param>
		public CLTDApp(ref CDeviceInfo deviceInfo, ref string installPath)
		{
			// Custom exceptions are rethrown unchanged; any other exception goes to
			// CCustomExceptionHandler.HandleE instead of being rethrown here.
			try
			{
                // Uses the installPath parameter, because the installPath field is assigned on the
                // next line.
                this.modelHandler = modelhandler.CModelHandler.GetModelHandler(installPath);
				this.installPath = installPath;
				this.deviceInfo = deviceInfo;
				this.fldRange = new CFldRange(ref deviceInfo, ref installPath);
                xmlProcecss = new CXMLProcess();
				

                langFileInfo = new System.Xml.XmlDocument();
                langRadioInfo = new System.Xml.XmlDocument();
                dataConvert = new CDataConvert();
				lpkgData = null;
				availMemorySize = 0;
				fs = null;
				fi = null;
				dataArray = null;
				composite = null;
				exList = null;
				compositeExist = false;
				exListExist = false;
				tempDataCache = new CDataCache();
			    if(this.fldRange == null)
			    {
			        custom_exception.CCustomException exp =
			            CCustomExceptionHandler.CreateException(1042u,
			                                                    this.GetType().ToString(),
			                                                    "CCPXmlHandling",
			                                                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
			        throw exp;
			    }
                // Must run before CCPXmlHandling is built, because on the first construction
                // typeIDDoc is still null until this call loads it.
                LoadXmlDoc(installPath);
                this.cpXmlHandling = new CCPXmlHandling(ref deviceInfo, typeIDDoc, ref installPath);
                this.xmlProcess = new CXMLProcess();
			    
			}
			catch(custom_exception.CCustomException exp)
			{
				throw (exp);
			}
			catch(System.Exception exp)
			{
				CCustomExceptionHandler.HandleE(exp);
			}
		}

       

        /// <summary>
        /// This function loads type IDs, unpack/pack, layout conversion XMLs into memory to be ready to use.
        /// </summary>
        /// <param name="installPath">The path containing theXML files to be loaded</param>
        private static void LoadXmlDoc(string installPath)
        {
            // A single CSecure instance decrypts all three files.
            CSecure csecure = new CSecure();

            // The files are handled in a fixed order: pack/unpack, then type ID, then layout
            // conversion, and the first failure throws and stops the rest. The existence check
            // comes before the loaded flag, so a missing file throws even when its document is
            // already in memory.
            if (System.IO.File.Exists(installPath + PACKUNPACKXML))
            {
                if (!unpackPackDocLoaded)
                {

                    try
                    {
                        unpackPackDoc = new System.Xml.XmlDocument();
                        string resource = string.Empty;
                        // The file is decrypted into the resource string, and the signature check
                        // below runs on that decrypted text before any XML parsing.
                        csecure.DecryptFile(installPath + PACKUNPACKXML,
                                   ref resource,
                                   false,
                                   CSecure.EncryptType.PREDEFINEDS);
                        CSecure.VerificationStatus verStatus = CSecure.VerifySignature(CSecure.SignatureType.PREDEFINEDS, ref resource);
                        // The exception created here is thrown inside the try block, so the bare
                        // catch below replaces it and callers receive that catch's code.
                        if (verStatus != CSecure.VerificationStatus.PASSED)
                        {
                            custom_exception.CCustomException exp = CCustomExceptionHandler.CreateException(
                                System.Convert.ToUInt32((custom_exception.CCustomException.HRESULT)1837, System.Globalization.NumberFormatInfo.InvariantInfo),
                                "CLTDApp", "loadXmlDoc", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                            throw exp;
                        }
                        System.Xml.XmlTextReader textXmlReader = new System.Xml.XmlTextReader(new System.IO.StringReader(resource));
                        // With a null resolver, the parser does not fetch external DTDs or
                        // entities while loading the decrypted text.
                        textXmlReader.XmlResolver = null;
                        unpackPackDoc.Load(textXmlReader);
                        // Runs before the flag is set, so a document rejected here is not marked
                        // as loaded.
                        CheckCPVersion(ref unpackPackDoc);
                        unpackPackDocLoaded = true;
                    }
                    catch
                    {
                        // Every failure in decrypting, verifying, parsing or version checking the
                        // pack/unpack file ends up here as error 1037.
                        custom_exception.CCustomException exp = CCustomExceptionHandler.CreateException(
                            System.Convert.ToUInt32((custom_exception.CCustomException.HRESULT)1037, System.Globalization.NumberFormatInfo.InvariantInfo),
                            "CLTDApp", "loadXmlDoc", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                        throw exp;
                    }
                }
            }
            else
            {
                // Error 1036 means the pack/unpack file does not exist under installPath.
                custom_exception.CCustomException exp = CCustomExceptionHandler.CreateException(
                    System.Convert.ToUInt32((custom_exception.CCustomException.HRESULT)1036, System.Globalization.NumberFormatInfo.InvariantInfo),
                    "CLTDApp", "loadXmlDoc", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            // Same sequence as above for the type-ID document, which the constructor then passes
            // to CCPXmlHandling.
            if(System.IO.File.Exists(installPath+TYPEIDXML))
            {
                if(!typeIDLoaded)
                {
                    try
                    {
                        typeIDDoc = new System.Xml.XmlDocument();
                        string resource = string.Empty;
                        csecure.DecryptFile(installPath + TYPEIDXML,
                                   ref resource,
                                   false,
                                   CSecure.EncryptType.PREDEFINEDS);
                        CSecure.VerificationStatus verStatus = CSecure.VerifySignature(CSecure.SignatureType.PREDEFINEDS,ref resource);
                        if (verStatus != CSecure.VerificationStatus.PASSED)
                        {
                            custom_exception.CCustomException exp = CCustomExceptionHandler.CreateException(
                                System.Convert.ToUInt32((custom_exception.CCustomException.HRESULT)1837, System.Globalization.NumberFormatInfo.InvariantInfo),
                                "CLTDApp", "loadXmlDoc", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                            throw exp;
                        }
                        System.Xml.XmlTextReader textXmlReader = new System.Xml.XmlTextReader(new System.IO.StringReader(resource));
                        textXmlReader.XmlResolver = null;
                        typeIDDoc.Load(textXmlReader);
                        CheckCPVersion(ref typeIDDoc);
                        typeIDLoaded = true;
                    }
                    catch
                    {
                        // Any failure while loading the type-ID document becomes error 1035.
                        custom_exception.CCustomException exp = CCustomExceptionHandler.CreateException(
                            System.Convert.ToUInt32((custom_exception.CCustomException.HRESULT)1035, System.Globalization.NumberFormatInfo.InvariantInfo),
                            "CLTDApp", "loadXmlDoc", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                        throw exp;
                    }
                }
            }
            else
            {
                // Error 1034 means the type-ID file is missing; the missing layout-conversion case
                // below raises the same code.
                custom_exception.CCustomException exp = CCustomExceptionHandler.CreateException(
                    System.Convert.ToUInt32((custom_exception.CCustomException.HRESULT)1034, System.Globalization.NumberFormatInfo.InvariantInfo),
                    "CLTDApp", "loadXmlDoc", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw exp;
            }

            // Same sequence again for the layout-conversion document; its load failures become
            // error 1111.
            if (System.IO.File.Exists(installPath + LAYOUTCONVERSION))
            {
                if (!layoutCvtLoaded)
                {
                    try
                    {
                        layoutConversionDoc = new System.Xml.XmlDocument();
                        string resource = string.Empty;
                        csecure.DecryptFile(installPath + LAYOUTCONVERSION,
                                   ref resource,
                                   false,
                                   CSecure.EncryptType.PREDEFINEDS);
                        CSecure.VerificationStatus verStatus = CSecure.VerifySignature(CSecure.SignatureType.PREDEFINEDS, ref resource);
                        if (verStatus != CSecure.VerificationStatus.PASSED)
                        {
                            custom_exception.CCustomException exp = CCustomExceptionHandler.CreateException(
                                System.Convert.ToUInt32((custom_exception.CCustomException.HRESULT)1837, System.Globalization.NumberFormatInfo.InvariantInfo),
                                "CLTDApp", "loadXmlDoc", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                            throw exp;
                        }
                        System.Xml.XmlTextReader textXmlReader = new System.Xml.XmlTextReader(new System.IO.StringReader(resource));
                        textXmlReader.XmlResolver = null;
                        layoutConversionDoc.Load(textXmlReader);
                        CheckCPVersion(ref layoutConversionDoc);
                        layoutCvtLoaded = true;
                    }
                    catch
                    {
                        custom_exception.CCustomException exp = CCustomExceptionHandler.CreateException(
                            System.Convert.ToUInt32((custom_exception.CCustomException.HRESULT)1111, System.Globalization.NumberFormatInfo.InvariantInfo),
                            "CLTDApp", "loadXmlDoc", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                        throw exp;
                    }
                }
            }
            else
            {
                custom_exception.CCustomException exp = CCustomExceptionHandler.CreateException(
                    System.Convert.ToUInt32((custom_exception.CCustomException.HRESULT)1034, System.Globalization.NumberFormatInfo.InvariantInfo),
                    "CLTDApp", "loadXmlDoc", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw exp;
            }
        }

		/// <summary>
		/// Marks the CCPXmlHandling cache as needing a refresh and clears its range cache, then
		/// clears the CFldRange cache.
		/// </summary>
		private void CleanCache()
		{
			cpXmlHandling.NeedFreshCache();
			cpXmlHandling.CleanRangeCache();
			fldRange.CleanCache();
		}
		
		/// <summary>
		/// Destructor for CLTD.
		/// </summary>
		~CLTDApp()
		{
			if(fs != null)
			{
				fs.Close();
				fs = null;
				fi = null;
			}
		}

		/// <summary>
		/// This function closes open file handles
		/// </summary>
		public void Close()
		{
			if(fs != null)
			{
				fs.Close();
				fs = null;
				fi = null;
			}
		}
		#endregion constructor & destructor

                /// <summary>
        /// Unpack application specific binary data.
        /// See CPS model package specification for more information.
        /// </summary>
        /// <param name="partition">partition id</param>
        /// <param name="dataArray">A8 binary read back from a device</param>
        /// <param name="autoCorrectionReq">True if autocorrection is required</param>
        /// <param name="setProgressBar">The progress bar.</param>
        public void UnpackAppUCLPartition(string partition, System.Collections.ArrayList dataArray, ref bool autoCorrectionReq, constants.CCPTags.SetProgressBar setProgressBar)
        {
            // Custom exceptions, including the one for an unknown structure type, are rethrown;
            // any other exception goes to HandleE.
            try
            {
                // Runs before any node is created, so if it throws, guiData is left unchanged.
                NoEmptyArrayListAllowed(dataArray);
                System.Xml.XmlDocument guiData = cpXmlHandling.guiData;
                // A new partition element is created and appended on every call, so two calls with
                // the same partition name produce two sibling elements.
                System.Xml.XmlNode tempNode = guiData.CreateNode(System.Xml.XmlNodeType.Element, partition, "");
                guiData.DocumentElement.AppendChild(tempNode);
                // High and low extended-list records are only collected in the first pass; the
                // second pass pairs them and unpacks them.
                System.Collections.ArrayList exlistArrayh = new System.Collections.ArrayList();
                System.Collections.ArrayList exlistArrayl = new System.Collections.ArrayList();

                TypeStruct structInfo;
                // One CComposite and one CExList instance are reused for every record of their
                // kind in this call.
                CComposite unpackComposite = new CComposite(ref deviceInfo, ref cpXmlHandling, unpackPackDoc, fldRange);
                System.Collections.ArrayList compositeArray = new System.Collections.ArrayList();
                CExList unpackExlist = new CExList(ref deviceInfo, ref cpXmlHandling, unpackPackDoc, fldRange, ref typeIDDoc);

                
                for (int i = 0; i < dataArray.Count; i++)
                {
                    ItemData listExlist;
                    CData data = (CData)dataArray[i];
                    string typeID = string.Empty;
                    string structType = string.Empty;
                    ushort packValue = data.ishType;
                    // A record whose numeric type has no structure entry is skipped without error.
                    if (GetStructureInfoByTypeIDInt(packValue, out structInfo))
                    {
                        // ItemData is a struct, because it is assigned field by field without new;
                        // each Add therefore stores its own copy.
                        listExlist.typeID = structInfo.typeID;
                        listExlist.listID = System.Convert.ToInt32(data.ishID, System.Globalization.NumberFormatInfo.InvariantInfo);
                        // The payload is copied into a new array, so the stored item does not
                        // share its buffer with the source CData.
                        listExlist.bCPData = new byte[data.abtData.Length];
                        data.abtData.CopyTo(listExlist.bCPData, 0);

                        typeID = structInfo.typeID;
                        string tag = string.Empty;
                        structType = structInfo.structure;
                        switch (structType)
                        {
                            case EXLISTH:
                                exlistArrayh.Add(listExlist);
                                break;
                            case EXLISTL:
                                exlistArrayl.Add(listExlist);
                                break;
                            case COMPOSITE:
                                // For a type ID "ABC" the tag is "ABC_GRP". Because tempNode was
                                // created in this call, only groups appended earlier in the same
                                // call can be found here.
                                tag = typeID + "_GRP";
                                System.Xml.XmlNode tempNodeGrp = tempNode.SelectSingleNode(tag);
                                if (tempNodeGrp == null)
                                {
                                    tempNodeGrp = guiData.CreateNode(System.Xml.XmlNodeType.Element, tag, "");
                                }
                                // Cleared so that each Unpack call receives exactly one composite
                                // record.
                                compositeArray.Clear();
                                compositeArray.Add(listExlist);
                                unpackComposite.Unpack(compositeArray, ref autoCorrectionReq, ref tempNodeGrp);
                                // A newly created group is attached only if Unpack added at least
                                // one child, so empty groups never appear in guiData.
                                if (tempNodeGrp.ChildNodes.Count > 0)
                                {
                                    tempNode.AppendChild(tempNodeGrp);
                                }
                                break;
                            // Any structure kind other than EXLISTH, EXLISTL or COMPOSITE aborts
                            // the whole unpack with error 1035.
                            default:
                                custom_exception.CCustomException exp1 = CCustomExceptionHandler.CreateException(
                                    System.Convert.ToUInt32((custom_exception.CCustomException.HRESULT)1035, System.Globalization.NumberFormatInfo.InvariantInfo), GetType().ToString(),
                                    "UnpackAppPartition", System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                                throw (exp1);

                        }
                    }
                    
                }
                // Reported once after the first pass and again after the extended lists are
                // processed.
                if (setProgressBar != null)
                {
                    setProgressBar(10);
                }
                System.Collections.ArrayList exlistArray = new System.Collections.ArrayList();
                // Each round takes the type of the first remaining high record, then moves every
                // high record of that type and every low record of its associated type into one
                // batch. For example, high [A, B, A] with A associated to a, and low [a1, b1, a2],
                // give first [A, A, a1, a2] and then B with b1. Low records that no high type
                // claims are never unpacked.
                while (exlistArrayh.Count > 0)
                {
                    exlistArray.Clear();
                    string typeID = ((ItemData)exlistArrayh[0]).typeID;
                    // The return value is ignored; only the structInfo it fills is used.
                    GetStructureInfoByTypeIDString(typeID, out structInfo);
                    string assocTypeID = structInfo.sAssociatedTypeID;
                    int idx = 0;
                    // The index advances only when nothing is removed, because RemoveAt shifts the
                    // next record into the current position. Records keep their original order
                    // within the batch.
                    while (idx < exlistArrayh.Count)
                    {
                        if (((ItemData)exlistArrayh[idx]).typeID == typeID)
                        {
                            exlistArray.Add(exlistArrayh[idx]);
                            exlistArrayh.RemoveAt(idx);
                        }
                        else
                        {
                            idx++;
                        }
                    }
                    idx = 0;
                    while (idx < exlistArrayl.Count)
                    {
                        if (((ItemData)exlistArrayl[idx]).typeID == assocTypeID)
                        {
                            exlistArray.Add(exlistArrayl[idx]);
                            exlistArrayl.RemoveAt(idx);
                        }
                        else
                        {
                            idx++;
                        }
                    }
                    string tag = typeID + "_GRP";
                    System.Xml.XmlNode tempNodeGrpEx = tempNode.SelectSingleNode(tag);
                    if (tempNodeGrpEx == null)
                    {
                        tempNodeGrpEx = guiData.CreateNode(System.Xml.XmlNodeType.Element, tag, "");
                    }
                    // The batch holds the high records first and then the low records, and it is
                    // unpacked into the existing or new group for that type ID.
                    unpackExlist.Unpack(exlistArray, ref autoCorrectionReq, ref tempNodeGrpEx);
                    if (tempNodeGrpEx.ChildNodes.Count > 0)
                    {
                        tempNode.AppendChild(tempNodeGrpEx);
                    }
                }
                if (setProgressBar != null)
                {
                    setProgressBar(10);
                }
            }
            catch (custom_exception.CCustomException exp)
            {
                throw (exp);
            }
            catch (System.Exception exp)
            {
                CCustomExceptionHandler.HandleE(exp);
            }
        }

        /// <summary>
        /// Handling Backward Dependency for the Pack
        /// </summary>
        private void HandleBackwardDpndcyOnPack() 
        {
            try
            {
                string updVersion;
                short updTypeArchVer;
                // Reads the device's update type architecture version and update version string.
                deviceInfo.GetUpdTypeArchVer(out updTypeArchVer, out updVersion);

                // Only architecture version 1 triggers the version-update handling; every other
                // value leaves the codeplug untouched.
                if (updTypeArchVer == 1)
                {
                    System.Xml.XmlDocument updatesDoc = new System.Xml.XmlDocument();
                    // A fresh UPDATES root document is passed by reference for the handler to
                    // fill.
                    LoadXmlString(ref updatesDoc, "<UPDATES></UPDATES>");
                    string cpVer;
                    deviceInfo.GetCPVer(out cpVer);
                    // Both version strings are cut to their first VERSLENGTH characters. A string
                    // shorter than that makes Substring throw ArgumentOutOfRangeException, which
                    // the general catch passes to HandleE.
                    cpXmlHandling.HandleVersionUpdateDpndcyOnPack(ref updatesDoc, 
                        cpVer.Substring(0, VERSLENGTH), updVersion.Substring(0, VERSLENGTH));
                }
            }
            catch (custom_exception.CCustomException exp)
            {
                throw exp;
            }
            catch (System.Exception exp)
            {
                CCustomExceptionHandler.HandleE(exp);
            }
        }
        #region helpers
        #endregion helpers
		}
}
