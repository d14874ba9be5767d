using Xunit;

namespace ZalviTro.Tests
{
    public class StartTests
    {
        [Fact]
        public void ArranqueOperacionalLlevaALaPoliticaYAceptarlaMuestraElInicio()
        {
            AppHarness.Server();
            using var s = AppHarness.Open();
            Assert.Contains("== PolicyPage ==", AppHarness.Started);

            var inicio = s.Execute("tap btnAceptar");

            Assert.Contains("AppShell > StartPage", inicio);
            Assert.Contains("Crónicas de Valdemar", inicio);
        }
    }
}
