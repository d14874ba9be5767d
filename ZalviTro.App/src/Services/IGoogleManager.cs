/*
 * Platform Google sign-in: Init first, then Login passes a GoogleUser and a string to its
 * callback.
 */
using System;
using ZalviTro.App.Models;

namespace ZalviTro.App.Services
{
    public interface IGoogleManager
    {
        void Init();
        void Login(Action<GoogleUser, string> onLoginComplete);
    }
}
