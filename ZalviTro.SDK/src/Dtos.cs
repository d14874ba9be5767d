/*
 * Data contracts for the API's JSON, bound by Json.NET: each property declared here names its wire
 * key through JsonProperty, so the C# names can change freely but the keys cannot. The enums
 * marked with StringEnumConverter travel as member names, so renaming a member breaks the contract
 * while reordering members does not. Reply types such as DataInicioV2Dto and EstadoServicioDto are
 * filled from GET responses, and the Command types are the bodies the clients POST.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace ZalviTro.SDK
{
    /// <summary>
    /// An unknown catalogo name in a reply makes Json.NET throw instead of falling back to the
    /// first member.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum TipoCatalogo
    {
        Cuevana3,
        Zalvitro
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum OrdenPeliculas
    {
        FechaRegistro,
        FechaDesc,
        FechaAsc
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum TipoAccionGallery
    {
        Agregar,
        Quitar
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum AppServiceStatus
    {
        Operacional,
        OperacionalLite,
        EnMantenimiento
    }

    /// <summary>
    /// Compact item in the home rails, with its picture address parsed into a Uri.
    /// </summary>
    public class PeliculaSmallPreviewDTO
    {
        [JsonProperty("guid")]
        public Guid Guid { get; set; }

        [JsonProperty("urlFoto")]
        public Uri UrlFoto { get; set; }

        [JsonProperty("topIndex")]
        public int TopIndex { get; set; }
    }

    /// <summary>
    /// Home payload from ObtenerDataInicioV2: Destacados carries full previews and the other rails
    /// carry small previews, and a key missing from the reply leaves its collection null.
    /// </summary>
    public class DataInicioV2Dto
    {
        [JsonProperty("destacados")]
        public ICollection<PeliculaPreviewDTO> Destacados { get; set; }

        [JsonProperty("recientes")]
        public ICollection<PeliculaSmallPreviewDTO> Recientes { get; set; }

        [JsonProperty("pelisTop")]
        public ICollection<PeliculaSmallPreviewDTO> PelisTop { get; set; }

        [JsonProperty("seriesTop")]
        public ICollection<PeliculaSmallPreviewDTO> SeriesTop { get; set; }

        [JsonProperty("clasicos")]
        public ICollection<PeliculaSmallPreviewDTO> Clasicos { get; set; }

        [JsonProperty("mejoresPuntuados")]
        public ICollection<PeliculaSmallPreviewDTO> MejoresPuntuados { get; set; }

        [JsonProperty("accion")]
        public ICollection<PeliculaSmallPreviewDTO> Accion { get; set; }

        [JsonProperty("animacion")]
        public ICollection<PeliculaSmallPreviewDTO> Animacion { get; set; }

        [JsonProperty("cienciaFiccion")]
        public ICollection<PeliculaSmallPreviewDTO> CienciaFiccion { get; set; }

        [JsonProperty("comedia")]
        public ICollection<PeliculaSmallPreviewDTO> Comedia { get; set; }

        [JsonProperty("documental")]
        public ICollection<PeliculaSmallPreviewDTO> Documental { get; set; }

        [JsonProperty("drama")]
        public ICollection<PeliculaSmallPreviewDTO> Drama { get; set; }

        [JsonProperty("terror")]
        public ICollection<PeliculaSmallPreviewDTO> Terror { get; set; }

        [JsonProperty("guerra")]
        public ICollection<PeliculaSmallPreviewDTO> Guerra { get; set; }

        [JsonProperty("romance")]
        public ICollection<PeliculaSmallPreviewDTO> Romance { get; set; }

        [JsonProperty("aleatorios")]
        public ICollection<PeliculaSmallPreviewDTO> Aleatorios { get; set; }
    }

    /// <summary>
    /// One page of ObtenerPeliculasConsultaV2 results in Items, with Total sent alongside it.
    /// </summary>
    public class PeliculaPreviewDTODataCollection
    {
        [JsonProperty("items")]
        public ICollection<PeliculaPreviewDTO> Items { get; set; }

        [JsonProperty("total")]
        public int Total { get; set; }
    }

    /// <summary>
    /// Returned by ObtenerGeneros; Generoid is the long id that ObtenerPeliculasConsultaV2 sends as
    /// generos.
    /// </summary>
    public class GeneroDTO
    {
        [JsonProperty("generoid")]
        public long Generoid { get; set; }

        [JsonProperty("nombregenero")]
        public string Nombregenero { get; set; }
    }

    /// <summary>
    /// Reply of ObtnerUrlVideoPorPeliculaId: the video's address as a Uri, plus the
    /// NecesitaSerEmbebido flag for the caller to read.
    /// </summary>
    public class VideoUrlResponse
    {
        [JsonProperty("uriVideo")]
        public Uri UriVideo { get; set; }

        [JsonProperty("necesitaSerEmbebido")]
        public bool NecesitaSerEmbebido { get; set; }
    }

    /// <summary>
    /// Reply of ObtenerEstadoServicioV2. The nullable flags tell a missing key, read as null, apart
    /// from an explicit false, while the plain bool and int fields fall to false and 0 when absent.
    /// </summary>
    public class EstadoServicioDto
    {
        [JsonProperty("estado")]
        public AppServiceStatus Estado { get; set; }

        [JsonProperty("mensajemantenimiento")]
        public string Mensajemantenimiento { get; set; }

        [JsonProperty("requiereactualizacion")]
        public bool? Requiereactualizacion { get; set; }

        [JsonProperty("versionplaystore")]
        public string Versionplaystore { get; set; }

        [JsonProperty("requieremigracionapk")]
        public bool? Requieremigracionapk { get; set; }

        [JsonProperty("urlnuevaapk")]
        public string Urlnuevaapk { get; set; }

        [JsonProperty("urlbasefembedapi")]
        public string Urlbasefembedapi { get; set; }

        [JsonProperty("urlbasecuevana3api")]
        public string Urlbasecuevana3api { get; set; }

        [JsonProperty("urlbasecuevana3providerapi")]
        public string Urlbasecuevana3providerapi { get; set; }

        [JsonProperty("difuminarcaratulas")]
        public bool? Difuminarcaratulas { get; set; }

        [JsonProperty("adunitsreward")]
        public int? Adunitsreward { get; set; }

        [JsonProperty("permitirSubscripciones")]
        public bool PermitirSubscripciones { get; set; }

        [JsonProperty("adProviderId")]
        public int AdProviderId { get; set; }

        /// <summary>
        /// This is an ICollection, so passing it to IGlobalVariables.SetBannedAdDomains, which
        /// takes a string[], needs a conversion such as ToArray.
        /// </summary>
        [JsonProperty("bannedAdSources")]
        public ICollection<string> BannedAdSources { get; set; }

        [JsonProperty("adsFree")]
        public bool AdsFree { get; set; }
    }

    /// <summary>
    /// Json.NET sets the DateTime Kind from the text: a trailing Z gives Utc, and no offset gives
    /// Unspecified.
    /// </summary>
    public class FechaServidorDto
    {
        [JsonProperty("fechaHora")]
        public DateTime FechaHora { get; set; }
    }

    public class TokenData
    {
        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("expiracion")]
        public DateTime Expiracion { get; set; }

        [JsonProperty("success")]
        public bool Success { get; set; }
    }

    /// <summary>
    /// Reply of ObtenerInfoUsuario; HistorialPagos stays null when its key is absent.
    /// </summary>
    public class UserInfoDTO
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("accesoPremium")]
        public bool AccesoPremium { get; set; }

        [JsonProperty("historialPagos")]
        public ICollection<UserPaymentInfo> HistorialPagos { get; set; }
    }

    /// <summary>
    /// The amounts are decimal, so a value such as 4.99 keeps exact cents rather than a binary
    /// fraction.
    /// </summary>
    public class ServicioInfoDto
    {
        [JsonProperty("servicioId")]
        public long ServicioId { get; set; }

        [JsonProperty("nombreServicio")]
        public string NombreServicio { get; set; }

        [JsonProperty("descripcionServicio")]
        public string DescripcionServicio { get; set; }

        [JsonProperty("subtotal")]
        public decimal Subtotal { get; set; }

        [JsonProperty("taxes")]
        public decimal Taxes { get; set; }

        [JsonProperty("total")]
        public decimal Total { get; set; }

        [JsonProperty("termsAndConditions")]
        public string TermsAndConditions { get; set; }
    }

    /// <summary>
    /// Reply of CheckoutAsync, with a text Message beside the Success flag.
    /// </summary>
    public class PaymentStatus
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }

    /// <summary>
    /// Posted to RegistrarVisita; the film is identified by its Guid.
    /// </summary>
    public class RegistrarVisitaCommand
    {
        [JsonProperty("peliculaId")]
        public Guid PeliculaId { get; set; }
    }

    public class ReportarLinkCaidoCommand
    {
        [JsonProperty("peliculaId")]
        public Guid PeliculaId { get; set; }
    }

    /// <summary>
    /// Posted to UpdateUserGallery; unlike the other commands, this one identifies the film by a
    /// long id, and Accion goes out as Agregar or Quitar.
    /// </summary>
    public class UpdateUserGalleryCommand
    {
        [JsonProperty("accion")]
        public TipoAccionGallery Accion { get; set; }

        [JsonProperty("peliculaId")]
        public long PeliculaId { get; set; }

        [JsonProperty("userId")]
        public Guid UserId { get; set; }
    }

    /// <summary>
    /// Posted to AutenticarNuevoUsuario, whose reply is a Guid; GaleriaIds goes out as a JSON array
    /// of numeric ids.
    /// </summary>
    public class AutenticarNuevoUsuarioCommand
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("nombreCompleto")]
        public string NombreCompleto { get; set; }

        [JsonProperty("urlFotoPerfil")]
        public string UrlFotoPerfil { get; set; }

        [JsonProperty("galeriaIds")]
        public long[] GaleriaIds { get; set; }
    }

    /// <summary>The payment the drop-in UI sends to checkout: the fields of App1.ViewModels.CheckOut.</summary>
    public class RegistrarPagoCommand : App1.ViewModels.CheckOut
    {
    }
}
