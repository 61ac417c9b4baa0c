/*
 * Names the kinds of item that can be validated, from Radio at 0 to ShareableSetPermission at 27,
 * in declared order. Appending a member keeps existing values unchanged, while inserting one
 * shifts every later value.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum ValidateFieldType
    {
        Radio = 0,
        Codeplug,
        Template,
        Configuration,
        Package,
        MatrixKey,
        APXRadioSystem,
        APXDataProfile,
        Group,
        Job,
        JobContainer,
        PCRRadioSystem,
        DataMiningQueryGroup,
        DataMiningQuerySummary,
        ConfigurationSet,
        ApplicationFeatureSummary,
        PCRSiteSelection,
        IPProgramSystem,
        SACRecord,
        SACSelSite,
        SACSiteSelection,
        TGSARecord,
        TGSASelSite,
        TGSASiteSelection,
        RmWidePermission,
        RadioPermission,
        ConfigurationPermission,
        ShareableSetPermission
    }
}
