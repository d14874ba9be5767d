/*
 * Platform service that casts a video given its URL, title and poster URL.
 */
namespace ZalviTro.App.Services
{
    public interface IChromeCasteVideo
    {
        void Cast(string url, string titulo, string urlposter);
    }
}
