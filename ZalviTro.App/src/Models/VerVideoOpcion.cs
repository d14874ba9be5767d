/*
 * Five named options for how a video is opened.
 */
namespace ZalviTro.App.Models
{
    public enum VerVideoOpcion
    {
        Normal,
        WebVideo,
        Descargar,
        PlayerExterno,
        Navegador
    }
}
