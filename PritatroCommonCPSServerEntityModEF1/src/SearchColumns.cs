namespace Pritatro.CommonCPS.Server.EntityModel
{
    #region Search

    /// <summary>
    /// The list of columns the search functionality can use for basic searches.
    /// These columns are created in Search operations and added to the respective SearchOptions.
    /// They are used to search for device data when no where clause is used, or when the search method
    /// has no "where" parameter.
    /// </summary>
    public static class SearchColumns
    {
        /// <summary>
        /// The list of generic APX related columns to be used, when only a search term is given.
        /// </summary>
        public static readonly string[] APXRadioSummarySearchColumns = {
                                                        "Device.SerialNumber",
                                                        "Device.ModelNumber",
                                                        "JobContainer.JobName",
                                                        "Codeplug.CodeplugVersion",
                                                        "Codeplug.FirmwareVersion",
                                                        "Radio.Comments",
                                                        "Codeplug.RadioAlias",
                                                        "Template.Name",
                                                        "APXCodeplug.BluetoothDUNSubscriberIP",
                                                        "APXCodeplug.BluetoothDUNPeerIP",
                                                        "APXCodeplug.BluetoothFriendlyName",
                                                        "APXCodeplug.OtarID",
                                                        "APXCodeplug.PeerIP",
                                                        "APXCodeplug.SubscriberIP",
                                                        "APXCodeplug.UserLoginUnitID",
                                                        "APXCodeplug.UserName",
                                                        "[Group].Name",
                                                        "APXRadio.ForeignIP",
                                                        "V_APXCodeplug.OwnerAdvKeyType",
                                                        "V_APXCodeplug.HomeSystemId",
                                                        "V_APXCodeplug.OwnerWacnId"
                                                    };

        /// <summary>
        /// The list of generic Matrix related columns to be used, when only a search term is given.
        /// </summary>
        public static readonly string[] MatrixRadioSummarySearchColumns = {
                                                        "Device.SerialNumber",
                                                        "Device.ModelNumber",
                                                        "JobContainer.JobName",
                                                        "Codeplug.CodeplugVersion",
                                                        "Codeplug.FirmwareVersion",
                                                        "Radio.Comments",
                                                        "Codeplug.RadioAlias",
                                                        "Template.Name",
                                                        "MatrixRadio.PlanningCAI",
                                                        "MatrixRadio.PlanningRadioId",
                                                        "MatrixCodeplug.SubscriberIP",
                                                        "MatrixCodeplug.AccessoryIP",
                                                        "MatrixCodeplug.RadioId",
                                                        "MatrixCodeplug.CAI",
                                                        "[Group].Name" //Group name is in brackets due to reserved key word
                                                    };


        /// <summary>
        /// The list of generic APX related template columns to be used, when only a search term is given.
        /// </summary>
        public static readonly string[] APXTemplateSummarySearchColumns = {
                                                        "Template.Name",
                                                        "Template.ModelNumber",
                                                        "Template.FirmwareVersion",
                                                        "Template.CodeplugVersion",
                                                        "Software.Comment"
                                                    };

        /// <summary>
        /// The list of generic Matrix related columns to be used, when only a search term is given.
        /// </summary>
        public static readonly string[] MatrixTemplateSummarySearchColumns = {
                                                        "Template.Name",
                                                        "Template.ModelNumber",
                                                        "Template.FirmwareVersion",
                                                        "Template.CodeplugVersion",
                                                        "Software.Comment"
                                                    };

        /// <summary>
        /// The list of generic APX related radio system band columns to be used, when only a search term is given.
        /// </summary>
        public static readonly string[] RadioSystemSummarySearchColumns = {
                                                        "Device.SerialNumber",
                                                        "Codeplug.RadioAlias",
                                                        "APXRadioSystem.SystemName",
                                                        "APXRadioSystem.SystemId",
                                                        "APXRadioSystem.RadioId",
                                                        "Template.Name",
                                                    };

        /// <summary>
        /// The list of generic APX related packet data profile columns to be used, when only a search term is given.
        /// </summary>
        public static readonly string[] DataProfileSummarySearchColumns = {
                                                        "Device.SerialNumber",
                                                        "Codeplug.RadioAlias",
                                                        "APXDataProfile.Name",
                                                        "Template.Name",
                                                        "APXDataProfile.SubscriberIP",
                                                        "APXDataProfile.PeerIP",
                                                        "APXDataProfile.AstroBluetoothDunPeerIp",
                                                        "APXDataProfile.AstroBluetoothDunSubscriberIp",
                                                        "APXDataProfile.AirInterfaceAddress"
        };
        
        /// <summary>
        /// The list of generic Radio Feature columns to be used, when only a search term is given.
        /// </summary>
        public static readonly string[] RadioFeatureSummarySearchColumns = {
                                                        "RadioFeature.SerialNumber",
                                                        "RadioFeature.ModelNumber",
                                                        "Codeplug.RadioAlias",
                                                        "RadioFeature.Comments",
                                                    };
    }

    #endregion
}
