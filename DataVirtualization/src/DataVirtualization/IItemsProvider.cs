/*
 * Defines the data source a paged collection reads from: a total item count, one page of items at
 * a time, and an item's absolute index.
 */
using System.Collections.Generic;

using Pritatro.CommonCPS.Server.EntityModel;

namespace DataVirtualization
{
    /// <summary>
    /// Provides a list of items by page.
    /// </summary>
    public interface IItemsProvider<T>
    {
        string SearchString { get; set; }

        OrderByOption[] OrderByOptions { get; set; }
        
        int FetchCount();

        IList<T> FetchRange(int pageIndex, int pageSize);

        int GetIndex(T item);

        /// <summary>
        /// When true, the collection calls FetchCount again instead of returning its cached count.
        /// </summary>
        bool NeedRecalculateCount { get; }

        List<object> ExtraParameters { get; set; }
    }
}
