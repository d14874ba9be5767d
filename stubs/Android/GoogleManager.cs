// Stands in for Google sign-in on Android (a sign-in service, not rebuilt here): every login succeeds
// with a sample user, as the host's stand-in does, so the app's own sign-in path runs on the phone.
using System;
using ZalviTro.App.Models;
using ZalviTro.App.Services;

namespace ZalviTro.App.Droid.Services
{
    public class GoogleManager : IGoogleManager
    {
        public void Init()
        {
        }

        public void Login(Action<GoogleUser, string> onLoginComplete)
        {
            var user = new GoogleUser
            {
                Email = "ana.demo@example.com",
                Name = "Ana Demo",
                Picture = new Uri("https://example.com/ana.png"),
            };
            onLoginComplete(user, string.Empty);
        }
    }
}
