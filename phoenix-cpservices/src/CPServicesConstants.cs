/*
 * Holds the numeric error ids that the codeplug services report, grouped by the type that names
 * them, along with the XML attribute names, tag names and small check constants the services
 * share. Each enum counts up by one from its first member, so each group fills a short run of ids.
 * For example, CPhoenixCPServicesErrorID takes 9301 to 9344, which stays below HResult's first id,
 * 9351. AttribNameValue simply holds one attribute's name and value.
 */
using System;

namespace phoenix_cpservices
{
    // The error ids of the codeplug services. Their numbers are not in the repo: they take one free block,
    // 9301 to 9449, each holder its own run, away from custom_exception's 9001 block and the literal ids (1034..4844).

    public enum CPhoenixCPServicesErrorID : uint
    {
        /// <summary>
        /// Only the first member has a value, and each later one is one more than the one before
        /// it. Inserting a name mid-list therefore renumbers every name after it. The list can also
        /// grow by at most six names (9345 to 9350) before it reaches HResult's 9351.
        /// </summary>
        ADD_ITEM_FAILED = 9301, ADD_LANGPACK_REQUEST_FAILED, CLONE_DEVICE_FAILED, CP_INITIALIZATION_FAILED, CP_MODEL_CHK_FAILED,
        CP_SERIALNUM_CHK_FAILED, DBC_CLONE_SYSID_NOT_MATCHED, DELETE_ITEM_FAILED, DEL_LANGPACK_REQUEST_FAILED, DMR_REGION_NOT_SUPPORTED,
        DROID_LOW_BATTERY, END_UPDATE_FAIL, FAILED_TO_RESET_RADIO, GET_AVAIL_FAILED, GET_AVAIL_LANGPACK_INFO_FAILED, GET_CONVERSION_VALUES,
        GET_DOCUMENT_FAILED, GET_IMAGE_INFO_FAILED, GET_PRODUCT_INFO_FAILED, GET_UPDATE_INFO_FAILED, INVALID_CP_VERSION, INVALID_ORIGIN,
        INVALID_PASSWORD, INVALID_RADIO_SERIALNUM, IS_LANGPACK_ADDABLE_FAIL, MODIFY_ITEM_FAILED, MOVE_ITEM_FAILED, NOT_SUPPORTED,
        PASSWD_REQ_DETERMINE_FAILED, PASTE_ITEM_FAILED, READ_ARCHIVE_FAILED, READ_DEVICE_FAILED, READ_LANGPACK_INFO_FAILED, REDO_FAIL,
        REQ_PAYLOAD_NOT_SUPPORTED, RETRIEVE_ITEM_FAILED, RETRIEVE_RANGE_FAILED, SERIALNUM_MISMATCH, TGT_MODEL_NUM_INVALID,
        TGT_RADIO_SERIALNUM_DUPLICATED, TGT_RADIO_SERIALNUM_INVALID, UNDO_FAIL, WRITE_ARCHIVE_FAILED, WRITE_DEVICE_FAILED
    }

    internal static class HResult
    {
        /// <summary>
        /// These are uint constants rather than enum members, so they can be passed where a uint id
        /// is expected without a cast, unlike the enums of this file.
        /// </summary>
        public const uint E_FAIL = 9351, E_CP_VALUEDPD = 9352, E_CP_ATTRDPD = 9353, E_NOTFOUND = 9354, E_ATTRIB = 9355;
    }

    internal static class PExceptionCodes
    {
        public const uint ListIDMandatory = 9361, RecordNotFound = 9362, UnKnownDynamicType = 9363, UnKnownValidationType = 9364,
            FieldNotFound = 9365, TagNotFound = 9366, RangeNotFound = 9367, OP_NOTSUPPORTED = 9368, ItemTypeDLLExpectedDLT = 9369,
            InvalidSystemIDRange = 9370;
    }

    internal static class ErrorCode
    {
        public const uint INVALID_INPUT_SPEC = 9381, INVALID_ALIAS_NOT_UNIQUE = 9382, INVALID_CONVERSION_SPEC = 9383;
    }

    internal static class CCTDException
    {
        public const uint ERR_FIELD_VALUE_OUT_OF_RANGE = 9386;
    }

    internal enum eExceptionNumericID : uint
    {
        /// <summary>
        /// This enum has twelve members, so its run is 9391 to 9402, which lies above ErrorCode's
        /// 9381 to 9383 and CCTDException's 9386 and below exceptionID's 9411.
        /// </summary>
        ARGUMENTNULL_EXPT = 9391, CPDCPVERINVALID_EXPT, CPDDATAOUTOFRANGE_EXPT, INSUFFICIENTINPUTLENGTH_EXPT, INVALIDCOMBINEDDATA_EXPT,
        INVALIDCPDATA_EXPT, INVALIDPACKETSIZE_EXPT, INVALIDXMLATTRIBUTE_EXPT, INVALIDXMLDATA_EXPT, MISSINGFIELD_EXPT,
        UNKNOWNCOMBINEDTAG_EXPT, UNKNOWNCONVERSIONTAG_EXPT
    }

    internal enum exceptionID : uint
    {
        /// <summary>
        /// This enum has nine members, so its run is 9411 to 9419, which ends below ErrCodes' 9421.
        /// </summary>
        FLD_ATTR_DISCREPANCY_ID = 9411, FLD_NOT_FOUND_r_UNEXPECTED_MISSING_ID, FLD_VALUE_DISCREPANCY_ID, INVALID_IP_ADDRESS_ID,
        NULL_SLCT_NODE_ID, OBJ_NULL_SKSETR_ID, SELECTED_SINGLE_NODE_ID, UNEXPECTED_LIST_ID, UNEXPECTED_LIST_LET_ID
    }

    internal enum ErrCodes : uint
    {
        /// <summary>
        /// The four members take 9421 to 9424, so a new member would take 9425, which is still
        /// below CCustomError's 9431.
        /// </summary>
        CC_ERR_BNDMINFREQ_GRTR_BNDMAXFREQ = 9421, CC_ERR_METH_NOT_SUP, CC_ERR_SPPR1MEMTYPE_D_SPPR1MEMID_I_NONE_0, CC_ERR_VALATTRDPD_SCAN_MTHD_ERR
    }

    internal enum CCustomError : uint
    {
        /// <summary>
        /// The four members take 9431 to 9434.
        /// </summary>
        XML_INVALIDCALLWIDE_ERROR = 9431, XML_MORETHAN_ONE_XMLNODE, XML_RADIOFLD_UNDEFCMD, XML_UNDEF_FLDCNTRL
    }

    /// <summary>
    /// NODE_CACHE_CORRUPT is 9441 and XML_NULL_VALUE_BY_REF is 9442, which leaves 9443 to 9445 free
    /// before CfsAppHandlerErrs.
    /// </summary>
    internal enum EExceptionErrorCodes : uint { NODE_CACHE_CORRUPT = 9441, XML_NULL_VALUE_BY_REF }

    internal enum CfsAppHandlerErrs : uint { CFSAPP_ERR_FIELD_VALUE_OOR = 9446 }

    /// <summary>
    /// This enum is declared without ": uint", so its underlying type is int, unlike the other
    /// enums here, and a cast is needed wherever a uint id is expected.
    /// </summary>
    internal enum CUST_EX { CUST_EX_APP_CUSTOM = 9449 }

    internal static class CPXMLConstants
    {
        /// <summary>
        /// XML attribute names and values are compared case by case, so these strings must keep
        /// their exact spelling.
        /// </summary>
        public const string ENABLED = "Enabled";
        public const string DISABLED = "Disabled";
        public const string AttributeListID = "ListID";
        public const string AttributeListLetID = "ListLetID";
        public const string AttributeTypeID = "TypeID";
        public const string AttributeApplicable = "Applicable";
    }

    internal static class CTagsCPS
    {
        public const string RADIO_SECURITY_INFO_CMP_TYPE = "RADIO_SECURITY_INFO_CMP_TYPE";
    }

    // Check types no caller passes (the callers pass 0 and 1): the branches they guard stay inert.
    internal static class CXmlConstant
    {
        public const ushort EXTERNAL_CHECK = 5;
    }

    internal enum SensitiveFieldGroup : ushort { All = 6 }

    internal static class QtSystemTags
    {
        /// <summary>No CFS feature is active.</summary>
        public const int QT_CFS_NO_CFS_1 = 0;
    }

    /// <summary>An attribute name and value of a default node.</summary>
    public class AttribNameValue
    {
        public string AttribName;
        public string AttribValue;

        /// <summary>
        /// Both strings are stored as given with no check, so either one may be null.
        /// </summary>
        public AttribNameValue(string name, string value)
        {
            AttribName = name;
            AttribValue = value;
        }
    }
}
