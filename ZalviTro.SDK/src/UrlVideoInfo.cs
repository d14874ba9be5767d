using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;

namespace ZalviTro.SDK
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v12.0.0.0))")]
    public class UrlVideoInfo : System.ComponentModel.INotifyPropertyChanged
    {
        public bool Finalizado { get;set; }
        public string EstadoDescarga { get; set; }
        public bool Conerror { get; set; } 
        public Uri LinkArchivoRaw { get; set; } 


            private Uri _videoUrl;
            private VideoProvider _videoProvider;
            private string _titulo;
            private System.Guid _id;
            private bool _descargado;
            private bool _esEpisodio;
            private string _source;
            private PelisVipData _vipData;

            public async Task IdentificarLinks()
            {
                try
                {
                    if (Finalizado)
                    {
                        return;
                    }
                
                    if (Descargado)
                    {
                        EstadoDescarga = "Ya descargado";
                        Finalizado = true;
                        return;
                    }
                    
                    string preUrlPelishop = "https://pelisplushd.net/fembed.php?url=";
                    string url = VideoUrl.AbsoluteUri;
                    // si viene de pelishop
                    string normalizeUrl = null;
                    if (url.Contains(preUrlPelishop))
                    {
                        normalizeUrl = url.Replace(preUrlPelishop, "");
                    }
                    
                    // si viene de liju
                    else if (url.Contains("/v/"))
                    {
                        normalizeUrl = url
                            .Trim()
                            .Substring(url.IndexOf("/v/"), url.Length - url.IndexOf("/v/"))
                            .Replace("/v/", "");
                    }

                    if (!string.IsNullOrWhiteSpace(normalizeUrl))
                    {
                        HttpClientHandler handler = new HttpClientHandler();
                        using HttpClient httpClient = new HttpClient(handler);
                        httpClient.BaseAddress = new Uri("https://pelispop.net/api/source/");
                        // Crear el cuerpo de la solicitud
                        FembedCommonRequestData<string> requestBody = new FembedCommonRequestData<string>("");
                        string jsonRequestBody = Newtonsoft.Json.JsonConvert.SerializeObject(requestBody);

                        ByteArrayContent content = new ByteArrayContent(Encoding.UTF8.GetBytes(jsonRequestBody));
                        content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

                        using HttpResponseMessage httpResponse = await httpClient.PostAsync(normalizeUrl, content);
                        httpResponse.EnsureSuccessStatusCode();

                        
                        var response = Newtonsoft.Json.JsonConvert.DeserializeObject<FembedCommonResponseData>(await httpResponse.Content.ReadAsStringAsync());
                        if (response != null && response.Data.Any())
                        {
                            var link = response.Data.OrderBy(o=>o.Label).LastOrDefault();
                            
                            if (link!=null)
                            {
                                string resultado = await GetRedirectedUrl(link.File.AbsoluteUri);
                                LinkArchivoRaw = new Uri(resultado);
                                Finalizado = true;
                                Conerror = false;
                                EstadoDescarga = "Link Obtenido...";
                                OnBusquedaLinkFinalizado();
                                
                            }
                        }
                    }
                }catch (Exception e)
                {
                    EstadoDescarga = e.Message;
                    Finalizado = true;
                    Conerror = true;
                    OnBusquedaLinkFinalizado();
                }
            }

            public static async Task<string> GetRedirectedUrl(string url)
            {
                var handler = new HttpClientHandler()
                {
                    AllowAutoRedirect = false
                };

                string redirectedUrl = null;
                using (HttpClient client = new HttpClient(handler))
                {
                    using (var response = await client.GetAsync(url))
                    using (response.Content)
                    {
                        // Any redirect (301, 302, 303, 307, 308) gives its target; a direct 200 is the
                        // file itself.
                        if ((int)response.StatusCode >= 300 && (int)response.StatusCode < 400)
                        {
                            var headers = response.Headers;
                            if (headers != null && headers.Location != null)
                            {
                                redirectedUrl = headers.Location.AbsoluteUri;
                            }
                        }
                        else if (response.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            redirectedUrl = url;
                        }
                        
                        
                    }
                }
                return redirectedUrl;
            }


            public event EventHandler EstadoActualizado;

            protected virtual void OnBusquedaLinkFinalizado()
            {
                EstadoActualizado?.Invoke(this, EventArgs.Empty);
            }

            [JsonProperty("videoUrl", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
            public Uri VideoUrl
            {
                get { return _videoUrl; }
                set
                {
                    if (_videoUrl != value)
                    {
                        _videoUrl = value;
                        RaisePropertyChanged("VideoUrl");
                    }
                }
            }

            [JsonProperty("videoProvider", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
            [JsonConverter(typeof(StringEnumConverter))]
            public VideoProvider VideoProvider
            {
                get { return _videoProvider; }
                set
                {
                    if (_videoProvider != value)
                    {
                        _videoProvider = value;
                        RaisePropertyChanged("VideoProvider");
                    }
                }
            }

            [JsonProperty("titulo", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
            public string Titulo
            {
                get { return _titulo; }
                set
                {
                    if (_titulo != value)
                    {
                        _titulo = value;
                        RaisePropertyChanged("Titulo");
                    }
                }
            }

            [JsonProperty("id", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
            public System.Guid Id
            {
                get { return _id; }
                set
                {
                    if (_id != value)
                    {
                        _id = value;
                        RaisePropertyChanged("Id");
                    }
                }
            }

            /// <summary>
            /// Archivo descargado
            /// </summary>
            [JsonProperty("descargado", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
            public bool Descargado
            {
                get { return _descargado; }
                set
                {
                    if (_descargado != value)
                    {
                        _descargado = value;
                        RaisePropertyChanged("Descargado");
                    }
                }
            }

            /// <summary>
            /// Entrega un link en donde se identifica si es un episodio o no, si es episoio entrega el resultado en true
            /// </summary>
            [JsonProperty("esEpisodio", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
            public bool EsEpisodio
            {
                get { return _esEpisodio; }
                set
                {
                    if (_esEpisodio != value)
                    {
                        _esEpisodio = value;
                        RaisePropertyChanged("EsEpisodio");
                    }
                }
            }

            [JsonProperty("source", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
            public string Source
            {
                get { return _source; }
                set
                {
                    if (_source != value)
                    {
                        _source = value;
                        RaisePropertyChanged("Source");
                    }
                }
            }

            [JsonProperty("vipData", Required = Required.DisallowNull, NullValueHandling = NullValueHandling.Ignore)]
            public PelisVipData VipData
            {
                get { return _vipData; }
                set
                {
                    if (_vipData != value)
                    {
                        _vipData = value;
                        RaisePropertyChanged("VipData");
                    }
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
            {
                var handler = PropertyChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs(propertyName));
            }
    }

}
