using System.Collections.Generic;
using Xunit;
using ZalviTro.SDK;

namespace ZalviTro.Tests
{
    public class SdkTests
    {
        [Fact]
        public void MarcarEpisodioVisitadoCambiaSuColorYLoNotifica()
        {
            var episodio = new EpisodioDTO();
            var avisos = new List<string>();
            episodio.PropertyChanged += (s, e) => avisos.Add(e.PropertyName);

            Assert.Equal("#ffffff", episodio.Color);
            episodio.Visitado = true;

            Assert.Equal("#fff0c7", episodio.Color);
            Assert.Equal(new[] { "Visitado", "Color" }, avisos);
        }
    }
}
