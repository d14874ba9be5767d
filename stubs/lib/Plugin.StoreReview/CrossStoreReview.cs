// Stands in for Plugin.StoreReview: an app-store review request is printed, nothing is sent to a store.
using System;
using System.Threading.Tasks;

namespace Plugin.StoreReview
{
    public static class CrossStoreReview
    {
        public static bool IsSupported => true;
        public static StoreReviewImplementation Current { get; } = new StoreReviewImplementation();
    }

    public class StoreReviewImplementation
    {
        public Task RequestReview(bool testMode)
        {
            Console.WriteLine($"[storereview] review requested (testMode={testMode})");
            return Task.CompletedTask;
        }
    }
}
