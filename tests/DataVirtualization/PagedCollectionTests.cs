/*
 * Tests PagedCollection, which holds a count of items and loads them a page at a time from an
 * items provider in the background. The indexer gives null for an item whose page is not loaded
 * and raises PageLoaded once the page arrives. NamesProvider makes the loading observable:
 * FetchRange blocks on Release, so a test controls when a page can come, and Fetch reads an item
 * before and after its page loads. The tests cover search and sort refreshes, reads during a
 * fetch, failing fetches, sorts queued behind a fetch, and where the page size comes from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using DataVirtualization;
using Pritatro.Common.CustomException;
using Pritatro.CommonCPS.RadioManagement.Infrastructure.ItemsProvider;
using Pritatro.CommonCPS.Server.EntityModel;
using Xunit;

namespace Tests.DataVirtualization
{
    public class PagedCollectionTests
    {
        // An in-memory provider: "item0".."itemN-1", filtered by SearchString, sorted by the first OrderByOption.
        // FetchRange waits for Release, so a test reads an item before its page can arrive.
        private class NamesProvider : ProviderBase<string>
        {
            /// <summary>
            /// Number of names before filtering, so 2500 gives "item0" to "item2499".
            /// </summary>
            private readonly int total;
            /// <summary>
            /// Starts unset, so every FetchRange blocks until a test sets it.
            /// </summary>
            public readonly ManualResetEventSlim Release = new ManualResetEventSlim();
            /// <summary>
            /// Set on entry to FetchRange, so a test can wait until a fetch is inside the provider
            /// and held there.
            /// </summary>
            public readonly ManualResetEventSlim Entered = new ManualResetEventSlim();
            /// <summary>
            /// When set, FetchRange throws this exception once Release lets it go.
            /// </summary>
            public Exception Failure;

            public NamesProvider(int total) { this.total = total; }

            private List<string> Items()
            {
                // Names are in numeric order, not string order: "item2" comes before "item10".
                var items = Enumerable.Range(0, total).Select(i => "item" + i).Where(s => s.StartsWith(searchString)).ToList();
                // Only the first option's direction counts, and its column is ignored. DESC just
                // reverses the list.
                if (orderByOptions != null && orderByOptions[0].Option == OrderOption.DESC)
                    items.Reverse();
                return items;
            }

            /// <summary>
            /// Counting does not wait on Release, so Refresh can set Count while the page fetches
            /// are still held back.
            /// </summary>
            protected override int DoFetchCount() { return Items().Count; }

            public override IList<string> FetchRange(int pageNumber, int pageSize)
            {
                Entered.Set();
                Release.Wait();
                if (Failure != null)
                    throw Failure;
                // Page 1 at the default size of 1000 is items 1000 to 1999.
                return Items().Skip(pageNumber * pageSize).Take(pageSize).ToList();
            }

            public override List<object> ExtraParameters { get; set; }

            public override int GetIndex(string item) { return Items().IndexOf(item); }
        }

        // Builds a collection in a domain whose config file sets DataRetrievalPageSize, as the program's app.config does.
        public class PageSizeProbe : MarshalByRefObject
        {
            /// <summary>
            /// Builds a collection and returns the page size it chose. Through a proxy this runs in
            /// another AppDomain and reads that domain's configuration.
            /// </summary>
            public int PageSize() { return new PagedCollection<string>(new NamesProvider(1)).PageSize; }
        }

        // Reads the item (the page is held back meanwhile, so this gives what is shown before it arrives: "before"),
        // lets the page come and gives the item read once PageLoaded was raised.
        private static string Fetch(PagedCollection<string> pc, int index, out string before)
        {
            var provider = (NamesProvider)pc.ItemsProvider;
            using (var loaded = new ManualResetEventSlim())
            {
                EventHandler<PageLoadedEventArgs> onLoaded = (s, e) => loaded.Set();
                // Holds the page back again, so the read below cannot find it loaded.
                provider.Release.Reset();
                pc.PageLoaded += onLoaded;
                try
                {
                    before = pc[index];
                    provider.Release.Set();
                    // A timeout of 10 seconds makes a lost PageLoaded fail the test instead of
                    // hanging it.
                    Assert.True(loaded.Wait(10000));
                }
                finally
                {
                    pc.PageLoaded -= onLoaded;
                }
                // Reads again once the page is in the collection.
                return pc[index];
            }
        }

        [Fact]
        public void ItemOfAnUnloadedPageIsFetchedAndPageLoadedRaised()
        {
            PagedCollection<string> pc = new PagedCollection<string>(new NamesProvider(2500));
            int pageLoaded = -1;
            pc.PageLoaded += (s, e) => pageLoaded = e.PageIndex;

            // Refresh gives the count at once, and no page is loaded until an item is read.
            pc.Refresh(DataRefreshReason.Default);

            Assert.Equal(2500, pc.Count);
            // With the default page size of 1000, index 1500 lies on page 1, so only that page is
            // loaded and reported.
            Assert.Equal("item1500", Fetch(pc, 1500, out string before));
            Assert.Null(before);
            Assert.Equal(1, pageLoaded);
            Assert.Equal(new[] { 1 }, pc.LoadedPages());
        }

        [Fact]
        public void SearchAndSortRefreshRecountAndReloadTheLoadedPages()
        {
            PagedCollection<string> pc = new PagedCollection<string>(new NamesProvider(2500));
            pc.Refresh(DataRefreshReason.Default);
            Assert.Equal(2500, pc.Count);
            Assert.Equal("item0", Fetch(pc, 0, out string before));
            Assert.Null(before);

            // The search "item1" matches item1, item10 to item19, item100 to item199 and item1000
            // to item1999, which is 1 + 10 + 100 + 1000 = 1111 items.
            pc.ItemsProvider.SearchString = "item1";
            pc.ItemsProvider.OrderByOptions = new[] { new OrderByOption { OrderByColumn = "Name", Option = OrderOption.DESC } };

            pc.Refresh(DataRefreshReason.Sort);

            Assert.Equal(1111, pc.Count);
            // Reversed, the filtered list starts with its last name, item1999.
            Assert.Equal("item1999", Fetch(pc, 0, out before));
        }

        [Fact]
        public void LoadedItemsAreReadWhileAnotherPageIsFetched()
        {
            var provider = new NamesProvider(2500);
            PagedCollection<string> pc = new PagedCollection<string>(provider);
            pc.Refresh(DataRefreshReason.Default);
            Assert.Equal("item0", Fetch(pc, 0, out string before));

            // Page 1 is on its way, held back inside the provider meanwhile.
            provider.Release.Reset();
            provider.Entered.Reset();
            // The indexer returns null at once and starts loading page 1, which stays held in the
            // provider.
            Assert.Null(pc[1500]);
            // Waits until the fetch is inside FetchRange, so the read below really overlaps it.
            Assert.True(provider.Entered.Wait(10000));
            string item = null;
            var reader = new Thread(() => item = pc[5]);
            reader.Start();
            // Joining within 2 seconds while page 1 is still held shows that reading a loaded item
            // does not wait for the fetch in progress.
            bool readWhileFetching = reader.Join(2000);
            provider.Release.Set();
            // Lets the held fetch finish and waits for the reader, so no thread outlives the test.
            reader.Join();

            Assert.True(readWhileFetching);
            Assert.Equal("item5", item);
        }

        [Fact]
        public void AFailedFetchIsReportedOnceAndEndsTheRequest()
        {
            // Runs once with the program's own exception type and once with a general one. Both
            // must be reported the same way.
            foreach (Exception failure in new Exception[] { new CommonException("database gone"), new InvalidOperationException("connection lost") })
            {
                var provider = new NamesProvider(2500) { Failure = failure };
                PagedCollection<string> pc = new PagedCollection<string>(provider);
                int reported = 0;
                var finished = new ManualResetEventSlim();
                pc.DataRequestExceptionOccured += (s, e) => Interlocked.Increment(ref reported);
                pc.DataRequestFinished += (s, e) => finished.Set();
                pc.Refresh(DataRefreshReason.Default);
                // Released before the read, so the fetch it starts throws straight away.
                provider.Release.Set();

                Assert.Null(pc[0]);
                Assert.True(finished.Wait(10000), failure.GetType().Name);
                Assert.Equal(1, reported);
                // After a failure, the collection reports one error, raises DataRequestFinished
                // and is no longer busy.
                Assert.False(pc.IsBusy);
            }
        }

        [Fact]
        public void ASortAskedForWhileAPageIsFetchedClearsTheLoadedPagesOnceItRuns()
        {
            var provider = new NamesProvider(2500);
            PagedCollection<string> pc = new PagedCollection<string>(provider);
            pc.Refresh(DataRefreshReason.Default);
            Assert.Equal("item0", Fetch(pc, 0, out string before));

            // The sort comes while page 1 is on its way, so it is queued and runs once the page has come.
            provider.Release.Reset();
            // Starts the page 1 fetch and leaves it held, so the sort below arrives while the
            // fetch is busy.
            Assert.Null(pc[1500]);
            provider.OrderByOptions = new[] { new OrderByOption { OrderByColumn = "Name", Option = OrderOption.DESC } };
            // In the reversed list of 2500 names, "item10" sits at index 2489, which is on page 2
            // (2489 / 1000). That is why the test waits for page 2.
            pc.SortWithSelectedItems("item10", null, DataRefreshReason.Sort, true);
            var sortedPageLoaded = new ManualResetEventSlim();
            pc.PageLoaded += (s, e) => { if (e.PageIndex == 2) sortedPageLoaded.Set(); };
            provider.Release.Set();
            Assert.True(sortedPageLoaded.Wait(10000));

            // Sorted descending, index 0 holds the last name, item2499. Reading it needs a new
            // load of page 0, which shows the pages loaded before the sort were cleared.
            Assert.Equal("item2499", Fetch(pc, 0, out before));
        }

        [Fact]
        public void PageSizeComesFromAppSettingsElseDefaults()
        {
            string config = Path.Combine(Path.GetTempPath(), "pagesize-" + Guid.NewGuid() + ".config");
            File.WriteAllText(config, "<configuration><appSettings><add key=\"DataRetrievalPageSize\" value=\"100\"/></appSettings></configuration>");
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config };
            // A separate AppDomain is what lets a different configuration file apply. This API
            // exists only on the .NET Framework.
            AppDomain domain = AppDomain.CreateDomain("pagesize", null, setup);
            try
            {
                var probe = (PageSizeProbe)domain.CreateInstanceAndUnwrap(typeof(PageSizeProbe).Assembly.FullName, typeof(PageSizeProbe).FullName);
                Assert.Equal(100, probe.PageSize());
                // Built in the test's own domain, whose configuration does not set the key here,
                // the collection uses the default of 1000.
                Assert.Equal(1000, new PageSizeProbe().PageSize());
            }
            finally
            {
                // The domain is unloaded before the file it was configured with is deleted.
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }
    }
}
