/*
 * Contract for a platform service that exposes a single Clear call.
 */
namespace ZalviTro.App.Services
{
    public interface IClearFragmentManager
    {
        void Clear();
    }
}
