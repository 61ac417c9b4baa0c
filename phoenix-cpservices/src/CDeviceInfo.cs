/*
 * Holds the settings read from one radio: its model and radio type, frequency type, power level,
 * firmware, region, password, CP version and feature settings. Setters check their input where a
 * rule exists. The model goes through the model handler, the CP version is checked against
 * per-major-version limits, and the region must equal the application region. Getters hand values
 * back through out parameters, and the copy constructor uses them to clone another instance. The
 * copy shares its feature-settings document with the source. Static helpers check a region or UUID
 * string with no instance.
 */
using System;
using System.Xml;
using custom_exception;
using modelhandler;


namespace phoenix_cpservices
{
	/// <summary>
	/// Class to retain the radio settings retrieved from the device.
	/// </summary>
	public class CDeviceInfo
	{	
		#region Constants
		/// <summary>
		/// Upper bounds used by ValidateCPVer; the limit for the middle pair depends on which major
		/// version it follows.
		/// </summary>
		private const string MAXCPMAJVER = "04";
		private const string MAXCPMINVER = "99";
		private const string VERSION01 = "01";
		private const string VER01_MIDMAX_NEOMORPH = "16";
		private const string VERSION02 = "02";	
		private const string VER02_MIDMAX = "00";	

		private const string VERSION03 = "03";	
		private const string VER03_MIDMAX = "01";	
		
		private const string VERSION04 = "04";	
		private const string VER04_MIDMAX = "00";	
		
		private const char ZERO = '0';
		private const char NINE = '9';
		private const string DOT = ".";
		/// <summary>
		/// A CP version is six characters split 2-2-2; VERSLNGTH4 is the offset of the last pair.
		/// </summary>
		private const int VERSIONLENGTH = 6;
		private const int MAJVERSLENGTH = 2;
		private const int MIDVERSLENGTH = 2;
		private const int MINVERSLENGTH = 2;
		private const int VERSLNGTH4 = 4;

		private const string PRODUCT = "Product";
		private const string FREQTYPE = "FreqType";
		public const string KEY="KEY_PLACEHOLDER_24_BYTES";
		public const string IV="IV_PLCHD";
		#endregion

		/// <summary>
		/// Every field starts as an empty string; updateType -1 means no update type has been set.
		/// </summary>
		private CModelHandler modelHandler;
		private string region;
		private string model;
		private string subModel;			// For feature support validation.
		private string modelNum;
		private string freqType;
		private string powerLevel;
		private string firmwareVer;
		private string password;
		private string serialNum;
		private string radioType;
		private bool validPassword;
		private string cpVer;
		private short updateType;
		private string archiveCPVer;
		private XmlDocument featSettings;

		private const string FTN_CHECKCPVERSION = "CheckCPVersion";

		/// <summary>
		/// Parameterized constructor.
		/// </summary>
		/// <param name="installPath"></param>
		public CDeviceInfo(ref string installPath)
		{
			// The model handler comes from installPath; a CCustomException is rethrown unchanged
			// and any other exception goes to HandleE.
			try
			{
                modelHandler = CModelHandler.GetModelHandler(installPath);
                this.validPassword = false;
                this.firmwareVer = string.Empty;
                this.model = string.Empty;
                this.freqType = string.Empty;
                this.powerLevel = string.Empty;
                this.password = string.Empty;
                this.region = string.Empty;
                this.serialNum = string.Empty;
                radioType = string.Empty;
                this.modelNum = string.Empty;
                this.cpVer = string.Empty;
                this.updateType = -1;
                this.archiveCPVer = string.Empty;
                this.subModel = string.Empty;
                this.featSettings = new XmlDocument();
			}
			catch(CCustomException ce)
			{
				throw ce;
			}
			catch(Exception e)
			{
				CCustomExceptionHandler.HandleE(e);
			}
		}


		/// <summary>
		/// User define constructor
		/// </summary>
		/// <param name="oldDevInfo"></param>
		/// <param name="installPath"></param>
		public CDeviceInfo(CDeviceInfo oldDevInfo, ref string installPath)
		{
			// Copies each field through the other instance's getters, so oldDevInfo must not be
			// null.
			try
			{
                modelHandler = CModelHandler.GetModelHandler(installPath);
                oldDevInfo.GetValidPassword(out this.validPassword);
                oldDevInfo.GetFirmwareVer(out this.firmwareVer);
                oldDevInfo.GetModel(out this.model);
                oldDevInfo.GetFreqType(out this.freqType);
                oldDevInfo.GetPowerLevel(out this.powerLevel);
                oldDevInfo.GetPassword(out this.password);
                oldDevInfo.GetRegion(out this.region);
                oldDevInfo.GetSerialNum(out this.serialNum);
                oldDevInfo.GetRadioType(out this.radioType);
                oldDevInfo.GetModelNum(out this.modelNum);
                oldDevInfo.GetCPVer(out this.cpVer);
                oldDevInfo.GetUpdTypeArchVer(out this.updateType, out this.archiveCPVer);
                oldDevInfo.GetSubModel(out this.subModel);
                // The same XmlDocument object is assigned, so a later FeatSettings set on either
                // instance changes the settings both see.
                this.featSettings = oldDevInfo.FeatSettings;
			}
			catch(CCustomException ce)
			{
				throw ce;
			}
			catch(Exception e)
			{
				CCustomExceptionHandler.HandleE(e);
			}
		}		

		public XmlDocument FeatSettings
		{
			set
			{
				XmlDocument xmlSrc = value;
				// The root is deep-imported into this object's own document first, then the old
				// contents are removed and the copy appended, so featSettings always holds exactly
				// one root and does not keep nodes owned by the source document.
				XmlNode node = this.featSettings.ImportNode(xmlSrc.DocumentElement, true);
                this.featSettings.RemoveAll();
                this.featSettings.AppendChild(node);
			}
			get
			{
				return this.featSettings;
			}
		}

		/// <summary>
		/// Stores the version only if ValidateCPVer accepts it; otherwise throws and leaves the old
		/// value.
		/// </summary>
		public void SetCPVer(string setCPVersion)
		{
			if(this.ValidateCPVer(setCPVersion))
			{
				this.cpVer = setCPVersion;
			}
			else
			{
				CCustomException ce = CCustomExceptionHandler.CreateException(CCustomException.PHX_WRONG_INPUT_FILE_CPVF, this.GetType().ToString(), "SetCPVer", Environment.StackTrace.ToString());
				throw ce;			
			}
		}

		public void GetCPVer(out string retCPVer)
		{
			retCPVer = this.cpVer;
		}

		/// <summary>
		/// Function to set the Update Type and Archive CPVer in CDeviceInfo object.
		/// </summary>
		/// <param name="setUpdateType"></param>
		/// <param name="setArchiveVer"></param>
		public void SetUpdTypeArchVer(short setUpdateType, string setArchiveVer)
		{
			//Validate the input value for update type
			if((setUpdateType < 0) || (setUpdateType > 1))
			{
				CCustomException ce = CCustomExceptionHandler.CreateException(CCustomException.PHX_INVALID_UPDATE_TYPE, this.GetType().ToString(), "SetUpdTypeArchVer", Environment.StackTrace.ToString());
				throw ce;
			}

			//Validate the input value for archive cpver
			if(setArchiveVer.Length != VERSIONLENGTH)
			{
				CCustomException ce = CCustomExceptionHandler.CreateException(CCustomException.PHX_WRONG_INPUT_FILE_CPVF, this.GetType().ToString(), "SetUpdTypeArchVer", Environment.StackTrace.ToString());
				throw ce;
			}

			// Each of the six characters must be an ASCII digit: "040012" passes, while "04A012"
			// fails at index 2.
			for(int i = 0; i < VERSIONLENGTH; i++)
			{
				if((setArchiveVer[i] < ZERO) || (NINE < setArchiveVer[i]))
				{
					CCustomException ce = CCustomExceptionHandler.CreateException(CCustomException.PHX_WRONG_INPUT_FILE_CPVF, this.GetType().ToString(), "SetUpdTypeArchVer", Environment.StackTrace.ToString());
					throw ce;
				}
			}

			// Both values are stored only after all three checks pass, so a rejected call changes
			// neither.
			this.updateType = setUpdateType;
			this.archiveCPVer = setArchiveVer;
		}

		/// <summary>
		/// Funcion to retrieve the UpdateType and ArchiveCPVer from CDeviceInfo object.
		/// </summary>
		/// <param name="retUpdateType"></param>
		/// <param name="archiveCPVer"></param>
		public void GetUpdTypeArchVer(out short retUpdateType, out string archiveCPVer)
		{
			retUpdateType = this.updateType;
			archiveCPVer = this.archiveCPVer;
		}

		/// <summary>
		/// Function to reset UpdateType and ArchiveCPVer in CDeviceInfo object.
		/// </summary>
		public void ResetUpdTypeArchVer()
		{
			this.updateType = -1;
			this.archiveCPVer = string.Empty;
		}

		/// <summary>
		/// Clears the model-related fields and the update state; region, password, validPassword,
		/// serial number, firmware version and feature settings keep their values.
		/// </summary>
		public void ResetDeviceInfo()
		{
			this.model = string.Empty;
			this.subModel = string.Empty;
			freqType = string.Empty;
			powerLevel = string.Empty;
			radioType = string.Empty;
			this.modelNum = string.Empty;
			this.cpVer = string.Empty;
			this.updateType = -1;
			this.archiveCPVer = string.Empty;
		}

		/// <summary>
		/// Accepts either a model type the handler already knows or a model number it can decode
		/// into model, frequency type, power level and submodel.
		/// </summary>
		public void SetModel(string model)
		{
			string retModel = string.Empty;
            string retFreqType = string.Empty;
            string retPowerLevel = string.Empty;

            // For a known model type, frequency type and power level are cleared, while modelNum
            // and subModel keep their earlier values.
            if (this.modelHandler.IsValidModelType(model))
			{
                this.model = model;               
                this.SetRadioType(this.model);
                this.freqType = string.Empty;
                this.powerLevel = string.Empty;
			}
            else
            {
                // ValidateModel also fills bestFeat and medFeat, which this method does not use.
                string bestFeat = null, medFeat = null, retSubModel = null;
                if (this.modelHandler.ValidateModel(model, ref retModel, ref retFreqType, ref retPowerLevel, ref bestFeat, ref medFeat, ref retSubModel))
                {
                    // The prefix turns the decoded model into a name that SetRadioType can map; a
                    // decoded "Neo" becomes "Phoenix_Neo" and gives radio type PHOENIX_PORTABLE.
                    retModel = "Phoenix_" + retModel;
                    this.modelNum = model;
                    this.model = retModel;
                    
                    // This runs after model and modelNum are assigned, so if it throws, those two
                    // fields already hold the new values.
                    this.SetRadioType(this.model);
                    this.freqType = retFreqType;
                    this.powerLevel = retPowerLevel;
                    this.subModel = retSubModel;
                }
                else
                {
                    CCustomException ce = CCustomExceptionHandler.CreateException(1026u, this.GetType().ToString(), "SetModel", Environment.StackTrace.ToString());
                    throw ce;
                }
            }
		}

		/// <summary>
		/// Only the model is checked, through SetRadioType; the other three values are stored as
		/// given.
		/// </summary>
		public void SetModelFreqPower(string model, string freqType, string modelNum, string powerLevel)
		{
			this.model = model;
            this.SetRadioType(this.model);
			this.freqType = freqType;
			this.modelNum = modelNum;
			this.powerLevel = powerLevel;
		}

		public void GetModelFreqPower(out string model, out string freqType, out string modelNum, out string powerLevel)
		{
			model = this.model;
			freqType = this.freqType;
			modelNum = this.modelNum;
			powerLevel = this.powerLevel;
		}

		public void SetRegion(string region)
		{
			if(ValidateRegion(region))
			{
				this.region = region;
			}
			else
			{
				CCustomException ce = CCustomExceptionHandler.CreateException(CCustomException.PHX_INVALID_UPDATE_REGION, this.GetType().ToString(), "SetRegion", Environment.StackTrace.ToString());
				throw ce;
			}
		}

		/// <summary>
		/// Maps a model name, or a radio type itself, to one of two radio types, so passing the
		/// current radioType back in leaves it unchanged; any other string throws.
		/// </summary>
		public void SetRadioType(string radioType)
		{
			switch(radioType)
			{
				case "PHOENIX_PORTABLE":
				case "Phoenix_Neo":
				case "Phoenix_NeoP":
					this.radioType = "PHOENIX_PORTABLE";
					break;
				case "PHOENIX_MOBILE":
				case "Phoenix_Morpheus":
				case "Phoenix_MorpheusP":
					this.radioType = "PHOENIX_MOBILE";
					break;
				default:
					CCustomException ce = CCustomExceptionHandler.CreateException(CCustomException.PHX_INVALID_MODEL_TYPE, this.GetType().ToString(), "SetRadioType", Environment.StackTrace.ToString());
					throw ce;
			}
		}

		public void SetFirmwareVer(string firmwareVer)
		{
			this.firmwareVer = firmwareVer;
		}

		public void SetPassword(string password)
		{
			this.password = password;
		}

		public void SetValidPassword(bool valid)
		{
			this.validPassword = valid;
		}

		public void GetModel(out string model)
		{
			model = this.model;
		}

		public void GetSubModel(out string subModel)
		{
			subModel = this.subModel;
		}

		public void GetModelNum(out string modelNum)
		{
			modelNum = this.modelNum;
		}

		public void GetSerialNum(out string serialNumber)
		{
			serialNumber = this.serialNum;
		}

		public void GetFreqType(out string freqType)
		{
			freqType = this.freqType;
		}

		public void GetPowerLevel(out string powerLevel)
		{
			powerLevel = this.powerLevel;
		}

		public void GetRegion(out string region)
		{
			region = this.region;
		}

		public void GetFirmwareVer(out string firmwareVer)
		{
			firmwareVer = this.firmwareVer;
		}

		public void GetPassword(out string password)
		{
			password = this.password;
		}

		public void GetValidPassword(out bool valid)
		{
			valid = this.validPassword;
		}

		/// <summary>
		/// Function to validate the CP version.
		/// </summary>
		/// <param name="cpVer"></param>
		public bool ValidateCPVer(string cpVer)
		{
            // Returns false rather than throwing. A version is rejected when its length is not
            // six, the major pair exceeds "04", the minor pair exceeds "99", or the middle pair
            // exceeds the limit for majors 01 to 04.
            bool ret = true;
			//if total length is not 6, return error
            string retRadioType;
            this.GetRadioType(out retRadioType);
            if (cpVer.Length != VERSIONLENGTH) 
            {
                ret= false;
            }
            else
            {
                // For "030102", majVer is "03", midVer "01" and minVer "02".
                string majVer = cpVer.Substring(0, MAJVERSLENGTH);
                string midVer = cpVer.Substring(MAJVERSLENGTH, MIDVERSLENGTH);
                string minVer = cpVer.Substring(VERSLNGTH4, MINVERSLENGTH);
              
                // Ordinal comparison of two-character digit strings orders them the same way as
                // their numbers, so "05" > "04" and is rejected.
                if(string.Compare(majVer, MAXCPMAJVER, StringComparison.Ordinal) > 0)
                    {
                        ret = false;
                    }
             
				if(string.Compare(minVer, MAXCPMINVER, StringComparison.Ordinal) > 0)
					{
                    ret= false;
                }
               
                // Middle-pair limits: "16" for major 01, "00" for 02, "01" for 03 and "00" for 04.
                // For example, "030200" fails because "02" > "01". Any other major, such as "00",
                // gets no middle-pair check.
                if ((majVer.Equals(VERSION01))) 
                {
                    if ((string.Compare(midVer, VER01_MIDMAX_NEOMORPH, StringComparison.Ordinal) > 0))
                    {
                     ret= false;
                   }     
               }
                
                else if ((majVer.Equals(VERSION02)))
                    {
                    if ((string.Compare(midVer, VER02_MIDMAX, StringComparison.Ordinal) > 0))
                    {
                     ret= false;
                    }        
                }
              
                else if ((majVer.Equals(VERSION03))) 
                {
                    if ((string.Compare(midVer, VER03_MIDMAX, StringComparison.Ordinal) > 0)) 
                    {
                        ret = false;
                    }
                    
                }

                else if ((majVer.Equals(VERSION04))) {
                    if ((string.Compare(midVer, VER04_MIDMAX, StringComparison.Ordinal) > 0)) {
                        ret = false;
                    }
                    
                }
            }
			return ret;
		}

		/// <summary>
		/// Returns the fixed string "NA" on every call.
		/// </summary>
		public static string GetApplicationRegion()
		{
            string ret = "NA";
            return ret;
		}

		/// <summary>
		/// String equality is ordinal and case-sensitive, so only exactly "NA" is accepted.
		/// </summary>
		public static bool ValidateRegion(string region)
		{
			string tstRegion = CDeviceInfo.GetApplicationRegion();
			return (region == tstRegion);
		}

		/// <summary>
		/// True only for an exact, case-sensitive match with one of the two fixed strings.
		/// </summary>
		public static bool ValidateUUID(string uuid)
		{
			if((string.Compare(uuid, "D105ADD323864E539B513A65076458D3", StringComparison.Ordinal) == 0) ||
				(string.Compare(uuid, "06CE7B7163C0456A845A6E13421F0AE4", StringComparison.Ordinal) == 0))
				return true;
			return false;
		}

		public static bool ValidateUUID(string uuid, string radioClass)
		{
			// Contains is case-sensitive: the radio types "PHOENIX_PORTABLE" and "PHOENIX_MOBILE"
			// take the first branch, but a model name such as "Phoenix_Neo" takes the second.
			if (radioClass.Contains("PHOENIX"))
			{
				return (uuid.Equals("06CE7B7163C0456A845A6E13421F0AE4") );
			}
			else
			{
				return (uuid.Equals("D105ADD323864E539B513A65076458D3"));
			}
		}

		public void GetRadioType(out string radioType)
		{
			radioType = this.radioType;
		}
	}
}
