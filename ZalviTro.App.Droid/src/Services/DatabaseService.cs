/*
 * Maps a database file name to a path in Environment.SpecialFolder.Personal, which on Android is
 * the app's private files folder.
 */
using System;
using System.IO;
using ZalviTro.App.Services;

namespace ZalviTro.App.Droid.Services
{
    public class DatabaseService : IDbInterface
    {
        public string GetLocalFilePath(string fileName)
        {
            string path = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            return Path.Combine(path, fileName);
        }
    }
}
