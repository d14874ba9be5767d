/*
 * Maps a file name to its platform-specific local storage path.
 */
namespace ZalviTro.App.Services
{
    public interface IDbInterface
    {
        string GetLocalFilePath(string fileName);
    }
}
