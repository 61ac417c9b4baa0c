/*
 * Defines integer codes for features, each tagged with a FeatureCode attribute that takes one of
 * two forms: a FeatureCodeType category plus a string, or an array of other codes from this same
 * enum. The values fall into bands. Codes 0–67, 1000–1080 and 1254 use RadioSingle, 100–103 use
 * Application, and 200–212 and 2000 use CapacityMax. Codes 10000–10021 use the array form, each
 * listing two to six single codes below 100. No array names another array-form member, and every
 * member has an explicit value, so the numbers, not the order of declaration, fix what each name
 * stands for.
 */
using Pritatro.CommonCPS.Server.Utilities;

namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// The underlying type is the default int, so every value here, up to 10021, fits without
    /// overflow. An integer maps back to a name only if it equals one of these numbers exactly.
    /// Casting an unlisted number such as 48 still yields a value of this type, just one with no
    /// name.
    /// </summary>
    public enum PCR_CFSFeatureCode
    {
        /// <summary>
        /// In the category form the second argument is a string. It is empty for every RadioSingle
        /// and Application member and is filled only for some CapacityMax members further down.
        /// </summary>
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_DIGITAL = 0,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_IPSITECON = 1,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_CAPPLUS = 2,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_LCP = 3,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_DMM = 4,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_NEPTUNE = 5,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_ENHGPS = 6,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_GPSEN = 7,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_DGTLPHNPTC = 8,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_CONNECT_PLUS_MANDOWN = 9,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_ENHPRIVACY = 10,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_TRANSINT = 11,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_BTDATASERVICE = 12,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_RAS = 13,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_WIRELINEVANDDL1 = 14,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_WIRELINEVANDDL2 = 15,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_ATEXCSAMANDOWN = 16,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_MTRTOPHNFWCVT = 17,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_5TONE = 18,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_DGTEMGR = 19,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_RMTMNT = 20,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_RDIHBT = 21,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_PDT = 22,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_DIGITALVOTING = 23,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_AESPRIVACY = 24,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_BTPERMANENTDISCOVERABLEMODE = 25,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_KEEPALIVE = 26,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_EOB = 27,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_CBFREQUENCY = 28,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_EOT = 29,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_MULTIBUTTONPTT = 30,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_TTS = 31,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_LCPEXTENDED = 32,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_GPSPRIORITYOVERVOICE = 33,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_OTAR = 34,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_NOISESUPPRESSORFORSINCPLUS = 35,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_TMSMAXSEND280 = 36,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_WIFI = 37,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_AUTHRADIODISABLE = 38,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_TRANSMITINHIBIT = 39,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_SATELLITERECEIVER = 40,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_DIGITALAUDIO = 41,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_THIRDPTYDMRLNKCTL = 42,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_INDOORLOCATION = 43,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_CAPACITYMAXCOMPREHENSIVE = 44,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_CAPACITYMAXADVANTAGE = 45,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_SINGLEFREQUENCYREPEATER = 46,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_MUTEMODE = 47,
        /// <summary>
        /// Value 48 is not assigned, so the RadioSingle run jumps from CFS_MUTEMODE = 47 to 49.
        /// Because each member carries its own number, the gap does not shift the values that
        /// follow, and 48 resolves to no name.
        /// </summary>
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_ATPTT = 49,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_RXAUDIOLEVELING = 50,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_RESPONSEINHIBIT = 51,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_SFRCOMPATIBLEMODE = 52,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_BTHSPPAN = 53,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_DIGITALBACKHUALFEATURE = 54,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_RENTALTIMER = 55,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_LOCATIONINFORMATIONPROTOCOL = 56,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_STDTRANSINT = 57,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_VERTEXPRIVACY = 58,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_AUDIORECORD = 59,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_BTGENERICSENSOR = 60,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_COLLABORATIONAPP = 61,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_DISPATCHINTERFACE = 62,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_PREVENTIVEMAINTENANCEREMINDER = 63,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_DMRSIMULCAST = 64,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_BEIDOUONLY = 65,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_CAPACITYMAXCOMPREHENSIVESLIM = 66,
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_CAPACITYMAXADVANTAGESLIM = 67,
		
		//Application
        [FeatureCode(FeatureCodeType.Application, "")]
        CFS_APP_NPSPAC = 100,
        /// <summary>
        /// Application codes form a separate band at 100–103, and the numbers 68 to 99 are unused,
        /// so the RadioSingle run can grow by 32 more codes before the two bands would meet.
        /// </summary>
        [FeatureCode(FeatureCodeType.Application, "")]
        CFS_APP_25KHZ = 101,
        [FeatureCode(FeatureCodeType.Application, "")]
        CFS_APP_NONSPAINFREQ = 102,
        [FeatureCode(FeatureCodeType.Application, "")]
        CFS_APP_NONKOREAANALOGCHAN = 103,
		//capacity max session feature
        [FeatureCode(FeatureCodeType.CapacityMax, "")]
        CFS_DMR3_SYS_CONTROLLER = 200,
        /// <summary>
        /// The CapacityMax band runs 200 to 212 without gaps. The first seven members, 200 to 206,
        /// pass an empty string like the RadioSingle codes do.
        /// </summary>
        [FeatureCode(FeatureCodeType.CapacityMax, "")]
        CFS_DMR3_SITE = 201,
        [FeatureCode(FeatureCodeType.CapacityMax, "")]
        CFS_DMR3_SYS_ADVISOR = 202,
        [FeatureCode(FeatureCodeType.CapacityMax, "")]
        CFS_DMR3_SYS_ADVISOR_NBI = 203,
        [FeatureCode(FeatureCodeType.CapacityMax, "")]
        CFS_DMR3_VOICE_GATEWAY = 204,
        [FeatureCode(FeatureCodeType.CapacityMax, "")]
        CFS_DMR3_VOICE_TALKPATH = 205,
        [FeatureCode(FeatureCodeType.CapacityMax, "")]
        CFS_DMR3_DATA_GATEWAY = 206,
        /// <summary>
        /// From 207 through 212 each CapacityMax member passes a non-empty string. Neighbouring
        /// pairs share the same string (207 with 208, 209 with 210), while other members in the run
        /// each have their own.
        /// </summary>
        [FeatureCode(FeatureCodeType.CapacityMax, "02.00")]
        CFS_DMR3_SS_SYS_CNTRL = 207,
        [FeatureCode(FeatureCodeType.CapacityMax, "02.00")]
        CFS_DMR3_SS_TO_MS_SYS_CNTRL = 208,
        [FeatureCode(FeatureCodeType.CapacityMax, "03.00")]
        CFS_DMR3_BRIDGE_DISABLED = 209,
        [FeatureCode(FeatureCodeType.CapacityMax, "03.00")]
        CFS_DMR3_BRIDGE_ENABLED = 210,
        [FeatureCode(FeatureCodeType.CapacityMax, "05.00")]
        CFS_DMR3_DGNA = 211,
        [FeatureCode(FeatureCodeType.CapacityMax, "06.00")]
        CFS_SVC_TOOLKIT_CMSS = 212,
        /// <summary>
        /// CFS_SMA at 1000 returns to the RadioSingle category even though it follows the
        /// CapacityMax run. The category comes from the attribute, not from where the member sits
        /// or which numeric band it falls in.
        /// </summary>
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
        CFS_SMA = 1000,
		
        /// <summary>
        /// From here to 1080 the values climb by one per member with no gap, each RadioSingle with
        /// an empty string. The nth member after CFS_SMA therefore has the value 1000 + n; for
        /// example, the fifth is 1005 and the eightieth is 1080.
        /// </summary>
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2019 = 1001,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2019 = 1002,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2019 = 1003,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2019 = 1004,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2020 = 1005,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2020 = 1006,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2020 = 1007,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2020 = 1008,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2021 = 1009, 
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2021 = 1010,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2021 = 1011,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2021 = 1012,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2022 = 1013, 
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2022 = 1014,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2022 = 1015,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2022 = 1016,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2023 = 1017, 
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2023 = 1018,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2023 = 1019,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2023 = 1020,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2024 = 1021, 
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2024 = 1022,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2024 = 1023,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2024 = 1024,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2025 = 1025,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2025 = 1026,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2025 = 1027,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2025 = 1028,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2026 = 1029, 
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2026 = 1030,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2026 = 1031,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2026 = 1032,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2027 = 1033,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2027 = 1034,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2027 = 1035,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2027 = 1036,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2028 = 1037, 
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2028 = 1038,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2028 = 1039,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2028 = 1040,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2029 = 1041,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2029 = 1042,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2029 = 1043,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2029 = 1044,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2030 = 1045, 
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2030 = 1046,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2030 = 1047,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2030 = 1048,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2031 = 1049, 
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2031 = 1050,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2031 = 1051,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2031 = 1052,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2032 = 1053, 
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2032 = 1054,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2032 = 1055,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2032 = 1056,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2033 = 1057, 
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2033 = 1058,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2033 = 1059,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2033 = 1060,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2034 = 1061,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2034 = 1062,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2034 = 1063,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2034 = 1064, 
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2035 = 1065,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2035 = 1066,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2035 = 1067,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2035 = 1068,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2036 = 1069,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2036 = 1070,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2036 = 1071,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2036 = 1072,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2037 = 1073, 
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2037 = 1074,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2037 = 1075,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2037 = 1076,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q1_2038 = 1077, 
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q2_2038 = 1078,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q3_2038 = 1079,  
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMA_Q4_2038 = 1080, 
        /// <summary>
        /// CFS_SMAPERIOD sits apart at 1254, leaving 1081 to 1253 unused. The one-per-member run
        /// above can therefore be extended by 173 more members before it reaches this value.
        /// </summary>
        [FeatureCode(FeatureCodeType.RadioSingle, "")]
		CFS_SMAPERIOD = 1254,

		/// <summary>
		/// CFS_DMR3_SMA uses the CapacityMax category with a non-empty string, the same category
		/// and string as CFS_SVC_TOOLKIT_CMSS at 212, not the RadioSingle form of the CFS_SMA codes
		/// near 1000.
		/// </summary>
		[FeatureCode(FeatureCodeType.CapacityMax, "06.00")]
        CFS_DMR3_SMA = 2000,

		//comb or of features
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_CAPPLUS, PCR_CFSFeatureCode.CFS_IPSITECON })]
        CFS_CAPPLUS_OR_CFS_IPSITECON = 10000,
        /// <summary>
        /// Each combined member uses the array overload of FeatureCode instead of a category and
        /// string. Its array names single codes of this enum, which C# allows because enum members
        /// are constants. Removing or renaming a single code that an array names stops the enum
        /// from compiling, and code 3, CFS_LCP, appears in nine arrays, more than any other. Every
        /// combined value is 10000 or above, apart from every single code it lists.
        /// </summary>
        [FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_CAPPLUS, PCR_CFSFeatureCode.CFS_LCP })]
        CFS_CAPPLUS_OR_CFS_LCP = 10001,
        [FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_IPSITECON, PCR_CFSFeatureCode.CFS_LCP })]
        CFS_IPSITECON_OR_CFS_LCP = 10002,

		/// <summary>
		/// CFS_SATELLITERECEIVER (40) is paired in turn with codes 1, 2 and 3 in 10003 to 10005,
		/// then combined with both 2 and 3 in 10006.
		/// </summary>
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_IPSITECON, PCR_CFSFeatureCode.CFS_SATELLITERECEIVER})]
		CFS_IPSITECON_OR_CFS_SATELLITERECEIVER = 10003,
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_CAPPLUS, PCR_CFSFeatureCode.CFS_SATELLITERECEIVER })]
		CFS_CAPPLUS_OR_CFS_SATELLITERECEIVER = 10004,
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_LCP, PCR_CFSFeatureCode.CFS_SATELLITERECEIVER })]
		CFS_LCP_OR_CFS_SATELLITERECEIVER = 10005,
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_CAPPLUS, PCR_CFSFeatureCode.CFS_LCP, PCR_CFSFeatureCode.CFS_SATELLITERECEIVER })]
		CFS_CAPPLUS_OR_CFS_LCP_OR_CFS_SATELLITERECEIVER = 10006,
		/// <summary>
		/// The array holds four codes, 44, 45, 66 and 67, while the member name mentions only the
		/// first two. The array is what the attribute receives, so adding or dropping a code means
		/// editing the array; renaming the member changes nothing in the set.
		/// </summary>
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_CAPACITYMAXCOMPREHENSIVE, PCR_CFSFeatureCode.CFS_CAPACITYMAXADVANTAGE, PCR_CFSFeatureCode.CFS_CAPACITYMAXCOMPREHENSIVESLIM,
                                                            PCR_CFSFeatureCode.CFS_CAPACITYMAXADVANTAGESLIM })]
		CFS_CAPACITYMAXCOMPREHENSIVE_OR_CFS_CAPACITYMAXADVANTAGE = 10007,
		/// <summary>
		/// This array holds six codes: 1, 3 and the same four codes 44, 45, 66 and 67 as 10007. Of
		/// the next two members, 10009 keeps only 3 before those four (five codes in all), and
		/// 10010 puts 2 and 3 before them (six again).
		/// </summary>
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_IPSITECON, PCR_CFSFeatureCode.CFS_LCP, PCR_CFSFeatureCode.CFS_CAPACITYMAXCOMPREHENSIVE, PCR_CFSFeatureCode.CFS_CAPACITYMAXADVANTAGE, 
                                                            PCR_CFSFeatureCode.CFS_CAPACITYMAXCOMPREHENSIVESLIM, PCR_CFSFeatureCode.CFS_CAPACITYMAXADVANTAGESLIM})]
		CFS_IPSITECON_OR_CFS_LCP_OR_CFS_CAPACITYMAXCOMPREHENSIVE_OR_CFS_CAPACITYMAXADVANTAGE = 10008,
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_LCP, PCR_CFSFeatureCode.CFS_CAPACITYMAXCOMPREHENSIVE, PCR_CFSFeatureCode.CFS_CAPACITYMAXADVANTAGE, 
                                                            PCR_CFSFeatureCode.CFS_CAPACITYMAXCOMPREHENSIVESLIM, PCR_CFSFeatureCode.CFS_CAPACITYMAXADVANTAGESLIM})]
		CFS_LCP_OR_CFS_CAPACITYMAXCOMPREHENSIVE_OR_CFS_CAPACITYMAXADVANTAGE = 10009,
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_CAPPLUS, PCR_CFSFeatureCode.CFS_LCP, PCR_CFSFeatureCode.CFS_CAPACITYMAXCOMPREHENSIVE, PCR_CFSFeatureCode.CFS_CAPACITYMAXADVANTAGE, 
                                                            PCR_CFSFeatureCode.CFS_CAPACITYMAXCOMPREHENSIVESLIM, PCR_CFSFeatureCode.CFS_CAPACITYMAXADVANTAGESLIM})]
		CFS_CAPPLUS_OR_CFS_LCP_OR_CFS_CAPACITYMAXCOMPREHENSIVE_OR_CFS_CAPACITYMAXADVANTAGE = 10010,
		/// <summary>
		/// Codes can be shared across arrays: 11 appears in 10011, 10012, 10013 and 10019. Each
		/// array is a separate list, so editing the set for one member leaves the others unchanged.
		/// </summary>
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_TRANSINT, PCR_CFSFeatureCode.CFS_STDTRANSINT})]
		CFS_TRANSINT_OR_CFS_STDTRANSINT = 10011,
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_DGTEMGR, PCR_CFSFeatureCode.CFS_TRANSINT})]
		CFS_DGTEMGR_OR_CFS_TRANSINT = 10012,
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_CAPPLUS, PCR_CFSFeatureCode.CFS_LCP, PCR_CFSFeatureCode.CFS_TRANSINT})]
		CFS_CAPPLUS_OR_CFS_LCP_OR_CFS_TRANSINT = 10013,
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_GPSEN, PCR_CFSFeatureCode.CFS_LCP})]
		CFS_GPSEN_OR_CFS_LCP = 10014,
		/// <summary>
		/// This array holds four codes: 24, 10, 34 and 58. The next three members, 10016 to 10018,
		/// are two-code arrays drawn from 24, 10 and 58 only, covering each of the three possible
		/// pairs once.
		/// </summary>
		[FeatureCode(new PCR_CFSFeatureCode[] {PCR_CFSFeatureCode.CFS_AESPRIVACY, PCR_CFSFeatureCode.CFS_ENHPRIVACY, PCR_CFSFeatureCode.CFS_OTAR, PCR_CFSFeatureCode.CFS_VERTEXPRIVACY})]
		CFS_AESPRIVACY_OR_CFS_ENHPRIVACY_OR_CFS_OTAR_OR_CFS_VERTEXPRIVACY = 10015,
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_AESPRIVACY, PCR_CFSFeatureCode.CFS_VERTEXPRIVACY})]
		CFS_AESPRIVACY_OR_CFS_VERTEXPRIVACY = 10016,
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_ENHPRIVACY, PCR_CFSFeatureCode.CFS_VERTEXPRIVACY})]
		CFS_ENHPRIVACY_OR_CFS_VERTEXPRIVACY = 10017,
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_AESPRIVACY, PCR_CFSFeatureCode.CFS_ENHPRIVACY})]
		CFS_AESPRIVACY_OR_CFS_ENHPRIVACY = 10018,
		/// <summary>
		/// 10019 holds the union of the codes in 10011 and 10012, namely 19, 11 and 57, listed once
		/// each.
		/// </summary>
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_DGTEMGR, PCR_CFSFeatureCode.CFS_TRANSINT, PCR_CFSFeatureCode.CFS_STDTRANSINT})]
		CFS_DGTEMGR_OR_CFS_TRANSINT_OR_CFS_STDTRANSINT = 10019,
		/// <summary>
		/// The last two members split the four codes of 10007 into two pairs, 44 with 66 and 45
		/// with 67. Each pair puts a code with its SLIM counterpart, and neither pair includes a
		/// code from the other.
		/// </summary>
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_CAPACITYMAXCOMPREHENSIVE, PCR_CFSFeatureCode.CFS_CAPACITYMAXCOMPREHENSIVESLIM})]
		CFS_CAPACITYMAXCOMPREHENSIVE_OR_CFS_CAPACITYMAXCOMPREHENSIVESLIM = 10020,
		[FeatureCode(new PCR_CFSFeatureCode[] { PCR_CFSFeatureCode.CFS_CAPACITYMAXADVANTAGE, PCR_CFSFeatureCode.CFS_CAPACITYMAXADVANTAGESLIM})]
		CFS_CAPACITYMAXADVANTAGE_OR_CFS_CAPACITYMAXADVANTAGESLIM = 10021,
    }
}
