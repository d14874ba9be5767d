/*
 * Shows short or long toast messages using the application context.
 */
using System;
using Android.Widget;
using ZalviTro.App.Services;


namespace ZalviTro.App.Droid.Services
{
    public class MessageService : IMessage
    {
        public void LongAlert(string message)
        {
            try
            {
                // Any exception from creating or showing the toast is swallowed, so a failed alert
                // never reaches the caller.
                Toast.MakeText(Android.App.Application.Context, message, ToastLength.Long).Show();
            }catch(Exception)
            {
            }
        }

        public void ShortAlert(string message)
        {
            try
            {
                Toast.MakeText(Android.App.Application.Context, message, ToastLength.Short).Show();
            }catch(Exception)
            {
            }
        }
    }
}
