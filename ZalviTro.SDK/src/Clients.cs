/*
 * Typed HTTP clients for the app's REST API. Each subclass binds one controller name, and each of
 * its methods maps one action onto ApiClientBase. The base class builds a relative
 * api/{controller}/{action} URI, sends either a GET with a query string or a POST with a JSON
 * body, and deserializes the reply with Json.NET. A non-success status becomes an ApiException
 * that carries the status and the body. The HttpClient comes from the caller, and WSConstants
 * takes the base address and the token key from environment variables, with local fallbacks.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace ZalviTro.SDK
{
    public static class WSConstants
    {
        /// <summary>
        /// TrimEnd plus one appended slash always leaves exactly one trailing slash; if this is
        /// used as a BaseAddress, a base ending in /v1/ combined with api/X keeps v1 in the path,
        /// whereas a base ending in /v1 would drop it.
        /// </summary>
        public static readonly string UrlEndPoint = (Environment.GetEnvironmentVariable("ZALVITRO_API_URL") ?? "http://127.0.0.1:5080").TrimEnd('/') + "/";

        // The key the app signs its API token with and the server checks it with (HS256 wants 32 bytes or more).
        public static readonly string TokenKey = Environment.GetEnvironmentVariable("ZALVITRO_TOKEN_KEY") ?? "zalvitro-local-development-token-signing-key";

        public static HttpClient HttpClientPelisFree { get; set; }
    }

    public class ApiException : Exception
    {
        /// <summary>
        /// The message reads like HTTP 404: followed by the raw response body, and the body is kept
        /// only in the message.
        /// </summary>
        public ApiException(int statusCode, string response)
            : base($"HTTP {statusCode}: {response}")
        {
            StatusCode = statusCode;
        }

        public int StatusCode { get; }
    }

    public abstract class ApiClientBase
    {
        private readonly HttpClient _httpClient;
        private readonly string _controller;

        protected ApiClientBase(HttpClient httpClient, string controller)
        {
            _httpClient = httpClient;
            _controller = controller;
        }

        /// <summary>
        /// Null values are dropped, so unset optional arguments vanish from the query. Non-string
        /// sequences expand to repeated pairs, for example ids {3, 7} gives ids=3&amp;ids=7, while
        /// a string stays whole rather than being split into chars. Values are formatted with the
        /// invariant culture and then escaped, and enums yield their member names.
        /// </summary>
        protected Task<T> GetAsync<T>(string action, params (string Name, object Value)[] query)
        {
            var q = query.Where(p => p.Value != null)
                .SelectMany(p => p.Value is IEnumerable e && !(p.Value is string) ? e.Cast<object>().Select(v => (p.Name, Value: v)) : new[] { p })
                .Select(p => p.Name + "=" + Uri.EscapeDataString(Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
            // When no pairs are left the URI ends in ?, which TrimEnd removes; the relative URI
            // resolves only if the HttpClient has a BaseAddress.
            return SendAsync<T>(new HttpRequestMessage(HttpMethod.Get, $"api/{_controller}/{action}?{string.Join("&", q)}".TrimEnd('?')));
        }

        protected Task<T> PostAsync<T>(string action, object body)
        {
            // The body is serialized with Json.NET as UTF-8 JSON, so the DTOs' JsonProperty names
            // decide the wire keys.
            return SendAsync<T>(new HttpRequestMessage(HttpMethod.Post, $"api/{_controller}/{action}")
            {
                Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json")
            });
        }

        private async Task<T> SendAsync<T>(HttpRequestMessage request)
        {
            // Both the request and the response are disposed, and ConfigureAwait(false) keeps
            // continuations off the caller's synchronization context. The body is read before the
            // status check so that failures carry the server's text.
            using (request)
            using (var response = await _httpClient.SendAsync(request).ConfigureAwait(false))
            {
                var json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    throw new ApiException((int)response.StatusCode, json);
                return JsonConvert.DeserializeObject<T>(json);
            }
        }
    }

    public class PeliculasClient : ApiClientBase
    {
        public PeliculasClient(HttpClient httpClient) : base(httpClient, "Peliculas") { }

        /// <summary>
        /// Enums reach the query by name, so TipoCatalogo.Zalvitro becomes catalogo=Zalvitro.
        /// </summary>
        public Task<DataInicioV2Dto> ObtenerDataInicioV2Async(TipoCatalogo catalogo) =>
            GetAsync<DataInicioV2Dto>("ObtenerDataInicioV2", ("catalogo", catalogo));

        /// <summary>
        /// A null texto or anio is left out of the query, and each genre id becomes its own generos
        /// pair.
        /// </summary>
        public Task<PeliculaPreviewDTODataCollection> ObtenerPeliculasConsultaV2Async(int pageIndex, int pageSize, string texto, int? anio, OrdenPeliculas orden, TipoCatalogo catalogo, IEnumerable<long> generos) =>
            GetAsync<PeliculaPreviewDTODataCollection>("ObtenerPeliculasConsultaV2", ("pageIndex", pageIndex), ("pageSize", pageSize), ("texto", texto), ("anio", anio), ("orden", orden), ("catalogo", catalogo), ("generos", generos));

        public Task<ICollection<GeneroDTO>> ObtenerGenerosAsync(string filtro) =>
            GetAsync<ICollection<GeneroDTO>>("ObtenerGeneros", ("filtro", filtro));

        public Task<ICollection<PeliculaPreviewDTO>> ObtenerPeliculasPorIdV2Async(IEnumerable<long> ids) =>
            GetAsync<ICollection<PeliculaPreviewDTO>>("ObtenerPeliculasPorIdV2", ("ids", ids));

        public Task<PeliculaDTO> ObtenerPeliAsync(Guid guid) =>
            GetAsync<PeliculaDTO>("ObtenerPeli", ("guid", guid));

        public Task<VideoUrlResponse> ObtnerUrlVideoPorPeliculaIdAsync(Guid guid) =>
            GetAsync<VideoUrlResponse>("ObtnerUrlVideoPorPeliculaId", ("guid", guid));

        public Task<ICollection<ServidoresopcionalDTO>> ObtenerServidoresOpcionalesAsync(Guid guid, int? temporada = null, int? episodio = null) =>
            GetAsync<ICollection<ServidoresopcionalDTO>>("ObtenerServidoresOpcionales", ("guid", guid), ("temporada", temporada), ("episodio", episodio));

        /// <summary>
        /// The reply is deserialized as object and then discarded, since only completion is
        /// returned.
        /// </summary>
        public Task RegistrarVisitaAsync(RegistrarVisitaCommand command) =>
            PostAsync<object>("RegistrarVisita", command);

        public Task UpdateUserGalleryAsync(UpdateUserGalleryCommand command) =>
            PostAsync<object>("UpdateUserGallery", command);

        public Task<bool> ReportarLinkCaidoAsync(ReportarLinkCaidoCommand command) =>
            PostAsync<bool>("ReportarLinkCaido", command);

        public Task<ICollection<PeliculaDTO>> ObtenerPeliculasPorUserGuidAsync(Guid userGuid) =>
            GetAsync<ICollection<PeliculaDTO>>("ObtenerPeliculasPorUserGuid", ("userGuid", userGuid));
    }

    public class GenerosClient : ApiClientBase
    {
        public GenerosClient(HttpClient httpClient) : base(httpClient, "Generos") { }
    }

    public class SeguridadClient : ApiClientBase
    {
        public SeguridadClient(HttpClient httpClient) : base(httpClient, "Seguridad") { }

        public Task<EstadoServicioDto> ObtenerEstadoServicioV2Async(int version, Guid? userGuid) =>
            GetAsync<EstadoServicioDto>("ObtenerEstadoServicioV2", ("version", version), ("userGuid", userGuid));

        public Task<FechaServidorDto> ObtenerFechaServidorAsync() =>
            GetAsync<FechaServidorDto>("ObtenerFechaServidor");

        public Task<UserInfoDTO> ObtenerInfoUsuarioAsync(Guid userGuid) =>
            GetAsync<UserInfoDTO>("ObtenerInfoUsuario", ("userGuid", userGuid));

        public Task<ServicioInfoDto> ObtenerServicioAdsFreeAsync(Guid? userGuid = null) =>
            GetAsync<ServicioInfoDto>("ObtenerServicioAdsFree", ("userGuid", userGuid));

        public Task<Guid> AutenticarNuevoUsuarioAsync(AutenticarNuevoUsuarioCommand command) =>
            PostAsync<Guid>("AutenticarNuevoUsuario", command);
    }

    public class PaymentClient : ApiClientBase
    {
        public PaymentClient(HttpClient httpClient) : base(httpClient, "Payment") { }

        public Task<PaymentStatus> CheckoutAsync(RegistrarPagoCommand command) =>
            PostAsync<PaymentStatus>("Checkout", command);
    }
}
