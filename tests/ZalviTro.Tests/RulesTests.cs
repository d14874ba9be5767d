/*
 * Checks rules the app keeps outside its screens: how often ads show, the stored reward balance,
 * topic subscriptions and the API token. The facts call the app's static members and Utils
 * directly and read results back through the host's Poll output, Preferences, or a raw HTTP
 * request carrying the token. NewDevice points ZALVITRO_DATA_DIR at a fresh temp folder so stored
 * values start empty.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xunit;
using ZalviTro.App.DataAccess;
using ZalviTro.SDK;
using ZApp = ZalviTro.App.App;

namespace ZalviTro.Tests
{
    public class RulesTests
    {
        static void NewDevice() => Environment.SetEnvironmentVariable("ZALVITRO_DATA_DIR", Directory.CreateTempSubdirectory("zalvitro-rules").FullName);

        static int Ads(ZalviTro.Host.HostSession s, string provider)
        {
            // Requests one popup ad and counts the interstitial lines for this provider in the
            // host output since the last Poll.
            ZApp.ShowPopupAd();
            return Regex.Matches(s.Poll(), Regex.Escape($"[ad] interstitial shown ({provider})")).Count;
        }

        /// <summary>A guarded route with this bearer token: 404 for an unknown title when the token is taken.</summary>
        static HttpStatusCode Guarded(string token)
        {
            using var http = new HttpClient { BaseAddress = new Uri(WSConstants.UrlEndPoint) };
            http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return http.GetAsync($"api/Peliculas/ObtenerPeli?guid={Guid.NewGuid()}").Result.StatusCode;
        }

        /// <summary>The app's token.</summary>
        static TokenData Token() => Task.Run(Utils.ConstruirToken).Result;

        [Fact]
        public void AnuncioIxreVexSiempreAppLovinUnoPorMinutoYAdFreeORestringidoNoMuestran()
        {
            AppHarness.Server();
            using var s = AppHarness.Open();
            // Drains earlier output so each Ads call counts only its own ad.
            s.Poll();
            try
            {
                ZApp.AdProviderId = 0;
                // Provider 0 shows an ad on every call, and none while AdFree or
                // RestringirVisualizacionMedia is set.
                Assert.Equal(2, Ads(s, "IxreVex") + Ads(s, "IxreVex"));
                ZApp.AdFree = true;
                Assert.Equal(0, Ads(s, "IxreVex"));
                ZApp.AdFree = false;
                ZApp.RestringirVisualizacionMedia = true;
                Assert.Equal(0, Ads(s, "IxreVex"));
                ZApp.RestringirVisualizacionMedia = false;

                ZApp.AdProviderId = 1;
                // Provider 1 shows at most one a minute: the second call shows none, and moving
                // UltimoAdKey 61 s back allows the next.
                Assert.Equal(1, Ads(s, "AppLovin"));
                Assert.Equal(0, Ads(s, "AppLovin"));
                Preferences.Set("UltimoAdKey", DateTime.Now.AddSeconds(-61));
                Assert.Equal(1, Ads(s, "AppLovin"));
            }
            finally
            {
                // Resets the shared static flags so other facts run with ads allowed.
                ZApp.AdFree = ZApp.RestringirVisualizacionMedia = false;
            }
        }

        [Fact]
        public void SaldoDePremiosSeGuardaEnElDispositivo()
        {
            NewDevice();
            ZApp.RewardManager.AsignarSaldo(3);
            ZApp.RewardManager.AsignarSaldo(0);
            ZApp.RewardManager.DescontarUnidad();
            // 3 after the first call, still 3 after assigning 0, then 2 once a unit is taken off.
            Assert.Equal(2, ZApp.RewardManager.ObtenerSaldo());
        }

        [Fact]
        public void SubscribirseAlternaElTemaSinTocarOtros()
        {
            NewDevice();
            Utils.Subscribirse("t2");
            Utils.Subscribirse("t1");
            Assert.True(Utils.EstaSubscrito("t1"));
            Assert.True(Utils.EstaSubscrito("t2"));
            // A second call on t1 unsubscribes it and leaves t2 alone.
            Utils.Subscribirse("t1");
            Assert.False(Utils.EstaSubscrito("t1"));
            Assert.True(Utils.EstaSubscrito("t2"));
        }

        [Fact]
        public void TokenVenceDosMinutosTrasLaHoraDelServidor()
        {
            AppHarness.Server();
            using var s = AppHarness.Open();
            var antes = DateTime.UtcNow;
            var t = Token();

            var jwt = new JwtSecurityTokenHandler().ReadJwtToken(t.Token);
            // Expiracion matches the JWT's exp within a second, and that lies about two minutes
            // after the request, with 110 to 125 s allowing for clock and request delay.
            Assert.Equal(t.Expiracion.ToUniversalTime(), jwt.ValidTo, TimeSpan.FromSeconds(1));
            Assert.InRange((jwt.ValidTo - antes).TotalSeconds, 110, 125);
            Assert.Equal(HttpStatusCode.NotFound, Guarded(t.Token));
        }
    }
}
