/*
 * Hands a video URL, title and poster URL to one specific external app through a view intent. If
 * that app is not installed, it opens the app's store page instead.
 */
using Android.Content;
using Android.App;
using ZalviTro.App.Services;
using Android.Net;

namespace ZalviTro.App.Droid.Services
{
    public class CastVideoWithApp : IChromeCasteVideo
    {
        public void Cast(string url, string titulo, string urlposter)
        {
            Intent intent = new Intent(Intent.ActionView);
            // NewTask is required because the activity is started from the application context,
            // not from an activity.
            intent.AddFlags(ActivityFlags.NewTask);
            intent.SetDataAndType(Uri.Parse(url), "video/*");
            intent.SetPackage("com.instantbits.cast.webvideo");
            intent.PutExtra("secure_uri", false);
            intent.PutExtra("title", titulo);
            intent.PutExtra("poster", urlposter);
            try
            {
                Android.App.Application.Context.StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {
                //open the app homepage or else
                Intent i = new Intent(Intent.ActionView);
                i.AddFlags(ActivityFlags.NewTask);
                i.SetData(Uri.Parse("market://details?id=com.instantbits.cast.webvideo"));
                // If no store app can handle the market link, this second StartActivity throws to
                // the caller.
                Android.App.Application.Context.StartActivity(i);
            }
        }
    }
}
