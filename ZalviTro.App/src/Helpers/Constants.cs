namespace ZalviTro.App.Helpers.Constants
{
    public static class AppConstants
    {
        /// <summary>
        /// The app's store page, opened by the browser, so it must stay an absolute address.
        /// </summary>
        public const string UrlTienda = "https://play.google.com/store/apps/details?id=com.zalvitro.app";
    }
}

namespace ZalviTro.App
{
    public enum TipoTiendaPublicacion
    {
        GooglePlay
    }

    public static class Constants
    {
        public const TipoTiendaPublicacion tipoTiendaPublicacion = TipoTiendaPublicacion.GooglePlay;
    }
}
