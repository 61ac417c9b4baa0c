/*
 * Carries the caller's tag, the refresh reason and the page index of a page whose background fetch
 * has completed, sent with the PageLoaded event.
 */
using System;

namespace DataVirtualization
{
    public class PageLoadedEventArgs : EventArgs
    {
        public object Tag
        {
            get;
            private set;
        }

        public DataRefreshReason PageLoadedReason
        {
            get;
            private set;
        }

        public int PageIndex
        {
            get;
            private set;
        }

        /// <summary>
        /// Values come from the completed worker; private setters keep them unchanged after
        /// construction.
        /// </summary>
        public PageLoadedEventArgs(object tag, DataRefreshReason reason, int pageIndex)
        {
            Tag = tag;
            PageLoadedReason = reason;
            PageIndex = pageIndex;
        }
    }
}
