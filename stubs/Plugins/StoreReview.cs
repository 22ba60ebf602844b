// Stand-in for Plugin.StoreReview, which no registry here serves. There is no app store on this
// machine, so a review request is only counted.
using System;
using System.Threading;
using Plugin.StoreReview.Abstractions;

namespace Plugin.StoreReview
{
    public static class CrossStoreReview
    {
        private static readonly Lazy<IStoreReview> implementation = new Lazy<IStoreReview>(() => new StoreReviewImplementation());

        public static IStoreReview Current => implementation.Value;
    }

    public class StoreReviewImplementation : IStoreReview
    {
        private int requests;

        /// <summary>How many reviews were asked for.</summary>
        public int Requests => requests;

        public void RequestReview(bool testMode)
        {
            Interlocked.Increment(ref requests);
        }
    }
}

namespace Plugin.StoreReview.Abstractions
{
    public interface IStoreReview
    {
        void RequestReview(bool testMode);
    }
}
