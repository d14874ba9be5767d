/*
 * Runs an information page. The constructor loads the XAML, hides a promotional element when a
 * static App flag is set, and fills a label with a fixed Spanish legal notice. One click handler
 * asks for an in-app store review through the StoreReview plugin and falls back to opening the
 * store address in a browser, showing any failure as a toast. The other click handler opens a
 * fixed store listing in an external browser. The page keeps no state of its own beyond the
 * XAML-generated fields and the static App members it reads.
 */
using System;
using ZalviTro.App.Helpers.Constants;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.StoreReview;

namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InfoPage : ContentPage
    {
        public InfoPage()
        {
            // This must run first, because animeflvPromo and dmcaDisclaimer are fields that only
            // get their values while the XAML loads; touching them before this call would throw a
            // NullReferenceException.
            InitializeComponent();
            // The flag is read only once, when the page is built, so changing it later will not
            // hide or show the promo on a page that already exists.
            if (App.RestringirVisualizacionMedia)
            {
                // Hiding the element leaves it in the visual tree while removing it from layout,
                // so its click handler stays wired.
                animeflvPromo.IsVisible = false;
            }

            // The notice is set from code, not markup, and uses \r\n pairs to break it into
            // paragraphs; it replaces whatever text the XAML gave this label.
            dmcaDisclaimer.Text = "DMCA\r\n\r\nAVISO LEGAL\r\n\r\nPelisPlus " +
                                  "Max está de acuerdo con 17 USC § 512 y la Digital Millennium Copyright Act (“DMCA”). Es nuestra política responder a cualquier notificación de infracción y tomar las acciones apropiadas bajo la Digital Millennium Copyright Act (“DMCA”) y otras leyes de propiedad intelectual aplicables.\r\n\r\n1.Los enlaces que figuran en esta página web han sido encontrados en páginas de la índole de Youtube, Digiload.co, Mystream.to, Uqload.com, Fembed.com, Tu.tv, Openload.co, Bigfile.to, Streamcloud.eu, allmyvideos.net, 1fichier.com, streamin.to, hugefiles.net, powvideo.net, uptobox.com, flashx.tv, ul.to, hqq.tv, mp4upload.com, yourupload.com, nowvideo.sx, etc. Y desconocemos si los mismos tienen contratos de cesión de derechos sobre estos videos para reproducirlos, alojarlos o permitir su descarga.\r\n\r\n2.Todas las marcas aquí mencionadas y logos están registrados por sus legítimos propietarios y solamente se emplean en referencia a las mismas y con un fin de cita o comentario, de acuerdo con el articulo 32 LPI.\r\n\r\n3.No nos hacemos responsables del uso indebido que puedas hacer del contenido de nuestra página.\r\n\r\n4.En ningún caso o circunstancia se podrá responsabilizar directamente o indirectamente al propietario ni a los colaboradores del ilícito uso de la información contenida en PelisPlus Max\r\n\r\n5.Así mismo tampoco se nos podrá responsabilizar directamente o indirectamente de incorrecto uso o mala interpretación que se haga de la información y servicios incluidos. Igualmente quedara fuera de nuestra responsabilidad el material al que usted pueda acceder desde nuestros enlaces.\r\n\r\n7.Si decides permanecer en nuestro sitio web, quiere decir que has leído, comprendido y aceptas las condiciones de esta página.\r\n\r\n8.Todo el contenido ha sido exclusivamente sacado de sitios públicos de Internet, por lo que este material es considerado de libre distribución. En ningún artículo legal se menciona la prohibición de material libre por lo que esta página no infringe en ningún caso la ley. Si alguien tiene alguna duda o problema al respecto, no dude en ponerse en contacto con nosotros.\r\n\r\n9.Todo la información y programas aquí recogidos van destinados al efectivo cumplimiento de los derechos recogidos en el artículo 31 RD/1/1996 por el que se aprueba el texto refundido de la Ley de la Propiedad Intelectual (LPI) en especial referencia al artículo 31.2 LPI, y en concordancia con lo expresado en el artículo 100.2 de esta misma ley.\r\n\r\n10.Nos reservamos el derecho de vetar la entrada a cualquier sujeto a nuestra página web y a su vez se reserva el derecho de prohibir el uso de cualquier programa y/o información, en concordancia con los derechos de autor otorgados por el artículo 14 LPI.\r\n\r\n11.La visita o acceso a esta página web, que es de carácter privado y no público, exige la aceptación del presente aviso. En esta web se podrá acceder a contenidos publicados por Youtube, Tu.tv, Openload.co, Bigfile.to, Streamcloud.eu, allmyvideos.net, 1fichier.com, streamin.to, hugefiles.net, powvideo.net, uptobox.com, flashx.tv, ul.to, hqq.tv, mp4upload.com, cuevana3.io, yourupload.com, nowvideo.sx, etc. El único material que existe en la web son enlaces ha dicho contenido, facilitando únicamente su visionado. Los propietarios de Youtube, Digiload.co, Mystream.to, Uqload.com, Tu.tv, Openload.co, Bigfile.to, Streamcloud.eu, allmyvideos.net, 1fichier.com, streamin.to, hugefiles.net, powvideo.net, uptobox.com, flashx.tv, ul.to, hqq.tv, mp4upload.com, yourupload.com, nowvideo.sx, etc. son plenamente responsables de los contenidos que publiquen.\r\n\r\nPor consiguiente, PelisPlus Max ni aprueba, ni hace suyos los productos, servicios, contenidos, información, datos, opiniones archivos y cualquier clase de material existente en Youtube, Digiload.co, Mystream.to, Uqload.com, Tu.tv, Openload.co, Bigfile.to, Streamcloud.eu, allmyvideos.net, 1fichier.com, streamin.to, hugefiles.net, powvideo.net, uptobox.com, cuevana3.io, flashx.tv, ul.to, hqq.tv, mp4upload.com, yourupload.com, nowvideo.sx, etc. y no controla ni se hace responsable de la calidad, licitud, fiabilidad y utilidad de la información, contenidos y servicios existentes en Youtube, Tu.tv, Openload.co, Bigfile.to, Streamcloud.eu, allmyvideos.net, 1fichier.com, streamin.to, hugefiles.net, powvideo.net, uptobox.com, flashx.tv, ul.to, hqq.tv, mp4upload.com, yourupload.com, nowvideo.sx, etc.";
        }

        /// <summary>
        /// The handler is async void, as event handlers must be, so an exception that escaped it
        /// could not be awaited by any caller; the try/catch below covers both the review branch
        /// and the browser branch.
        /// </summary>
        private async void BtnCalificar_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // IsSupported is checked first, so on platforms without plugin support
                // CrossStoreReview.Current is never touched.
                if (CrossStoreReview.IsSupported)
                {
                    // The plugin is called with false. Whether a review prompt actually appears is
                    // left to the platform, and nothing here checks the result.
                    await CrossStoreReview.Current.RequestReview(false);
                }
                else
                {
                    // UrlTienda is used as the URI here, so it has to be an absolute address that the
                    // browser can open. SystemPreferred keeps the user inside an in-app browser
                    // where one is available.
                    await Browser.OpenAsync(AppConstants.UrlTienda, BrowserLaunchMode.SystemPreferred);    
                }
            }
            catch (Exception exception)
            {
                // Only the exception message reaches the user, through the App-level toast helper;
                // the exception type and stack trace are dropped.
                App.MensajeToast(exception.Message);
            }
        }

        /// <summary>
        /// This handler has no try/catch of its own, so a failure in OpenAsync is not turned into a
        /// toast the way BtnCalificar_OnClicked does it.
        /// </summary>
        private async void btnPromocion_Clicked(object sender, EventArgs e)
        {
            // External hands the address to the system browser or a registered app instead of an
            // in-app browser, so the user leaves this app.
            await Browser.OpenAsync("https://play.google.com/store/apps/details?id=com.animestream.a", BrowserLaunchMode.External);
        }
    }
}
