/*
 * Tests pin the rules of shared helpers: reason-code lookup, cache expiry timing, culture-aware
 * number parsing and async retry, each by calling the static helper and checking concrete results.
 */
using System;
using System.Threading.Tasks;
using QuabeDor.Form;
using SharedLayer.Helpers;
using Xunit;

namespace App.Tests
{
    public class HelpersTests
    {
        [Fact]
        public void ReasonCodeWithCode_FindsKnownCode_AndKeepsUnknownWithNullName()
        {
            Assert.Same(GCReasonCode.LOGIN, GCReasonCode.ReasonCodeWithCode("1"));
            var unknown = GCReasonCode.ReasonCodeWithCode("zz");
            Assert.Equal("zz", unknown.code);
            Assert.Null(unknown.name);
            Assert.Null(GCReasonCode.ReasonCodeWithCode(null));
        }

        [Fact]
        public void CacheExpiry_EndsPastTheNextBoundaryByOneFifth()
        {
            // From 10:07 the next 15-minute boundary is 8 minutes away; one fifth of the interval
            // (3 minutes) is added, giving 11.
            var at = new DateTime(2026, 1, 1, 10, 7, 0);
            Assert.Equal(TimeSpan.FromMinutes(11), CacheExpiryCalculator.GetNextIntervalExpiry(at, TimeSpan.FromMinutes(15)));
        }

        [Fact]
        public void SafeParse_ReadsItalianWithAComma_ElseInvariant_ElseDefault()
        {
            // A comma marks Italian format, so the dot is a thousands separator; without a comma,
            // as in "1.5", the invariant culture applies.
            Assert.Equal(1234.5m, ParserHelper.SafeParseDecimal("1.234,5"));
            Assert.Equal(1.5m, ParserHelper.SafeParseDecimal("1.5"));
            Assert.Equal(1.85, ParserHelper.SafeParseDouble("1.85"));
            Assert.Equal(7m, ParserHelper.SafeParseDecimal("abc", 7m));
            Assert.Equal(3, ParserHelper.SafeParseInt(" ", 3));
        }

        [Fact]
        public async Task Retry_RetriesThenSucceeds_OrRethrowsAfterTheLast()
        {
            int calls = 0;
            var result = await RetryHelper.ExecuteWithRetryAsync(async () =>
            {
                calls++;
                if (calls < 3) throw new InvalidOperationException();
                return await Task.FromResult(42);
            }, maxRetries: 3, initialDelayMilliseconds: 1);
            Assert.Equal(42, result);
            Assert.Equal(3, calls);

            calls = 0;
            // With maxRetries 2 the delegate runs three times, the first try plus two retries, and
            // the last exception is rethrown as its own type.
            await Assert.ThrowsAsync<TimeoutException>(() => RetryHelper.ExecuteWithRetryAsync<int>(() =>
            {
                calls++;
                throw new TimeoutException();
            }, maxRetries: 2, initialDelayMilliseconds: 1));
            Assert.Equal(3, calls);
        }
    }
}
