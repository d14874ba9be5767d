/*
 * Covers app start: the policy page, the page chosen for each service state the server reports,
 * retries while the server is down, the info page and FakeLogin. AppHarness.Server takes a mode
 * naming the state to report, and ZALVITRO_APP_VERSION and ZALVITRO_STORE_VERSION set the
 * installed and store versions. The version variables and App.Catalogo are put back in finally
 * blocks so later facts see the defaults.
 */
using System;
using Xunit;
using ZalviTro.App.Views;
using ZalviTro.SDK;
using AppMain = ZalviTro.App.App;

namespace ZalviTro.Tests
{
    public class StartTests
    {
        [Fact]
        public void ArranqueOperacionalLlevaALaPoliticaYAceptarlaMuestraElInicio()
        {
            AppHarness.Server();
            using (var s = AppHarness.Open())
            {
                // Started holds what the host showed when the app opened; a new device opens on
                // the policy.
                Assert.Contains("== PolicyPage ==", AppHarness.Started);
                // Rejecting explains why access is refused, and OK returns to the policy.
                Assert.Contains("No podemos permitir un acceso al rechazar los términos", s.Execute("tap btnRechazar"));
                Assert.Contains("== PolicyPage ==", s.Execute("answer OK"));

                var inicio = s.Execute("tap btnAceptar");

                Assert.Contains("AppShell > StartPage", inicio);
                Assert.Contains("Crónicas de Valdemar", inicio);
            }
            // accepted once: the next start on this device skips the policy
            using var otra = AppHarness.Open(newDevice: false);
            Assert.Contains("AppShell > StartPage", AppHarness.Started);
            Assert.DoesNotContain("PolicyPage", AppHarness.Started);
        }

        [Fact]
        public void CadaEstadoDelServicioLlevaASuPagina()
        {
            // In update mode the app shows a toast, opens the store page and stays on UpdatePage,
            // whose button opens the store again.
            AppHarness.Server("update");
            using (var s = AppHarness.Open())
            {
                Assert.Contains("[toast] Debe actualizar el aplicativo", AppHarness.Started);
                Assert.Contains("[browser] https://play.google.com/store/apps/details?id=com.zalvitro.app", AppHarness.Started);
                Assert.Contains("== UpdatePage ==", AppHarness.Started);
                Assert.Contains("[browser] https://play.google.com/store/apps/details?id=com.zalvitro.app", s.Execute("tap btnUpdate"));
            }
            // an installed version not below the store's is not sent to update
            Environment.SetEnvironmentVariable("ZALVITRO_APP_VERSION", "999.0");
            try { using (AppHarness.Open()) Assert.Contains("== PolicyPage ==", AppHarness.Started); }
            finally { Environment.SetEnvironmentVariable("ZALVITRO_APP_VERSION", null); }
            // versions compare part by part: an installed 1.10 is newer than the store's 1.9
            Environment.SetEnvironmentVariable("ZALVITRO_STORE_VERSION", "1.9");
            Environment.SetEnvironmentVariable("ZALVITRO_APP_VERSION", "1.10");
            // The server is restarted once both variables are set, so update mode is judged
            // against store version 1.9.
            try { AppHarness.StopServer(); AppHarness.Server("update"); using (AppHarness.Open()) Assert.Contains("== PolicyPage ==", AppHarness.Started); }
            finally { Environment.SetEnvironmentVariable("ZALVITRO_STORE_VERSION", null); Environment.SetEnvironmentVariable("ZALVITRO_APP_VERSION", null); }

            // Migration mode leads to RedireccionamientoPage, whose button opens the new app's
            // download link.
            AppHarness.Server("migration");
            using (var s = AppHarness.Open())
            {
                Assert.Contains("== RedireccionamientoPage ==", AppHarness.Started);
                Assert.Contains("[browser] https://example.com/app-nueva.apk", s.Execute("tap btnUpdate"));
            }

            AppHarness.Server("maintenance");
            using (AppHarness.Open())
            {
                // Maintenance mode opens MantenimientoPage with the service message.
                Assert.Contains("== MantenimientoPage ==", AppHarness.Started);
                Assert.Contains("El servicio se encuentra en mantenimiento, por favor intente más tarde", AppHarness.Started);
            }

            // lite: the free catalogue only
            AppHarness.Server("lite");
            try
            {
                using var s = AppHarness.Open();
                var inicio = s.Execute("tap btnAceptar");
                Assert.Contains("El maquinista de la General", inicio);
                Assert.DoesNotContain("Crónicas de Valdemar", inicio);
            }
            finally { AppMain.Catalogo = TipoCatalogo.Cuevana3; }
        }

        [Fact]
        public void ServidorCaidoMuestraMantenimientoYReintentaCincoVeces()
        {
            AppHarness.StopServer();
            // The retry counter is static, so it is reset for the five-attempt limit to count from
            // here.
            AppMain.IntentosReconexion = 0;
            using var s = AppHarness.Open();
            Assert.Contains("== MantenimientoPage ==", AppHarness.Started);
            Assert.Contains("Detalles: Connection refused", AppHarness.Started);

            // The first five retries each go back to IntroPage; the sixth is refused with a toast
            // and leaves Reintentar disabled.
            for (var i = 0; i < 5; i++)
                Assert.Contains("[page] IntroPage", s.Execute("tap btnReintentar"));

            var ultimo = s.Execute("tap btnReintentar");
            Assert.Contains("[toast] Máximo de intentos alcanzado", ultimo);
            Assert.DoesNotContain("IntroPage", ultimo);
            Assert.Contains("\"Reintentar\" (disabled)", ultimo);
        }

        [Fact]
        public void InfoCalificaPromocionaYLasPreguntasSeMuestran()
        {
            AppHarness.Server();
            using var s = AppHarness.Open();
            s.Execute("tap btnAceptar");

            Assert.Contains("Label dmcaDisclaimer: \"DMCA  AVISO LEGAL", s.Execute("tap btnInfo"));
            // Rating requests a store review outside test mode, and the promotion button opens a
            // store page.
            Assert.Contains("[storereview] review requested (testMode=False)", s.Execute("tap btnCalificar"));
            Assert.Contains("[browser] https://play.google.com/store/apps/details?id=com.animestream.a", s.Execute("tap btnPromocion"));
            s.Execute("back");

            s.Execute("tap btnUserInfo");
            // The FAQ opens as a WebView showing HTML.
            Assert.Contains("PreguntasFrecuentesPage ==\n  WebView web: html \"<!DOCTYPE html>", s.Execute("tap faqButton"));
        }

        [Fact]
        public void FakeLoginRechazaCredencialesMalasYAbreLaAppConLasBuenas()
        {
            // nothing in the app opens FakeLogin: it is set as MainPage, as the app's code would
            AppHarness.Server();
            using var s = AppHarness.Open();
            s.App.MainPage = new FakeLogin();
            s.Execute("type txtUsuario sa");
            s.Execute("type txtPassword otra");

            // A wrong password leaves FakeLogin on screen with an invalid-credentials toast.
            var mal = s.Execute("tap btnLogin");
            Assert.Contains("[toast] Invalid credentials", mal);
            Assert.Contains("== FakeLogin ==", mal);

            s.Execute("type txtPassword <password>");
            // With the right password the login leads to home.
            Assert.Contains("AppShell > StartPage", s.Execute("tap btnLogin"));
        }
    }
}
