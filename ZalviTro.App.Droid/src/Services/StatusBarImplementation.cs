/*
 * Hides and restores the Android status bar by toggling the Fullscreen window flag on the activity
 * behind Forms.Context.
 */
using System;
using Android.App;
using Android.Views;
using ZalviTro.App.Services;
using Xamarin.Forms;

namespace ZalviTro.App.Droid.Services
{
    public class StatusBarImplementation : IStatusBar
    {
        WindowManagerFlags _originalFlags;

        public StatusBarImplementation()
        {
        }

        public void HideStatusBar()
        {
            // Define a shortcut to current activity window with a minor trick for having an Activity from a Context...
            Android.App.Activity activity = (Android.App.Activity)Xamarin.Forms.Forms.Context;
            WindowManagerLayoutParams attrs = activity.Window.Attributes;
            // The flags are saved so ShowStatusBar can put them back as they were. A second call
            // before ShowStatusBar saves flags that already include Fullscreen.
            _originalFlags = attrs.Flags;
            attrs.Flags |= WindowManagerFlags.Fullscreen;
            activity.Window.Attributes = attrs;
        }

        public void ShowStatusBar()
        {
            Android.App.Activity activity = ((Android.App.Activity)Xamarin.Forms.Forms.Context);
            WindowManagerLayoutParams attrs = activity.Window.Attributes;
            // Before any HideStatusBar call, the saved flags are zero, so this clears every window
            // flag.
            attrs.Flags = _originalFlags;
            activity.Window.Attributes = attrs;
        }
    }
}
