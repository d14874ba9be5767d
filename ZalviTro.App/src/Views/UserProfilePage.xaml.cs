/*
 * A Xamarin.Forms profile page that shows whether a user is signed in, their premium status and
 * their payment history, and lets them sign in, sign out and buy the ad-free service. Model and
 * ServicioModel hold the server data the page binds to, and Buttons derives every panel's
 * visibility from them and from App.UserManager. Google sign-in uploads the locally saved movies,
 * then rebuilds the local store from the server's list. A purchase either opens a payment link in
 * the browser, or, when the pay service raises its success event, posts a checkout and reloads the
 * profile. App.AdFree is kept equal to the loaded premium flag.
 */
using ZalviTro.App.DataAccess;
using ZalviTro.App.Models;
using ZalviTro.App.ViewModels;
using ZalviTro.SDK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserProfilePage : ContentPage {
        UserInfoDTO _model;
        /// <summary>
        /// The setter raises OnPropertyChanged so XAML bindings against the page refresh whenever
        /// the whole profile object is replaced.
        /// </summary>
        public UserInfoDTO Model { get => _model; set { _model = value; OnPropertyChanged(nameof(Model)); } }


        ServicioInfoDto servicioModel;
        /// <summary>
        /// Stays null until an Appearing request returns. It supplies the service id for the
        /// payment link, the amounts for checkout and the terms text.
        /// </summary>
        public ServicioInfoDto ServicioModel { get => servicioModel; set { servicioModel = value; OnPropertyChanged(nameof(ServicioModel)); } }
        private readonly SeguridadClient _seguridadClient;
        private readonly PeliculasClient _peliculasClient;
        /// <summary>
        /// Logoff pops this stack, and the FAQ and terms pages are pushed modally on it.
        /// </summary>
        readonly Xamarin.Forms.INavigation nav;

        const string MerchantId = "YOUR_BRAINTREE_MERCHANT_ID";


        private BraintreeXFSample.Services.IPayService _payService;

        public UserProfilePage(Xamarin.Forms.INavigation _nav) {
            InitializeComponent();
            _seguridadClient = new SeguridadClient(WSConstants.HttpClientPelisFree);
            _peliculasClient = new PeliculasClient(WSConstants.HttpClientPelisFree);
            // Bindings resolve against the page itself, so they read its Model and ServicioModel
            // properties.
            BindingContext = this;
            // An empty profile lets Buttons read AccesoPremium and HistorialPagos before any
            // request has returned.
            Model = new UserInfoDTO();
            this.Appearing += UserProfilePage_Appearing;
            // The drop-in's result reaches the page shown now.
            _payService = DependencyService.Get<BraintreeXFSample.Services.IPayService>();
            // This subscribe is paired with the unsubscribe on Disappearing. Without the pair,
            // each appearance would add another handler and one payment result would post checkout
            // several times.
            this.Appearing += UserProfilePage_Appearing_DropUI;
            this.Disappearing += UserProfilePage_Disappearing;
            // The new-purchase control is shown only when App.PermiteSuscripciones is true.
            nuevaCompra.IsVisible = App.PermiteSuscripciones;
            this.nav = _nav;
        }

        /// <summary>
        /// async void: an exception from these awaits is shown as an alert. Buttons runs first so
        /// the logged-in and logged-out panels match the session before the profile request
        /// returns, and runs again once Model holds the server data.
        /// </summary>
        private async void UserProfilePage_Appearing(object sender, EventArgs e) {
            try {
                Buttons();
                // A signed-out user gets an empty profile, so premium reads false and the history
                // is null.
                Model = App.UserManager.IsUserLogged ? await _seguridadClient.ObtenerInfoUsuarioAsync(App.UserManager.LoggedUserId) : new UserInfoDTO();
                App.AdFree = Model.AccesoPremium;
                ServicioModel = await _seguridadClient.ObtenerServicioAdsFreeAsync();
                panelAward.IsVisible = Model.AccesoPremium;

                Buttons();
            } catch (Exception ex) {
                await DisplayAlert("Error", ex.Message, "OK");
            }
        }

        private void UserProfilePage_Appearing_DropUI(object sender, EventArgs e) {
            _payService.OnDropUISuccessful += OnDropUISuccessful;
            _payService.OnDropUIError += OnDropUIError;
        }

        private void UserProfilePage_Disappearing(object sender, EventArgs e) {
            _payService.OnDropUISuccessful -= OnDropUISuccessful;
            _payService.OnDropUIError -= OnDropUIError;
        }

        /// <summary>
        /// Touches no network and only reads the session flag and Model, so it can be called again
        /// after each change to either.
        /// </summary>
        private void Buttons() {
            isLogged.IsVisible = App.UserManager.IsUserLogged;
            notLogged.IsVisible = !App.UserManager.IsUserLogged;
            panelCompras.IsVisible = App.UserManager.IsUserLogged;
            imgBlock.IsVisible = !App.UserManager.IsUserLogged;
            panelAward.IsVisible = Model.AccesoPremium;

            // compras realizadas
            listaComprasRealizadas.IsVisible = Model.HistorialPagos != null && Model.HistorialPagos.Any();
            panelSinCompras.IsVisible = Model.HistorialPagos == null || Model.HistorialPagos.Any() == false;

            if (panelSinCompras.IsVisible) {
                // Height 0 keeps the hidden list from taking up layout space. 390 is the fixed
                // height used when it is shown.
                listaComprasRealizadas.HeightRequest = 0;
            } else {
                listaComprasRealizadas.HeightRequest = 390;
            }

        }

        private void btnLogin_Clicked(object sender, EventArgs e) {
            App.GoogleManager.Login(OnLoginComplete);
        }

        private void OnLoginComplete(GoogleUser googleUser, string message) {
            try {
                // The work runs on the main thread because it changes controls and shows alerts.
                // The outer catch covers only the scheduling call, and failures inside the lambda
                // reach the inner catch.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try {
                        MarcadoresDAO dao = new MarcadoresDAO();
                        var guardadas = await dao.ObtenerPeliculasGuardadas();
                        // The photo URL falls back to an empty string, and GaleriaIds is null when
                        // nothing is saved locally.
                        AutenticarNuevoUsuarioCommand command = new AutenticarNuevoUsuarioCommand {
                            Email = googleUser.Email,
                            NombreCompleto = googleUser.Name,
                            UrlFotoPerfil = googleUser.Picture != null ? googleUser.Picture.AbsoluteUri : string.Empty,
                            GaleriaIds = guardadas != null && guardadas.Any() ? guardadas.Select(s => s.peliculaid).ToArray() : null
                        };
                        var userid = await _seguridadClient.AutenticarNuevoUsuarioAsync(command);


                        // Clearing happens only after authentication succeeds, so a failed sign-in
                        // keeps the local bookmarks. The store is then refilled from the server,
                        // once per returned movie.
                        await dao.ClearMarcadores();

                        ICollection<PeliculaDTO> rs = await _peliculasClient.ObtenerPeliculasPorUserGuidAsync(userid);
                        if (rs != null) {
                            foreach (PeliculaDTO peli in rs) {
                                await dao.AgregarQuitarMarcador(peli.Peliculaid);
                            }
                        }


                        // The id must be stored first, because the next request reads it back from
                        // LoggedUserId.
                        App.UserManager.SetLoggedUserId(userid);
                        Model = await _seguridadClient.ObtenerInfoUsuarioAsync(App.UserManager.LoggedUserId);
                        App.AdFree = Model.AccesoPremium;
                        ServicioModel = await _seguridadClient.ObtenerServicioAdsFreeAsync(App.UserManager.LoggedUserId);
                        this.panelAward.IsVisible = Model.AccesoPremium;

                        Buttons();
                    } catch (Exception ex) {
                        await DisplayAlert("ERROR", ex.Message, "OK");
                    }
                });

            } catch (Exception e) {
                DisplayAlert("ERROR", e.Message, "OK");
            }
        }

        private void btnLogoff_Clicked(object sender, EventArgs e) {
            // The session is cleared and App.AdFree reset before the page is popped, so the caller
            // sees a signed-out state.
            App.UserManager.ClearSession();
            App.AdFree = false;
            nav.PopAsync();
        }

        private async void btnComprar_Clicked(object sender, EventArgs e) {


            try {
                // ppl and pl swap while the request runs, and the finally block restores them on
                // every path.
                ppl.IsVisible = true;
                pl.IsVisible = false;

                using HttpClient htpc = new HttpClient(new HttpClientHandler()) { BaseAddress = new Uri(WSConstants.UrlEndPoint) };
                var tk = await Utils.ConstruirToken();
                htpc.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", tk.Token);
                // Reads the servicioModel field. If Appearing has not filled it, the null access
                // lands in the catch and is shown as an alert.
                var data = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(new {
                    userid = App.UserManager.LoggedUserId,
                    idServicio = servicioModel.ServicioId
                }), Encoding.UTF8, "application/json");
                // Only a 200 response is used, and its body is passed straight to the browser as
                // the URL. Any other status shows the fixed message.
                var rsSt = await htpc.PostAsync("/api/Stripe/ObtenerLinkPago", data);
                if (rsSt.StatusCode == System.Net.HttpStatusCode.OK) {
                    var rsUrl = await rsSt.Content.ReadAsStringAsync();
                    await Xamarin.Essentials.Browser.OpenAsync(rsUrl, Xamarin.Essentials.BrowserLaunchMode.SystemPreferred);
                } else {
                    await DisplayAlert("Error", "No se pudo generar el enlace de pago, por favor intente de nuevo más tarde.", "OK");
                }
            } catch (Exception ex) {
                await DisplayAlert("Error", ex.Message, "OK");
            } finally {
                ppl.IsVisible = false;
                pl.IsVisible = true;
            }
        }

        private async void OnDropUIError(object sender, string e) {
            // The alert is shown on the application's main page rather than on this page.
            await Application.Current.MainPage.DisplayAlert("Error", "No se pudo procesar el pago.", "Ok");
        }

        private void OnDropUISuccessful(object sender, BraintreeXFSample.Models.DropUIResult e) {
            // The checkout combines the amounts from ServicioModel with the nonce and type from
            // the pay service's result. The request uses a fresh client with a 20-second timeout
            // and a bearer token built per call.
            Device.BeginInvokeOnMainThread(async () => {
                ppl.IsVisible = true;
                pl.IsVisible = false;
                try {
                    RegistrarPagoCommand ckeckout = new RegistrarPagoCommand {
                        ServicioId = ServicioModel.ServicioId,
                        Subtotal = ServicioModel.Subtotal,
                        Taxes = ServicioModel.Taxes,
                        Nonce = e.Nonce,
                        Total = ServicioModel.Total,
                        Type = e.Type,
                        UserId = App.UserManager.LoggedUserId
                    };
                    using HttpClient httpc = new HttpClient(new HttpClientHandler()) { BaseAddress = new Uri(WSConstants.UrlEndPoint), Timeout = TimeSpan.FromSeconds(20) };
                    var tk = await Utils.ConstruirToken();
                    httpc.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", tk.Token);
                    PaymentClient pc = new PaymentClient(httpc);
                    PaymentStatus ps = await pc.CheckoutAsync(ckeckout);
                    if (ps.Success) {
                        // After a successful checkout the profile is reloaded, so premium status,
                        // App.AdFree and the panels show the new purchase.
                        Model = await _seguridadClient.ObtenerInfoUsuarioAsync(App.UserManager.LoggedUserId);
                        App.AdFree = Model.AccesoPremium;
                        Buttons();

                        await Application.Current.MainPage.DisplayAlert(ps.Message, $"Pago autorizado: el Token es {e.Nonce} por {e.Type}", "Ok");
                    } else {
                        // Throwing sends the server's message through the same catch as transport
                        // errors, so both are shown in one alert.
                        throw new Exception(ps.Message);
                    }
                } catch (Exception ex) {
                    await DisplayAlert("Error", ex.Message, "Ok");
                } finally {
                    ppl.IsVisible = false;
                    pl.IsVisible = true;
                }
            });
        }

        private async void faqButton_Clicked(object sender, EventArgs e) {
            PreguntasFrecuentesPage preguntasFrecuentes = new PreguntasFrecuentesPage();
            // FAQ opens modally on the navigation passed to the constructor.
            await nav.PushModalAsync(preguntasFrecuentes);
        }

        private async void btnTerms_Clicked(object sender, EventArgs e) {
            // Needs ServicioModel: until the Appearing request has brought it, the tap does nothing.
            if (ServicioModel == null) return;
            ServiceTermConditionsPage stcp = new ServiceTermConditionsPage(ServicioModel.TermsAndConditions);
            await nav.PushModalAsync(stcp);
        }
    }
}
