/*
 * Exercises home and browse/search through the host with the same text commands as the other
 * classes. Most facts run against the server's stock data; ServerWithData writes an edited copy of
 * the stubs data.json to a temp folder, points ZALVITRO_DATA at it only while the server starts,
 * and returns a Stop whose Dispose stops that server, so a using block scopes the edited data to
 * one fact. Facts that need a network failure stop the server mid-session and start it again
 * before retrying.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

namespace ZalviTro.Tests
{
    /// <summary>Home (StartPage) and browse/search (Index), through the host as a person uses them.</summary>
    public class HomeSearchTests
    {
        /// <summary>Starts the API stand-in on a copy of data.json changed by `edit`; disposing stops it.</summary>
        static IDisposable ServerWithData(Action<JsonNode> edit)
        {
            // Walks up from the output folder to the one holding ZalviTro.sln, where the stubs
            // folder lives.
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "ZalviTro.sln"))) dir = dir.Parent;
            var data = JsonNode.Parse(File.ReadAllText(Path.Combine(dir.FullName, "stubs", "ApiServer", "data.json")));
            edit(data);
            var file = Path.Combine(Directory.CreateTempSubdirectory("zalvitro-test").FullName, "data.json");
            File.WriteAllText(file, data.ToJsonString());
            Environment.SetEnvironmentVariable("ZALVITRO_DATA", file);
            // The running server is stopped first so the new one loads the edited file; the
            // variable is cleared in finally, even if the start throws, so later Server calls load
            // stock data.
            AppHarness.StopServer();
            try { AppHarness.Server(); } finally { Environment.SetEnvironmentVariable("ZALVITRO_DATA", null); }
            return new Stop();
        }

        sealed class Stop : IDisposable { public void Dispose() => AppHarness.StopServer(); }

        [Fact]
        public void InicioMuestraLasQuinceFilasYLlevaALaFichaInfoYPerfil()
        {
            AppHarness.Server();
            using var s = AppHarness.Open();

            var inicio = s.Execute("tap btnAceptar");

            Assert.Contains("[1] \"El maquinista de la General\"", inicio);
            // Counts list views that render an item [0], so all 15 home rows must have content.
            Assert.Equal(15, Regex.Matches(inicio, @"SfListView lv\w+\n\s+\[0\]").Count);
            Assert.Contains("Frame pMantenimiento (hidden)", inicio);
            // A lvDrama row opens its title page; back returns home for the next check.
            Assert.Contains("El faro del sur", s.Execute("pick lvDrama 1"));
            s.Execute("back");
            Assert.Contains("locomotora robada", s.Execute("pick rotator 1"));
            s.Execute("back");
            Assert.Contains("modal 1: InfoPage", s.Execute("tap btnInfo"));
            s.Execute("back");
            Assert.Contains("modal 1: UserProfilePage", s.Execute("tap btnUserInfo"));
        }

        [Fact]
        public void InicioSinConexionOfreceReintentarYSinDramaMuestraMantenimiento()
        {
            AppHarness.Server();
            using (var s = AppHarness.Open())
            {
                // The server stops after the app opens but before the policy is accepted, so
                // loading home fails.
                AppHarness.StopServer();
                var caido = s.Execute("tap btnAceptar");
                Assert.Contains("[toast] No se pudo conectar", caido);
                Assert.Contains("Button btnReintentar: \"Reintentar\"", caido);
                Assert.Contains("StackLayout pContenido (hidden)", caido);
                // The search tab fails too, reporting the error as a toast without a crash.
                var buscar = s.Execute("tab 1");
                Assert.Contains("[toast] Connection refused", buscar);
                Assert.DoesNotContain("[crash]", buscar);
                s.Execute("tab 0");

                // With the server back, Reintentar hides itself and home loads again with Crónicas
                // de Valdemar at item 0.
                AppHarness.Server();
                var reintento = s.Execute("tap btnReintentar");
                Assert.Contains("Button btnReintentar (hidden)", reintento);
                Assert.Contains("[0]* \"Crónicas de Valdemar\"", reintento);
            }

            // Drops genre id 6 from every film; home then hides its content and shows the
            // maintenance notice.
            using (ServerWithData(d => { foreach (var f in d["peliculas"].AsArray()) f["generos"].AsArray().Remove(f["generos"].AsArray().FirstOrDefault(g => (int)g == 6)); }))
            using (var s = AppHarness.Open())
            {
                var mantenimiento = s.Execute("tap btnAceptar");
                Assert.Contains("StackLayout pContenido (hidden)", mantenimiento);
                Assert.Contains("Estamos en mantenimiento", mantenimiento);
            }
        }

        [Fact]
        public void ElAnuncioSaleAlTercerInicioYLaCalificacionAlCuarto()
        {
            AppHarness.Server();
            // The first start, on a new device, accepts the policy; later starts reuse that device
            // with newDevice: false.
            using (var s = AppHarness.Open()) s.Execute("tap btnAceptar");
            // Each call is one more start on this device; it returns what the host showed at start
            // and closes the session.
            string Inicio() { using (AppHarness.Open(newDevice: false)) return AppHarness.Started; }

            var segundo = Inicio();
            Assert.DoesNotContain("[ad]", segundo);
            Assert.DoesNotContain("Califica esta app", segundo);
            // The third start shows the interstitial; the fourth shows no ad but asks for a
            // rating, and answering Si requests a store review.
            Assert.Contains("[ad] interstitial shown", Inicio());
            using var cuarto = AppHarness.Open(newDevice: false);
            Assert.DoesNotContain("[ad]", AppHarness.Started);
            Assert.Contains("dialog: alert \"Califica esta app\"", AppHarness.Started);
            Assert.Contains("[storereview] review requested", cuarto.Execute("answer Si"));
        }

        [Fact]
        public void BuscarPorTextoAbreLaFichaYAlVolverNoRepiteResultados()
        {
            AppHarness.Server();
            using var s = AppHarness.Open();
            s.Execute("tap btnAceptar");
            // The search tab lists all 9 titles before any text is typed.
            Assert.Contains("9 resultados", s.Execute("tab 1"));

            var nos = s.Execute("type txtBuscar nos");
            Assert.Contains("2 resultados", nos);
            Assert.Contains("[1] \"Nosferatu\"", nos);
            Assert.Contains("Transilvania", s.Execute("pick listView 1"));
            // Coming back from the title page must not add the results again: Nosferatu appears
            // once.
            var vuelta = s.Execute("back");
            Assert.Contains("AppShell > Index", vuelta);
            Assert.Single(Regex.Matches(vuelta, "\"Nosferatu\""));
        }

        [Fact]
        public void GeneroOrdenRefrescoYMarcarDeslizando()
        {
            AppHarness.Server();
            using var s = AppHarness.Open();
            s.Execute("tap btnAceptar");
            s.Execute("tab 1");

            // Picking genre 5 filters to 5 titles; picking it again clears the filter back to 9.
            Assert.Contains("5 resultados", s.Execute("pick lvCategorias 5"));
            Assert.Contains("9 resultados", s.Execute("pick lvCategorias 5"));
            // Sorting by release puts these two first, and a pull-to-refresh afterwards still
            // lists El faro del sur once.
            var orden = s.Execute("tap btnordernar");
            Assert.Contains("Ordenado por estreno", orden);
            Assert.Contains("[0] \"Los guardianes del bosque\"", orden);
            Assert.Contains("[1] \"El faro del sur\"", orden);
            Assert.Single(Regex.Matches(s.Execute("refresh pullToRefresh"), "\"El faro del sur\""));

            // Swiping row 0 reveals btnMarcar, which adds that title to the gallery.
            s.Execute("swipe listView 0");
            Assert.Contains("[toast] Agregada a la Galería", s.Execute("tap btnMarcar"));
            Assert.Contains("Los guardianes del bosque", s.Execute("tab 2"));
        }

        [Fact]
        public void SinResultadosElAvisoNombraLaBusquedaSoloSiHayTexto()
        {
            // Adds a genre that no film has, so picking it gives the empty-genre notice, while a
            // text search with no match names the text searched.
            using var _ = ServerWithData(d => d["generos"].AsArray().Add(new JsonObject { ["id"] = 10, ["nombre"] = "Western" }));
            using var s = AppHarness.Open();
            s.Execute("tap btnAceptar");
            s.Execute("tab 1");

            Assert.Contains("Lo siento no hay contenido por el momento", s.Execute("pick lvCategorias 9"));
            var nada = s.Execute("type txtBuscar zzzz");
            Assert.Contains("StackLayout frameResultados (hidden)", nada);
            Assert.Contains("Lo siento no hallamos nada para 'zzzz'", nada);
        }

        [Fact]
        public void DeslizarCargaPaginasYMuestraElAnuncioEnLaQuinta()
        {
            using var _ = ServerWithData(d =>
            {
                var pelis = d["peliculas"].AsArray();
                var uno = pelis[0];
                pelis.Clear();
                // 130 copies of the first film, each with its own id and a guid ending in i padded
                // to 12 digits, so i = 7 ends in 000000000007.
                for (var i = 1; i <= 130; i++)
                {
                    var f = uno.DeepClone();
                    f["id"] = i;
                    f["guid"] = $"b0000000-0000-4000-8000-{i:D12}";
                    pelis.Add(f);
                }
            });
            using var s = AppHarness.Open();
            s.Execute("tap btnAceptar");
            Assert.Contains("130 resultados", s.Execute("tab 1"));

            // Scrolling loads pages 2 to 4 with no ad; the fifth page brings the interstitial.
            for (var pagina = 2; pagina <= 4; pagina++)
                Assert.DoesNotContain("[ad]", s.Execute("scroll listView"));
            Assert.Contains("[ad] interstitial shown", s.Execute("scroll listView"));
            s.Execute("scroll listView");
            // After one more page the list is exhausted and a further scroll does nothing.
            Assert.Contains("nothing happened", s.Execute("scroll listView"));
            var lista = s.Execute("show listView");
            // Indexes start at 0, so 130 titles end at [129].
            Assert.Contains("[129]", lista);
            Assert.DoesNotContain("[130]", lista);
        }
    }
}
