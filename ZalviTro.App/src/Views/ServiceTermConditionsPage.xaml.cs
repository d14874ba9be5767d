/*
 * Shows the HTML passed to its constructor in the page's web view, reassigning the source each
 * time the page appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZalviTro.App.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ServiceTermConditionsPage : ContentPage
    {
        private readonly string htmlContent;

        public ServiceTermConditionsPage(string htmlContent)
        {
            InitializeComponent();
            this.htmlContent = htmlContent;
            Appearing += ServiceTermConditionsPage_Appearing;
        }

        private void ServiceTermConditionsPage_Appearing(object sender, System.EventArgs e)
        {
            // A fresh source object is built on every appearance from the same stored string.
            webview.Source = new HtmlWebViewSource()
            {
                Html = htmlContent,
            };
        }
    }
}
