// Stands in for the app's own web API (not available here): the routes the ZalviTro.SDK clients call, served on loopback from data.json.
using System.Globalization;
using System.IdentityModel.Tokens.Jwt;
using System.Text;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using ZalviTro.SDK;

var b = WebApplication.CreateBuilder(args);
var cfg = b.Configuration;
var port = new Uri((cfg["urls"] ?? cfg["ZALVITRO_API_URL"] ?? "http://127.0.0.1:5080").Split(';')[0]).Port;
b.WebHost.UseUrls($"http://127.0.0.1:{port}");
var app = b.Build();

var db = JsonConvert.DeserializeObject<Db>(File.ReadAllText(cfg["ZALVITRO_DATA"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")));
var st = new State();
var s = (cfg["ZALVITRO_SERVICE_STATUS"] ?? "operational").ToLowerInvariant();
if (!new[] { "operational", "lite", "maintenance", "update", "migration" }.Contains(s)) throw new ArgumentException("ZALVITRO_SERVICE_STATUS: " + s);
var tvp = new TokenValidationParameters
{
    ValidateIssuer = false, ValidateAudience = false, RequireExpirationTime = true, ClockSkew = TimeSpan.Zero,
    ValidAlgorithms = [SecurityAlgorithms.HmacSha256],
    IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(cfg["ZALVITRO_TOKEN_KEY"] ?? WSConstants.TokenKey))
};
bool TokenOk(HttpRequest r)
{
    var h = r.Headers.Authorization.ToString();
    if (!h.StartsWith("Bearer ")) return false;
    try { return new JwtSecurityTokenHandler().ValidateToken(h[7..], tvp, out _).IsInRole("Usuario"); } catch { return false; }
}
RouteHandlerBuilder Auth(RouteHandlerBuilder rb) => rb.AddEndpointFilter(async (c, n) => TokenOk(c.HttpContext.Request) ? await n(c) : Results.Unauthorized());
var js = new JsonSerializerSettings { ContractResolver = new WireOnly() };
IResult J(object o) => o == null ? Results.NotFound() : Results.Text(JsonConvert.SerializeObject(o, js), "application/json");
async Task<T> Body<T>(HttpRequest r) => JsonConvert.DeserializeObject<T>(await new StreamReader(r.Body).ReadToEndAsync());
string Abs(HttpRequest r, string u) => u == null || u.Contains("://") ? u : $"{r.Scheme}://{r.Host}{u}";
bool Has(string s, string t) => s != null && CultureInfo.InvariantCulture.CompareInfo.IndexOf(s, t, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0;

Film Find(Guid g) => db.Peliculas.FirstOrDefault(f => f.Guid == g);
(Film F, Episode E) FindVideo(Guid g) => db.Peliculas.Select(f => (f, f.Temporadas.SelectMany(t => t.Episodios).FirstOrDefault(e => e.Guid == g)))
    .FirstOrDefault(x => x.f.Guid == g || x.Item2 != null);
long Views(Film f) => f.Vistas + st.Visitas.Count(v => v.Film == f.Id);
List<Film> Ranked(bool serie) => db.Peliculas.Where(f => f.Serie == serie).OrderByDescending(Views).ThenByDescending(f => f.Calificacion).ToList();
IEnumerable<Film> Catalog(TipoCatalogo c) => db.Peliculas.Where(f => c != TipoCatalogo.Zalvitro || f.Libre);
User UserOf(Guid? id) => id is Guid g && st.Users.TryGetValue(g, out var u) ? u : null;
bool Premium(User u) => u != null && u.Pagos.Any(p => p.FechaInicio <= DateTime.UtcNow && DateTime.UtcNow < p.FechaFin);

PeliculaSmallPreviewDTO Small(HttpRequest r, Film f, int i = 0) => new() { Guid = f.Guid, UrlFoto = new Uri(Abs(r, f.Poster)), TopIndex = i };
PeliculaPreviewDTO Preview(HttpRequest r, Film f) => new()
{
    Guid = f.Guid, PeliculaId = f.Id, Titulo = f.Titulo, Sinopsis = f.Sinopsis, UrlFoto = new Uri(Abs(r, f.Poster)), Calificacion = f.Calificacion,
    FechaEmision = f.Estreno, LibreDerechos = f.Libre, ScoreFilter = (int)Math.Round(f.Calificacion)
};
List<ServidoresopcionalDTO> Servers(List<Server> s) => s.Select(x => new ServidoresopcionalDTO { Nombre = x.Nombre, Url = x.Url }).ToList();
PeliculaDTO Full(HttpRequest r, Film f)
{
    var rank = Ranked(f.Serie).IndexOf(f) + 1;
    var rep = st.Reportes.Where(x => x.Film == f.Id).Select(x => (DateTime?)x.Fecha).LastOrDefault();
    return new()
    {
        Peliculaid = f.Id, Guidpelicula = f.Guid, Titulooriginal = f.Original ?? f.Titulo, Titulolatino = f.Titulo, Fechaestreno = f.Estreno, Anio = f.Estreno.Year,
        Duracion = f.Duracion, Pais = f.Pais, Sinopsis = f.Sinopsis, Urlimagenportada = Abs(r, f.Poster), Urlimagendestacada = Abs(r, f.Poster),
        Calificacion = f.Calificacion, Destacado = f.Destacado, Fecharegistro = f.Registro, Esserie = f.Serie, Esanime = false, Librederechos = f.Libre,
        Reproducciones = (int)Views(f), Permitirsubscripcion = true, Top = rank <= 5 ? $"Top {rank}" : null, Reportelinkcaido = rep != null, Fechareporte = rep,
        GenerosIds = f.Generos.ToList(), Generos = string.Join(", ", db.Generos.Where(g => f.Generos.Contains(g.Id)).Select(g => g.Nombre)),
        ServidoresOpcionales = Servers(f.Servidores),
        Temporadas = f.Temporadas.OrderBy(t => t.Numero).Select(t => new TemporadaDTO
        {
            Temporadaid = t.Id, Peliculaid = f.Id, Nroitem = t.Numero, Nombre = $"Temporada {t.Numero}",
            EpisodioCmds = t.Episodios.OrderBy(e => e.Numero).Select(e => new EpisodioDTO
            {
                Episodioid = e.Id, Temporadaid = t.Id, Guidepisodio = e.Guid, Nombreepisodio = e.Nombre, Nroitem = e.Numero,
                Urlposter = Abs(r, f.Poster), Servidoresopcionales = Servers(e.Servidores)
            }).ToList()
        }).ToList()
    };
}

var pel = app.MapGroup("/api/Peliculas");
pel.MapGet("/ObtenerDataInicioV2", (HttpRequest r, TipoCatalogo catalogo) =>
{
    lock (st)
    {
        var all = Catalog(catalogo).ToList();
        List<PeliculaSmallPreviewDTO> Row(IEnumerable<Film> fs) => fs.Take(10).Select(f => Small(r, f)).ToList();
        List<PeliculaSmallPreviewDTO> Top(bool serie) => Ranked(serie).Where(all.Contains).Take(5).Select((f, i) => Small(r, f, i + 1)).ToList();
        List<PeliculaSmallPreviewDTO> G(string name) => Row(all.Where(f => db.Generos.Any(g => g.Nombre == name && f.Generos.Contains(g.Id))).OrderByDescending(f => f.Registro));
        return J(new DataInicioV2Dto
        {
            Destacados = all.Where(f => f.Destacado).OrderByDescending(f => f.Registro).Select(f => Preview(r, f)).ToList(),
            Recientes = Row(all.OrderByDescending(f => f.Registro)), PelisTop = Top(false), SeriesTop = Top(true),
            Clasicos = Row(all.Where(f => f.Estreno.Year < 1970).OrderBy(f => f.Estreno)), MejoresPuntuados = Row(all.OrderByDescending(f => f.Calificacion)),
            Accion = G("Acción"), Animacion = G("Animación"), CienciaFiccion = G("Ciencia Ficción"), Comedia = G("Comedia"), Documental = G("Documental"),
            Drama = G("Drama"), Terror = G("Terror"), Guerra = G("Guerra"), Romance = G("Romance"),
            Aleatorios = Row(all.OrderBy(_ => Random.Shared.Next()))
        });
    }
});
pel.MapGet("/ObtenerPeliculasConsultaV2", (HttpRequest r, int pageIndex, int pageSize, string texto, int? anio, OrdenPeliculas? orden, TipoCatalogo? catalogo, long[] generos) =>
{
    var q = Catalog(catalogo ?? TipoCatalogo.Cuevana3).Where(f => string.IsNullOrWhiteSpace(texto) || Has(f.Titulo, texto.Trim()) || Has(f.Original, texto.Trim()))
        .Where(f => anio == null || f.Estreno.Year == anio).Where(f => generos.All(f.Generos.Contains));
    q = orden switch { OrdenPeliculas.FechaDesc => q.OrderByDescending(f => f.Estreno), OrdenPeliculas.FechaAsc => q.OrderBy(f => f.Registro), _ => q.OrderByDescending(f => f.Registro) };
    var size = Math.Clamp(pageSize, 1, 100);
    return J(new PeliculaPreviewDTODataCollection { Total = q.Count(), Items = q.Skip((Math.Max(pageIndex, 1) - 1) * size).Take(size).Select(f => Preview(r, f)).ToList() });
});
pel.MapGet("/ObtenerGeneros", (string filtro) => J(db.Generos.Where(g => string.IsNullOrEmpty(filtro) || Has(g.Nombre, filtro))
    .OrderBy(g => g.Nombre).Select(g => new GeneroDTO { Generoid = g.Id, Nombregenero = g.Nombre })));
pel.MapGet("/ObtenerPeliculasPorIdV2", (HttpRequest r, long[] ids) => J(db.Peliculas.Where(f => ids.Contains(f.Id)).Select(f => Preview(r, f))));
Auth(pel.MapGet("/ObtenerPeli", (HttpRequest r, Guid guid) => { lock (st) return J(Find(guid) is Film f ? Full(r, f) : null); }));
Auth(pel.MapGet("/ObtnerUrlVideoPorPeliculaId", (HttpRequest r, Guid guid) =>
{
    var v = FindVideo(guid);
    var url = Abs(r, v.E?.Video ?? v.F?.Video);
    return J(url == null ? null : new VideoUrlResponse { UriVideo = new Uri(url), NecesitaSerEmbebido = !new Uri(url).AbsolutePath.EndsWith(".mp4") });
}));
Auth(pel.MapGet("/ObtenerServidoresOpcionales", (Guid guid, int? temporada, int? episodio) =>
{
    var f = Find(guid);
    if (f == null || temporada == null) return J(f == null ? null : Servers(f.Servidores));
    var e = f.Temporadas.FirstOrDefault(t => t.Numero == temporada)?.Episodios.FirstOrDefault(x => x.Numero == episodio);
    return J(e == null ? null : Servers(e.Servidores));
}));
pel.MapPost("/RegistrarVisita", async (HttpRequest r) =>
{
    var v = FindVideo((await Body<RegistrarVisitaCommand>(r)).PeliculaId);
    if (v.F == null) return Results.NotFound();
    lock (st) st.Visitas.Add((v.F.Id, v.E?.Guid ?? v.F.Guid, DateTime.UtcNow));
    return J(true);
});
pel.MapPost("/UpdateUserGallery", async (HttpRequest r) =>
{
    var c = await Body<UpdateUserGalleryCommand>(r);
    lock (st)
    {
        var u = UserOf(c.UserId);
        if (u == null || db.Peliculas.All(f => f.Id != c.PeliculaId)) return Results.NotFound();
        u.Galeria.Remove(c.PeliculaId);
        if (c.Accion == TipoAccionGallery.Agregar) u.Galeria.Add(c.PeliculaId);
        return J(true);
    }
});
Auth(pel.MapPost("/ReportarLinkCaido", async (HttpRequest r) =>
{
    var f = Find((await Body<ReportarLinkCaidoCommand>(r)).PeliculaId);
    if (f == null) return Results.NotFound();
    lock (st) st.Reportes.Add((f.Id, DateTime.UtcNow));
    return J(true);
}));
pel.MapGet("/ObtenerPeliculasPorUserGuid", (HttpRequest r, Guid userGuid) =>
{
    lock (st) return J(UserOf(userGuid)?.Galeria.Select(id => Full(r, db.Peliculas.First(f => f.Id == id))).ToList());
});

var seg = app.MapGroup("/api/Seguridad");
seg.MapGet("/ObtenerEstadoServicioV2", (HttpRequest r, int version, Guid? userGuid) =>
{
    lock (st) return J(new EstadoServicioDto
    {
        Estado = s == "maintenance" ? AppServiceStatus.EnMantenimiento : s == "lite" ? AppServiceStatus.OperacionalLite : AppServiceStatus.Operacional,
        Mensajemantenimiento = s == "maintenance" ? cfg["ZALVITRO_MAINTENANCE_MESSAGE"] : null,
        Requiereactualizacion = s == "update", Versionplaystore = s == "update" ? cfg["ZALVITRO_STORE_VERSION"] ?? "999.0" : "1.0",
        Requieremigracionapk = s == "migration", Urlnuevaapk = s == "migration" ? cfg["ZALVITRO_NEW_APK_URL"] ?? "https://example.com/app-nueva.apk" : null,
        Urlbasefembedapi = Abs(r, "/api/source/"), Urlbasecuevana3providerapi = "https://example.com/embed/", Difuminarcaratulas = false, Adunitsreward = 3, PermitirSubscripciones = true, AdProviderId = 1,
        BannedAdSources = ["ads.example.com"], AdsFree = Premium(UserOf(userGuid))
    });
});
seg.MapGet("/ObtenerFechaServidor", () => J(new FechaServidorDto { FechaHora = DateTime.UtcNow }));
seg.MapGet("/ObtenerInfoUsuario", (Guid userGuid) =>
{
    lock (st)
    {
        var u = UserOf(userGuid);
        var now = DateTime.UtcNow;
        return J(u == null ? null : new UserInfoDTO
        {
            Name = u.Nombre, Email = u.Email, AccesoPremium = Premium(u),
            HistorialPagos = u.Pagos.OrderByDescending(p => p.FechaRegistro).Select(p => new UserPaymentInfo
            {
                Identificador = p.Id, FechaRegistro = p.FechaRegistro, FechaInicio = p.FechaInicio, FechaFin = p.FechaFin, Total = p.Total, BraintreeId = p.Ref,
                Type = p.Type, Moneda = db.Servicio.Moneda, Vigente = p.FechaInicio <= now && now < p.FechaFin, Expirado = now >= p.FechaFin,
                DiasRestantes = Math.Max(0, (int)Math.Ceiling((p.FechaFin - now).TotalDays))
            }).ToList()
        });
    }
});
seg.MapGet("/ObtenerServicioAdsFree", (Guid? userGuid) => J(new ServicioInfoDto
{
    ServicioId = db.Servicio.Id, NombreServicio = db.Servicio.Nombre, DescripcionServicio = db.Servicio.Descripcion, Subtotal = db.Servicio.Subtotal,
    Taxes = db.Servicio.Impuestos, Total = db.Servicio.Subtotal + db.Servicio.Impuestos, TermsAndConditions = db.Servicio.Terminos
}));
seg.MapPost("/AutenticarNuevoUsuario", async (HttpRequest r) =>
{
    var c = await Body<AutenticarNuevoUsuarioCommand>(r);
    if (string.IsNullOrWhiteSpace(c?.Email)) return Results.BadRequest("email");
    lock (st)
    {
        var u = st.Users.Values.FirstOrDefault(x => string.Equals(x.Email, c.Email.Trim(), StringComparison.OrdinalIgnoreCase));
        if (u == null) st.Users[(u = new User { Id = Guid.NewGuid(), Email = c.Email.Trim() }).Id] = u;
        u.Nombre = c.NombreCompleto; u.Foto = c.UrlFotoPerfil;
        foreach (var id in c.GaleriaIds ?? []) if (!u.Galeria.Contains(id) && db.Peliculas.Any(f => f.Id == id)) u.Galeria.Add(id);
        return J(u.Id);
    }
});

// Billing stand-in: a payment link leads to a page that says unpaid, and checkout answers unpaid.
Auth(app.MapPost("/api/Stripe/ObtenerLinkPago", async (HttpRequest r) =>
{
    var c = await Body<Dictionary<string, string>>(r);
    lock (st)
        return UserOf(Guid.TryParse(c?.GetValueOrDefault("userid"), out var g) ? g : null) == null || c.GetValueOrDefault("idServicio") != db.Servicio.Id.ToString()
            ? Results.NotFound() : Results.Text(Abs(r, $"/billing/{g}"));
}));
app.MapGet("/billing/{user}", (Guid user) => Results.Content("<html><body><p>Pago no realizado: este servidor de pruebas no cobra.</p></body></html>", "text/html"));
Auth(app.MapPost("/api/Payment/Checkout", async (HttpRequest r) =>
{
    var c = await Body<RegistrarPagoCommand>(r);
    lock (st)
    {
        var u = UserOf(c.UserId);
        if (u == null || c.ServicioId != db.Servicio.Id) return Results.NotFound();
        if (!st.PagoDeTest.Remove(u.Id)) return J(new PaymentStatus { Success = false, Message = "Pago no realizado" });
        var start = u.Pagos.Select(p => p.FechaFin).Append(DateTime.UtcNow).Max();
        u.Pagos.Add(new Payment(Guid.NewGuid(), DateTime.UtcNow, start, start.AddDays(db.Servicio.Dias), (double)c.Total, c.Nonce, c.Type));
        return J(new PaymentStatus { Success = true, Message = "Pago registrado" });
    }
}));
// Test-only (off unless ZALVITRO_TEST_BILLING=1): a test's own call makes that user's next checkout paid.
if (cfg["ZALVITRO_TEST_BILLING"] == "1")
    app.MapPost("/test/billing/paid", (Guid userGuid) => { lock (st) st.PagoDeTest.Add(userGuid); return Results.Ok(); });

var png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
app.MapGet("/media/poster/{name}", (string name) => Results.File(png, "image/png"));
app.Run();

// Writes only the DTOs' [JsonProperty] members, leaving out their display-only properties.
class WireOnly : Newtonsoft.Json.Serialization.DefaultContractResolver
{
    protected override IList<Newtonsoft.Json.Serialization.JsonProperty> CreateProperties(Type t, MemberSerialization m) =>
        base.CreateProperties(t, m).Where(p => p.AttributeProvider.GetAttributes(typeof(JsonPropertyAttribute), true).Count > 0).ToList();
}
class Db { public List<Genre> Generos = []; public List<Film> Peliculas = []; public Service Servicio; }
class Genre { public long Id; public string Nombre; }
class Server { public string Nombre, Url; }
class Film
{
    public long Id, Vistas; public Guid Guid; public string Titulo, Original, Pais, Sinopsis, Poster, Video;
    public DateTime Estreno, Registro; public int Duracion; public double Calificacion; public bool Destacado, Libre, Serie;
    public long[] Generos = []; public List<Server> Servidores = []; public List<Season> Temporadas = [];
}
class Season { public long Id; public int Numero; public List<Episode> Episodios = []; }
class Episode { public long Id; public int Numero; public Guid Guid; public string Nombre, Video; public List<Server> Servidores = []; }
class Service { public long Id, Dias; public string Nombre, Descripcion, Moneda, Terminos; public decimal Subtotal, Impuestos; }
record Payment(Guid Id, DateTime FechaRegistro, DateTime FechaInicio, DateTime FechaFin, double Total, string Ref, string Type);
class User { public Guid Id; public string Email, Nombre, Foto; public List<long> Galeria = []; public List<Payment> Pagos = []; }
class State
{
    public Dictionary<Guid, User> Users = [];
    public List<(long Film, Guid Video, DateTime Fecha)> Visitas = [];
    public List<(long Film, DateTime Fecha)> Reportes = [];
    public HashSet<Guid> PagoDeTest = [];
}
