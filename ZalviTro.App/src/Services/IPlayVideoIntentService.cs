/*
 * Platform service that plays a video from its URI.
 */
namespace ZalviTro.App.Services
{
    public interface IPlayVideoIntentService
    {
        void Play(string uri);
    }
}
