/*
 * Static helpers for the player and app plumbing: building a short-lived signed token, preloading
 * images, turning a video response into a playable URL or an HTML page for a web view, resolving
 * redirects, toggling push topics, probing whether a URL opens, and creating ad views.
 * ObtenerUrlMp4 returns RespuestaProcesoVideo entries. Their TipoContenido tells the caller
 * whether to play Url directly or load HtmlInnerText. GetRedirectedUrl, CheckDownloadStatus and
 * the form-posting helper return null or false on failure instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using FFImageLoading;
using FFImageLoading.Work;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Plugin.FirebasePushNotification;
using ZalviTro.SDK;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ZalviTro.App.DataAccess
{
    public static class Utils
    {
        /// <summary>
        /// Tells the caller how to present a result: UrlVideo means play Url directly, and
        /// WebContent means render HtmlInnerText in a web view.
        /// </summary>
        public enum TipoContenido
        {
            UrlVideo =0,
            WebContent=1
        }

        public class RespuestaProcesoVideo
        {
            public string Label { get; set; }
            public TipoContenido TipoContenido { get; set; }
            public Uri Url { get; set; }
            public string HtmlInnerText { get; set; }
        }

        /// <summary>
        /// Builds an HS256-signed JWT whose only claim is the role "Usuario", keyed by the UTF-8
        /// bytes of the secret stored under "TokenKey". The expiry comes from the server's clock,
        /// not the device's, so it is measured against the server's own time.
        /// </summary>
        public static async Task<TokenData> ConstruirToken()
        {
            var secret= await SecureStorage.GetAsync("TokenKey");
            var securityKey = new SymmetricSecurityKey(System.Text.Encoding.UTF8.GetBytes(secret));
            
            var credenciales = new SigningCredentials(securityKey,
                SecurityAlgorithms.HmacSha256);

            var client = new SeguridadClient(WSConstants.HttpClientPelisFree);
            // Every call makes a network round trip to fetch the server time before signing.
            var fechaServidor = await client.ObtenerFechaServidorAsync();

            // A server time of 10:00 gives an Expiracion of 10:02. That value is returned next to
            // the token so callers know when it lapses.
            var fechaExpiracion = fechaServidor.FechaHora.AddMinutes(2);
          
            var claims = new List<Claim>
            {
                new Claim(
                    ClaimTypes.Role,
                    "Usuario")
            };
            
            var securityToken = new JwtSecurityToken(
                expires: fechaExpiracion,
                signingCredentials: credenciales,
                claims: claims
            );

            var tokenHandler = new JwtSecurityTokenHandler();

            var tokenData = new TokenData
            {
                Token = tokenHandler.WriteToken(securityToken),
                Expiracion = fechaExpiracion,
                Success = true
            };
            return tokenData;
        }

        /// <summary>
        /// Downloads the image into the image cache, transformed when transformations are given.
        /// </summary>
        public static Task DescargarImagen(string url, List<ITransformation> transformaciones = null)
        {
            // A null list becomes an empty one so Transform always receives a list. PreloadAsync
            // fetches the image into the cache without binding it to any view.
            return ImageService.Instance.LoadUrl(url).Transform(transformaciones ?? new List<ITransformation>()).PreloadAsync();
        }

        /// <summary>
        /// Always returns a one-element list. When NecesitaSerEmbebido is set, the element is an
        /// HTML page whose video seeks to position; otherwise it is the URI itself as UrlVideo.
        /// Position is used only in the embedded branch. Any exception inside the try falls back to
        /// the plain URL entry.
        /// </summary>
        public static async Task <List<RespuestaProcesoVideo>> ObtenerUrlMp4(VideoUrlResponse infovideo, float position)
        {
            // UriVideo is read before the try, so a null UriVideo throws to the caller instead of
            // reaching the fallback.
            string urlVideo = infovideo.UriVideo.AbsoluteUri;
            var lstResultado=new List<RespuestaProcesoVideo>();
            try
            {
               
                if (infovideo.NecesitaSerEmbebido)
                {
                    var embedVideo=ObtenerCodigoEmbebido(urlVideo, position);
                    lstResultado.Add(embedVideo);
                    return lstResultado;
                }
                lstResultado.Add(new RespuestaProcesoVideo()
                {
                    TipoContenido = TipoContenido.UrlVideo,
                    Url = new Uri(urlVideo ?? string.Empty)
                });
                return lstResultado;
            }
            catch (Exception e)
            {
                lstResultado.Add(new RespuestaProcesoVideo()
                {
                    TipoContenido = TipoContenido.UrlVideo,
                    Url = new Uri(urlVideo ?? string.Empty)
                });
                return lstResultado;
            }
        }

        /// <summary>
        /// Wraps the URL in a borderless full-page iframe, while Url keeps the original address.
        /// </summary>
        public static RespuestaProcesoVideo ObtenerCodigoEmbebido(string url)
        {

            var innerText = $@"<html style=""margin: 0; padding: 0; overflow: hidden"">  <body style=""margin: 0; padding: 0; overflow: hidden"">   <iframe width=""100%"" height=""100%"" src=""{url}"" frameborder=""0"" scrolling=""0"" allowfullscreen></iframe>  </body> </html> ";
            return new RespuestaProcesoVideo()
            {
                TipoContenido = TipoContenido.WebContent,
                HtmlInnerText = innerText,
                Url = new Uri(url)
            };
        }

        /// <summary>
        /// Builds a page with a muted, autoplaying video. On load, toggleMute flips muted, so the
        /// video ends up unmuted, and then seeks to the saved position.
        /// </summary>
        public static RespuestaProcesoVideo ObtenerCodigoEmbebido(string url,float position)
        {
            // The placeholders {x} and {xx} are filled with string.Replace because the template's
            // script already contains braces. The position is written with the invariant culture,
            // so 12.5 stays "12.5" rather than becoming "12,5" under a Spanish locale, which
            // JavaScript would not read as a number.
            var innerText = @"<html>
                        <head>
                            <meta name=viewport content=width=device-width>          
                        </head>

                        <body style=""margin: 0;"" onload=""javascript:toggleMute()"">
                            <video id='myVideo' autoplay muted controls controlsList=""nodownload"" style=""background-color: #000;"" width=""100%"" height=""100%"">
                                <source src=""{x}"" type='video/mp4; codecs=avc1.42E01E, mp4a.40.2'>
                            </video>
                        </body>

                        </html>

                        <script>
                            function toggleMute() {

                                var video = document.getElementById(""myVideo"");

                                if (video.muted) {
                                    video.muted = false;
                                } else {
                                    video.muted = true;
                                }
                                video.currentTime={xx};
                            }
                        </script>"
            .Replace("{x}", url).Replace("{xx}", position.ToString(System.Globalization.CultureInfo.InvariantCulture));


            return new RespuestaProcesoVideo()
            {
                TipoContenido = TipoContenido.WebContent,
                HtmlInnerText = innerText,
                Url = new Uri(url)
            };
        }

        /// <summary>
        /// Maps a JSON reply carrying a numeric status and a file URI.
        /// </summary>
        public class CuevanaApiResponse
        {
            [JsonProperty("status")]
            public long Status { get; set; }

            [JsonProperty("file")]
            public Uri File { get; set; }
        }

        /// <summary>
        /// Sends a GET with automatic redirects turned off and returns the Location of a 302 Found
        /// reply as an absolute URI. Any other status, including 301 or 307, gives null. A relative
        /// Location throws on AbsoluteUri and so also ends in null.
        /// </summary>
        public static async Task<string> GetRedirectedUrl (string url) {
            try
            {
                var handler = new HttpClientHandler();
                handler.AllowAutoRedirect = false;
                string redirectedUrl = null;

                using (var client = new HttpClient(handler))
                {
                    using (HttpResponseMessage response = await client.GetAsync(url))
                    {
                        using (var content = response.Content)
                        {
                            if (response.StatusCode == HttpStatusCode.Found)
                            {
                                var header = response.Headers;
                                if (header != null && header.Location != null)
                                {

                                    redirectedUrl = header.Location.AbsoluteUri;
                                }
                            }
                        }
                    }
                }

                return redirectedUrl;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Acts as a toggle: an already subscribed topic is unsubscribed, otherwise it is
        /// subscribed. Unsupported devices get a toast and nothing changes. EstaSubscrito reads the
        /// same SubscribedTopics list.
        /// </summary>
        public static void Subscribirse(string topic)
        {
            if (!CrossFirebasePushNotification.IsSupported)
            {
                App.MensajeToast("Su dispositivo no soporta esta acción");
                return;
            }
            if (CrossFirebasePushNotification.Current.SubscribedTopics.Contains(topic))
            {
                CrossFirebasePushNotification.Current.Unsubscribe(topic);
            }
            else
            {
                CrossFirebasePushNotification.Current.Subscribe(topic);
            }
        }

       
        /// <summary>
        /// Maps the "link" field of the second reply read in ObtenerUrlGoogleStoragePelisVip.
        /// </summary>
        public class PelisVipFileInfo
        {
            [JsonProperty("link")]
            public Uri Link { get; set; }
        }

        /// <summary>
        /// Makes two form posts on one HttpClient. The first posts data.Key under the field
        /// data.Name to data.Url and finds the first "/sources/" path in the HTML reply. The second
        /// posts the "data=" value of the original URL as "link" to that path and reads a JSON
        /// link. The link is returned only if CheckDownloadStatus can open it; any failure yields
        /// null.
        /// </summary>
        private static async Task<string> ObtenerUrlGoogleStoragePelisVip(PelisVipData data)
        {
            try
            {
                using var httpClient = new HttpClient();

                var requestMessage =new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = data.Url,
                    Content = new FormUrlEncodedContent(new[]{
                        new KeyValuePair <string,string>(data.Name, data.Key)
                    })
                };
                requestMessage.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");

       
                using var response = await httpClient.SendAsync(requestMessage);
                response.EnsureSuccessStatusCode();
                var responseContent = await response.Content.ReadAsStringAsync();

                var index = responseContent.IndexOf("/sources/", StringComparison.Ordinal);
                // Takes 100 characters from the match, cuts at the first comma and drops single
                // quotes, so "/sources/abc',..." becomes "/sources/abc". If "/sources/" is
                // missing, or fewer than 100 characters remain, Substring throws and the catch
                // returns null.
                var urlresource = responseContent.Substring(index, 100).Split(',')[0].Replace("'", "");
                var parsedUrl = "https://plusvip.net" + urlresource;


                // Splits on the literal "&amp;" and then on "data=", so "...?data=XYZ&amp;b=1"
                // yields "XYZ". Without "data=", the [1] index throws and the method returns null.
                var urlSinParametros = data.Url.AbsoluteUri.Split(new []{"&amp;"},StringSplitOptions.RemoveEmptyEntries)[0];
                var linkbase64 = urlSinParametros.Split(new[] { "data=" }, StringSplitOptions.RemoveEmptyEntries)[1];
                
                requestMessage = new HttpRequestMessage
                {
                    Method = HttpMethod.Post,
                    RequestUri = new Uri(parsedUrl),
                    Content = new FormUrlEncodedContent(new[]{
                        new KeyValuePair <string,string>("link", linkbase64)
                    })
                };

                requestMessage.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
                using var googleresp = await httpClient.SendAsync(requestMessage);
                googleresp.EnsureSuccessStatusCode();

                var rawgooglecontent = await googleresp.Content.ReadAsStringAsync();
                
                var info= JsonConvert.DeserializeObject<PelisVipFileInfo>(rawgooglecontent);

                if (await CheckDownloadStatus(info.Link))
                {
                    return info.Link.AbsoluteUri;
                }
                return null;
            }
            catch (Exception e)
            {
                return null;
            }

        }

       

        /// <summary>
        /// Unsupported devices report false instead of reaching Current.
        /// </summary>
        public static bool EstaSubscrito(string topic)
        {
            if (!CrossFirebasePushNotification.IsSupported)
            {
                return false;
            }
            return CrossFirebasePushNotification.Current.SubscribedTopics.Contains(topic);
        }

        /// <summary>
        /// An extension on Uri that returns true if a response stream can be opened and false on
        /// any error. The stream is disposed at once without being read.
        /// </summary>
        public static async Task<bool> CheckDownloadStatus(this Uri url)
        {
            try
            {
                using (var client = new WebClient())
                {
                    using (await client.OpenReadTaskAsync(url))
                    {

                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// With esMrec it returns a 320-high MREC control that fills vertically. Otherwise it
        /// returns an 80-high banner whose width is copied from the main page at creation time and
        /// is not updated on later resizes.
        /// </summary>
        public static View ObtenerAnuncioBanner(bool esMrec = false)
        {
            View view=null;
            if(esMrec)
            {
                view = new AdsFb.IxreVexMrecControl() {  VerticalOptions = LayoutOptions.FillAndExpand, Margin = 0, HeightRequest = 320 }; 
            }
            else
            {
                view = new AdsFb.IxreVexBannerControl()
                {
                    VerticalOptions = LayoutOptions.Start, Margin = 0,
                    HorizontalOptions = LayoutOptions.Fill, HeightRequest = 80,
                    WidthRequest=Application.Current.MainPage.Width
            }; 
            }
           
            return view;
        }
    }

}
