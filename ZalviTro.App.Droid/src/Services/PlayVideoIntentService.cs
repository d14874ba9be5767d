/*
 * Opens a video URI in whichever installed app handles video/mp4 and reports any failure as a
 * short toast showing the exception message.
 */
using System;
using Android.Content;
using Android.Net;
using Android.Widget;
using ZalviTro.App.Droid.Services;
using ZalviTro.App.Services;
using Xamarin.Essentials;
namespace ZalviTro.App.Droid.Services
{
    public class PlayVideoIntentService : IPlayVideoIntentService
    {
        public void Play(string uri)
        {
            try
            {
                Intent intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri));
                // SetDataAndType sets the data and the type together, so the intent's type becomes
                // video/mp4.
                intent.SetDataAndType(Android.Net.Uri.Parse(uri), "video/mp4");

                Platform.CurrentActivity.StartActivity(intent);
            }
            catch (Exception ex)
            {
                Toast.MakeText(MainActivity.ActivityCurrentActivity, ex.Message, ToastLength.Short).Show();
            }
        }
    }
}
