using System;
using System.Threading;
using APICommunication;
using Xunit;
using R = APICommunication.Client.Result;

namespace Tests.Cloud
{
    // The user sign-in (OIDC code flow through SystemBrowser, refresh) against the CloudApi
    // stand-in; the opener on PATH plays the browser and its user.
    [Collection("Cloud")]
    public class SignInTests : IDisposable
    {
        private readonly CloudFixture f;

        public SignInTests(CloudFixture fixture)
        {
            f = fixture;
            // No stored session: the first sign-in of each test goes through the browser.
            Utils.RemoveGlobalData();
        }

        public void Dispose()
        {
            f.Admin("lifetime?seconds=3600");
            f.BrowserUser(null);
            Utils.RemoveGlobalData();
        }

        [Fact]
        public void RequestTokens_StoresTheUsersClaims()
        {
            f.BrowserUser("alice");
            new Client(30, "USR1", DllApi.IDType.ItemNumber, "I-USR1");
            Assert.True(DllApi.RequestTokens("USR1", "I-USR1"));

            Assert.Equal("alice", Data.Claim.NAME);
            Assert.Equal("alice@example.org", Data.Claim.EMAIL);
            Assert.InRange(Data.Claim.EXP - (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds, 3500, 3600);
            string[] stored = Utils.GetClientInfo("USR1", "I-USR1");
            Assert.Contains("USR1 | I-USR1=name=alice", stored);
            Assert.Contains("USR1 | I-USR1=email=alice@example.org", stored);
            Assert.Contains("USR1 | I-USR1=exp=" + Data.Claim.EXP, stored);
            Assert.Contains("data | =email=alice@example.org", Utils.GetClaimInfoForData());
        }

        [Fact]
        public void ExpiredAccessToken_IsRefreshedWithoutTheBrowser()
        {
            f.Admin("lifetime?seconds=2");
            f.BrowserUser("alice");
            new Client(5, "USR2", DllApi.IDType.ItemNumber, "I-USR2");
            Assert.True(DllApi.RequestTokens("USR2", "I-USR2"));
            string first = Data.Claim.ACCESS_TOKEN;
            f.Admin("lifetime?seconds=3600");
            Thread.Sleep(3000);
            Assert.True(Utils.GetClient("USR2").GetTokenExpirationTime() < 0);

            // A browser sign-in would time out now; only the refresh can succeed.
            f.BrowserUser(null);
            Assert.True(DllApi.RequestTokens("USR2", "I-USR2"));
            Assert.NotEqual(first, Data.Claim.ACCESS_TOKEN);
            Assert.True(Utils.GetClient("USR2").GetTokenExpirationTime() > 3000);
            Assert.Equal("alice", Utils.GetClient("USR2").Claim.NAME);
        }

        [Fact]
        public void LoginThatTimesOut_Gives408()
        {
            f.BrowserUser(null);
            new Client(2, "USR3", DllApi.IDType.ItemNumber, "I-USR3");
            Assert.False(DllApi.RequestTokens("USR3", "I-USR3"));
            Assert.Equal(408, Utils.GetClient("USR3").Error.HttpStatusCode);
        }

        // GetServiceStatus: a 403 (the machine holds the signed-in user's token, which the machine
        // API does not accept) renews the user's and the machine's tokens and asks once more.
        [Fact]
        public void GetServiceStatus_RetriesAfter403WithRenewedTokens()
        {
            f.BrowserUser("alice");
            new Client(30, "USR4", DllApi.IDType.ItemNumber, "I-USR4");
            Assert.True(DllApi.RequestTokens("USR4", "I-USR4"));
            f.BrowserUser(null);

            var m = f.ActivatedMachine("RTY1", true);
            Assert.Equal(Data.Claim.ACCESS_TOKEN, Utils.GetClient("RTY1").Claim.ACCESS_TOKEN);
            Assert.Equal(R.OK, m.GetServiceStatus());
            Assert.True(Utils.GetClient("RTY1").Service.Blanks);
            Assert.NotEqual(Data.Claim.ACCESS_TOKEN, Utils.GetClient("RTY1").Claim.ACCESS_TOKEN);
        }
    }
}
