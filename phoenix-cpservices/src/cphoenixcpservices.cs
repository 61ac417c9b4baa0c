using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using SSKM;
using constants;
using custom_exception;
using xml_handler;
using modelhandler;
using CommunicationController;
using phoenix_interfaces;

namespace phoenix_cpservices
{
    /// <summary>
    /// Serves codeplug requests against the document held by ltdApp and the device state held by
    /// deviceInfo. Nearly every editing entry point first asks deviceInfo whether the password was
    /// accepted, and raises INVALID_PASSWORD without touching ltdApp when it was not. A
    /// CCustomException passes through unchanged. Any other exception goes to
    /// CCustomExceptionHandler.HandleE, usually with the entry point's own error ID.
    /// </summary>
    public class CPhoenixCPServices : IDatabase, IObserver
    {
        /// <summary>
        /// One level of undo and one of redo, as reported by GetUndoRedoLevel.
        /// </summary>
        private const ushort UNDOLEVEL = 1;
        private const ushort REDOLEVEL = 1;
        private const string ZERO = "0";
        private const string NINE = "9";
        private const int DEFLISTID = 0;
        private const string TRUE = "True";
        /// <summary>
        /// Codeplug versions are compared on their first four characters. The validation also
        /// requires the next two characters to be digits, so six digits in all. Example: a radio
        /// reply "041005" passes, and its "0410" is what gets compared with the document's version.
        /// </summary>
        private const int CPVERSLENGTH = 4;
        private const int CPMAJVERSLENGTH = 2;
        private const int CPMINVERSLENGTH = 2;
        private const string CPMAJVERS_04 = "04";

        /// <summary>
        /// Query names passed to IoControl. Each answer comes back as a string through the ref
        /// argument.
        /// </summary>
        private const string SZ_QUERY_RADIO_UUID = "QUERYRADIOUUID";
        private const string SZ_QUERY_RADIO_SERIALNUMBER = "QUERYRADIOSERIALNUMBER";
        private const string SZ_QUERY_RADIO_MODELNUMBER = "QUERYRADIOMODELNUMBER";
        private const string SZ_QUERY_RADIO_CODEPLUGVERSION = "QUERYRADIOCODEPLUGVERSION";
        private const string SZ_QUERY_RADIO_SOFTWAREVERSION = "QUERYRADIOSOFTWAREVERSION";
        private const string SZ_QUERY_RADIO_LOWBATTERY = "QUERYRADIOLOWBATTERY";

        #region Function names
        private const string FTN_READDEVICE = "ReadDevice";
        private const string FTN_WRITEDEVICE = "WriteDevice";
        private const string FTN_CLONEDEVICE = "CloneDevice";
        private const string FTN_READARCHIVE = "ReadArchive";
        private const string FTN_WRITEARCHIVE = "WriteArchive";
        private const string FTN_ADD = "Add";
        private const string FTN_DELETE = "Delete";
        private const string FTN_RETRIEVEITEM = "RetrieveItem";
        private const string FTN_MODIFYITEM = "ModifyItem";
        private const string FTN_GETDOCUMENT = "GetDocument";
        private const string FTN_RECOVERCP = "RecoverCP";
        private const string FTN_ADDLANGPACKREQUEST = "AddLangPackRequest";
        private const string FTN_DELLANGPACKREQUEST = "DelLangPackRequest";
        #endregion
        private CLTDApp ltdApp;
        private CDeviceInfo deviceInfo;
        private CXMLProcess xmlProcecss;
        private CModelHandler modelHandler;

        /// <summary>
        /// constructor
        /// </summary>
        /// <Notes>
        /// No Stack Trace for this function.
        /// </Notes>
        public CPhoenixCPServices(ref string installPath)
        {
            // Order matters here. deviceInfo must exist before ltdApp, which receives it by
            // reference. Registration with the key manager is the last step, so a failure in any
            // earlier step leaves the instance unregistered.
            try
            {
                // model handler.
                modelHandler = CModelHandler.GetModelHandler(installPath);
                deviceInfo = new CDeviceInfo(ref installPath);
                ltdApp = new CLTDApp(ref deviceInfo, ref installPath);
                xmlProcecss = new CXMLProcess();

                // Registration is what lets Notify receive key import events for this instance.
                SoftwareSystemKeyManager skm = SoftwareSystemKeyManager.Instance;
                skm.Register(this);
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.CP_INITIALIZATION_FAILED); }
        }

        /// <summary>
        /// Registration is undone only here, on finalization. Close does not deregister, so
        /// notifications can still reach an instance after Close.
        /// </summary>
        ~CPhoenixCPServices()
        {
            SoftwareSystemKeyManager skm = SoftwareSystemKeyManager.Instance;
            skm.Deregister(this);
        }

        /// <summary>
        ///copy constructor. 
        ///note: all methods, such as validatearchive, gui data, must be implemented prior to creating a new instance of this class.
        ///It is because all gui data are passed through the stack.
        ///in other words, only xml data are passed through this class
        ///This class must pass cp d/l structure test.
        /// </summary>
        public CPhoenixCPServices(CPhoenixCPServices oldCP, string guiData, ref string installPath)
        {
            // Same setup as the main constructor, with two differences: the device info is built
            // from the old instance's, and the GUI document replaces ltdApp's document as soon as
            // ltdApp exists.
            try
            {
                modelHandler = CModelHandler.GetModelHandler(installPath);
                // A null oldCP fails here with NullReferenceException. That exception goes to
                // HandleE with CP_INITIALIZATION_FAILED.
                deviceInfo = new CDeviceInfo(oldCP.GetDevInfo(), ref installPath);
                ltdApp = new CLTDApp(ref deviceInfo, ref installPath);
                ltdApp.SetEntireDocument(guiData);
                xmlProcecss = new CXMLProcess();
                SoftwareSystemKeyManager.Instance.Register(this);
            }

            catch (CCustomException e) { throw e; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.CP_INITIALIZATION_FAILED); }
        }
        #region IDatabase Members

        //*******************************************************************************************

        /// <summary>
        ///  read codeplug from device
        /// </summary>
        /// <Notes>
        /// Exceptions:
        ///     1. UUID is wrong ---> SourceFunction: ReadDevice, Line: 47
        ///     2. Model is wrong ---> SourceFunction: ReadDevice, Line: 48
        ///     3. Battery level is low ---> SourceFunction: ReadDevice, Line: 61
        ///     4. CP Version is wrong ---> SourceFunction: ReadDevice, Line: 109
        ///     Line 126 will never happen, see note in the function header of CXMLProcess.GetRadioTypeAndModel
        ///     Line 184 will never happen, see notes in ltdApp.ReadCodeplug
        /// </Notes>
        public void ReadDevice(IRadioCodeplugController communication, ref string retrievedXML, ref bool autoCorrectionReq,
            CCPTags.SetProgressBar setProgressBar)
        {
            // Sum of all steps sent to setProgressBar. On a custom exception it is added to
            // pBarCount, so the caller can tell how far the bar had moved. Example: a low-battery
            // failure after the first two steps adds 10.
            uint totalpBarCount = 0;

            try
            {
                string radioUUID = String.Empty;
                string radioBatteryLevelLow = String.Empty;
                // Stays null if GetRadioClass does not set it. A null class never equals
                // "PHOENIX_PORTABLE", so in that case the battery query is skipped.
                string targetRadioClass = default(string);
                string modelRadioClass = String.Empty;
                string radioModelNum = String.Empty;
                string modelBrand = String.Empty;
                string modelOption = String.Empty;
                string radioCPVer = String.Empty;
                string radioFWVer = String.Empty;

                // Get radio's model number first
                GetRadioModelNum(communication, ref radioModelNum);                                      

                // validate radioModelNum
                if (!this.modelHandler.ValidateModel(radioModelNum, ref modelBrand, ref modelOption, ref modelRadioClass))
                {
                    // The model is validated before the UUID is read. An unsupported model
                    // therefore reports REQ_PAYLOAD_NOT_SUPPORTED even when the UUID would also be
                    // rejected.
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.REQ_PAYLOAD_NOT_SUPPORTED,
                        this.GetType().ToString(),
                        FTN_WRITEDEVICE,
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // model name in file.
                modelBrand = "Phoenix_" + modelBrand;

                // target radio class, derived from radio model number.
                this.modelHandler.GetRadioClass(modelBrand, ref targetRadioClass);

                // Get radio's serial number
                GetRadioSerialNum(communication, targetRadioClass, ref radioCPVer);

                // AutoCorrect is static and shared by every instance. It is cleared here so the
                // value handed back at the end reflects only this read.
                constants.CCPTags.AutoCorrect = false;

                // DB - test validation for start up
                GetRadioUUID ( communication, ref radioUUID );
                // The read path uses the single-argument UUID check; the write and clone paths
                // also pass the radio class.
                bool match = CDeviceInfo.ValidateUUID( radioUUID );

                if ( !match )
                {
                    CCustomException newEx = CCustomExceptionHandler.CreateException(
                        (uint) CPhoenixCPServicesErrorID.INVALID_ORIGIN,
                        GetType ().ToString (),
                        FTN_READDEVICE,
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo)); 
                    throw newEx;
                }

                // Steps are counted only when a callback is given. With a null callback, nothing
                // is added to pBarCount on failure.
                if ( setProgressBar != null )
                {
                    totalpBarCount += 5;        
                    setProgressBar ( 5 );       
                }

                this.deviceInfo.SetModel(radioModelNum);

                if (setProgressBar != null)
                {
                    totalpBarCount += 5;
                    setProgressBar(5);
                }

                // Get the battery level of the device
                if (retrievedXML == "DeviceInfo" && targetRadioClass == "PHOENIX_PORTABLE")
                {
                    // Reached only when the caller passes "DeviceInfo" in retrievedXML and the
                    // class is portable. Every other read skips the battery query.
                    IsRadioBatteryLevelLow(communication, ref radioBatteryLevelLow);
                    if (radioBatteryLevelLow == TRUE)
                    {
                        CCustomException newEx = CCustomExceptionHandler.CreateException(
                            (uint) CPhoenixCPServicesErrorID.DROID_LOW_BATTERY,
                            GetType ().ToString (),
                            FTN_READDEVICE,
                            System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo)); 
                        throw newEx;
                    }
                }

                // Get the radio's CP version
                GetAndValidateRadioCPVer(communication, out radioCPVer);
                // Only reached with a version whose first six characters are digits; anything else
                // has already thrown INVALID_CP_VERSION.
                this.deviceInfo.SetCPVer(radioCPVer);

                if (setProgressBar != null)
                {
                    totalpBarCount += 5;
                    setProgressBar(5);
                }

                GetRadioFWVer(communication, ref radioFWVer);
                this.deviceInfo.SetFirmwareVer(radioFWVer);

                if (setProgressBar != null)
                {
                    totalpBarCount += 5;
                    setProgressBar(5);
                }

                uint readPayPBarCnt = 0;
                // The count returned in readPayPBarCnt is added to the running total, so pBarCount
                // also covers the payload read.
                ltdApp.ReadCodeplug(ref communication, ref retrievedXML, ref autoCorrectionReq, setProgressBar, out readPayPBarCnt);
                totalpBarCount += readPayPBarCnt;
                // Overwrites whatever ReadCodeplug stored in autoCorrectionReq with the static
                // flag that was cleared at the start of this read.
                autoCorrectionReq = CCPTags.AutoCorrect;

            }
            catch (CCustomException ex)
            {
                // The += keeps any count already set where the exception was raised, so the layers
                // together report the full distance.
                ex.pBarCount += totalpBarCount;     
                throw ex;
            }
            catch (Exception ty)
            {
                // Non-custom exceptions go to HandleE with READ_DEVICE_FAILED. The progress
                // counted so far is not attached to them.
                CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.READ_DEVICE_FAILED);
            }

        }

        /// <summary>
        ///  Retrieve radio type of the radio. to be used by gui.
        /// </summary>
        public void GetRadioType(string modelNum, ref string radioType)
        {
            // Checks only the model number; no radio is queried. An unknown model raises
            // REQ_PAYLOAD_NOT_SUPPORTED, and otherwise radioType is whatever GetRadioClass sets.
            try
            {
                string modelBrand = String.Empty;
                string modelOption = String.Empty;
                string targetRadioClass = String.Empty;

                // validate and get numOfSupportedModels
                if (!modelHandler.ValidateModel(modelNum, ref modelBrand, ref modelOption, ref targetRadioClass))
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.REQ_PAYLOAD_NOT_SUPPORTED,
                        this.GetType().ToString(),
                        FTN_WRITEDEVICE,
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // model name in file.
                modelBrand = "Phoenix_" + modelBrand;

                // target radio class, derived from radio model number.
                modelHandler.GetRadioClass(modelBrand, ref radioType);
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty); }
        }

        //*******************************************************************************************
        /// <summary>
        ///  write codeplug to device
        ///  Exceptions:
        ///      1. Device mismatch
        ///      2. Unsupported model
        ///      3. Serial , model or cp version incompatible
        ///      Line 185 will never happen, see notes in ltdApp.WriteCodeplug
        /// </summary>
        public void WriteDevice(IRadioCodeplugController communication, CCPTags.SetProgressBar setProgressBar)
        {
            // Steps before the payload write add up to 35 (5, 5, 10, 5, 5, 5). The payload's own
            // count follows, then 5 after the reset. Example: a failure at the model comparison
            // adds 20 to pBarCount.
            uint totalpBarCount = 0;
            string newRadioID = String.Empty;
            string batteryLevel = String.Empty;
            string targetRadioClass = default(string);
            string modelRadioClass = String.Empty;
            string updateRadioID = String.Empty;
            string updateModelNum = String.Empty;
            string modelBrand = String.Empty;
            string modelOption = String.Empty;
            string newCPVer = String.Empty;
            string rgnID = String.Empty;
            bool match = false;

            XmlDocument secDoc;
            XmlNode secNode;
            bool unpackStatus = true;
            // The node passed to ReadAndUnpackOneBlock is named after the block with "_GRP"
            // appended, i.e. RADIO_SECURITY_INFO_CMP_TYPE_GRP.
            byte prgGrpID = 129;
            string blockName = "RADIO_SECURITY_INFO_CMP_TYPE";
            string grpName = blockName + "_GRP";


            try
            {

                match = false;

                // Update progress bar -- updated to 5
                if (setProgressBar != null)
                {
                    totalpBarCount += 5;
                    setProgressBar(5);
                }

                // Check the radio region of the radio being programmed -- use the ltdApp's readAndUnpackOneBlock function
                // Determine the radio and model based off of the IDs received from the communication class
                // use the model hanlder class to make sure the model is valid
                // Get the current data from radio security info
                secDoc = new XmlDocument();
                // A fresh document and node on every call, so no security data from an earlier
                // write is reused.
                secNode = secDoc.CreateNode(XmlNodeType.Element, grpName, ""); 

                // The region is checked first, from the radio's own security block. A radio from
                // an unsupported region is rejected before its model, UUID or serial number is
                // queried.
                ltdApp.ReadAndUnpackOneBlock(ref communication, prgGrpID, blockName, ref unpackStatus, ref secNode);
                this.xmlProcecss.GetFieldValue("RS_RGNID",0,-1, ref secNode, ref rgnID);

                match = CDeviceInfo.ValidateRegion(rgnID);

                if (!match)
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.DMR_REGION_NOT_SUPPORTED,
                                                                                  this.GetType().ToString(), FTN_WRITEDEVICE,
                                                                                  System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                if (setProgressBar != null)
                {
                    totalpBarCount += 5; // pBarCount updated to 10
                    setProgressBar(5);
                }

                // Get the radio's model number first
                GetRadioModelNum(communication, ref updateModelNum);
                                                 
                // Get model Brand and Option
                if (!modelHandler.ValidateModel(updateModelNum, ref modelBrand, ref modelOption, ref modelRadioClass))
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.REQ_PAYLOAD_NOT_SUPPORTED,
                        this.GetType().ToString(),
                        FTN_WRITEDEVICE,
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // model name in file.
                modelBrand = "Phoenix_" + modelBrand;

                // target radio class, derived from radio model number.
                modelHandler.GetRadioClass(modelBrand, ref targetRadioClass);

                // Now get the radio's UUID
                GetRadioUUID(communication, ref newRadioID);
                 
                // Validate the radio's UUID
                match = CDeviceInfo.ValidateUUID(newRadioID, targetRadioClass);

                // The UUID is checked against the class derived above, so the class lookup must
                // stay before it.
                if (!match)
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.INVALID_ORIGIN,
                        this.GetType().ToString(),
                        FTN_WRITEDEVICE,
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // Get the serial number of the radio we want to program
                GetRadioSerialNum(communication, targetRadioClass, ref updateRadioID);

                // Compares the radio's serial number with RS_SERIALNUM of the loaded document. An
                // empty document serial number accepts any radio.
                if (!this.SerialNumCompare(updateRadioID, targetRadioClass))
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.TGT_RADIO_SERIALNUM_INVALID,
                        this.GetType().ToString(),
                        FTN_WRITEDEVICE,
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                if (setProgressBar != null)
                {
                    totalpBarCount += 10; // pBarCount updated to 20
                    setProgressBar(10);
                }

                // The radio's model number must equal RS_MODELNUM of the loaded document exactly
                // (ordinal comparison).
                if (!this.ModelCompare(updateModelNum))
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.TGT_MODEL_NUM_INVALID,
                                                                                  this.GetType().ToString(), FTN_WRITEDEVICE,
                                                                                  System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                if (setProgressBar != null)
                {
                    totalpBarCount += 5; // pBarCount updated to 25
                    setProgressBar(5);
                }

                // Get the battery level of the device
                if ( targetRadioClass == "PHOENIX_PORTABLE" )
                {
                    // Only portable radios are asked for their battery state. A low battery stops
                    // the write before any payload is sent.
                    IsRadioBatteryLevelLow( communication, ref batteryLevel );
                    if ( batteryLevel == TRUE )
                    {
                        CCustomException ex = CCustomExceptionHandler.CreateException ( (uint) CPhoenixCPServicesErrorID.DROID_LOW_BATTERY,
                                                                                        GetType().ToString ( ), FTN_WRITEDEVICE,
                                                                                        System.Environment.StackTrace.ToString ( ) );
                        throw ex;
                    }
                }

                if (setProgressBar != null)
                {
                    totalpBarCount += 5; // pBarCount updated to 30
                    setProgressBar(5);
                }

                // Retrieve new CP version before writing it to the radio
                GetAndValidateRadioCPVer(communication, out newCPVer);
                short updType;
                string archiveCP;
                // A stored type of -1 or an empty archive version means no update type has been
                // recorded. In that case the type is derived here from the document's version in
                // deviceInfo.
                this.deviceInfo.GetUpdTypeArchVer(out updType, out archiveCP);

                // 0 when the first four characters of the radio's and the document's versions
                // match, else 1. Example: radio "041205" against document "0410..." gives 1.
                if (updType == -1 || archiveCP.Length == 0)
                {
                    this.deviceInfo.GetCPVer(out archiveCP);
                    if (String.CompareOrdinal(newCPVer, 0, archiveCP, 0, CPVERSLENGTH) == 0)
                    {
                        updType = 0;
                    }
                    else
                    {
                        updType = 1;
                    }
                    this.deviceInfo.SetUpdTypeArchVer((short)updType, archiveCP);
                }

               
                // Must follow the update type step, because that step reads the document's version
                // from deviceInfo through GetCPVer before it is replaced here.
                this.deviceInfo.SetCPVer(newCPVer);

                if (setProgressBar != null)
                {
                    totalpBarCount += 5; // pBarCount updated to 35
                    setProgressBar(5);
                }

                // write codeplug
                // uint to hold return value from ltdApp.WriteCodeplug
                uint writePayPBarCnt = 0;
                // The third argument is false and the fourth true here; CloneDevice passes true
                // and the caller's cloneRadioIdentity.
                ltdApp.WriteCodeplug(ref communication, setProgressBar, false, true, out writePayPBarCnt);

                totalpBarCount += writePayPBarCnt;

                // to prevent mis-intepreting the next payload as a DPD, due to mandiddatory sending in the same session.
                this.deviceInfo.ResetUpdTypeArchVer();

                // The update type has already been cleared at this point, so a failed refresh does
                // not leave it set for the next payload.
                try
                {
                    communication.RefreshRadioCodeplug();
                }
                catch (CCustomException error)
                {
                    // The refresh error is rethrown as FAILED_TO_RESET_RADIO, with the original
                    // error ID in front of the stack text. The outer handler then adds the steps
                    // counted so far, payload included.
                    uint eroid = error.ErrorID;
                    CCustomException newEx = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.FAILED_TO_RESET_RADIO,
                        this.GetType().ToString(), FTN_WRITEDEVICE,
                        eroid.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) +
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw newEx;
                }
                catch (Exception ty)
                {
                    CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.FAILED_TO_RESET_RADIO);
                }

                if (setProgressBar != null)
                {
                    totalpBarCount += 5;
                    setProgressBar(5);
                }

            }
            catch (CCustomException ex)
            {
                // Adds this method's steps, including the payload count once the write has
                // returned.
                ex.pBarCount += totalpBarCount;     
                throw ex;
            }
            catch (Exception ty)
            {
                // Non-custom exceptions get WRITE_DEVICE_FAILED and carry no progress count.
                CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.WRITE_DEVICE_FAILED);
            }
        }

        /// <summary>
        /// Write Codeplug to the device
        /// </summary>
        /// <Notes>
        /// Exceptions: N/A
        /// </Notes>
        public void WriteDevice(IRadioCodeplugController communication, string radioID, CCPTags.SetProgressBar setProgressbar)
        {
            // Always raises INVALID_ORIGIN without touching the radio. Writing goes through the
            // overloads that take no radio ID.
            CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_ORIGIN,
                GetType().ToString(), FTN_WRITEDEVICE,
                System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            throw ex;
        }
        /// <summary>
        /// Write Codeplug to the device
        /// </summary>
        /// <Notes>
        /// Exceptions:
        ///     1. Device mismatch
        ///     2. Unsupported model
        ///     3. Serial , model or cp version incompatible
        ///     Line 545 will never happen, see notes in ltdApp.WriteCodeplug 
        /// </Notes>
        public void WriteDevice(IRadioCodeplugController communication, CCPTags.SetProgressBar setProgressBar, bool resetDevice)
        {
            // The same sequence as the two-argument WriteDevice, with the same progress steps and
            // error IDs. The only difference is that the radio is refreshed only when resetDevice
            // is true. Changes to one copy usually need the same change in the other.
            uint totalpBarCount = 0;
            string newRadioID = String.Empty;
            string batteryLevel = String.Empty;
            string targetRadioClass = default(string);
            string modelRadioClass = String.Empty;
            string updateRadioID = String.Empty;
            string updateModelNum = String.Empty;
            string modelBrand = String.Empty;
            string modelOption = String.Empty;
            string newCPVer = String.Empty;
            string rgnID = String.Empty;
            bool match = false;

            XmlDocument secDoc;
            XmlNode secNode;
            bool unpackStatus = true;
            byte prgGrpID = 129;
            string blockName = "RADIO_SECURITY_INFO_CMP_TYPE";
            string grpName = blockName + "_GRP";


            // The final 5 steps are still sent when resetDevice is false, so the total matches the
            // two-argument write.
            try
            {
                match = false;

                // Update progress bar -- updated to 5
                if (setProgressBar != null)
                {
                    totalpBarCount += 5;
                    setProgressBar(5);
                }

                // Check the radio region of the radio being programmed -- use the ltdApp's readAndUnpackOneBlock function
                // Determine the radio and model based off of the IDs received from the communication class
                // use the model hanlder class to make sure the model is valid
                // Get the current data from radio security info
                secDoc = new XmlDocument();
                secNode = secDoc.CreateNode(XmlNodeType.Element, grpName, "");

                ltdApp.ReadAndUnpackOneBlock(ref communication, prgGrpID, blockName, ref unpackStatus, ref secNode);
                this.xmlProcecss.GetFieldValue("RS_RGNID", 0, -1, ref secNode, ref rgnID);

                match = CDeviceInfo.ValidateRegion(rgnID);

                if (!match)
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.DMR_REGION_NOT_SUPPORTED,
                                                                                  this.GetType().ToString(), FTN_WRITEDEVICE,
                                                                                  System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                if (setProgressBar != null)
                {
                    totalpBarCount += 5; // pBarCount updated to 10
                    setProgressBar(5);
                }

                // Get the radio's model number first
                GetRadioModelNum(communication, ref updateModelNum);

                // Get model Brand and Option
                if (!modelHandler.ValidateModel(updateModelNum, ref modelBrand, ref modelOption, ref modelRadioClass))
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.REQ_PAYLOAD_NOT_SUPPORTED,
                        this.GetType().ToString(),
                        FTN_WRITEDEVICE,
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // model name in file.
                modelBrand = "Phoenix_" + modelBrand;

                // target radio class, derived from radio model number.
                modelHandler.GetRadioClass(modelBrand, ref targetRadioClass);

                // Now get the radio's UUID
                GetRadioUUID(communication, ref newRadioID);

                // Validate the radio's UUID
                match = CDeviceInfo.ValidateUUID(newRadioID, targetRadioClass);

                if (!match)
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.INVALID_ORIGIN,
                        this.GetType().ToString(),
                        FTN_WRITEDEVICE,
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // Get the serial number of the radio we want to program
                GetRadioSerialNum(communication, targetRadioClass, ref updateRadioID);

                if (!this.SerialNumCompare(updateRadioID, targetRadioClass))
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.TGT_RADIO_SERIALNUM_INVALID,
                        this.GetType().ToString(),
                        FTN_WRITEDEVICE,
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                if (setProgressBar != null)
                {
                    totalpBarCount += 10; // pBarCount updated to 20
                    setProgressBar(10);
                }

                if (!this.ModelCompare(updateModelNum))
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.TGT_MODEL_NUM_INVALID,
                                                                                  this.GetType().ToString(), FTN_WRITEDEVICE,
                                                                                  System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                if (setProgressBar != null)
                {
                    totalpBarCount += 5; // pBarCount updated to 25
                    setProgressBar(5);
                }

                // Get the battery level of the device
                if ( targetRadioClass == "PHOENIX_PORTABLE" )
                {
                    IsRadioBatteryLevelLow( communication, ref batteryLevel );
                    if ( batteryLevel == TRUE )
                    {
                        CCustomException ex = CCustomExceptionHandler.CreateException ( (uint) CPhoenixCPServicesErrorID.DROID_LOW_BATTERY,
                                                                                        GetType().ToString ( ), FTN_WRITEDEVICE,
                                                                                        System.Environment.StackTrace.ToString ( ) );
                        throw ex;
                    }
                }

                if (setProgressBar != null)
                {
                    totalpBarCount += 5; // pBarCount updated to 30
                    setProgressBar(5);
                }

                // Retrieve new CP version before writing it to the radio
                GetAndValidateRadioCPVer(communication, out newCPVer);

                short updType;
                string archiveCP;
                this.deviceInfo.GetUpdTypeArchVer(out updType, out archiveCP);

                if (updType == -1 || archiveCP.Length == 0)
                {
                    this.deviceInfo.GetCPVer(out archiveCP);
                    if (String.CompareOrdinal(newCPVer, 0, archiveCP, 0, CPVERSLENGTH) == 0)
                    {
                        updType = 0;

                    }
                    else
                    {
                        updType = 1;
                    }
                    this.deviceInfo.SetUpdTypeArchVer(updType, archiveCP);
                }


                
                this.deviceInfo.SetCPVer(newCPVer);

                if (setProgressBar != null)
                {
                    totalpBarCount += 5; // pBarCount updated to 35
                    setProgressBar(5);
                }

                // write codeplug
                // uint to hold return value from ltdApp.WriteCodeplug
                uint writePayPBarCnt = 0;
                ltdApp.WriteCodeplug(ref communication, setProgressBar, false, true, out writePayPBarCnt);

                totalpBarCount += writePayPBarCnt;

                // to prevent mis-intepreting the next payload as a DPD, due to mandiddatory sending in the same session.
                this.deviceInfo.ResetUpdTypeArchVer();

                // Without a reset the radio is not refreshed, but the update type has still been
                // cleared above.
                if (resetDevice)
                {
                    try
                    {
                        communication.RefreshRadioCodeplug();
                    }
                    catch (CCustomException error)
                    {
                        uint eroid = error.ErrorID;
                        CCustomException newEx = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.FAILED_TO_RESET_RADIO,
                            this.GetType().ToString(), FTN_WRITEDEVICE,
                            eroid.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) +
                            System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                        throw newEx;
                    }
                    catch (Exception ty)
                    {
                        CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.FAILED_TO_RESET_RADIO);
                    }
                }

                if (setProgressBar != null)
                {
                    totalpBarCount += 5;
                    setProgressBar(5);
                }
            }
            catch (CCustomException ex)
            {
                ex.pBarCount += totalpBarCount;     
                throw ex;
            }
            catch (Exception ty)
            {
                CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.WRITE_DEVICE_FAILED);
            }



        }

        /// <summary>
        /// Clones the radio to another radio
        /// </summary>
        ///<param name="communication"> The communication driver</param>
        ///<param name="radioID"> The radio ID</param>
        public void CloneDevice(IRadioCodeplugController communication, string radioID, CCPTags.SetProgressBar setProgressbar)
        {
            // Always raises INVALID_ORIGIN without touching the radio. Cloning goes through the
            // overload that takes cloneRadioIdentity.
            CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_ORIGIN,
                GetType().ToString(), FTN_CLONEDEVICE,
                System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            throw ex;
        }

        /// <summary>
        /// Writes the loaded document to a different radio of the same model. It is refused when
        /// the trunking system IDs do not all match, the region is unsupported, the UUID fails for
        /// the class, the radio's serial number equals the document's, the model differs, or a
        /// portable radio's battery is low.
        /// </summary>
        public void CloneDevice(IRadioCodeplugController communication, bool cloneRadioIdentity, CCPTags.SetProgressBar setProgressBar)
        {
            // Steps before the payload write add up to 12 (2, 4, 2, 2, 2), and 2 more follow the
            // refresh. Example: a duplicated serial number fails with 6 added to pBarCount.
            uint totalpBarCount = 0;
            string newRadioID = String.Empty;
            string batteryLevel = String.Empty;
            string targetRadioClass = default(string);
            string modelRadioClass = String.Empty;
            string updateRadioID = String.Empty;
            string updateModelNum = String.Empty;
            string modelBrand = String.Empty;
            string modelOption = String.Empty;
            string newCPVer = String.Empty;
            string archiveCP = String.Empty;
            string rgnID = String.Empty;
            bool match = false;

            XmlDocument secDoc;
            XmlNode secNode;
            bool unpackStatus = true;
            byte prgGrpID = 129;
            string blockName = "RADIO_SECURITY_INFO_CMP_TYPE";
            string grpName = blockName + "_GRP";


            try
            {

                match = false;

                // Checked on the loaded document before any radio I/O, so a mismatch costs no
                // radio query and adds no progress.
                if (!ltdApp.cpXmlHandling.IsAllTrunkingSystemIdMatched())
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.DBC_CLONE_SYSID_NOT_MATCHED,
                        GetType().ToString (),
                        FTN_CLONEDEVICE,
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // Update progress bar -- updated to 2
                if (setProgressBar != null)
                {
                    totalpBarCount += 2;
                    setProgressBar(2);
                }

                // Check the radio region of the radio being programmed -- use the ltdApp's readAndUnpackOneBlock function
                // Determine the radio and model based off of the IDs received from the communication class
                // use the model hanlder class to make sure the model is valid
                // Get the current data from radio security info
                secDoc = new XmlDocument();
                secNode = secDoc.CreateNode(XmlNodeType.Element, grpName, "");

                ltdApp.ReadAndUnpackOneBlock(ref communication, prgGrpID, blockName, ref unpackStatus, ref secNode);
                // Same region check as in WriteDevice, reported under FTN_CLONEDEVICE.
                this.xmlProcecss.GetFieldValue("RS_RGNID", 0, -1, ref secNode, ref rgnID);

                match = CDeviceInfo.ValidateRegion(rgnID);

                if (!match)
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.DMR_REGION_NOT_SUPPORTED,
                                                                                  this.GetType().ToString(), FTN_CLONEDEVICE,
                                                                                  System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // Update progress bar -- updated to 6
                if (setProgressBar != null)
                {
                    totalpBarCount += 4;
                    setProgressBar(4);
                }

                // Get the radio's model number first
                GetRadioModelNum(communication, ref updateModelNum);

                // Get model Brand and Option
                if (!modelHandler.ValidateModel(updateModelNum, ref modelBrand, ref modelOption, ref modelRadioClass))
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.REQ_PAYLOAD_NOT_SUPPORTED,
                        this.GetType().ToString(),
                        FTN_WRITEDEVICE,
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // model name in file.
                modelBrand = "Phoenix_" + modelBrand;

                // target radio class, derived from radio model number.
                modelHandler.GetRadioClass(modelBrand, ref targetRadioClass);

                // Now get the radio's UUID
                GetRadioUUID(communication, ref newRadioID);

                // Validate the radio's UUID
                match = CDeviceInfo.ValidateUUID(newRadioID, targetRadioClass);

                if (!match)
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.INVALID_ORIGIN,
                        this.GetType().ToString(),
                        FTN_WRITEDEVICE,
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // Get the serial number of the radio we want to program
                GetRadioSerialNum(communication, targetRadioClass, ref updateRadioID);

                // check to the radio identity first, before Cloning 
                if (this.SerialNumCompare(updateRadioID, targetRadioClass))
                {
                    // The test is reversed here: cloning needs a serial number that differs from
                    // the document's. SerialNumCompare also returns true when the document holds
                    // no serial number, so cloning is refused in that case too.
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                         (uint)CPhoenixCPServicesErrorID.TGT_RADIO_SERIALNUM_DUPLICATED,
                         this.GetType().ToString(),
                         FTN_CLONEDEVICE,
                         System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // Update progress bar -- updated to 8
                if (setProgressBar != null)
                {
                    totalpBarCount += 2;
                    setProgressBar(2);
                }

                if (!this.ModelCompare(updateModelNum))
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.TGT_MODEL_NUM_INVALID,
                                                                                  this.GetType().ToString(), FTN_CLONEDEVICE,
                                                                                  System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // Update progress bar -- updated to 10
                if (setProgressBar != null)
                {
                    totalpBarCount += 2;
                    setProgressBar(2);
                }

                // Get the battery level of the device
                if ( targetRadioClass == "PHOENIX_PORTABLE" )
                {
                    IsRadioBatteryLevelLow( communication, ref batteryLevel );
                    if ( batteryLevel == TRUE )
                    {
                        CCustomException ex = CCustomExceptionHandler.CreateException ( (uint) CPhoenixCPServicesErrorID.DROID_LOW_BATTERY,
                                                                                        GetType().ToString ( ), FTN_CLONEDEVICE,
                                                                                        System.Environment.StackTrace.ToString ( ) );
                        throw ex;
                    }
                }

                //save updType, and archiveCP for possibly future use in WriteCodeplug();
                this.deviceInfo.GetCPVer(out archiveCP);
                // The document's version and feature settings are saved before the radio's version
                // replaces it, and both are put back after the write. Unlike WriteDevice, no
                // update type is derived or cleared here.
                XmlDocument deviceFeatSettings = this.deviceInfo.FeatSettings;

                // Retrieve new CP version before writing it to the radio
                GetAndValidateRadioCPVer(communication, out newCPVer);

                this.deviceInfo.SetCPVer(newCPVer);

                // Update progress bar -- updated to 12
                if (setProgressBar != null)
                {
                    totalpBarCount += 2; 
                    setProgressBar(2);
                }

                // write codeplug
                uint writePayPBarCnt = 0;
                // cloneRadioIdentity is passed through unchanged.
                ltdApp.WriteCodeplug(ref communication, setProgressBar, true, cloneRadioIdentity, out writePayPBarCnt );

                totalpBarCount += writePayPBarCnt;

                // set back the info NOT touched during Cloning to prevent mis-intepreting the next payload as a DPD, due to mandiddatory sending in the same session.
                this.deviceInfo.SetCPVer(archiveCP);
                // Restored before the refresh, so both are back even when the refresh fails. If
                // WriteCodeplug throws, neither is restored.
                this.deviceInfo.FeatSettings = deviceFeatSettings;
                try
                {
                    communication.RefreshRadioCodeplug();
                }
                catch (CCustomException error)
                {
                    uint eroid = error.ErrorID;
                    CCustomException newEx = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.FAILED_TO_RESET_RADIO,
                        this.GetType().ToString(), FTN_CLONEDEVICE,
                        eroid.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) +
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw newEx;
                }
                catch (Exception ty)
                {
                    CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.FAILED_TO_RESET_RADIO);
                }

                // Update progress bar
                if (setProgressBar != null)
                {
                    totalpBarCount += 2;
                    setProgressBar(2);
                }
            }
            catch (CCustomException ex)
            {
                // Non-custom exceptions get CLONE_DEVICE_FAILED and carry no progress count.
                ex.pBarCount += totalpBarCount;     
                throw ex;
            }
            catch (Exception ty)
            {
                CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.CLONE_DEVICE_FAILED);
            }
        }

        //*******************************************************************************************
        /// <summary>
        /// Read an archive into memory
        /// </summary>
        /// <Notes>
        /// Exceptions:
        ///     All exceptions come from Exceptions thrown by xmlProcess.LoadXML(String.Empty) and xmlProcess.LoadXML(pathAndFileName)
        ///     Exceptions thrown
        ///         Line 80, too many files for read in is open
        ///         Line 87, can not find file <filename> 
        ///         Line 94, too many file handles
        ///         Line 101, file too brief: truncated, damaged or not TPT archive
        ///         Line 108, archive actually empty
        ///         Line 114, file too long: may be damaged or corrupt XML file
        ///         Line 121, missing <tagname>
        ///         Line 128, unexpected <tagname> found
        ///         Line 135, CRC/checksum mismatch
        ///         Line 158, missing <tagname>
        ///         Line 169, unexpected <tagname> found
        ///         Line 176, illegal code character <character position>
        ///         Line 240, <blockname> block is unexpectedly truncated
        ///         Line 247, incorrect value/leng for <attributename> attrib of <elementname>
        ///         Line 254, <elementname> expected
        ///         Line 261, unexpected closing </?> found
        ///         Line 272, <attributename> found where - expected
        ///         Line 283, invalid attribute name <name>
        ///         Line 290, missing <elementname> block
        ///         Line 297, open (unmatched) <?name> element
        ///         Line 304, unexpected closing </?name>
        ///         Line 311, XML syntax error in element content
        ///         Line 318, XML syntax error in processing instruction
        ///         Line 325, can not home onto <elementname>
        ///         Line 332, open (unmatched) <?name> element
        ///         Line 339, missing element context(s)
        ///         Line 346, document element begins but not ends
        ///         Line 353, unexpected altername encoding
        ///         Line 360, missing XML version declaration
        ///         Line 367, illegal XML v1.0 character code
        ///         Line 374, unknown element namespace prefix (<name>)
        ///         Line 406, invalid version number (<string>) in <PreambleData /> element
        ///         Line 413, unexpected version number (<string>) in <PreambleData /> element (waiting implementation)
        ///         Line 434, file versions mismatch: CP=<nn.nn.nn.n> file=<nn.nn.nn.n>
        ///         Line 450, file versions mismatch: CP=<nn.nn.nn.n> file=<nn.nn.nn.n>
        ///         Line 471, archive too new: CP=<nnn> file=nnn
        ///         Line 476, TPT archive too old and not supported (Archives with CP Version <04.00.00.0 are not supported)
        /// </Notes>
        public void ReadArchive(string pathAndFileName, ref bool oldEncryption)
        {
            // oldEncryption is always false; no path in either overload sets it to true.
            oldEncryption = false;
            try
            {
                // OpenArchive requires these outputs, but this overload drops them. The
                // four-argument overload returns them to the caller.
                string resetReason;
                string updMultisiteSettings;

                // output value will be discarded.
                ltdApp.OpenArchive(ref pathAndFileName, out resetReason, out updMultisiteSettings);
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.READ_ARCHIVE_FAILED); }

        }

        public void ReadArchive(ref string pathAndFileName,
                                out string resetReason,
                                out string updMultisiteSettings,
                                ref bool oldEncryption)
        {
            // Set before the call, so the outputs still hold String.Empty if OpenArchive throws
            // before assigning them.
            oldEncryption = false;
            resetReason = String.Empty;
            updMultisiteSettings = String.Empty;
            try
            {
                ltdApp.OpenArchive(ref pathAndFileName, out resetReason, out updMultisiteSettings);
            }

            catch (CCustomException e) { throw e; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.READ_ARCHIVE_FAILED); }
        }

        /// <summary>
        /// validates an archive in archiveInfo
        /// </summary>
        /// <param name="multisiteCntrllerPath">path of multisite controller.</param>
        /// <param name="validationResult">validation result from CRC</param>
        public void ValidateArchive(out string multisiteCntrllerPath, out string validationResult, out string updMultisiteSettings)
        {

            // All three outputs are always null; callers must handle null.
            multisiteCntrllerPath = null;
            validationResult = null;
            updMultisiteSettings = null;
        }

        /// <summary>
        /// create an empty archive
        /// </summary>
        public void CreateArchive(string archiveType)
        {

        }

        /// <summary>
        /// save the XML data into archive
        /// </summary>
        /// <param name="pathAndFileName">
        /// output file name. If the file exists, it will be overwritten. All files will be
        /// created under CFCP in local data folder</param>
        public void WriteArchive(string pathAndFileName)
        {
            bool isValidPassword = false;

            try
            {
                // Saving needs a valid password. Otherwise INVALID_PASSWORD is raised and no file
                // is written.
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.SaveArchive(pathAndFileName);
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), FTN_WRITEARCHIVE,
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.WRITE_ARCHIVE_FAILED); }
        }

        /// <summary>
        /// add new items
        /// </summary>
        /// <param name="tagName">name of the item to be added</param>
        /// <param name="listID">
        /// a list includes 3 fields.
        ///   1st - element name that allows to add similar items under root, for example Emergency
        ///   2nd - element name retrieves the added item, mostly the root name, example - EmergencyConfig
        ///   3rd - element name that's treatd as aliasID and it also gets returned if research is wanted
        /// For example - ["Emergency", "EmergencyConfig", "EmergencyID"] </param>
        /// <param name="addedID">
        /// item ID's after adding items, example, EmergencyID = 11 means one item was added and 
        /// its ID is 11</param>
        /// <returns>nothing</returns>
        public void Add(string tagName, ArrayList listID, ref ArrayList addedID)
        {
            bool isValidPassword = false;
            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    // addedID is passed as out, so the caller's list is replaced, not appended to.
                    // On a refused password it stays as it was.
                    ltdApp.AddItem(tagName, listID, out addedID);
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), FTN_ADD,
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.ADD_ITEM_FAILED); }
        }

        public void Add(string tagName, ArrayList listID, ref ArrayList addedID, ref string updFldsXML)
        {
            bool isValidPassword = false;
            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.AddItem(tagName, listID, out addedID, out updFldsXML);
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), FTN_ADD,
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.ADD_ITEM_FAILED); }

        }

        public void Add(string tagName, string itemType, string alias, ArrayList listID, ref ArrayList addedID, ref string updFldsXML)
        {
            bool isValidPassword = false;
            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.AddItem(tagName, itemType, alias, listID, out addedID, out updFldsXML);
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), FTN_ADD,
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.ADD_ITEM_FAILED); }
        }

        //*******************************************************************************************
        /// <summary>
        /// delete an item 
        /// </summary>
        /// <Notes>
        /// No Stack Trace for this function.
        /// </Notes>
        public void Delete ( string tagName, ArrayList listID, ArrayList listLetID, ArrayList newListID, ArrayList newListLetID)
        {
            bool isValidPassword = false;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.DeleteItem ( tagName, listID, listLetID, newListID, newListLetID );
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), FTN_DELETE,
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty,(uint)CPhoenixCPServicesErrorID.DELETE_ITEM_FAILED); }
        }

        public void Delete(string tagName, ArrayList listID, ArrayList listLetID, ArrayList newListID, ArrayList newListLetID, ref string updFldsXML)
        {
            bool isValidPassword = false;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.DeleteItem(tagName, listID, listLetID, newListID, newListLetID, ref updFldsXML);
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), FTN_DELETE,
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.DELETE_ITEM_FAILED); }
        }

        //*******************************************************************************************
        /// <summary>
        /// retrieve an item's value
        /// </summary>
        /// <Notes>
        /// No Stack Trace for this function.
        /// </Notes>
        public void RetrieveItem(ArrayList tagName, ArrayList listID, ArrayList listLetID, ref string xmlBuffer)
        {
            bool isValidPassword = false;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.RetrieveItem(tagName, listID, listLetID, ref xmlBuffer);
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), FTN_RETRIEVEITEM,
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.RETRIEVE_ITEM_FAILED); }
        }

        //*******************************************************************************************
        /// <summary>
        /// modify an item
        /// </summary>
        /// <param name="xmlBuffer">xml to be modified; output is fields that editor should be updated</param>
        public void ModifyItem(ref string xmlBuffer)
        {
            bool isValidPassword = false;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.ModifyItem ( ref xmlBuffer );
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), FTN_MODIFYITEM,
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.MODIFY_ITEM_FAILED); }

        }

        public void ModifyItem(ref string updXMLbuffer, ref string chkXMLbuffer)
        {
            bool isValidPassword = false;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.ModifyItem(ref updXMLbuffer, ref chkXMLbuffer);
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), FTN_MODIFYITEM,
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.MODIFY_ITEM_FAILED); }

        }
        //*******************************************************************************************
        /// <summary>
        /// get the entire document
        /// </summary>
        public void GetDocument(ref string xmlBuffer)
        {
            bool isValidPassword = false;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.GetEntireDocument(ref xmlBuffer);
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), FTN_GETDOCUMENT,
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ex) { CCustomExceptionHandler.HandleE(ex, (uint)CPhoenixCPServicesErrorID.GET_DOCUMENT_FAILED); }
        }

        //*******************************************************************************************
        /// <summary>
        /// Recover a recorded CP
        /// </summary>
        public void RecoverCP(string cpDoc)
        {
            bool isValidPassword = false;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.RecoverCP(cpDoc);
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), FTN_RECOVERCP,
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ex) { CCustomExceptionHandler.HandleE(ex); }
        }

        //*******************************************************************************************
        /// <summary>
        /// Determine if the current model needs the password for read and write
        /// </summary>
        /// <Notes>
        /// Exceptions:
        ///     1. UUID is wrong ---> SourceFunction: IsPasswordRequired, Line: 47
        /// </Notes>
        public void IsPasswordRequired(IRadioCodeplugController communication, ushort targetDevice, ref bool passwordRequired)
        {
            string radioID = String.Empty;
            string radioModelNum = String.Empty;
            string radioCPVer = String.Empty;

            try
            {
                // 0 selects the connected radio; any other value selects the loaded archive.
                if (targetDevice == 0)      //Radio
                {
                    GetRadioUUID(communication, ref radioID);
                    bool match = CDeviceInfo.ValidateUUID(radioID);
                    if (!match)
                    {
                        CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_ORIGIN,
                            this.GetType().ToString(), "IsPasswordRequired",
                            System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                        throw ex;
                    }

                    // The frequency data and codeplug version are saved first, because the radio
                    // queries below overwrite the model and the version in deviceInfo. They are
                    // put back once the answer is known.
                    string freq, power, region, band;
                    this.deviceInfo.GetModelFreqPower(out freq, out power, out region, out band);
                    string savedCPVer;
                    this.deviceInfo.GetCPVer(out savedCPVer);

                    GetRadioModelNum(communication, ref radioModelNum);
                    // If a step from here on throws, deviceInfo keeps the radio's values.
                    // Restoring happens only after IsRadioPasswordRequired returns.
                    this.deviceInfo.SetModel(radioModelNum);
                    this.GetAndValidateRadioCPVer(communication, out radioCPVer);
                    this.deviceInfo.SetCPVer(radioCPVer);

                    passwordRequired = ltdApp.IsRadioPasswordRequired(ref communication);

                    // If either saved value was empty, deviceInfo is reset entirely instead of
                    // keeping the radio's values.
                    if (freq.Length == 0 || savedCPVer.Length == 0)
                    {
                        this.deviceInfo.ResetDeviceInfo();
                    }
                    else
                    {
                        if (freq.Length != 0)
                        {
                            this.deviceInfo.SetModelFreqPower(freq, power, region, band);
                        }
                        if (savedCPVer.Length != 0)
                        {
                            this.deviceInfo.SetCPVer(savedCPVer);
                        }
                    }


                }
                else                        //Archive
                {
                    // The archive path makes no radio query and leaves deviceInfo untouched.
                    passwordRequired = ltdApp.IsArchivePasswordRequired();
                }
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.PASSWD_REQ_DETERMINE_FAILED); }
        }

        //*******************************************************************************************
        /// <summary>
        ///compare a user input and a password saved in database
        /// </summary>
        /// <Notes>
        /// No Stack Trace for this function.
        /// </Notes>
        public void ValidatePassword(string password, ushort targetDevice, ref bool validPassword)
        {
            try
            {
                validPassword = ltdApp.ValidatePassword(password);
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD); }
        }

        //*******************************************************************************************		
        public void RetrieveRange(ArrayList tagName, ArrayList listID, ArrayList listLetID, bool currentChoiceOnly, ref string xmlBuffer)
        {
            bool isValidPassword = false;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    // With currentChoiceOnly set, only the combo box item is fetched; otherwise
                    // the full ranges are.
                    if (currentChoiceOnly)
                    {
                        ltdApp.GetComboBoxItem (tagName, listID, listLetID, ref xmlBuffer );
                    }
                    else
                    {
                        ltdApp.GetRanges(tagName, listID, listLetID, ref xmlBuffer);
                    }
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), "RetrieveRange",
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.RETRIEVE_RANGE_FAILED); }
        }

        //*******************************************************************************************
        /// <summary>
        ///Get the avail attribute 
        /// </summary>
        public void GetAvail(string tagName, string type, out bool avail)
        {
            bool isValidPassword = false;
            // Set before the check, so avail is false when the password is refused or when
            // ValidateAvail throws before setting it.
            avail = false;
            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.ValidateAvail(tagName, type, out avail);
                }
                else
                {
                    avail = false;
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), "GetAvail",
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.GET_AVAIL_FAILED); }
        }
        //*******************************************************************************************

        public void Move(string tagName, ushort sourceListID, ushort destinationListID, ushort sourceListLetID, ushort destinationListLetID)
        {
            bool isValidPassword = false;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.MoveItem(tagName, sourceListID,
                                      destinationListID, sourceListLetID, destinationListLetID);
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), "Move",
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.MOVE_ITEM_FAILED); }
        }
        

        //*******************************************************************************************
        public void PasteItem(out ArrayList addedIDs, ref string xmlBuffer, ref ArrayList listID, bool cut, bool inSameArchive)
        {
            bool isValidPassword = false;
            // Assigned before the password check, so the caller gets an empty list, not null, when
            // the call is refused.
            addedIDs = new ArrayList();

            try
            {

                // In SortableContainerVisitor.visit(XmlNode node, bool isContainer), aliasMatch is set to true all the time.
                bool aliasMatch = true;
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.PasteItem(out addedIDs, ref xmlBuffer, ref listID, aliasMatch, cut, inSameArchive);
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), "PasteItem",
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));

                    throw ex;
                }
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.PASTE_ITEM_FAILED); }
        }

        public void PasteItem(out ArrayList addedIDs, ref string xmlBuffer, ref ArrayList listID, bool aliasMatch, bool cut, bool inSameArchive)
        {
            bool isValidPassword = false;
            // Same early assignment as in the other PasteItem; here aliasMatch comes from the
            // caller.
            addedIDs = new ArrayList();

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.PasteItem(out addedIDs, ref xmlBuffer, ref listID, aliasMatch, cut, inSameArchive);
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), "PasteItem",
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));

                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.PASTE_ITEM_FAILED); }
        }

        //*******************************************************************************************		
        public void GetUndoRedoLevel(ref ushort undo, ref ushort redo)
        {
            // Fixed values from UNDOLEVEL and REDOLEVEL, with no password check.
            undo = UNDOLEVEL;
            redo = REDOLEVEL;
        }

        //*******************************************************************************************		
        public void GetProductInfo(ref string productName, ref string model)
        {
            bool isValidPassword = false;
            string modelNum = string.Empty;
            string region = string.Empty;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    this.deviceInfo.GetModelNum(out modelNum);
                    this.deviceInfo.GetRegion(out region);

                    // The product name is looked up from the model number together with the
                    // region; the model itself is read separately from deviceInfo.
                    this.modelHandler.GetProductName(modelNum, region, ref productName);
                    this.deviceInfo.GetModel(out model);                  
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                        this.GetType().ToString(), "GetProductInfo",
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));

                    throw ex;
                }
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.GET_PRODUCT_INFO_FAILED); }
        }

        //*******************************************************************************************
        public void GetImageInfo(string tagName, ref string imageInResource, ref string imageInFile)
        {
            bool isValidPassword = false;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    this.ltdApp.GetImageRef(tagName, ref imageInResource, ref imageInFile);
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                        this.GetType().ToString(), "GetImageInfo",
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));

                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.GET_IMAGE_INFO_FAILED); }
        }

        //*******************************************************************************************		
        public void GetUpdateInfo(IRadioCodeplugController communication, ref bool serialNumMatch,
                                            ref bool modelNumMatch, ref ushort updateType)
        {
            // Compares a connected radio with the loaded document. serialNumMatch and
            // modelNumMatch are results, not failures. The method still throws on a bad UUID, an
            // unsupported model, an all-zero serial number, a low portable battery or a bad
            // codeplug version. At the end it records the update type with the document's version
            // in deviceInfo.
            string radioID = String.Empty;
            string radioSerialNum = String.Empty;
            string radioModelNum = String.Empty;
            string modelBrand = String.Empty;
            string modelOption = String.Empty;
            string modelRadioClass = String.Empty;
            string targetRadioClass = default(string);
            string radioBatteryLevelLow = String.Empty;
            string radioCPVer = String.Empty;

            try
            {
                GetRadioUUID(communication, ref radioID);
                bool match = CDeviceInfo.ValidateUUID(radioID);
                if (!match)
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_ORIGIN,
                        this.GetType().ToString(), "GetUpdateInfo", 
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // Save the freq, power, and region of the device for resetting purposes
                string freq, power, region, band;
                this.deviceInfo.GetModelFreqPower(out freq, out power, out region, out band);

                // Get the model number
                GetRadioModelNum(communication, ref radioModelNum);

                // validate radioModelNum
                if (!this.modelHandler.ValidateModel(radioModelNum, ref modelBrand, ref modelOption, ref modelRadioClass))
                {
                    //need to reset the device info
                    if (freq.Length != 0)
                    {
                        this.deviceInfo.SetModelFreqPower(freq, power, region, band);
                    }
                    else
                    {
                        this.deviceInfo.ResetDeviceInfo();
                    }

                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.REQ_PAYLOAD_NOT_SUPPORTED,
                        this.GetType().ToString(),
                        FTN_WRITEDEVICE,
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // model name in file.
                modelBrand = "Phoenix_" + modelBrand;

                // target radio class, derived from radio model number.
                modelHandler.GetRadioClass(modelBrand, ref targetRadioClass);

                // Get the serial number
                GetRadioSerialNum(communication, targetRadioClass, ref radioSerialNum);

                // Validate the serial number
                if (this.SerialNumCompare(radioSerialNum, targetRadioClass))
                {
                    serialNumMatch = true;
                }
                else
                {
                    serialNumMatch = false;
                }

                // Validate the model number
                if (this.ModelCompare(radioModelNum))
                {
                    modelNumMatch = true;
                }
                else
                {
                    modelNumMatch = false;
                }

                // Device info goes back to its saved values, or is reset when none were saved.
                // This happens before the battery and version checks, so a failure in those checks
                // still leaves it restored.
                if (freq.Length != 0)
                {
                    this.deviceInfo.SetModelFreqPower(freq, power, region, band);
                }
                else
                {
                    this.deviceInfo.ResetDeviceInfo();
                }

                if (targetRadioClass == "PHOENIX_PORTABLE")
                {
                    IsRadioBatteryLevelLow(communication, ref radioBatteryLevelLow);
                    if (radioBatteryLevelLow == TRUE)
                    {
                        CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.DROID_LOW_BATTERY,
                            this.GetType().ToString(), "GetUpdateInfo", 
                            System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                        throw ex;
                    }
                }

                // Get the CP version and validate it
                GetAndValidateRadioCPVer(communication, out radioCPVer);
                
                string archiveCP;
                this.deviceInfo.GetCPVer(out archiveCP);
                // Both versions need at least four characters. A shorter document version makes
                // Substring throw ArgumentOutOfRangeException, which HandleE receives with
                // GET_UPDATE_INFO_FAILED. Example: "0410" against "0500" gives 1.
                string archiveCPMaj = archiveCP.Substring(0, CPVERSLENGTH);
                string radioCPMaj = radioCPVer.Substring(0, CPVERSLENGTH);

                if (String.CompareOrdinal(radioCPMaj, archiveCPMaj) == 0)
                {
                    updateType = 0;
                }
                else
                {
                    updateType = 1;
                }

                // The ushort is narrowed to short; only 0 or 1 ever reach this call.
                this.deviceInfo.SetUpdTypeArchVer((short)updateType, archiveCP);
                
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.GET_UPDATE_INFO_FAILED); }

        }

        //*******************************************************************************************		
        public void GetUpdateInfo(IRadioCodeplugController communication, string radioID, ref bool serialNumMatch,
                                            ref bool modelNumMatch, ref ushort updateType)
        {
            // Being phased out of the interface - populate but don't use
            string freq = String.Empty; 
            // The query steps match the other GetUpdateInfo, except that the serial and model are
            // compared through the overloads that take an integer radio ID.
            string power = String.Empty;
            string regionID = String.Empty;
            string radioModelNum = String.Empty;
            string modelBrand = String.Empty;
            string modelOption = String.Empty;
            string modelRadioClass = String.Empty;
            string targetRadioClass = default(string);
            string radioIDString = String.Empty;
            string radioSerialNum = String.Empty;
            string radioBatteryLevelLow = String.Empty;
            string radioCPVer = String.Empty;
            string band = String.Empty;

            try
            {
                GetRadioUUID(communication, ref radioIDString);
                bool match = CDeviceInfo.ValidateUUID(radioIDString);
                if (!match)
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_ORIGIN,
                        this.GetType().ToString(), "GetUpdateInfo", 
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // Save the freq, power, and region of the device for resetting purposes
                this.deviceInfo.GetModelFreqPower(out freq, out power, out regionID, out band);

                // Get the model number
                GetRadioModelNum(communication, ref radioModelNum);

                // validate radioModelNum
                if (!this.modelHandler.ValidateModel(radioModelNum, ref modelBrand, ref modelOption, ref modelRadioClass))
                {
                    //need to reset the device info
                    if (freq.Length != 0)
                    {
                        this.deviceInfo.SetModelFreqPower(freq, power, regionID, band);
                    }
                    else
                    {
                        this.deviceInfo.ResetDeviceInfo();
                    }

                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.REQ_PAYLOAD_NOT_SUPPORTED,
                        this.GetType().ToString(),
                        FTN_WRITEDEVICE,
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

                // model name in file.
                modelBrand = "Phoenix_" + modelBrand;

                // target radio class, derived from radio model number.
                this.modelHandler.GetRadioClass(modelBrand, ref targetRadioClass);

                // Get the serial number
                GetRadioSerialNum(communication, targetRadioClass, ref radioSerialNum);

                // Validate the serial number
                int radioID1 = Convert.ToInt32(radioID, System.Globalization.NumberFormatInfo.InvariantInfo);
                // The integer SerialNumCompare always throws INVALID_ORIGIN, so the model and
                // version steps below are not reached. A radioID that is not a decimal integer
                // fails one step earlier, in Convert.ToInt32, and goes to HandleE.
                serialNumMatch = this.SerialNumCompare(radioSerialNum, radioID1);

                // Validate the model number
                if (this.ModelCompare(radioModelNum, radioID1))
                {
                    modelNumMatch = true;
                }
                else
                {
                    modelNumMatch = false;
                }

                if (targetRadioClass == "PHOENIX_PORTABLE")
                {
                    IsRadioBatteryLevelLow(communication, ref radioBatteryLevelLow);
                    if (radioBatteryLevelLow == TRUE)
                    {
                        CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.DROID_LOW_BATTERY,
                            this.GetType().ToString(), "GetUpdateInfo", 
                            System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                        throw ex;
                    }
                }

                // Get the CP version and validate it
                GetAndValidateRadioCPVer(communication, out radioCPVer);

                string archiveCP;
                this.deviceInfo.GetCPVer(out archiveCP);
                string archiveCPMaj = archiveCP.Substring(0, CPVERSLENGTH);
                string radioCPMaj = radioCPVer.Substring(0, CPVERSLENGTH);

                if (String.CompareOrdinal(radioCPMaj, archiveCPMaj) == 0)
                {
                    updateType = 0;

                }
                else
                {
                    updateType = 1;
                }

                this.deviceInfo.SetUpdTypeArchVer((short)updateType, archiveCP);
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.GET_UPDATE_INFO_FAILED); }
        }

        /// <summary>
        /// Derives the update type without any identity checks. It reads and validates the radio's
        /// version and compares its first four characters with the document's. Example: radio
        /// "041005" against document "041000..." gives 0.
        /// </summary>
        public void SetUpdateType(IRadioCodeplugController communication, ref ushort updateType)
        {
            string radioCPVer = String.Empty;

            try
            {
                // Get the CP version and validate it
                GetAndValidateRadioCPVer(communication, out radioCPVer);

                string archiveCP;
                this.deviceInfo.GetCPVer(out archiveCP);
                string archiveCPMaj = archiveCP.Substring(0, CPVERSLENGTH);
                string radioCPMaj = radioCPVer.Substring(0, CPVERSLENGTH);

                if (String.CompareOrdinal(radioCPMaj, archiveCPMaj) == 0)
                {
                    updateType = 0;
                }
                else
                {
                    updateType = 1;
                }

                this.deviceInfo.SetUpdTypeArchVer((short)updateType, archiveCP);
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.GET_UPDATE_INFO_FAILED); }
        }
        /// <summary>
        /// Validate the radio's serial number
        /// </summary>
        private bool SerialNumCompare(string radioSerialNum, string radioClass)
        {
            string archiveRadioSerialNum = String.Empty;

            try
            {
                this.ltdApp.GetSingleFieldValue("RS_SERIALNUM", 0, -1, ref archiveRadioSerialNum);

                // An empty document serial number counts as a match, so a document with no serial
                // number can be written to any radio. Otherwise the match must be exact and
                // ordinal.
                if (archiveRadioSerialNum.Length > 0)
                {
                    if (String.CompareOrdinal(radioSerialNum, archiveRadioSerialNum) != 0)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.CP_SERIALNUM_CHK_FAILED); return false; }
        }
        /// <summary>
        /// Compare the serial number of the actual radio to the radio id that the user entered into the tgt radio combobox
        /// </summary>
        /// <param name="radioSerialNum"></param>
        /// <param name="radioID"></param>
        /// <returns></returns>
        private bool SerialNumCompare(string radioSerialNum, int radioID)
        {
            // Always throws INVALID_ORIGIN. The source function field carries both values.
            CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_ORIGIN,
                this.GetType().ToString(), String.Format(System.Globalization.NumberFormatInfo.InvariantInfo
                , "SerialNumCompare: serial num = {0} ,  radio id = {1}"
                , radioSerialNum, radioID),
                System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            throw ex;
        }

        /// <summary>
        /// Validates the radio's current model number to the model number
        /// </summary>
        /// <param name="radioModelNum"></param>
        /// <returns></returns>
        private bool ModelCompare(string radioModelNum)
        {
            string archiveRadioModelNum = String.Empty;

            try
            {
                this.ltdApp.GetSingleFieldValue("RS_MODELNUM", 0, -1, ref archiveRadioModelNum);

                // Exact ordinal match with RS_MODELNUM. Unlike the serial check, an empty document
                // model number matches only an empty radio reply.
                if (String.CompareOrdinal(radioModelNum, archiveRadioModelNum) != 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.CP_MODEL_CHK_FAILED); return false; }
        }
        /// <summary>
        /// Compare the model number of the actual radio to the radio's model number from the tgt radio combobox
        /// </summary>
        /// <param name="radioModelNum"></param>
        /// <param name="radioID"></param>
        /// <returns></returns>
        private bool ModelCompare(string radioModelNum, int radioID)
        {
            // Always throws INVALID_ORIGIN. The source function field carries both values.
            CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_ORIGIN,
                    this.GetType().ToString(), String.Format(System.Globalization.NumberFormatInfo.InvariantInfo, 
                    "ModelCompare: model num = {0} ,  radio id = {1}"
                , radioModelNum, radioID),            
                System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            throw ex;
        }

        /// <summary>
        /// Get the radio's UUID
        /// </summary>
        ///<param name="communication"> The communication driver</param>
        ///<param name="radioUUID"> The string value read from the radio</param>
        private void GetRadioUUID(IRadioCodeplugController communication, ref string radioUUID)
        {
            communication.IoControl ( SZ_QUERY_RADIO_UUID, ref radioUUID );            
        }
        /// <summary>
        /// Get the radio's serial number
        /// </summary>
        ///<param name="communication"> The communication driver</param>
        ///<param name="radioSerialNum"> The string value read from the radio</param>
        public static void GetRadioSerialNum(IRadioCodeplugController communication, string targetRadioClass, ref string radioSerialNum)
        {
            communication.IoControl(SZ_QUERY_RADIO_SERIALNUMBER, ref radioSerialNum);
            // Ten zeros counts as no serial number and raises INVALID_RADIO_SERIALNUM, with the
            // radio class in the source field. Every caller of this method therefore stops on such
            // a radio.
            if (radioSerialNum.Equals("0000000000"))
            {
                string sourceFuction = String.Format(System.Globalization.NumberFormatInfo.InvariantInfo
                                    , "GetRadioSerialNum: radio class = {0}"
                                    , targetRadioClass);
                // The method is static, so the class name is written out instead of using
                // GetType().
                CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_RADIO_SERIALNUM,
                                    "CPhoenixCPServices", sourceFuction,
                                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                throw ex;
            }
        }

        /// <summary>
        /// Get the radio's model number
        /// </summary>
        ///<param name="communication"> The communication driver</param>
        ///<param name="radioModelNum"> The string value read from the radio</param>
        public static void GetRadioModelNum(IRadioCodeplugController communication, ref string radioModelNum)
        {
            communication.IoControl ( SZ_QUERY_RADIO_MODELNUMBER, ref radioModelNum );            
        }
        /// <summary>
        /// Get the radio's Codeplug version
        /// </summary>
        ///<param name="communication"> The communication driver</param>
        ///<param name="radioCPVer"> The string value read from the radio</param>
        private void GetAndValidateRadioCPVer(IRadioCodeplugController communication, out string radioCPVer)
        {
            // Must be assigned before it is passed by ref, and the out parameter needs a value on
            // every path.
            radioCPVer = String.Empty;            
            communication.IoControl(SZ_QUERY_RADIO_CODEPLUGVERSION, ref radioCPVer);

            //validating radioCPVer
            for (int i = 0; i < CPVERSLENGTH + CPMAJVERSLENGTH; i++)
            {
                // Checks characters 0 to 5 one at a time against "0" and "9" by ordinal
                // comparison. A reply shorter than six characters makes Substring throw
                // ArgumentOutOfRangeException instead, which reaches the caller's general handler.
                // Example: "041000" passes, and "04.100" fails at index 2.
                if (String.CompareOrdinal(radioCPVer.Substring(i, 1), ZERO) < 0 ||
                    String.CompareOrdinal(radioCPVer.Substring(i, 1), NINE) > 0)
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_CP_VERSION,
                        this.GetType().ToString(), "GetAndValidateRadioCPVer",
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }
            }                
        }
        
        /// <summary>
        /// Get the radio's firmware version
        /// </summary>
        ///<param name="communication"> The communication driver</param>
        ///<param name="radioFWVer"> The string value read from the radio</param>
        private static void GetRadioFWVer(IRadioCodeplugController communication, ref string radioFWVer)
        {
            communication.IoControl ( SZ_QUERY_RADIO_SOFTWAREVERSION, ref radioFWVer );
        }

        private CDeviceInfo GetDevInfo()
        {
            // Returns this instance's own object; the copy constructor builds its device info from
            // it.
            return this.deviceInfo;
        }

        private static void IsRadioBatteryLevelLow(IRadioCodeplugController communication, ref string radioBatteryLevelLow)
        {
            communication.IoControl ( SZ_QUERY_RADIO_LOWBATTERY, ref radioBatteryLevelLow );
        }
        #endregion

        #region CXM56_ADDLANGPACKREQUEST

        /// <summary>
        /// To get the information of the LangPacks stored inside the archive
        /// </summary>
        public void GetAvailLangPackInfo(IRadioCodeplugController interfaceRCPCtrl, ref string xmlBuffer)
        {
            bool isValidPassword = false;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    string model;
                    this.deviceInfo.GetModel(out model);
                    // Language pack calls accept only models named Phoenix_Morpheus or Phoenix_Neo
                    // in deviceInfo; any other model raises NOT_SUPPORTED.
                    if (model.Equals("Phoenix_Morpheus") || model.Equals("Phoenix_Neo"))
                    {
                        ltdApp.GetAvailLangPackInfo(interfaceRCPCtrl, ref xmlBuffer);
                    }
                    else
                    {
                        CCustomException ex = CCustomExceptionHandler.CreateException(
                            (uint)CPhoenixCPServicesErrorID.NOT_SUPPORTED,
                            this.GetType().ToString(),
                            "GetAvailLangPackInfo",
                            System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                        throw ex;
                    }
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), "GetAvailLangPackInfo",
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.GET_AVAIL_LANGPACK_INFO_FAILED); }
        }

        /// <summary>
        /// Read the LangPack IDs stored in the radio
        /// </summary>
        /// <param name="interfaceRCPCtrl"></param>
        /// <param name="xmlBuffer"></param>
        public void ReadLangPackInfo(IRadioCodeplugController interfaceRCPCtrl, ref string xmlBuffer)
        {
            bool isValidPassword = false;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    string model;
                    this.deviceInfo.GetModel(out model);
                    if (model.Equals("Phoenix_Morpheus") || model.Equals("Phoenix_Neo"))
                    {
                        ltdApp.ReadLangPackInfo(interfaceRCPCtrl, ref xmlBuffer);
                    }
                    else
                    {
                        CCustomException ex = CCustomExceptionHandler.CreateException(
                            (uint)CPhoenixCPServicesErrorID.NOT_SUPPORTED,
                            this.GetType().ToString(),
                            "ReadLangPackInfo",
                            System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                        throw ex;
                    }
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), "ReadLangPackInfo",
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.READ_LANGPACK_INFO_FAILED); }
        }

        /// <summary>
        /// Handles all the Add Language Pack Requests for multiple languages pack.
        /// </summary>
        /// <param name="interfaceRCPCtrl"></param>
        /// <param name="xmlBuffer"></param>
        public void AddLangPackRequest(IRadioCodeplugController interfaceRCPCtrl, ref string xmlBuffer,
            CCPTags.SetProgressBar setProgressBar)
        {
            string targetRadioClass = default(string);
            string radioID = String.Empty;
            string radioBatteryLevelLow = String.Empty;
            string radioModelNum = String.Empty;
            string modelBrand = String.Empty;
            string modelNum = String.Empty;
            string modelOption = String.Empty;
            string modelRadioClass = String.Empty;
            string freq = String.Empty;
            string power = String.Empty;
            string region = String.Empty;
            string band = String.Empty;
            uint totalpBarCount = 0;
            bool wasValidPassword = false;

            try
            {
                // The password state is saved, set to valid for the whole request, and restored in
                // finally on every path, errors included.
                this.deviceInfo.GetValidPassword(out wasValidPassword);
                this.deviceInfo.SetValidPassword(true);
                //AddLangPackRequest, IDs should not be validated!
                string model;
                this.deviceInfo.GetModel(out model);
                // An unsupported model throws before freq is saved, so the handlers below find
                // freq empty and call ResetDeviceInfo.
                if (model.Equals("Phoenix_Morpheus") || model.Equals("Phoenix_Neo"))
                {
                    // Update progress bar
                    if (setProgressBar != null)
                    {
                        totalpBarCount += 5;
                        setProgressBar(5);
                    }

                    // Save the freq, power, and region of the device for resetting purposes
                    this.deviceInfo.GetModelFreqPower(out freq, out power, out region, out band);

                    // Get the current data from radio security info
                    GetRadioModelNum(interfaceRCPCtrl, ref modelNum);

                    // validate radioModelNum
                    if (!this.modelHandler.ValidateModel(modelNum, ref modelBrand, ref modelOption, ref modelRadioClass))
                    {
                        CCustomException ex = CCustomExceptionHandler.CreateException(
                            (uint)CPhoenixCPServicesErrorID.REQ_PAYLOAD_NOT_SUPPORTED,
                            this.GetType().ToString(),
                            FTN_WRITEDEVICE,
                            System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                        throw ex;
                    }

                    // model name in file.
                    modelBrand = "Phoenix_" + modelBrand;

                    // target radio class, derived from radio model number.
                    modelHandler.GetRadioClass(modelBrand, ref targetRadioClass);

                    // Get the serial number of the radio we want to program
                    GetRadioSerialNum(interfaceRCPCtrl, targetRadioClass, ref radioID);

                    // Verify the serial number before programming
                    if ( !SerialNumCompare ( radioID, targetRadioClass) )
                    {
                        // A mismatch here reports SERIALNUM_MISMATCH, not the
                        // TGT_RADIO_SERIALNUM_INVALID used by WriteDevice.
                        CCustomException ex = CCustomExceptionHandler.CreateException ( 
                            (uint) CPhoenixCPServicesErrorID.SERIALNUM_MISMATCH,
                            GetType ().ToString (),
                            FTN_WRITEDEVICE,
                            System.Environment.StackTrace.ToString ( System.Globalization.NumberFormatInfo.InvariantInfo) );
                        throw ex;
                    }

                    // Get the model number of the device from the voice portion
                    GetRadioModelNum(interfaceRCPCtrl, ref radioModelNum);

                    // Determine whether or not the device is charged
                    if (targetRadioClass == "PHOENIX_PORTABLE")
                    {
                        IsRadioBatteryLevelLow(interfaceRCPCtrl, ref radioBatteryLevelLow);
                        if (radioBatteryLevelLow == TRUE)
                        {
                            CCustomException ex = CCustomExceptionHandler.CreateException(
                                (uint)CPhoenixCPServicesErrorID.DROID_LOW_BATTERY,
                                GetType().ToString(),
                                FTN_ADDLANGPACKREQUEST,
                                System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                            throw ex;
                        }
                    }
                    // The radio is refreshed only after the pack request returns. A failure inside
                    // the request skips the refresh.
                    ltdApp.AddLangPackRequest(interfaceRCPCtrl, ref xmlBuffer, setProgressBar);

                    // A refresh error is wrapped as FAILED_TO_RESET_RADIO with the original error
                    // ID, like in WriteDevice.
                    try
                    {
                        // then reset the radio
                        interfaceRCPCtrl.RefreshRadioCodeplug();
                    }
                    catch (CCustomException error)
                    {
                        uint eroid = error.ErrorID;
                        CCustomException newEx = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.FAILED_TO_RESET_RADIO,
                            this.GetType().ToString(), FTN_ADDLANGPACKREQUEST,
                            eroid.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) +
                            System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                        throw newEx;
                    }
                    catch (Exception ty)
                    {
                        CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.FAILED_TO_RESET_RADIO);
                    }
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.NOT_SUPPORTED,
                        this.GetType().ToString(),
                        FTN_ADDLANGPACKREQUEST,
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }
            }
            catch (CCustomException ex)
            {
                // Every failure restores device info: back to the saved frequency data, or a full
                // reset when none was saved. On success it is left as the request left it.
                ex.pBarCount += totalpBarCount;     
                if (freq.Length != 0)
                {
                    this.deviceInfo.SetModelFreqPower(freq, power, region, band);
                }
                else
                {
                    this.deviceInfo.ResetDeviceInfo();
                }
                throw ex;
            }
            catch (Exception ty)
            {
                if (freq.Length != 0)
                {
                    this.deviceInfo.SetModelFreqPower(freq, power, region, band);
                }
                else
                {
                    this.deviceInfo.ResetDeviceInfo();
                }
                CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.ADD_LANGPACK_REQUEST_FAILED);
            }
            finally
            {
                this.deviceInfo.SetValidPassword(wasValidPassword);
            }
        }

        /// <summary>
        /// Handles all the Del Language Pack Requests for multiple languages pack.
        /// </summary>
        /// <param name="interfaceRCPCtrl"></param>
        /// <param name="packIDs"></param>
        public void DelLangPackRequest(IRadioCodeplugController interfaceRCPCtrl, ArrayList packIDs,
            CCPTags.SetProgressBar setProgressBar)
        {
            string targetRadioClass = default(string);
            bool isValidPassword = false;
            string radioID = String.Empty;
            string modelBrand = String.Empty;
            string modelNum = String.Empty;
            string modelOption = String.Empty;
            string modelRadioClass = String.Empty;
            string freq = String.Empty;
            string power = String.Empty;
            string region = String.Empty;
            string band = String.Empty;
            uint totalpBarCount = 0;

            try
            {
                // Unlike adding, deleting needs the password to be valid already; it is not
                // forced.
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    string model;
                    this.deviceInfo.GetModel(out model);
                    if (model.Equals("Phoenix_Morpheus") || model.Equals("Phoenix_Neo"))
                    {
                        // Update progress bar
                        if (setProgressBar != null)
                        {
                            // Steps of 2 here, and no battery check, unlike AddLangPackRequest.
                            totalpBarCount += 2;
                            setProgressBar(2);
                        }

                        // Save the freq, power, and region of the device for resetting purposes
                        this.deviceInfo.GetModelFreqPower(out freq, out power, out region, out band);

                        // Get the current data from radio security info
                        GetRadioModelNum(interfaceRCPCtrl, ref modelNum);

                        // validate radioModelNum
                        if (!this.modelHandler.ValidateModel(modelNum, ref modelBrand, ref modelOption, ref modelRadioClass))
                        {
                            CCustomException ex = CCustomExceptionHandler.CreateException(
                                (uint)CPhoenixCPServicesErrorID.REQ_PAYLOAD_NOT_SUPPORTED,
                                this.GetType().ToString(),
                                FTN_WRITEDEVICE,
                                System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                            throw ex;
                        }

                        // model name in file.
                        modelBrand = "Phoenix_" + modelBrand;

                        // target radio class, derived from radio model number.
                        modelHandler.GetRadioClass(modelBrand, ref targetRadioClass);

                        // Get the serial number of the radio we want to program
                        GetRadioSerialNum(interfaceRCPCtrl, targetRadioClass, ref radioID);

                        // Verify the serial number before programming
                        if ( !SerialNumCompare ( radioID, targetRadioClass ) )
                        {
                            CCustomException ex = CCustomExceptionHandler.CreateException (
                                (uint) CPhoenixCPServicesErrorID.SERIALNUM_MISMATCH,
                                GetType ().ToString (),
                                FTN_WRITEDEVICE,
                                System.Environment.StackTrace.ToString ( System.Globalization.NumberFormatInfo.InvariantInfo) );
                            throw ex;
                        }

                        // The radio is refreshed only after the delete request returns.
                        ltdApp.DelLangPackRequest(interfaceRCPCtrl, packIDs, setProgressBar);

                        try
                        {
                            // then reset the radio
                            interfaceRCPCtrl.RefreshRadioCodeplug();
                        }
                        catch (CCustomException error)
                        {
                            uint eroid = error.ErrorID;
                            CCustomException newEx = CCustomExceptionHandler.CreateException(
                                (uint)CPhoenixCPServicesErrorID.FAILED_TO_RESET_RADIO,
                                this.GetType().ToString(),
                                FTN_DELLANGPACKREQUEST,
                                eroid.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) +
                                System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                            throw newEx;
                        }
                        catch (Exception ty)
                        {
                            CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.FAILED_TO_RESET_RADIO);
                        }
                    }
                    else
                    {
                        CCustomException ex = CCustomExceptionHandler.CreateException(
                            (uint)CPhoenixCPServicesErrorID.NOT_SUPPORTED,
                            this.GetType().ToString(),
                            FTN_DELLANGPACKREQUEST,
                            System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                        throw ex;
                    }
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException((uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                    this.GetType().ToString(), FTN_DELLANGPACKREQUEST,
                    System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

            }
            catch (CCustomException ex)
            {
                ex.pBarCount += totalpBarCount;     
                if (freq.Length != 0)
                {
                    this.deviceInfo.SetModelFreqPower(freq, power, region, band);
                }
                else
                {
                    this.deviceInfo.ResetDeviceInfo();
                }
                throw ex;
            }
            catch (Exception ty)
            {
                if (freq.Length != 0)
                {
                    this.deviceInfo.SetModelFreqPower(freq, power, region, band);
                }
                else
                {
                    this.deviceInfo.ResetDeviceInfo();
                }
                CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.DEL_LANGPACK_REQUEST_FAILED);
            }
        }

        /// <summary>
        /// Check if it is OK to add new langauge pack
        /// </summary>
        /// <param name="interfaceRCPCtrl"></param>
        /// <param name="xmlBuffer"></param>
        /// <param name="addable"></param>
        public void ChkLangPackAdding(IRadioCodeplugController interfaceRCPCtrl, ref string xmlBuffer, out bool addable)
        {
            addable = false;
            bool wasValidPassword = false;
            try
            {
                // Same temporary password override as AddLangPackRequest. addable stays false when
                // the model is refused.
                this.deviceInfo.GetValidPassword(out wasValidPassword);
                this.deviceInfo.SetValidPassword(true);
                //AddLangPackRequest, IDs should not be validated!
                string model;
                this.deviceInfo.GetModel(out model);
                if (model.Equals("Phoenix_Morpheus") || model.Equals("Phoenix_Neo"))
                {
                    ltdApp.ChkLangPackAdding(interfaceRCPCtrl, ref xmlBuffer, out addable);
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.NOT_SUPPORTED,
                        this.GetType().ToString(),
                        "ChkLangPackAdding",
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.IS_LANGPACK_ADDABLE_FAIL); }
            finally
            {
                this.deviceInfo.SetValidPassword(wasValidPassword);
            }
        }

        /// <summary>
        /// Checks if the language pack of the device is in the latest version
        /// </summary>
        /// <param name="result"></param>
        public void IsLangPackUpdateNeeded(IRadioCodeplugController interfaceRCPCtrl, out bool result, ref string xmlBuffer)
        {
            result = false;
            bool wasValidPassword = false;
            try
            {
                this.deviceInfo.GetValidPassword(out wasValidPassword);
                this.deviceInfo.SetValidPassword(true);
                //AddLangPackRequest, IDs should not be validated!
                string model;
                this.deviceInfo.GetModel(out model);
                if (model.Equals("Phoenix_Morpheus") || model.Equals("Phoenix_Neo"))
                {
                    ltdApp.IsLangPackUpdateNeeded(interfaceRCPCtrl, ref xmlBuffer, out result);
                }
                else
                {
                    // An unsupported model gets false instead of an error; the finally block still
                    // restores the password state.
                    result = false;
                    return;
                }
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.IS_LANGPACK_ADDABLE_FAIL); }
            finally
            {
                this.deviceInfo.SetValidPassword(wasValidPassword);
            }
        }

        /// <summary>
        /// Checks if the language pack of the device is corrupt (invalid CRC)
        /// </summary>
        /// <param name="interfaceRCPCtrl"></param>
        /// <param name="result"></param>
        /// <param name="xmlBuffer"></param>
        public void IsLangPackRecoverNeeded(IRadioCodeplugController interfaceRCPCtrl, out bool result, ref string xmlBuffer)
        {
            result = false;
            // No password handling here; the check runs whatever the password state is.
            try
            {
                //AddLangPackRequest, IDs should not be validated!
                string model;
                this.deviceInfo.GetModel(out model);
                if (model.Equals("Phoenix_Morpheus") || model.Equals("Phoenix_Neo"))
                {
                    ltdApp.IsLangPackRecoverNeeded(interfaceRCPCtrl, ref xmlBuffer, out result);
                }
                else
                {
                    result = false;
                    return;
                }
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.IS_LANGPACK_ADDABLE_FAIL); }
        }

        #endregion

        /// <summary>
        /// This function is used to close some persistent items
        /// </summary>
        public void Close()
        {
            // Only ltdApp is closed. Key manager registration stays until finalization.
            this.ltdApp.Close();
        }

        /// <summary>
        /// Undoes the last change
        /// </summary>
        public void Undo()
        {
            bool isValidPassword = false;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    // One level each way, as reported by GetUndoRedoLevel.
                    ltdApp.Undo();
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                        this.GetType().ToString(), "Undo",
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.UNDO_FAIL); }
        }

        /// <summary>
        /// Redoes the last undone change
        /// </summary>
        public void Redo()
        {
            bool isValidPassword = false;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.Redo();
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                        this.GetType().ToString(), "Redo",
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.REDO_FAIL); }
        }

        /// <summary>
        /// End updating, called from GUI only , not from FE.
        /// this was added to address codeplug item slow down problem where cpupdateinfo was not released after 
        /// one item change performed.
        /// </summary> 
        public void EndUpdates()
        {
            bool isValidPassword = false;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.EndUpdates();
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                        this.GetType().ToString(), "EndUpdates",
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.END_UPDATE_FAIL); }
        }

        /// <summary>
        /// This method is used to return memory monitoring UX266 value data
        /// </summary>
        /// <param name="percentMemUsed">% Bytes of memory used per codeplug memory stat</param>
        /// <param name="dynMemApplic">To inform GUI whether to enable Memory Monitoring UI compoments
        /// or not</param>
        public void GetMemoryPercent(out double percentMemUsed, out bool dynMemApplic)
        {
            // Memory monitoring does not apply here. dynMemApplic false tells the GUI to keep
            // those controls disabled, and the percentage is 0.
            percentMemUsed = 0d;
            dynMemApplic = false;
        }

        /// <summary>
        /// This method is used to return total remaining available number of elements per
        /// selected element's memory group
        /// </summary>
        /// <param name="memoryDict">Element name and remaining no of instances, total avail instances
        /// associated with that element</param>
        /// <param name="dynMemApplic">To inform GUI whether to enable Memory Monitoring UI compoments
        /// or not</param>
        public void GetMemorydistribution(out System.Collections.Generic.Dictionary<string, int> memoryDict
            , out bool dynMemApplic)
        {
            dynMemApplic = false;
            // memoryDict is null, not empty; callers must check dynMemApplic or null before using
            // it.
            memoryDict = null;
        }

        #region IObserver Members
        /// <summary>
        /// Notifies the observer of an event.
        /// </summary>
        /// <param name="ev">The event that's occured.</param>
        public void Notify(IEvent ev)
        {
            // Only NewSystemKeyImportedEvent is acted on; every other event is ignored.
            NewSystemKeyImportedEvent dpdKeyEv = ev as NewSystemKeyImportedEvent;
            if (dpdKeyEv != null)
            {
                this.ltdApp.cpXmlHandling.NewKeyImportedDpd();
            }
        }
        #endregion

        /// <summary>
        /// @Name : EnableFeature()
        /// @This function enables above selected features on the codeplug database. 
        /// @This method will be called when FE wants to enable one or more features for each radio.
        /// @Mandatory whenever FE does any activation	
        /// @On call client will do  read operation and write the writed content after the call
        /// @
        /// @Parameters : interfaceRCPCtrl (input) -  HW layer control object 
        /// 			  deatils.
        /// 			  featureList (input) - a ArrayList contains the enabled feature Ids(refer enable filter sheet)
        /// </summary> 
        public void EnableFeature(IRadioCodeplugController communication
                                , string serialNumID
                                , string featureID)
        {
            // Do nothing cause this is a service or eserver based functionality
            return;
        }
        /// <summary>
        /// @Name : DisableFeature()
        /// @This function disables above selected features on the codeplug database. 
        /// @This method will be called when FE wants to disable 
        /// @Mandatory whenever FE does any activation	
        /// @On call client will do  write operation after the call
        /// @
        /// @Parameters : interfaceRCPCtrl (input) -  HW layer control object 
        /// 			  deatils.
        /// 			  featureList (input) - a ArrayList contains the Disabled feature Ids(refer enable filter sheet)
        /// @        : reseFlag -> A flag indication if a reset parameter is required or not 
        /// ========================================================================
        /// </summary> 
        public void DisableFeature(IRadioCodeplugController communication
                                 , string serialNumID
                                 , string featureID
                                 , ref bool resetDevice)
        {
            // Always false, so callers never reset the radio after this call.
            resetDevice = false; // ignore this
            return;
        }

        /// <summary>
        /// The buffer always comes back as String.Empty and the radio is not queried.
        /// </summary>
        public void RetrieveItemPacked(
            IRadioCodeplugController communication,
            ArrayList tagList, ref string xmlInputBuffer)
        {
            // do nothing as this api supposed to go for phoenix only
            xmlInputBuffer = String.Empty;
            return;
        }

        /// <summary>
        /// @Name : GetFieldRangeConversionValues()
        /// @This function currently only used to generate conversion values to convert FM Rx Tone values from 
        /// radio to DEC, Off = 208, 203.5 = 209 and so on
        /// the code plug from 210 to 415, 
        /// @
        /// @Parameters : ConversionType is the node involved with conversion. conversions to be passed back 
        /// using Hasthable where original radio values as "Key" and Dec values are as data pair
        /// @ 
        /// @On call 
        /// @Return Hastable of conversion values
        /// </summary>
        public void GetFieldRangeConversionValues(string conversionType
                                  ,out Hashtable conversions)
        {
            bool isValidPassword = false;
            // conversions stays null when the password is refused or when ltdApp throws before
            // setting it.
            conversions = null;

            try
            {
                this.deviceInfo.GetValidPassword(out isValidPassword);
                if (isValidPassword)
                {
                    ltdApp.GetFieldRangeConversionValues(conversionType, out conversions);
                }
                else
                {
                    CCustomException ex = CCustomExceptionHandler.CreateException(
                        (uint)CPhoenixCPServicesErrorID.INVALID_PASSWORD,
                        this.GetType().ToString(),
                        "GetFieldRangeConversionValues",
                        System.Environment.StackTrace.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                    throw ex;
                }

            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, (uint)CPhoenixCPServicesErrorID.GET_CONVERSION_VALUES); }
        }

        /// <summary>
        /// @Name : SearchValues()
        /// @Search for matched values for a given string from the given xml doc if exact is true, else for the partial matching
        /// Modified to incorporate use of a temp DataSet and fill in the just the found node and use of PrefixTable to decide which
        /// table or view is to be searched with the SearchVal
        /// </summary>
        public void SearchValues(string searchVal,
                                 bool searchExact,
                                 Hashtable resourcesFound,
                                 Hashtable currentView,
                                 Hashtable prefixTable,
                                 ref string resultXml)
        {
            try
            {
                // Not gated on the password, unlike the other document queries.
                ltdApp.SearchValues(searchVal, searchExact, resourcesFound, currentView, prefixTable, ref resultXml);
            }
            catch (CCustomException ex) { throw ex; }
            catch (Exception ty) { CCustomExceptionHandler.HandleE(ty, 
                (uint)CPhoenixCPServicesErrorID.GET_CONVERSION_VALUES); }
        }
    }
}
