namespace DataVirtualization
{
    public enum DataRefreshReason
    {
        /// <summary>
        /// Zero, so an unset reason value reads as Default.
        /// </summary>
        Default = 0,

        /// <summary>
        /// Sort action has triggered
        /// </summary>
        Sort,

        /// <summary>
        /// For lazy load
        /// </summary>
        SyncData,

        Deselect
    }
}
