/*
 * Starts the Android head: OnCreate stores the activity, initializes the platform libraries, then
 * builds App and hands it to Forms through LoadApplication. A film id held in PeliculaId at that
 * moment is consumed once, and its FichaPelicula page is pushed after the main page becomes
 * AppShell. VerVideoPage switches screen rotation through two MessagingCenter messages, and
 * permission results reach Xamarin.Essentials before the base activity.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Plugin.FirebasePushNotification;
using ZalviTro.App.Views;
using Xamarin.Forms;

namespace ZalviTro.App.Droid
{
    /// <summary>
    /// Android hands the listed changes to the running activity instead of recreating it, so
    /// switching between portrait and sensor rotation keeps the page state.
    /// </summary>
    [Activity(Theme = "@style/MainTheme", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize)]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// Read in OnCreate and cleared only when it parses as a Guid; any other text is left
        /// untouched.
        /// </summary>
        public static string PeliculaId;
        public static string[] BannedAdDomains;
        public static Activity ActivityCurrentActivity;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Set before new App(), whose services take the current activity when created.
            ActivityCurrentActivity = this;
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            Forms.Init(this, savedInstanceState);
            FFImageLoading.Forms.Platform.CachedImageRenderer.Init(true);
            Syncfusion.XForms.Android.PopupLayout.SfPopupLayoutRenderer.Init();
            Com.Applovin.Sdk.AppLovinSdk.GetInstance(this).MediationProvider = "max";
            Com.Applovin.Sdk.AppLovinSdk.InitializeSdk(this);
            FirebasePushNotificationManager.Initialize(this, false);

            // Each message only sets RequestedOrientation, and the second restores the portrait
            // lock declared on the activity.
            MessagingCenter.Subscribe<VerVideoPage>(this, "allowLandScapePortrait", p => RequestedOrientation = ScreenOrientation.Sensor);
            MessagingCenter.Subscribe<VerVideoPage>(this, "preventLandScape", p => RequestedOrientation = ScreenOrientation.Portrait);

            var app = new App();
            if (Guid.TryParse(PeliculaId, out Guid peli))
            {
                PeliculaId = null;
                // IntroPage replaces MainPage, so the film is pushed once AppShell is shown.
                app.PropertyChanged += (s, e) =>
                {
                    // The captured peli is reset after the first push, so later MainPage changes
                    // never push the film a second time.
                    if (peli != Guid.Empty && e.PropertyName == nameof(app.MainPage) && app.MainPage is AppShell shell)
                    {
                        shell.Navigation.PushAsync(new FichaPelicula(shell.Navigation, peli));
                        peli = Guid.Empty;
                    }
                };
            }
            LoadApplication(app);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
