/*
 * Defines the default page timeout, in seconds, and property-name strings for change
 * notifications.
 */
namespace DataVirtualization
{
    public static class DataVirtualizationConstant
    {
        public const int DEFAULT_PAGE_TIME_OUT = 30;

        public const string ActualItemsCount =  "ActualItemsCount";

        public const string IsBusy = "IsBusy";
    }
}
