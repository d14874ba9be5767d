/*
 * An Image subclass that adds no behaviour of its own.
 */
using FFImageLoading.Forms;
using Xamarin.Forms;

namespace ZalviTro.App.Services
{
    public class BlurredImage : Image
    {
        public BlurredImage()
        {
           
        }
    }
}
