/*
 * Launcher activity that initializes Xamarin.Essentials and Xamarin.Forms and passes an optional
 * peliculaid extra on to MainActivity. It then starts MainActivity and hands the launching intent
 * to the Firebase push notification plugin. NoHistory keeps it off the back stack.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Views;

namespace ZalviTro.App.Droid
{
    [Activity(Label = "PelisPlus MAX", Icon = "@mipmap/ic_launcher", Theme = "@style/SplashTheme", MainLauncher = true, NoHistory = true, ConfigurationChanges = ConfigChanges.ScreenSize)]
    public class SplashActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            Xamarin.Forms.Forms.Init(this, savedInstanceState);

            Bundle extras = Intent?.Extras;
            
            if (extras != null && extras.ContainsKey("peliculaid"))
            {
                // The value is stored in a static field before StartActivity, so MainActivity can
                // read it when it starts.
                MainActivity.PeliculaId = extras.GetString("peliculaid");
            }

            StartActivity(typeof(MainActivity));
            Plugin.FirebasePushNotification.FirebasePushNotificationManager.ProcessIntent(this, Intent, true);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // Intents delivered to the existing activity also go to the plugin.
            Plugin.FirebasePushNotification.FirebasePushNotificationManager.ProcessIntent(this, intent, true);
        }
    }
}
