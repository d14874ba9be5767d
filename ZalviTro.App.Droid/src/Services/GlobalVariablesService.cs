/*
 * Replaces the static MainActivity.BannedAdDomains list that the web view client checks on each
 * request.
 */
using ZalviTro.App.Services;

namespace ZalviTro.App.Droid.Services
{
    public class GlobalVariablesService : IGlobalVariables
    {
        public void SetBannedAdDomains(string[] domains)
        {
            MainActivity.BannedAdDomains = domains;
        }
    }
}
