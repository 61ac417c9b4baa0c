/*
 * Defines the exception the client libraries raise, which carries a numeric error id alongside the
 * usual message and inner exception. Every public constructor goes through one private constructor
 * that writes the id into both Message, as "id\tcomponent, classMethod", and Source, as
 * "id|component", so the id survives wherever only those strings are passed on.
 * CheckErrorIDExsists and Rethrow read that Source prefix back with one shared regex, so a foreign
 * exception whose Source was set to "id|..." can be turned into a CCustomException with the same
 * id. The id and the progress count are also written to and read from serialization data under
 * fixed names.
 */
using System;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace custom_exception
{
    /// <summary>
    /// The error every client library raises: an error id, the component and the place it came from.
    /// Message reads "id\ttext" and Source "id|component", as the callers parse them.
    /// </summary>
    [Serializable]
    public class CCustomException : Exception
    {
        // The numbers of the named codes below are not in the repo: they are given one free block from 9001 on,
        // away from the literal ids the code uses (1034..4844).
        public enum HRESULT : uint
        {
            /// <summary>
            /// Each name after the first takes the next number, so ALIAS_FIELD_NAME_NULL is 9001,
            /// ARCHIVE_SIGNATURE_INVALID 9002, and the last, XML_HANDLER_INVALID_OPERATION_ERROR,
            /// is 9059; inserting or reordering a name shifts every later value.
            /// </summary>
            ALIAS_FIELD_NAME_NULL = 9001, ARCHIVE_SIGNATURE_INVALID, CLT_GENERIC_ERROR, CREATE_ELEMENT_FAILURE, CREATE_NODE_FAILURE,
            CSECURE_ERROR, CUSTOM_ERR_NO_SYSTEM_ID_IMPORTED, CUSTOM_ERR_OPEN_ARCHIVE_FAILED, CUSTOM_ERR_UPD_CP_ATTACH_BLPSDT_FAILED,
            CUSTOM_ERR_UPD_CP_NOT_WRITTEN, CUSTOM_ERR_UPD_REQ_FLD_MISSING, DST_LEN_OUT_OF_RANGE, ERR_INVALID_PARSING_PARAM,
            ERR_INVALID_TYPE, ERR_INVALID_XML, ERR_INVALID_XMLNODE, ERR_MULTIAPPLICATION, ERR_OUT_OF_BOUND, ERR_RECORD_NUM_EXCEEDED,
            ERR_UNABLE_TO_RETRIVE_POINTER_TO_XML_NODE, ERR_UNABLE_TO_RETRIVE_XMLNODE, ERR_WRITE_CODEPLUG,
            ERR_WRITE_CODEPLUG_FAILED_UPDATE_FW, E_MEMORY_ALLOCATION_FAIL, E_UNEXPECTED, FILE_ACCESS_DENIED, FILE_IN_USE,
            FILE_IS_READ_ONLY, FILE_NOT_FOUND, FILE_OTHER_READ_ERROR, FILE_OTHER_WRITE_ERROR, FILE_WRITE_ERROR,
            GENERAL_GUI_CP_FILE_VALIDATION_FAILED, GENERAL_GUI_CP_FILE_VERSION_UNSUPPORTED, ID_CP_SVC_INVALID_ITEM_IDENTIFIER,
            ID_CP_SVC_XML_LOAD_FAILED, ID_DATABASE_UNHANDLED_SYSTEM_EXCEPTION, ID_OUT_OF_MEMORY, INSUFFICIENT_SPACE,
            INVALID_MODEL_NUMBER, NOT_CODEPLUG_NOR_DEVICE, NO_MODEL_NUM_FIND, NO_MORE_ITEM_FOR_INDEX, NO_RADIO_DATA_IN_ARCHIVE,
            NO_SYSTEM_KEY_FOR_DELETE, NO_SYSTEM_KEY_IMPORTED, PARENT_NODE_NULL, RESULT_COMBINE_FIELD_TYPE_BAD,
            RESULT_CP_ITEM_EXCEED_MAX, RESULT_EMPTY_ARRLIST, RESULT_INCORRECT_TYPE_ID, RESULT_INCORRECT_TYPE_ID_INTEGER,
            RESULT_NO_ID_AVAILABLE, RESULT_NULL_ATTRIBUTE, UNKNOWN_STRUCTURE, XMLLOADING, XML_EXCEPTION, XML_FILE_INTEGRITY,
            XML_HANDLER_INVALID_OPERATION_ERROR
        }

        public enum HANDLER_ECODE : uint
        {
            /// <summary>
            /// Counts up from 9101 to 9118 (XML_REF), below the 9131 start of exceptionE, so the
            /// blocks do not overlap.
            /// </summary>
            AVAIL_XML_NODE_NOT_FOUND = 9101, BAD_FILE_FORMAT, CP_TO_GUI_CONV_FAILURE, DEFAULT_NODE_INVALID,
            DEFAULT_NODE_NOT_FOUND, FIXED_RANGE_NOT_FOUND, GUI_TO_CP_CONV_FAILURE, IMAGE_NODE_NOT_FOUND, INVALID_EEPROM_VERSION,
            INVALID_FIELD_OFFSET, NULL_REF, PREDEFINES_FILE_LOADING, RANGE_NODE_NOT_FOUND, RANGE_VAL_ERR, RELATION_TAG_NOT_FOUND,
            TYPE_MISMATCH, XML_CHECKSUM, XML_REF
        }

        /// <summary>
        /// NOTDEFINE 9131, TOO_SHORT_BUFFER 9132, WRONG_PARAMETER 9133; exceptionW and
        /// SHORT_ERROR_CODE below follow the same pattern from 9141 and 9151.
        /// </summary>
        public enum exceptionE : uint { NOTDEFINE = 9131, TOO_SHORT_BUFFER, WRONG_PARAMETER }

        public enum exceptionW : uint { ABNORMAL_MEASUREMENT_VALUE = 9141, PARAMETER_OUT_OF_RANGE, REQUIRED_ELEMENTS_NOT_INCLUDED }

        public enum SHORT_ERROR_CODE : uint { FILE_DOES_NOT_EXIST = 9151 }

        public const uint PHX_INVALID_MODEL_TYPE = 9161;
        public const uint PHX_INVALID_PARM_INXML = 9162;
        public const uint PHX_INVALID_UPDATE_REGION = 9163;
        public const uint PHX_INVALID_UPDATE_TYPE = 9164;
        public const uint PHX_WRONG_INPUT_FILE_CPVF = 9165;

        /// <summary>The id given to an error that carries none.</summary>
        public const uint GENERIC_ERROR_ID = 1;

        /// <summary>
        /// Matches a Source that starts with optional spaces, digits, optional spaces and a bar: "
        /// 42 |x" yields group "42", while "x|42" and "42" without a bar do not match; a minus sign
        /// never matches, so negative ids are not recognised.
        /// </summary>
        private static readonly Regex s_idPrefix = new Regex(@"^\s*(\d+)\s*\|");

        /// <summary>
        /// Set only in the constructors, including the deserialization one, so an instance's id
        /// never changes after creation.
        /// </summary>
        private readonly uint m_uErrorID;

        public uint ErrorID
        {
            get { return m_uErrorID; }
        }

        /// <summary>Progress-bar steps done before the failure.</summary>
        public uint pBarCount { get; set; }

        /// <summary>
        /// Uses GENERIC_ERROR_ID and empty strings, giving Message "1\t, " and Source "1|".
        /// </summary>
        public CCustomException()
            : this(GENERIC_ERROR_ID, string.Empty, string.Empty, string.Empty)
        {
        }

        public CCustomException(uint errorId, string component, string classMethod, string stackTrace)
            : this(errorId, component, classMethod, stackTrace, null)
        {
        }

        /// <summary>
        /// Only Rethrow supplies an inner exception. Example: id 1034, component "X", classMethod
        /// "Read" gives Message "1034\tX, Read" and Source "1034|X".
        /// </summary>
        private CCustomException(uint errorId, string component, string classMethod, string stackTrace, Exception inner)
            : base(errorId + "\t" + component + ", " + classMethod, inner)
        {
            m_uErrorID = errorId;
            // The "id|" prefix written here is what s_idPrefix recognises, so passing this
            // exception to CheckErrorIDExsists or Rethrow keeps the same id.
            Source = errorId + "|" + component;
        }

        /// <summary>
        /// Reads the names GetObjectData writes; renaming either key on one side only makes
        /// deserialization fail.
        /// </summary>
        protected CCustomException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            m_uErrorID = info.GetUInt32("ErrorID");
            pBarCount = info.GetUInt32("pBarCount");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base call stores Exception's own fields, including Message and Source, before
            // the two extra values are added.
            base.GetObjectData(info, context);
            info.AddValue("ErrorID", m_uErrorID);
            info.AddValue("pBarCount", pBarCount);
        }

        /// <summary>True when the exception already carries an error id: a CCustomException, or a Source "id|...".</summary>
        public static bool CheckErrorIDExsists(Exception exception)
        {
            // A null exception gives false, because the type test fails on null and the Source is
            // then never read.
            return exception is CCustomException || (exception != null && exception.Source != null && s_idPrefix.IsMatch(exception.Source));
        }

        /// <summary>Always throws: a CCustomException as it is, anything else as a CCustomException with the id its Source carries.</summary>
        public static void Rethrow(Exception exception)
        {
            if (exception is CCustomException custom)
                throw custom;
            // Falls back to id 1 when the exception is null, has no Source, or its Source lacks
            // the "digits|" prefix.
            uint id = GENERIC_ERROR_ID;
            string source = exception == null ? null : exception.Source;
            Match match = source == null ? Match.Empty : s_idPrefix.Match(source);
            if (match.Success)
                id = uint.Parse(match.Groups[1].Value);
            // Example: an InvalidOperationException with Source "42|" and message "m" becomes id
            // 42, Message "42\tSystem.InvalidOperationException, m", with the original exception
            // as inner; a null exception gives id 1 and empty strings.
            throw new CCustomException(id, exception == null ? string.Empty : exception.GetType().ToString(),
                exception == null ? string.Empty : exception.Message, exception == null ? string.Empty : exception.StackTrace, exception);
        }
    }
}
