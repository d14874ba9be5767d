/*
 * Lets shared code pass the banned ad domains to the platform head.
 */
namespace ZalviTro.App.Services
{
    public interface IGlobalVariables
    {
        void SetBannedAdDomains(string[] domains);
    }
}
