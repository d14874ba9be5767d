/*
 * Builds the root shell as one tab bar with three tabs; through its DataTemplate, Shell creates
 * each tab's page only when that tab is first shown, not when the shell is built.
 */
using Xamarin.Forms;
using ZalviTro.App.Views;

namespace ZalviTro.App
{
    /// <summary>
    /// The app's main shell: home, search and gallery as tabs.
    /// </summary>
    public class AppShell : Shell
    {
        public AppShell()
        {
            Items.Add(new TabBar
            {
                Items =
                {
                    new ShellContent { Title = "Inicio", ContentTemplate = new DataTemplate(typeof(StartPage)) },
                    new ShellContent { Title = "Buscar", ContentTemplate = new DataTemplate(typeof(Index)) },
                    new ShellContent { Title = "Galería", ContentTemplate = new DataTemplate(typeof(MarcadosPage)) }
                }
            });
        }
    }
}
