/*
 * End-to-end checks of a title's page and of playback, driven through a HostSession that takes
 * text commands such as tap, pick, answer and wait and returns the rendered screen as text for the
 * assertions to search. OpenTitle starts the API server, opens a fresh app, accepts the policy and
 * picks a home title, so the facts that use it begin on a title page. Other facts reach past the
 * UI into HistorialDAO, the API over HTTP, or Utils subscriptions. The last two call
 * Utils.ObtenerUrlMp4 and VideoInfoContent.EsMp4 directly, with no app session.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;
using ZalviTro.App.DataAccess;
using ZalviTro.App.Models;
using ZalviTro.Host;
using ZalviTro.SDK;

namespace ZalviTro.Tests
{
    /// <summary>The movie or series page (FichaPelicula) and watching (VideoDataToDisplay, VerVideoPage).</summary>
    public class FilmWatchTests
    {
        // Home's "Recientes" row, newest first: 1 is the series Crónicas de Valdemar, 5 the film Night of the Living Dead (id 4).
        static HostSession OpenTitle(int reciente)
        {
            // The server is started before the app opens, so the app's startup calls find it;
            // accepting the policy with btnAceptar is what leads to home, where the row is picked.
            AppHarness.Server();
            var s = AppHarness.Open();
            s.Execute("tap btnAceptar");
            s.Execute("pick lvRecientes " + reciente);
            return s;
        }

        /// <summary>
        /// Reads the playback position from the host's "(video at Ns)" text, so "(video at 1.62s)"
        /// gives 1.62; the invariant culture is used because the regex only allows a dot, and
        /// es-ES, set by the next fact, would read a dot differently.
        /// </summary>
        static double VideoAt(string screen) =>
            double.Parse(Regex.Match(screen, @"\(video at ([0-9.]+)s\)").Groups[1].Value, CultureInfo.InvariantCulture);

        [Fact]
        public void SerieMuestraSuTemporadaYElEpisodioVistoSeMarcaYSeProyecta()
        {
            using var s = OpenTitle(1);
            var ficha = s.Execute("show");
            // A series shows its season picker and episode list and hides the film-only play
            // button.
            Assert.Contains("Picker pickerTemporadas: \"Temporada 1\"", ficha);
            Assert.Contains("\"La llegada\"", ficha);
            Assert.Contains("SfButton btnVerPelicula (hidden)", ficha);

            // Picking the first episode opens its play options, which offer other servers.
            var popup = s.Execute("pick lvCapitulos 0");
            Assert.Contains("SfButton btnMasOpciones: \"Otros Servidores\"", popup);
            Assert.Contains("dialog: picker \"Servidores disponibles\" [Servidor 2]", s.Execute("tap btnMasOpciones"));
            s.Execute("answer Cancelar");

            // The 6 s wait lets the host clock run on after the cast starts, long enough for the
            // episode to come back marked "Visto" in the list.
            var proyectado = s.Execute("tap btnVerEnWebVideo") + s.Execute("wait 6");
            Assert.Contains("[cast] https://example.com/videos/valdemar-1x1.mp4 title \"Crónicas de Valdemar > La llegada\"", proyectado);
            Assert.Contains("\"La llegada\" | \"Visto\"", proyectado);
        }

        [Fact]
        public void PeliculaSeVeEnElAppYRetomaDondeQuedoConEntradaEnElHistorial()
        {
            // A phone set to Spanish, the app's own language: "1,5", not "1.5".
            var (culture, defaultCulture) = (CultureInfo.CurrentCulture, CultureInfo.DefaultThreadCurrentCulture);
            // Both the current thread's culture and the default for new threads are set, since app
            // work may run on other threads; the finally block restores both.
            CultureInfo.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("es-ES");
            try
            {
                using var s = OpenTitle(5);
                s.Execute("tap btnVerPelicula");
                s.Execute("tap btnVerAqui");
                var player = s.Execute("tap Aceptar");
                Assert.Contains("== modal 1: VerVideoPage", player);
                // from the start: the screen comes after the host's 0.8 s of quiet, and stays below the resume's 1.5 s
                Assert.True(VideoAt(player) < 1.5, player);

                // Plays for 1.5 s, then leaves the player, answering Sí to its question; the next
                // play must resume at or past that point.
                s.Execute("wait 1.5");
                s.Execute("back");
                s.Execute("answer Sí");
                s.Execute("tap btnVerPelicula");
                s.Execute("tap btnVerAqui");
                // The 10 s ceiling rejects a resume position far beyond the 1.5 s actually played.
                Assert.InRange(VideoAt(s.Execute("tap Aceptar")), 1.5, 10);

                // The DAO call runs on the thread pool and is blocked on with Result, reading the
                // history the app wrote.
                var historial = System.Threading.Tasks.Task.Run(() => new HistorialDAO().ObtenerHistorial()).Result;
                // Only one entry, though the film was played twice in a row: back-to-back plays of
                // the same video share one history row.
                Assert.Equal("Night of the Living Dead", Assert.Single(historial).titulo);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
                CultureInfo.DefaultThreadCurrentCulture = defaultCulture;
            }
        }

        [Fact]
        public void LaModalidadElegidaSeRecuerdaYOtroServidorSeAbre()
        {
            using var s = OpenTitle(5);
            s.Execute("tap btnVerPelicula");
            s.Execute("tap btnVerAqui");
            // Segment 2 selects the browser mode; confirming opens the video URL in the browser.
            s.Execute("pick SfSegmentedControl 2");
            Assert.Contains("[browser] https://example.com/videos/living-dead.mp4", s.Execute("tap Aceptar"));

            s.Execute("tap btnVerPelicula");
            s.Execute("tap btnMasOpciones");
            // Choosing another server brings the options back with segment 2 still marked by the
            // asterisk, so the mode chosen earlier was remembered.
            Assert.Contains("[2]* SfSegmentItem", s.Execute("answer Servidor 3"));
            s.Execute("pick SfSegmentedControl 1");
            // Segment 1 plays in the external player, and the example.org host shows the link came
            // from Servidor 3.
            Assert.Contains("[player] https://example.org/videos/living-dead.mp4", s.Execute("tap Aceptar"));

            s.Execute("tap btnVerPelicula");
            s.Execute("tap btnVerAqui");
            // The server stops between opening the options and confirming, so the link request
            // fails; the app must report it as a toast and not crash.
            AppHarness.StopServer();
            var sinRed = s.Execute("tap Aceptar");
            Assert.Contains("[toast] Connection refused", sinRed);
            Assert.DoesNotContain("[crash]", sinRed);
        }

        [Fact]
        public void MarcadorConSesionSeSincronizaConLaGaleriaDelUsuario()
        {
            AppHarness.Server();
            using var s = AppHarness.Open();
            s.Execute("tap btnAceptar");
            s.Execute("tap btnUserInfo");
            s.Execute("tap btnLogin");
            s.Execute("back");
            s.Execute("pick lvRecientes 5");
            using var http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{AppHarness.Port}") };
            // Reads the logged user's gallery straight from the API, bypassing the app.
            string Galeria() => http.GetStringAsync($"/api/Peliculas/ObtenerPeliculasPorUserGuid?userGuid={App.App.UserManager.LoggedUserId}").Result;

            // btnMarcador toggles: the first tap adds the film to the server-side gallery, the
            // second removes it and leaves an empty JSON array.
            Assert.Contains("[toast] Agregada a la Galería", s.Execute("tap btnMarcador"));
            // Spaces are stripped and case ignored so the match does not depend on how the server
            // formats or capitalises the JSON.
            Assert.Contains("\"peliculaid\":4", Galeria().Replace(" ", ""), StringComparison.OrdinalIgnoreCase);
            Assert.Contains("[toast] Retirada de la Galería", s.Execute("tap btnMarcador"));
            Assert.Equal("[]", Galeria());
        }

        [Fact]
        public void ReportarLinkCaidoOcultaElBotonYSuscribeAlTemaDelMes()
        {
            using var s = OpenTitle(5);
            s.Execute("tap btnReportar");
            Assert.Contains("dialog: alert \"Reportado\"", s.Execute("answer SI"));
            Assert.Contains("Button btnReportar (hidden)", s.Execute("answer OK"));
            // The topic name carries the current month and year, so the same report in another
            // month subscribes to a different topic.
            Assert.True(Utils.EstaSubscrito($"LR-{DateTime.Now:MMyyyy}-a0000000-0000-4000-8000-000000000004"));

            // btnSubscripcion toggles too: the first tap subscribes, the second unsubscribes.
            Assert.Contains("[toast] Se le notificará", s.Execute("tap btnSubscripcion"));
            Assert.Contains("[toast] Dejará de recibir", s.Execute("tap btnSubscripcion"));
        }

        [Fact]
        public void UrlDelVideoSeEmbebeConLaPosicionSoloCuandoLoPide()
        {
            var uri = new Uri("https://example.com/embed/x");
            // With NecesitaSerEmbebido set, the single result is web content: HTML that loads the
            // URL and seeks to the given 12.5 s.
            var embebido = Assert.Single(Utils.ObtenerUrlMp4(new VideoUrlResponse { UriVideo = uri, NecesitaSerEmbebido = true }, 12.5f).Result);
            Assert.Equal(Utils.TipoContenido.WebContent, embebido.TipoContenido);
            Assert.Contains("src=\"https://example.com/embed/x\"", embebido.HtmlInnerText);
            // The expected text is built by concatenating a float, which formats it with the
            // current culture.
            Assert.Contains("currentTime=" + 12.5f, embebido.HtmlInnerText);

            var directo = Assert.Single(Utils.ObtenerUrlMp4(new VideoUrlResponse { UriVideo = uri }, 12.5f).Result);
            Assert.Equal(Utils.TipoContenido.UrlVideo, directo.TipoContenido);
            Assert.Equal(uri, directo.Url);
            Assert.Null(directo.HtmlInnerText);
        }

        /// <summary>
        /// EsMp4 is true when the first URL ends in .mp4 in any letter case, is on
        /// lh3.googleusercontent.com, or is an .m3u8 stream; an .mp4 in second place does not
        /// count, and an empty list gives false.
        /// </summary>
        [Theory]
        [InlineData(true, "https://x.example/a.MP4", "https://x.example/embed/b")]
        [InlineData(true, "https://lh3.googleusercontent.com/v?id=1")]
        [InlineData(true, "https://x.example/live.m3u8")]
        [InlineData(false, "https://x.example/embed/b", "https://x.example/a.mp4")]
        [InlineData(false)]
        public void EsMp4MiraSoloElPrimerEnlace(bool esperado, params string[] urls)
        {
            var content = new VideoInfoContent { Content = urls.Select(u => new Utils.RespuestaProcesoVideo { Url = new Uri(u) }).ToList() };
            Assert.Equal(esperado, content.EsMp4);
        }
    }
}
