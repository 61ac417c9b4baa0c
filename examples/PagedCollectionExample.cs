/*
 * Pages through a provider of synthetic numbered items to show PagedCollection's asynchronous
 * loading. Refresh sets the count. Then, for each page, the page's first item is read until it is
 * no longer null, with a wait on the PageLoaded signal between tries.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DataVirtualization;
using Pritatro.CommonCPS.RadioManagement.Infrastructure.ItemsProvider;

namespace Examples
{
    // 009: "pagedcollection <N>" pages through a provider of N numbered items; the page size is DataRetrievalPageSize from
    // Examples.exe.config (1000 when it is not set).
    public static class PagedCollectionExample
    {
        private class NumberProvider : ProviderBase<string>
        {
            private readonly int total;

            public NumberProvider(int total) { this.total = total; }

            protected override int DoFetchCount() { return total; }

            /// <summary>
            /// Page n covers indexes n*size up to, but not including, min(total, (n+1)*size). With
            /// total 2500 and size 1000, page 2 gives item2000 to item2499, and a page past the end
            /// comes back empty.
            /// </summary>
            public override IList<string> FetchRange(int pageNumber, int pageSize)
            {
                var page = new List<string>();
                for (int i = pageNumber * pageSize; i < Math.Min(total, (pageNumber + 1) * pageSize); i++)
                    page.Add("item" + i);
                return page;
            }

            public override List<object> ExtraParameters { get; set; }

            /// <summary>
            /// Reverses the naming used by FetchRange by skipping the four-character prefix, so
            /// "item42" gives 42.
            /// </summary>
            public override int GetIndex(string item) { return int.Parse(item.Substring(4)); }
        }

        public static int Run(string[] args)
        {
            var pc = new PagedCollection<string>(new NumberProvider(int.Parse(args[0])));
            // An AutoResetEvent wakes one wait per Set and then resets. A page that finishes
            // loading before the wait starts still leaves the event set.
            var loaded = new AutoResetEvent(false);
            pc.PageLoaded += (s, e) => loaded.Set();
            pc.Refresh(DataRefreshReason.Default);
            Console.WriteLine("Count " + pc.Count + ", page size " + pc.PageSize);
            for (int first = 0; first < pc.Count; first += pc.PageSize)
            {
                // Loops while the page's first item still reads null. A 10-second wait with no
                // PageLoaded ends the run with exit code 1.
                while (pc[first] == null)
                    if (!loaded.WaitOne(10000))
                        return 1;
                // Gives the last index of this page; with Count 2500 and page size 1000, first
                // 2000 gives last 2499.
                int last = Math.Min(pc.Count, first + pc.PageSize) - 1;
                Console.WriteLine("page " + first / pc.PageSize + ": " + pc[first] + " .. " + pc[last]);
            }
            return 0;
        }
    }
}
