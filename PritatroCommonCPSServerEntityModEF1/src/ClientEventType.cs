/*
 * Client event kinds, grouped by what they affect. No member has an explicit value, so each is
 * numbered by its position, starting at 0. Inserting or reordering members shifts the numbers of
 * every later member, which matters wherever these values are stored or compared as integers.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    public enum ClientEventType
    {
        /// <summary>
        /// Counting from here: EntityCreated is 0 and each later member is one more, so
        /// GroupCreated is 3 and JobCreated is 11.
        /// </summary>
        EntityCreated,
        EntityChanged,
        EntityDeleted,

        GroupCreated,
        GroupChanged,
        GroupDeleted,
        AttachDeviceToGroup,
        DetachDeviceFromGroup,
        MoveDeviceFromGroup,

        JobContainerCreated,
        JobContainerDeleted,

        JobCreated,
        JobDeleted,
        JobCancelled,
        JobExpired,
        JobRunning,
        JobPending,
        JobChanged,

        RadioCreated,
        RadioChanged,
        RadioDeleted,
        RadioImported,
        PackageCreated,
        PackageChanged,
        PackageDeleted,

        PCRFirmwareCodeplugAssociationAdded,
        PCRFirmwareCodeplugAssociationDeleted,

        CodeplugCreated,	// Radio 
        CodeplugChanged,	// Radio
        CodeplugDeleted,	// Radio
        
        TemplateCreated,	// Template
        TemplateChanged,	// Template
        TemplateDeleted,	// Template

        APXRadioSystemAdded,
        APXRadioSystemDeleted,
        APXDataProfileAdded,
        APXDataProfileDeleted,

        KeyChanged,
        APXRadioSystemChanged,
        APXDataProfileChanged,
        RadioLicenseUpdated,
        RadioLicenseDeleted,
    }
}
