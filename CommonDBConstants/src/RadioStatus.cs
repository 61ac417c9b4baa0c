namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    /// <summary>
    /// Specify the status of radio.
    /// </summary>
    public enum RadioStatus
    {
        /// <summary>
        /// In RM, radior is added from "Add From Type" command.
        /// </summary>
        New,

        /// <summary>
        /// In RM, radio is added from "Refresh" or "Import Component"(drag-and-drop), or real data is added to a radio whose status is "New".
        /// </summary>
        Ready,

        /// <summary>
        /// In RM, data is modified in detail view, or relationship is modified or deleted.(For instance, adding Configuration)
        /// </summary>
        Modified,

        /// <summary>
        /// In RM, this type is invalid.
        /// </summary>
        SwitchoverRequired
    }
}
