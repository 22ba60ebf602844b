/*
 * Checks three parts of the geolocation client layer without a server. A client used before any
 * initialisation returns fallback values. The exception type reports no error only for its
 * NO_ERROR code and builds its message from all three constructor arguments. The reason-code table
 * can be looked up by code.
 */
using System;
using System.Linq;
using CynoTroWrapper.Wrappers;
using QuabeDor.Form;
using Xunit;

namespace App.Tests
{
    public class GeolocationContractsTests
    {
        [Fact]
        public void ClientImp_BeforeInit_FallsBack_AndPassesOtherErrorsUnchanged()
        {
            // No initialisation call comes first. Even right after SetUserId, GetUserId still
            // returns null.
            IGCClient client = new GCClientImp();
            client.SetUserId("u1");
            Assert.Null(client.GetUserId());
            Assert.Equal("", client.GetCurrentUserSessionID());
            Assert.False(client.IsMyIpServiceRunning());
            Assert.Null(client.GetReasonCode());
            // Unlike the getters above, GetCustomFields gives no fallback, and the exception
            // reaches the caller as is.
            Assert.Throws<NullReferenceException>(() => client.GetCustomFields());
        }

        [Fact]
        public void ClientException_IsNoErrorOnlyForCodeZero_AndMessageCarriesAllThree()
        {
            Assert.True(new DrareBexClientException(DrareBexClientException.NO_ERROR, "ok", false).IsNoError());
            var failed = new DrareBexClientException(7, "no location", true);
            Assert.False(failed.IsNoError());
            // The order is code, retry flag, then text, and the bool prints as True.
            Assert.Equal("code:7, needRetry: True, message: no location", failed.Message);
        }

        [Fact]
        public void ReasonCodes_AreUniqueByCode_SoSameNamedEntriesStayApart()
        {
            var codes = GCReasonCode.listReasonCodes.Select(r => r.code).ToList();
            // The count is the same before and after Distinct only if no two entries share a code,
            // so ReasonCodeWithCode can map each code to one entry.
            Assert.Equal(codes.Count, codes.Distinct().Count());
            Assert.Same(GCReasonCode.PAYMENT_INFORMATION_ADD_WITHDRAWAL_METHOD, GCReasonCode.ReasonCodeWithCode("10d"));
            Assert.Same(GCReasonCode.TRANSACTION_TRANSFER_SAME_USER, GCReasonCode.ReasonCodeWithCode("11e"));
        }
    }
}
