/*
 * Carries the data for one video and plays it in the mode the user picks. VerVideo is the entry
 * point: it shows an ad unless AdFree is set. For MP4 content outside WebVideo mode, it builds a
 * popup where the user picks a mode and a resolution. For other content it calls Show directly
 * with the constructor's Opcion. In the popup, the Aceptar handler writes UrlSeleccionada and
 * Opcion and then calls DoAction, which runs Show. Show registers a visit, acts on Opcion, and
 * records the video in history. The PlayerExterno and Navegador branches read UrlSeleccionada,
 * which only the Aceptar handler sets.
 */
using ZalviTro.App.Models;
using ZalviTro.App.Services;
using ZalviTro.App.Views;
using ZalviTro.SDK;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.PopupLayout;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using static ZalviTro.App.App;

namespace ZalviTro.App.DataAccess
{
    public class VideoDataToDisplay
    {
        /// <summary>
        /// A new popup replaces this field on each MP4 call of VerVideo, and the Aceptar handler
        /// dismisses the popup through it.
        /// </summary>
        private SfPopupLayout _popupLayout;

        /// <summary>
        /// The constructor sets this to true, and nothing in this class sets it back.
        /// </summary>
        public bool IsSet { get; set; }
        /// <summary>
        /// Stores every value except UrlSeleccionada, which stays null until the user accepts a
        /// choice in the popup.
        /// </summary>
        public VideoDataToDisplay(INavigation nav, VideoInfoContent content, VerVideoOpcion opcion, Guid guid, string titulo, string urlimagenportada)
        {
            Nav = nav;
            Content = content;
            Opcion = opcion;
            Guid = guid;
            Titulo = titulo;
            Urlimagenportada = urlimagenportada;
            IsSet = true;
        }
        public INavigation Nav { get; set; }
        public VideoInfoContent Content { get; private set; }
        public VerVideoOpcion Opcion { get; private set; }
        public Guid Guid { get; private set; }
        public string Titulo { get; private set; }
        public string Urlimagenportada { get; private set; }
        /// <summary>
        /// Absolute URI of the Content.Content entry at the chosen resolution index.
        /// </summary>
        public string UrlSeleccionada { get; set; }

        /// <summary>
        /// The visit is registered before any mode runs, and history is written after it. An
        /// exception from either call, or from the chosen branch, stops the later steps and reaches
        /// the caller.
        /// </summary>
        public async Task Show()
        {

            await App.PeliculasClient.RegistrarVisitaAsync(new RegistrarVisitaCommand()
            {
                PeliculaId = this.Guid
            });

            switch (Opcion)
            {
                case VerVideoOpcion.Normal:
                    var page = new VerVideoPage(this.Content, this.Guid, this.Titulo);
                    // Both handlers are attached before the modal push, so the first Appearing
                    // already hides the status bar and closing the page shows it again.
                    page.Disappearing += (o, _) => DependencyService.Get<IStatusBar>().ShowStatusBar();
                    page.Appearing += (o, _) => DependencyService.Get<IStatusBar>().HideStatusBar();
                    await Nav.PushModalAsync(page);
                    break;
                case VerVideoOpcion.WebVideo:
                    // Casts the URI of the last content entry, not the first.
                    await App.CastVideo(Content.Content.LastOrDefault()?.Url.AbsoluteUri, Titulo, Urlimagenportada);
                    break;
                case VerVideoOpcion.Descargar:
                    // The emptiness check keeps FirstOrDefault from returning null. Only URLs
                    // containing "fvs.io" or "storage.googleapis" are accepted. An fvs.io URL is
                    // replaced by its redirect target, and any other URL gets a "not available"
                    // toast.
                    if (Content.Content != null && Content.Content.Any())
                    {
                        string urlNormal = Content.Content.FirstOrDefault().Url.AbsoluteUri;
                        if (urlNormal.Contains("fvs.io") || urlNormal.Contains("storage.googleapis"))
                        {
                            if (urlNormal.Contains("fvs.io"))
                                urlNormal = await Utils.GetRedirectedUrl(urlNormal);
                        }
                        else
                        {
                            App.MensajeToast("Video no disponible para descarga :(");
                        }
                    }
                    break;
                case VerVideoOpcion.PlayerExterno:
                    // Resolves the platform implementation registered with DependencyService and
                    // hands it the selected URL.
                    DependencyService.Get<IPlayVideoIntentService>().Play(UrlSeleccionada);
                    break;
                case VerVideoOpcion.Navegador:
                    await Browser.OpenAsync(UrlSeleccionada, BrowserLaunchMode.SystemPreferred);
                    break;
            }

            // This runs for every Opcion, including Descargar when the toast is shown.
            HistorialDAO historialDAO = new HistorialDAO();
            await historialDAO.RegistrarHistorial(new HistorialDto
            {
                titulo = Titulo,
                videoguid = Guid
            });
        }

        /// <summary>
        /// Returns once the popup is shown, not when the user chooses. Errors raised inside the
        /// Aceptar handler are caught there, not here.
        /// </summary>
        public async Task VerVideo()
        {
            try
            {
                // AdFree comes from App through the static using.
                if (!AdFree)
                {
                    App.ShowPopupAd();
                }

                // Only MP4 content gives a choice of mode and resolution, and WebVideo always
                // skips the popup.
                if (Content.EsMp4 && Opcion != VerVideoOpcion.WebVideo)
                {
                    // The three icon segments are modes 0, 1 and 2. Their order must match
                    // MostrarDescripcionModalidad and the Aceptar switch.
                    var model = new ObservableCollection<SfSegmentItem>()
                    {
                            new SfSegmentItem(){ IconFont = "A", FontSize =18, FontIconFontColor = Color.FromHex("#3683e0"), FontColor = Color.FromHex("#3683e0")},
                            new SfSegmentItem(){ IconFont = "B", FontSize =18, FontIconFontColor = Color.FromHex("#3683e0"), FontColor = Color.FromHex("#3683e0") },
                            new SfSegmentItem(){ IconFont = "C", FontSize =18, FontIconFontColor = Color.FromHex("#3683e0"), FontColor = Color.FromHex("#3683e0") },
                    };

                    // Creates one segment per content entry in the same order, so the resolution
                    // control's SelectedIndex can index Content.Content directly in Aceptar.
                    var segmentosResolucion = Content.Content.Select(s => new SfSegmentItem()
                    {
                        Text = s.Label,
                        FontSize = 18,
                        FontIconFontColor = Color.FromHex("#3683e0"),
                        FontColor = Color.FromHex("#3683e0")
                    });

                    var resolucionesCollection = new ObservableCollection<SfSegmentItem>(segmentosResolucion);

                    Label textDescription = new Label
                    {
                        FontSize = 11,
                        Padding = 5,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.FillAndExpand,
                        TextColor = Color.Black
                    };

                    // Updates the shared description label. An index outside 0 to 2 leaves the
                    // previous text in place.
                    void MostrarDescripcionModalidad(int index)
                    {
                        switch (index)
                        {
                            case 0:
                                textDescription.Text = "Ver en el reproductor del app.";
                                break;
                            case 1:
                                textDescription.Text = "Ver en un reproductor externo instalado en el dispositivo.";
                                break;
                            case 2:
                                textDescription.Text = "Ver en el navegador por defecto del dispositivo.";
                                break;
                            default:
                                break;
                        }
                    }

                    var scModalidad = new SfSegmentedControl();
                    var scResolucion = new SfSegmentedControl();

                    // The description and the initial selection both come from the stored default
                    // index, so they agree when the popup opens.
                    MostrarDescripcionModalidad(App.VideoDefaultOption.ObtenerIndexDefault());
                    scModalidad.ItemsSource = model;
                    scModalidad.DisplayMode = SegmentDisplayMode.Image;
                    scModalidad.SelectedIndex = App.VideoDefaultOption.ObtenerIndexDefault();
                    scModalidad.FontIconFontFamily = "appOptions.ttf";
                    scModalidad.VisibleSegmentsCount = 3;
                    scModalidad.Margin = new Thickness(5, 5);
                    scModalidad.CornerRadius = 15;
                    scModalidad.SelectionTextColor = Color.FromHex("#FFFFFF");
                    scModalidad.SelectionChanged += delegate
                    {
                        MostrarDescripcionModalidad(scModalidad.SelectedIndex);
                    };

                    scResolucion.ItemsSource = resolucionesCollection;
                    scResolucion.DisplayMode = SegmentDisplayMode.Text;
                    scResolucion.SelectedIndex = 0;
                    // Every resolution is visible at once, with no scrolling of segments.
                    scResolucion.VisibleSegmentsCount = resolucionesCollection.Count();
                    scResolucion.Margin = new Thickness(5, 5);
                    scResolucion.CornerRadius = 15;
                    scResolucion.SelectionTextColor = Color.FromHex("#FFFFFF");

                    _popupLayout = new SfPopupLayout();
                    _popupLayout.PopupView.AnimationMode = AnimationMode.Zoom;
                    _popupLayout.PopupView.ShowHeader = false;
                    _popupLayout.PopupView.BackgroundColor = Color.LightGray;
                    // With one resolution, the resolution label and control are left out, so the
                    // popup is shorter: 176 instead of 256.
                    _popupLayout.PopupView.HeightRequest = resolucionesCollection.Count() == 1 ? 176 : 256;

                    // The template closes over controls created once, so the selections made in it
                    // are the ones the Aceptar handler reads.
                    _popupLayout.PopupView.ContentTemplate = new DataTemplate(() =>
                    {
                        var stackLayout = new StackLayout() { Spacing = 1 };
                        stackLayout.Padding = 7;
                        stackLayout.Children.Add(new Label()
                        {
                            Text = "Modalidad:",
                            FontSize = 9
                        });
                        stackLayout.Children.Add(scModalidad);
                        // With a single entry the resolution control is hidden, but its
                        // SelectedIndex of 0 still selects that entry in Aceptar.
                        if (resolucionesCollection.Count() > 1)
                        {
                            stackLayout.Children.Add(new Label()
                            {
                                Text = "Resolución:",
                                FontSize = 9
                            });
                            stackLayout.Children.Add(scResolucion);
                        }
                        stackLayout.Children.Add(textDescription);
                        return stackLayout;
                    });

                    _popupLayout.PopupView.FooterTemplate = new DataTemplate(() =>
                    {
                        StackLayout stackLayout = new StackLayout();
                        Button acceptButton = new Button() { HorizontalOptions = LayoutOptions.FillAndExpand, Text = "Aceptar", BackgroundColor = Color.FromHex("#ff7412") };
                        acceptButton.Clicked += async (i, e) =>
                        {
                            try
                            {
                                // Set before the switch because Show's PlayerExterno and Navegador
                                // branches read it. For example, with entries [720p, 360p] and
                                // index 1, the URL is the 360p one.
                                this.UrlSeleccionada = this.Content.Content[scResolucion.SelectedIndex].Url.AbsoluteUri;
                                switch (scModalidad.SelectedIndex)
                                {
                                    case 0:
                                        this.Opcion = VerVideoOpcion.Normal;
                                        await DoAction();
                                        break;
                                    case 1:
                                        this.Opcion = VerVideoOpcion.PlayerExterno;
                                        await DoAction();
                                        break;
                                    case 2:
                                        this.Opcion = VerVideoOpcion.Navegador;
                                        await DoAction();
                                        break;
                                    default:
                                        break;
                                }
                                // Runs only after DoAction returns. If Show throws, the choice is not
                                // stored and the popup stays open. VerVideo's catch does not see that
                                // exception because VerVideo has already returned: the catch below
                                // shows it.
                                App.VideoDefaultOption.SetIndexDefault(scModalidad.SelectedIndex);
                                _popupLayout.Dismiss();
                            }
                            catch (Exception ex)
                            {
                                App.MensajeToast(ex.Message);
                            }
                        };
                        stackLayout.Children.Add(acceptButton);
                        return stackLayout;
                    });

                    // Showing the popup hands control to the Aceptar button, which runs the rest
                    // of the flow.
                    _popupLayout.Show();
                    return;
                }

                // Non-MP4 content and WebVideo go straight to Show with the Opcion given to the
                // constructor.
                await DoAction();
            }
            catch (Exception e)
            {
                // Shows errors from the ad, the popup setup, or a direct Show as a toast.
                App.MensajeToast(e.Message);
            }
        }

        /// <summary>
        /// This is the shared path to Show for both the direct call and the popup's Aceptar
        /// handler.
        /// </summary>
        private async Task DoAction()
        {
            await Show();
        }
    }
}
