/*
 * Platform service that hides and shows the status bar.
 */
namespace ZalviTro.App.Services
{
    public interface IStatusBar
    {
        void HideStatusBar();
        void ShowStatusBar();
    }
}
