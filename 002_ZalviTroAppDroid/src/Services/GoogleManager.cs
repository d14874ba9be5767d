using System;
using ZalviTro.App.Models;
using ZalviTro.App.Services;

namespace ZalviTro.App.Droid.Services
{
    /// <summary>
    /// Stand-in for the Google sign-in service, which is not part of this project: every login
    /// reports that signing in is not available, and the callback is never called.
    /// </summary>
    public class GoogleManager : IGoogleManager
    {
        public void Init()
        {
        }

        public void Login(Action<GoogleUser, string> onLoginComplete)
        {
            App.MensajeToast("El inicio de sesión con Google no está disponible.");
        }
    }
}
