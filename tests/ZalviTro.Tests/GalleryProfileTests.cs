/*
 * Checks the gallery, watch history, sign-in, purchase and stored session. Each fact starts from
 * Home, which sets the Google email the host signs in with, starts the API server, opens a new
 * device and accepts the policy. Bookmark opens a home title, adds it to the gallery and goes
 * back, so later steps find it in tab 2. Several facts also read app state directly through
 * UserManager, App.AdFree or HistorialDAO, and the purchase fact drives payment results through
 * HostServices.Pay and a test route on the server.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;
using ZalviTro.App.DataAccess;
using ZalviTro.App.Models;
using ZalviTro.Host;
using UserManager = ZalviTro.App.App.UserManager;

namespace ZalviTro.Tests
{
    public class GalleryProfileTests
    {
        // A new device past the usage policy, signing in (when it does) as its own Google user.
        static HostSession Home(string email)
        {
            // Set before the app opens so sign-in uses this address; the same address on two
            // devices is the same user.
            Environment.SetEnvironmentVariable("ZALVITRO_GOOGLE_EMAIL", email);
            AppHarness.Server();
            var s = AppHarness.Open();
            s.Execute("tap btnAceptar");
            return s;
        }

        static void Bookmark(HostSession s, int reciente)
        {
            s.Execute($"pick lvRecientes {reciente}");
            Assert.Contains("Agregada a la Galería", s.Execute("tap btnMarcador"));
            s.Execute("back");
        }

        [Fact]
        public void GaleriaMuestraLoUltimoMarcadoPrimeroAbreSuFichaYElHistorial()
        {
            using var s = Home("galeria@example.com");
            // Tab 2 is the gallery, empty on a new device.
            Assert.Contains("No hay películas agregadas", s.Execute("tab 2"));
            s.Execute("tab 0");
            Bookmark(s, 0); // Los guardianes del bosque
            Bookmark(s, 3); // Nanuk, el esquimal

            var galeria = s.Execute("tab 2");
            Assert.Contains("frameNotFound (hidden)", galeria);
            Assert.Contains("Nanuk, el esquimal", galeria);
            Assert.Contains("Los guardianes del bosque", galeria);
            // The later bookmark is listed first.
            Assert.True(galeria.IndexOf("Nanuk, el esquimal") < galeria.IndexOf("Los guardianes del bosque"), galeria);

            // Row 1 is the older bookmark, so its page shows that film's synopsis.
            var ficha = s.Execute("pick listViewPopulares 1");
            Assert.Contains("FichaPelicula", ficha);
            Assert.Contains("Tres animales del bosque", ficha);
            s.Execute("back");
            Assert.Contains("HistorialPage", s.Execute("tap btnHistorial"));
        }

        [Fact]
        public void HistorialVuelveAReproducirPorCastYAqui()
        {
            using var s = Home("historial@example.com");
            s.Execute("pick lvRecientes 0");
            s.Execute("pick lvCapitulos 0");
            s.Execute("tap btnVerEnWebVideo");
            s.Execute("back");
            s.Execute("tab 2");
            // The cast episode is recorded in history as "series > episode".
            Assert.Contains("\"Los guardianes del bosque > El dique\"", s.Execute("tap btnHistorial"));

            s.Execute("pick lvHistorial 0");
            // From history an entry can be cast again, or played in the app with btnVerAqui and
            // Aceptar.
            Assert.Contains("[cast] https://example.com/videos/guardianes-1x1.mp4", s.Execute("tap btnVerEnWebVideo"));
            s.Execute("pick lvHistorial 0");
            s.Execute("tap btnVerAqui");
            Assert.Contains("VerVideoPage", s.Execute("tap Aceptar"));
        }

        [Fact]
        public void IniciarSesionSubeLaGaleriaLocalYOtroEquipoLaRecibeCerrarSesionVuelveAlInicio()
        {
            // A fresh address on each run, so gallery data left on the server by earlier runs
            // cannot appear.
            var email = $"ana.{Guid.NewGuid():N}@example.com";
            using (var s = Home(email))
            {
                Bookmark(s, 3);
                s.Execute("tap btnUserInfo");
                var perfil = s.Execute("tap btnLogin");
                Assert.Contains("Bienvenido Ana Demo", perfil);
                Assert.Contains($"Email: {email}", perfil);
                // Signing in uploads the device's local gallery, holding the Nanuk bookmark, to
                // this user.
                Assert.Contains("Frame notLogged (hidden)", perfil);
            }

            // A second new device with the same email: signing in there downloads the gallery
            // uploaded above.
            using var otro = Home(email);
            otro.Execute("tap btnUserInfo");
            otro.Execute("tap btnLogin");
            // Signing out returns to home and clears the session, while the downloaded gallery
            // stays on the device.
            Assert.Contains("AppShell > StartPage", otro.Execute("tap btnLogoff"));
            Assert.False(UserManager.IsUserLogged);
            Assert.Contains("Nanuk, el esquimal", otro.Execute("tab 2"));
            otro.Execute("tab 0");
            Assert.Contains("Frame isLogged (hidden)", otro.Execute("tap btnUserInfo"));
        }

        [Fact]
        public void CompraPideElEnlaceYElCheckoutSoloDaPremiumCuandoElPagoConsta()
        {
            using var s = Home($"compra.{Guid.NewGuid():N}@example.com");
            s.Execute("tap btnUserInfo");
            s.Execute("tap btnLogin");
            var compras = s.Execute("pick SfTabView 1");
            Assert.Contains("No haz realizado ninguna compra", compras);
            // The buy button opens the billing page for this user's id on the local server.
            Assert.Contains($"[browser] http://127.0.0.1:{AppHarness.Port}/billing/{UserManager.LoggedUserId}", s.Execute("tap btnComprar"));
            Assert.Contains("ServiceTermConditionsPage", s.Execute("tap btnTerms"));
            s.Execute("back");

            // A payment that fails shows an error alert.
            HostServices.Pay.Fail("cancelado");
            Assert.Contains("No se pudo procesar el pago.", s.Execute("wait 0.5"));
            s.Execute("answer Ok");
            // A payment that completes but is not on record at the server is refused, and the
            // award panel stays hidden, so no premium is granted.
            HostServices.Pay.Finish("nonce-1", "CreditCard");
            Assert.Contains("Pago no realizado", s.Execute("wait 0.5"));
            s.Execute("answer Ok");
            Assert.Contains("StackLayout panelAward (hidden)", s.Execute("pick SfTabView 0"));

            using (var http = new HttpClient())
                http.PostAsync($"http://127.0.0.1:{AppHarness.Port}/test/billing/paid?userGuid={UserManager.LoggedUserId}", null).Result.EnsureSuccessStatusCode();
            HostServices.Pay.Finish("nonce-2", "CreditCard");
            var pagado = s.Execute("wait 0.5");
            Assert.Contains("Pago registrado", pagado);
            Assert.Contains("¡Tu cuenta está libre de anuncios!", pagado);
            Assert.True(ZalviTro.App.App.AdFree);

            // offline: the profile tells why it has no data, and terms wait for it
            s.Execute("answer Ok");
            s.Execute("back");
            AppHarness.StopServer();
            // With the server down, opening the profile reports the connection error in an alert.
            Assert.Contains("dialog: alert \"Error\" \"Connection refused", s.Execute("tap btnUserInfo"));
            s.Execute("answer OK");
            s.Execute("pick SfTabView 1");
            var terminos = s.Execute("tap btnTerms");
            Assert.DoesNotContain("[crash]", terminos);
            Assert.Contains("== modal 1: UserProfilePage", terminos);
        }

        [Fact]
        public void HistorialSoloJuntaLaRepeticionSeguidaYDevuelveLosMasRecientes()
        {
            using var s = Home("dao@example.com");
            var dao = new HistorialDAO();
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            // Records A and A2 under one guid back to back, then B, then A3 under the first guid
            // again.
            foreach (var (g, t) in new[] { (a, "A"), (a, "A2"), (b, "B"), (a, "A3") })
                Task.Run(() => dao.RegistrarHistorial(new HistorialDto { videoguid = g, titulo = t })).Wait();

            // Newest first: A2 replaced A because they came one after the other with the same
            // guid, while A3 stays separate because B came between; with a limit of 2 only A3 and
            // B remain.
            Assert.Equal(new[] { "A3", "B", "A2" }, Task.Run(() => dao.ObtenerHistorial()).Result.Select(h => h.titulo));
            Assert.Equal(new[] { "A3", "B" }, Task.Run(() => dao.ObtenerHistorial(2)).Result.Select(h => h.titulo));
        }

        [Fact]
        public void SesionDeUsuarioSeGuardaSeCierraYUnValorRotoNoDaUsuario()
        {
            using var s = Home("sesion@example.com");
            Assert.False(UserManager.IsUserLogged);
            var id = Guid.NewGuid();
            // SetLoggedUserId stores the id and IsUserLogged follows it; ClearSession brings
            // LoggedUserId back to Guid.Empty.
            UserManager.SetLoggedUserId(id);
            Assert.True(UserManager.IsUserLogged);
            Assert.Equal(id, UserManager.LoggedUserId);
            UserManager.ClearSession();
            Assert.False(UserManager.IsUserLogged);
            Assert.Equal(Guid.Empty, UserManager.LoggedUserId);
            // A stored value under user_keyId that is not a Guid reads back as Guid.Empty rather
            // than throwing.
            Xamarin.Essentials.Preferences.Set("user_keyId", "no-es-un-guid");
            Assert.Equal(Guid.Empty, UserManager.LoggedUserId);
        }
    }
}
