using System.ComponentModel;
namespace DataVirtualization
{
    /// <summary>
    /// Wrapper class for BackgroundWorker
    /// </summary>
    class BackgroundWorkerWrapper: BackgroundWorker
    {
        /// <summary>
        /// Gets the tag for the background worker
        /// </summary>
        public object Tag { get; private set; }

        /// <summary>
        /// Gets the refresh reason
        /// </summary>
        public DataRefreshReason RefreshReason { get; private set; }

        /// <summary>
        /// Gets the refreshed page index
        /// </summary>
        public int PageIndex { get; private set; }

        /// <summary>
        /// Initializes a new instance of the BackgroundWorkerWrapper class
        /// </summary>
        /// <param name="tag">Custom object</param>
        /// <param name="reason">Refresh reason</param>
        /// <param name="pageIndex">Refreshed page index</param>
        public BackgroundWorkerWrapper(object tag, DataRefreshReason reason, int pageIndex)
            : base()
        {
            // All three values are set only here and are read-only afterwards, so each worker
            // keeps the tag, reason and page index it was started with for its whole run.
            Tag = tag;
            RefreshReason = reason;
            PageIndex = pageIndex;
        }
    }
}
