/*
 * Gives item providers shared state: the search text, the sort options and a flag telling the
 * paged collection that its cached count is stale. Subclasses supply the count query, the page
 * fetch, the index lookup and the extra parameters. FetchCount clears the flag and then delegates
 * to DoFetchCount.
 */
using System.Collections.Generic;
using DataVirtualization;
using Pritatro.CommonCPS.Server.EntityModel;

namespace Pritatro.CommonCPS.RadioManagement.Infrastructure.ItemsProvider
{
    public abstract class ProviderBase<T>:IItemsProvider<T>
    {
        protected string searchString;
        protected OrderByOption[] orderByOptions;
        protected bool needRecalculateCount;

        public ProviderBase()
        {
            this.searchString = string.Empty;
            this.orderByOptions = null;
            this.needRecalculateCount = false;
        }

        #region IItemsProvider<T> Members

        public string SearchString
        {
            get
            {
                return this.searchString;
            }
            set
            {
                // Only a real change marks the count stale, so assigning the same search text
                // again does not force a new count query.
                if(this.searchString != value)
                {
                    this.searchString = value;
                    this.needRecalculateCount = true;
                }
            }
        }       

        //Tells pageCollection if it needs to recall FetchCount()
        public bool NeedRecalculateCount
        {
            get
            {
                return this.needRecalculateCount;
            }
        }

        public OrderByOption[] OrderByOptions
        {
            get
            {
                return this.orderByOptions;
            }
            set
            {
                // Unlike SearchString, assigning sort options leaves the stale-count flag as it
                // is.
                this.orderByOptions = value;
            }
        }

        public int FetchCount()
        {
            // The flag is cleared before the query runs, so it stays false even if DoFetchCount
            // throws.
            this.needRecalculateCount = false;
            return this.DoFetchCount();
        }

        protected abstract int DoFetchCount();

        /// <summary>
        /// The paged collection passes a zero-based page index here; with a page size of 1000, page
        /// 2 covers items 2000 to 2999.
        /// </summary>
        public abstract IList<T> FetchRange(int pageNumber, int pageSize);

        public abstract List<object> ExtraParameters { get; set; }

        public abstract int GetIndex(T item);


        #endregion      

    }
}
