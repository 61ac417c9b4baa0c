using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Specialized;

using System.ComponentModel;
using System.Configuration;
using Pritatro.Common.CustomException;

namespace DataVirtualization
{
    /// <summary>
    /// Read-only virtualized list. Items are loaded in pages of PageSize from the provider on
    /// background workers, and each arriving page raises a Reset so views re-read.
    /// </summary>
    public class PagedCollection<T> : IList<T>, IList, INotifyCollectionChanged, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the actual collection items
        /// </summary>
        private SortedDictionary<int, IList<T>> pages = new SortedDictionary<int, IList<T>>();

        /// <summary>
        /// Forces one provider count fetch after a Refresh; cleared by the Count getter.
        /// </summary>
        private bool refreshFlag;

        /// <summary>
        /// Used to defer the collection changed event
        /// </summary>
        private bool deferCollectionReset;

        /// <summary>
        /// Gets the actual items count
        /// </summary>
        public int ActualItemsCount
        {
            get;
            private set;
        }

        private bool isBusy;

        /// <summary>
        /// Gets or sets whether pages are being fetched
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return this.isBusy;
            }
            set
            {
                if (value != this.isBusy)
                {
                    this.isBusy = value;
                    this.RaisePropertyChanged(new PropertyChangedEventArgs(DataVirtualizationConstant.IsBusy));
                }
            }
        }

        /// <summary>
        /// Gets the items provider.
        /// </summary>
        /// <value>The items provider.</value>
        public IItemsProvider<T> ItemsProvider
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the size of a requested page.
        /// </summary>
        /// <value>The size of the page.</value>
        public int PageSize { get; private set; }
        
        /// <summary>
        /// Gets the time in seconds to keep pages alive after last use.
        /// </summary>
        /// <value>The page timeout.</value>
        public int PageTimeout { get; private set; }

        private DataRefreshReason refreshReason;

        public event EventHandler<PageLoadedEventArgs> PageLoaded;

        /// <summary>
        /// For page reload
        /// </summary>
        public event EventHandler DataRequestBegan;

        /// <summary>
        /// For page reload
        /// </summary>
        public event EventHandler DataRequestFinished;


        /// <summary>
        /// For UI to catch the exception
        /// </summary>
        public event EventHandler DataRequestExceptionOccured;

        /// <summary>
        /// Serializes FetchRange calls across workers, so the provider never runs two fetches at
        /// once.
        /// </summary>
        private object itemsProviderToken;
        
        /// <summary>
        /// Guards the pages, touch times, clear flags and, in the worker, the worker dictionary.
        /// </summary>
        private object pagesToken;

        /// <summary>
        /// One worker per page index; each entry is removed when its DoWork ends. IsBusy is true
        /// while any remain.
        /// </summary>
        private Dictionary<int, BackgroundWorkerWrapper> backgroundWorkders;

        /// <summary>
        /// Refresh requests received while pages were being fetched
        /// </summary>
        private List<RefreshRequestData> refreshRequestQueue;

        /// <summary>
        /// Runs on a worker thread, so the IsBusy PropertyChanged and DataRequestExceptionOccured
        /// raised here also run on that thread. Provider calls are serialized by
        /// itemsProviderToken; page and worker state change only under pagesToken.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            {
                int pageIndex = (int)e.Argument;

                try
                {
                    IList<T> data;
                    lock (itemsProviderToken)
                    {
                        data = ItemsProvider.FetchRange(pageIndex, PageSize);
                    }

                    lock (pagesToken)
                    {
                        // The page may have been dropped by CleanUpPages while it was being
                        // fetched; then the fetched data is discarded rather than re-adding the
                        // page.
                        if (pages.ContainsKey(pageIndex))
                        {
                            pages[pageIndex] = data;
                            // Clearing the flag marks the page fresh, so later reads stop
                            // refetching it and IndexOf and the available-item queries include it
                            // again.
                            pageClearFlags[pageIndex] = false;
                        }

                        // The worker entry is removed inside the lock so IsBusy and FetchPage see
                        // a consistent worker set.
                        this.backgroundWorkders[pageIndex].Dispose();
                        this.backgroundWorkders.Remove(pageIndex);
                        this.IsBusy = this.backgroundWorkders.Count > 0;
                    }
                }
                catch (Exception ex)
                {
                    lock (pagesToken)
                    {
                        this.backgroundWorkders[pageIndex].Dispose();
                        this.backgroundWorkders.Remove(pageIndex);
                        this.IsBusy = this.backgroundWorkders.Count > 0;
                    }

                    if (DataRequestExceptionOccured != null)
                    {
                        DataRequestExceptionOccured(this, new EventArgs());
                    }

                    // The exception is caught here, so e.Error in worker_RunWorkerCompleted is
                    // null for fetch failures; the exception is only carried in e.Result.
                    e.Result = ex;
                }
            }
        }

        /// <summary>
        /// Raised after DoWork ends. A Reset is always raised so bound views re-read the indexer
        /// and pick up the new page.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.IsBusy = this.backgroundWorkders.Count > 0;
            
            Exception ex = e.Error;
            if (ex != null && DataRequestExceptionOccured != null)
                DataRequestExceptionOccured(this, new EventArgs());
            
            // Only the last outstanding worker resets the refresh reason and raises
            // DataRequestFinished.
            if (this.backgroundWorkders.Count == 0)
            {
                refreshReason = DataRefreshReason.Default;

                if (DataRequestFinished != null)
                {
                    DataRequestFinished(this, new EventArgs());
                }
            }
            
            this.RaiseCollectionReset();

            if (this.PageLoaded != null)
            {

                    BackgroundWorkerWrapper wrapper = sender as BackgroundWorkerWrapper;

                    object tag = (sender as BackgroundWorkerWrapper).Tag;
                    int pageIndex = (sender as BackgroundWorkerWrapper).PageIndex;
                    
                    PageLoadedEventArgs args = new PageLoadedEventArgs(tag, wrapper.RefreshReason, pageIndex);
                    this.PageLoaded(this, args);
            }


            // Queued refreshes replay only when no worker remains, one per completion. Later
            // entries wait until a later completion.
            if (!isBusy && refreshRequestQueue.Count > 0)
            {
                RefreshRequestData d = refreshRequestQueue[0];
                refreshRequestQueue.RemoveAt(0);
                // Entries queued by Refresh(reason) store default(T) as Item, which selects the
                // whole-collection overload.
                if (d.Item == null)
                {
                    // Restores the parameters captured when the request was queued, so the replay
                    // uses them rather than the current ones.
                    ItemsProvider.ExtraParameters = d.ParaList;
                    Refresh(d.RefreshReason);
                }
                else
                {
                    ItemsProvider.ExtraParameters = d.ParaList;
                    Refresh(d.Item, d.Tag, d.RefreshReason, d.ClearBeforeRefresh);
                }
            }
        }

        /// <summary>
        /// Consumes refreshFlag: after a Refresh the first Count read refetches, and later reads
        /// follow the provider.
        /// </summary>
        private bool NeedRecalculateCount()
        {
            if (this.refreshFlag)
            {
                this.refreshFlag = false;
                return true;
            }
            return ItemsProvider.NeedRecalculateCount;
        }


        /// <summary>
        ///It's a cache for record count
        /// </summary>
        private int count;

        /// <summary>
        /// Gets the total item count (cached)
        /// </summary>
        public virtual int Count
        {
            get
            {
                try
                {
                    if (this.NeedRecalculateCount())
                    {
                        // Only this path calls the provider; otherwise the cached count is
                        // returned.
                        this.count = ItemsProvider.FetchCount();
                    }
                    this.refreshFlag = false;
                    return this.count;
                }
                catch (CommonException)
                {
                    if (DataRequestExceptionOccured != null)
                    {
                        DataRequestExceptionOccured(this, new EventArgs());
                    }

                    this.count = 0;
                    this.refreshFlag = false;

                    //Still continue the error process
                    throw;
                }
            }
            // Setting the count raises a Reset so bound views re-read their length.
            protected set
            {
                this.count = value;
                this.RaiseCollectionReset();
            }
        }

        /// <summary>
        /// The last access times of the pages in the buffer, keyed by page index.
        /// </summary>
        private SortedDictionary<int, DateTime> pageTouchTimes = new SortedDictionary<int, DateTime>();

        /// <summary>
        /// A dictionary containing clear flags for pages in the buffer
        /// </summary>
        private SortedDictionary<int, bool> pageClearFlags = new SortedDictionary<int, bool>();

        /// <summary>
        /// PageSize comes from the DataRetrievalPageSize app setting. A missing setting converts to
        /// 0 and falls back to 1000. A non-numeric value throws out of the constructor. pageTimeout
        /// is in seconds.
        /// </summary>
        public PagedCollection(IItemsProvider<T> itemsProvider, int pageTimeout = DataVirtualizationConstant.DEFAULT_PAGE_TIME_OUT)
        {
            try
            {
                this.PageSize = Convert.ToInt32(ConfigurationManager.AppSettings["DataRetrievalPageSize"]);

                if (this.PageSize <= 0)
                {
                    this.PageSize = 1000;
                }
            }
            catch
            {
                throw;
            }

            this.ItemsProvider = itemsProvider;
            this.PageTimeout = pageTimeout;
            this.ActualItemsCount = 0;
            this.refreshReason = DataRefreshReason.Default;
            this.itemsProviderToken = new object();
            this.pagesToken = new object();
            this.backgroundWorkders = new Dictionary<int, BackgroundWorkerWrapper>();
            this.refreshRequestQueue = new List<RefreshRequestData>();
            this.refreshFlag = false;
            this.deferCollectionReset = false;
        }

        /// <summary>
        /// Gets the item at the specified index. (If the data is unavailable, yet, null is returned, and the page is fetched)
        /// </summary>
        /// <value></value>
        public T this[int index]
        {
            // Reading an item requests its page. Until the worker fills it, the page holds a null
            // placeholder and default(T) is returned.
            get
            {
                int pageIndex, pageOffset;

                this.DoRequestPage(index, out pageIndex, out pageOffset, null);

                // RequestPage has just ensured this key exists. CleanUpPages only drops pages
                // whose touch time is older than the timeout, so the lookup does not fail.
                if (pages[pageIndex] == null)
                    return default(T);

                if (pages[pageIndex].Count == 0)
                {
                    return default(T);
                }

                // The last page may be shorter than PageSize, and a negative index gives a
                // negative offset. List and array bounds errors both map to default(T).
                try
                {
                    return pages[pageIndex][pageOffset];
                }
                catch (ArgumentOutOfRangeException)
                {
                    return default(T);
                }
                catch (IndexOutOfRangeException)
                {
                    return default(T);
                }
                
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>Returns an enumerator that iterates through the PagedCollection.</summary>
        /// <returns>An <see cref="T:System.Collections.Generic.IEnumerator`1"></see> that can be used to iterate through the collection.</returns>
        public IEnumerator<T> GetEnumerator()
        {
            // Count is re-read on every step, so a refresh during enumeration changes the bound.
            // Items not yet loaded come back as default(T).
            for (int i = 0; i < this.Count; i++)
                yield return this[i];
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Throws an exception since this is a read only collection.
        /// </summary>
        /// <param name="item">The object to add to the <see cref="T:System.Collections.Generic.ICollection`1"/>.</param>
        /// <exception cref="T:System.NotSupportedException">
        /// This is a read-only collection.
        /// </exception>
        public void Add(T item)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws an exception since this is a read only collection.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="T:System.NotSupportedException">
        /// This is a read-only collection.
        /// </exception>
        int IList.Add(object value)
        {
            this.Add((T)value);
            return 0;
        }

        /// <summary>
        /// Determines whether the collection contains a specific value.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>
        /// true if the collection contains the specified value; otherwise, false.
        /// </returns>
        bool IList.Contains(object value)
        {
            return this.Contains((T)value);
        }

        /// <summary>
        /// Determines whether a value is in the PagedCollection.
        /// </summary>
        /// <param name="item">Item to search for.</param>
        /// <returns>True if item is found in the loaded pages.</returns>
        public bool Contains(T item)
        {
            return this.IndexOf(item) > -1;
        }

        /// <summary>Removes all items from the collection.</summary>
        public void Clear()
        {
            // The setter raises Reset before the pages are emptied; handlers already see a count
            // of zero.
            this.Count = 0;

            lock (pagesToken)
            {
                pages.Clear();
                pageTouchTimes.Clear();
                pageClearFlags.Clear();
            }
        }

        /// <summary>
        /// Clear the pages without triggering COLLECTION_CHANGED event
        /// </summary>
        private void ReclaimPages()
        {
            this.count = 0;
            lock (pagesToken)
            {
               foreach (int key in new List<int>(pageClearFlags.Keys))
               {
                    pageClearFlags[key] = true;
               }
               
                pageTouchTimes.Clear();         
            }
        }

        /// <summary>
        /// Determines the index of a specific item in the PagedCollection.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>The index of item if found in the list (only in pages currently in memory); otherwise, -1.</returns>
        int IList.IndexOf(object value)
        {
            return this.IndexOf((T)value);
        }

        /// <summary>
        /// Determines the index of a specific item in the PagedCollection.
        /// </summary>
        /// <param name="item">The object to locate in the PagedCollection.</param>
        /// <returns>The index of item if found in the list (only in pages currently in memory); otherwise, -1.</returns>
        public int IndexOf(T item)
        {
            bool find = false;
            int ret = -1;
            lock (pagesToken)
            {
                IList<int> keys = new List<int>(this.pages.Keys);
                for (int i = 0; i < keys.Count; i ++)
                {
                    if (find) break;

                    int pageIndex = keys[i];
                    ret = pageIndex * PageSize;


                        // A stale or unloaded page is skipped whole, so ret restarts at the next
                        // page's first index.
                        if (pages[pageIndex] != null && (isBusy || !pageClearFlags[pageIndex]))
                        {
                            for (int j = 0; j < pages[pageIndex].Count; j++)
                            {


                                if (pages[pageIndex][j] != null && pages[pageIndex][j].Equals(item))
                                {
                                    find = true;
                                    break;
                                }

                                ret++;
                            }
                        }
                }
            }

            // Compares with the cached count field, not Count, so no provider fetch happens here.
            if (ret > this.count - 1)
                ret = -1;

            if (!find)
                return -1;

            return ret;
        }



        /// <summary>
        /// Inserts an item to the <see cref="T:System.Collections.Generic.IList`1"/> at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which <paramref name="item"/> should be inserted.</param>
        /// <param name="item">The object to insert into the <see cref="T:System.Collections.Generic.IList`1"/>.</param>
        /// <exception cref="T:System.NotSupportedException">
        /// This is a read-only collection.
        /// </exception>
        public void Insert(int index, T item)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Inserts an item to the <see cref="T:System.Collections.Generic.IList`1"/> at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which <paramref name="value"/> should be inserted.</param>
        /// <param name="value">The object to insert into the <see cref="T:System.Collections.Generic.IList`1"/>.</param>
        /// <exception cref="T:System.NotSupportedException">
        /// This is a read-only collection.
        /// </exception>
        void IList.Insert(int index, object value)
        {
            this.Insert(index, (T)value);
        }

        /// <summary>
        /// Removes the <see cref="T:System.Collections.Generic.IList`1"/> item at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the item to remove.</param>
        /// <exception cref="T:System.NotSupportedException">
        /// This is a read-only collection.
        /// </exception>
        public void RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Throws an exception since this is a read only collection.
        /// </summary>
        /// <param name="value"></param>
        /// <exception cref="T:System.NotSupportedException">
        /// This is a read-only collection.
        /// </exception>
        void IList.Remove(object value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Removes the first occurrence of a specific object from the <see cref="T:System.Collections.Generic.ICollection`1"/>.
        /// </summary>
        /// <param name="item">The object to remove from the <see cref="T:System.Collections.Generic.ICollection`1"/>.</param>
        /// <returns>
        /// true if <paramref name="item"/> was successfully removed from the <see cref="T:System.Collections.Generic.ICollection`1"/>; otherwise, false. This method also returns false if <paramref name="item"/> is not found in the original <see cref="T:System.Collections.Generic.ICollection`1"/>.
        /// </returns>
        /// <exception cref="T:System.NotSupportedException">
        /// This is a read-only collection.
        /// </exception>
        public bool Remove(T item)
        {
            throw new NotSupportedException();
        }


        /// <summary>
        /// Copies the elements of the <see cref="T:System.Collections.Generic.ICollection`1"/> to an <see cref="T:System.Array"/>, starting at a particular <see cref="T:System.Array"/> index.
        /// </summary>
        /// <param name="array">The one-dimensional <see cref="T:System.Array"/> that is the destination of the elements copied from <see cref="T:System.Collections.Generic.ICollection`1"/>. The <see cref="T:System.Array"/> must have zero-based indexing.</param>
        /// <exception cref="T:System.NotSupportedException">
        /// This is a read-only collection.
        /// </exception>
        /// <param name="arrayIndex">The zero-based index in array at which copying begins.</param>
        public void CopyTo(T[] array, int arrayIndex)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Copies the elements of the <see cref="T:System.Collections.ICollection"/> to an <see cref="T:System.Array"/>, starting at a particular <see cref="T:System.Array"/> index.
        /// </summary>
        /// <param name="array">The one-dimensional <see cref="T:System.Array"/> that is the destination of the elements copied from <see cref="T:System.Collections.ICollection"/>. The <see cref="T:System.Array"/> must have zero-based indexing.</param>
        /// <param name="index">The zero-based index in array at which copying begins.</param>
        /// <exception cref="T:System.NotSupportedException">
        /// This is a read-only collection.
        /// </exception>
        void ICollection.CopyTo(Array array, int index)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets an object that can be used to synchronize access to the <see cref="T:System.Collections.ICollection"/>.
        /// </summary>
        /// <value></value>
        /// <returns>An object that can be used to synchronize access to the <see cref="T:System.Collections.ICollection"/>.</returns>
        public object SyncRoot
        {
            get { return this; }
        }

        /// <summary>
        /// Gets a value indicating whether access to the <see cref="T:System.Collections.ICollection"/> is synchronized (thread safe).
        /// </summary>
        /// <value>Always false.</value>
        /// <returns>true if access to the <see cref="T:System.Collections.ICollection"/> is synchronized (thread safe); otherwise, false. In the default implementation of <see cref="T:System.Collections.Generic.Collection`1"/>, this property always returns false.</returns>
        public bool IsSynchronized
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value></value>
        /// <returns>Always true.</returns>
        public bool IsReadOnly
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="T:System.Collections.IList"/> has a fixed size.
        /// </summary>
        public bool IsFixedSize
        {
            get { return false; }
        }

        /// <summary>
        /// Unloads pages that haven't been used after a certain time.
        /// </summary>
        private void CleanUpPages()
        {
            lock (pagesToken)
            {
                List<int> keys = new List<int>(pageTouchTimes.Keys);

                foreach (int key in keys)
                {
                    if (key != 0)
                    {
                        // PageTimeout is in seconds; 30 means pages untouched for over 30000 ms
                        // are dropped.
                        if ((DateTime.Now - pageTouchTimes[key]).TotalMilliseconds > PageTimeout * 1000)
                        {
                            pages.Remove(key);
                            pageTouchTimes.Remove(key);
                            pageClearFlags.Remove(key);

                            PagesCleaned = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Called when a new page is requested. This can be used as a trigger to fetch the page asynchronously.
        /// </summary>
        /// <param name="pageIndex">Index of the page.</param>
        protected virtual void RequestPage(int pageIndex, object tag, DataRefreshReason reason)
        {
            if (!pages.ContainsKey(pageIndex))
            {
                pages.Add(pageIndex, null);
                pageTouchTimes.Add(pageIndex, DateTime.Now);

                if (pageClearFlags.ContainsKey(pageIndex))
                {
                    pageClearFlags[pageIndex] = false;
                }
                else
                {
                    pageClearFlags.Add(pageIndex, false);
                }
                
                FetchPage(pageIndex, tag, reason);

                if (DataRequestBegan != null)
                {
                    DataRequestBegan(this, new EventArgs());
                }
            }
                else if (pageClearFlags[pageIndex])
                {
                    FetchPage(pageIndex, tag, reason);

                    if (DataRequestBegan != null)
                    {
                        DataRequestBegan(this, new EventArgs());
                    }
                }
                else
                {
                    pageTouchTimes[pageIndex] = DateTime.Now;
                }
        }

        /// <summary>
        /// At most one worker per page. A request for a page already in flight is dropped, along
        /// with its tag and reason. The worker is registered before it starts, so IsBusy is already
        /// true when DoWork runs.
        /// </summary>
        protected void FetchPage(int pageIndex, object tag, DataRefreshReason reason)
        {
            if (!backgroundWorkders.ContainsKey(pageIndex))
            {
                BackgroundWorkerWrapper worker = new BackgroundWorkerWrapper(tag, reason, pageIndex);
                this.backgroundWorkders.Add(pageIndex, worker);
                this.IsBusy = this.backgroundWorkders.Count > 0;

                worker.DoWork += new DoWorkEventHandler(worker_DoWork);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
                worker.RunWorkerAsync(pageIndex);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Gets or sets whether the collection reset event is deferred
        /// </summary>
        public bool DeferCollectionReset
        {
            get
            {
                return this.deferCollectionReset;
            }
            set
            {
                this.deferCollectionReset = value;
            }
        }

        /// <summary>
        /// Gets or sets whether timed out pages have been unloaded
        /// </summary>
        public bool PagesCleaned
        {
            get;
            set;
        }

        /// <summary>
        /// While DeferCollectionReset is true, resets are dropped, not queued. Turning it off does
        /// not replay them.
        /// </summary>
        private void RaiseCollectionReset()
        {
            if (!this.deferCollectionReset && CollectionChanged != null)
            {
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        /// <summary>
        /// Reloads the collection, or queues the request while pages are being fetched
        /// </summary>
        public void Refresh(DataRefreshReason reason)
        {
            // Set even when the request is queued, so the next Count read refetches.
            this.refreshFlag = true;

            if (this.isBusy)
            {
                // While pages are in flight the request is queued with the current ExtraParameters
                // and replayed from worker_RunWorkerCompleted.
                RefreshRequestData data = new RefreshRequestData();
                data.RefreshReason = reason;
                data.Item = default(T);
                data.Tag = null;
                data.ClearBeforeRefresh = false;
                data.ParaList = ItemsProvider.ExtraParameters;
                refreshRequestQueue.Add(data);
                return;
            }

            this.refreshReason = reason;
            this.ReclaimPages();
            // No page is fetched here; the Reset makes bound views re-read, and those reads
            // refetch the stale pages.
            this.RaiseCollectionReset();
        }

        /// <summary>
        /// Reloads the page holding the item, or queues the request while pages are being fetched
        /// </summary>
        public void Refresh(T item, object tag, DataRefreshReason reason, bool clearBeforeRefresh)
        {
            this.refreshFlag = true;

            if (this.isBusy)
            {
                RefreshRequestData data = new RefreshRequestData();
                data.RefreshReason = reason;
                data.Item = item;
                data.Tag = tag;
                data.ClearBeforeRefresh = clearBeforeRefresh;
                data.ParaList = ItemsProvider.ExtraParameters;
                refreshRequestQueue.Add(data);
                return;
            }

            this.refreshReason = reason;

            int pageIndex, pageOffset;
            // The provider maps the item to its absolute index. Only the page holding it is
            // requested, and a Reset follows only if a fetch starts.
            int index = ItemsProvider.GetIndex(item);

            // Flags all other pages stale first, so they refetch when next read.
            if (clearBeforeRefresh)
            {
                this.ReclaimPages();
            }

            this.DoRequestPage(index, out pageIndex, out pageOffset, tag);
        }

        /// <summary>
        /// Reloads the sorted collection around the selected item
        /// </summary>
        public void SortWithSelectedItems(T item, object tag, DataRefreshReason reason, bool clearBeforeRefresh, int currentIndex = -1)
        {
            this.refreshFlag = true;
            // The reason argument is ignored; sort requests always use Sort, including when
            // queued.
            reason = DataRefreshReason.Sort;

            if (this.isBusy)
            {
                RefreshRequestData data = new RefreshRequestData();
                data.RefreshReason = reason;
                data.Item = item;
                data.Tag = tag;
                data.ClearBeforeRefresh = clearBeforeRefresh;
                data.ParaList = ItemsProvider.ExtraParameters;
                refreshRequestQueue.Add(data);
                return;
            }

            this.refreshReason = reason;

            int pageIndex, pageOffset;
            int index = ItemsProvider.GetIndex(item);

            if (clearBeforeRefresh)
            {
                this.ReclaimPages();
            }

            pageIndex = index / PageSize;

            // Page 0 is requested first when the item lies elsewhere. Otherwise the page of
            // currentIndex is requested. Its default of -1 divides to page 0 as well.
            if (pageIndex != 0)
            {
                this.DoRequestPage(0, out pageIndex, out pageOffset, tag);
            }
            else
            {
                this.DoRequestPage(currentIndex, out pageIndex, out pageOffset, tag);
            }

            // Requesting a page already requested above only renews its touch time, or is dropped
            // by FetchPage while in flight.
            this.DoRequestPage(index, out pageIndex, out pageOffset, tag);
        }

        /// <summary>
        /// Worked example: with PageSize 1000, index 2345 gives page 2, offset 345. Integer
        /// division truncates toward zero, so -1 gives page 0, offset -1.
        /// </summary>
        protected void DoRequestPage(int index, out int pageIndex, out int pageOffset, object tag)
        {
            lock (pagesToken)
            {
                pageIndex = index / PageSize;
                pageOffset = index % PageSize;

                this.RequestPage(pageIndex, tag, refreshReason);
                this.CleanUpPages();
            }
        }

        /// <summary>
        /// Gets the indexes of the items available in the loaded pages
        /// </summary>
        public IList<int> AvailableItemIndexes
        {
            get
            {
                List<int> indexes = new List<int>();
                List<int> keys = new List<int>(pages.Keys);

                for (int i = 0; i < keys.Count; i++)
                {
                    int pageIndex = keys[i];
                    int startIndex = pageIndex * PageSize;

                    if (pages[pageIndex] != null && (isBusy || !pageClearFlags[pageIndex]))
                    {
                        for (int j = 0; j < pages[pageIndex].Count; j++)
                        {
                            if (pages[pageIndex][j] != null)
                            {
                                indexes.Add(startIndex + j);
                            }
                        }
                    }
                }

                return indexes;
            }
        }

        /// <summary>
        /// Gets the items available in the loaded pages
        /// </summary>
        public IList<T> GetAvailableItems()
        {
            IList<T> items = new List<T>();
            List<int> keys = new List<int>(pages.Keys);

            for (int i = 0; i < keys.Count; i++)
            {
                int pageIndex = keys[i];

                if (pages[pageIndex] != null && (isBusy || !pageClearFlags[pageIndex]))
                {
                    for (int j = 0; j < pages[pageIndex].Count; j++)
                    {
                        if (pages[pageIndex][j] != null)
                        {
                            items.Add(pages[pageIndex][j]);
                        }
                    }
                }
            }

            return items;
        }

        /// <summary>
        /// Determines whether all requested pages have been loaded
        /// </summary>
        public bool LoadComplete()
        {
            lock (pagesToken)
            {
                foreach (IList<T> page in pages.Values)
                {
                    if (page == null)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the indexes of the loaded pages
        /// </summary>
        public IList<int> LoadedPages()
        {
            List<int> loadedPages = new List<int>();

            lock (pagesToken)
            {
                foreach (KeyValuePair<int, IList<T>> page in pages)
                {
                    if (page.Value != null)
                    {
                        loadedPages.Add(page.Key);
                    }
                }
            }

            return loadedPages;
        }

        private struct RefreshRequestData
        {
            public DataRefreshReason RefreshReason;
            public T Item;
            public object Tag;
            public bool ClearBeforeRefresh;
            public List<object> ParaList;
        }
    }
}
