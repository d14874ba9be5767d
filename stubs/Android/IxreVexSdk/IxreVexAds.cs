// Stands in for the IxreVex ad SDK (an ad service; its archive, Com/Jars/ixrevex-sdk.aar, is not
// shipped): compiled into the binding library only when that archive is absent. Its banner and MREC
// are views that show nothing, and ShowAd shows nothing.
using Android.Content;
using Android.Widget;

namespace Com.Ixrevex.Sdk.Ads.Banner
{
    public class Banner : FrameLayout
    {
        public Banner(Context context) : base(context)
        {
        }
    }

    public class Mrec : FrameLayout
    {
        public Mrec(Context context) : base(context)
        {
        }
    }
}

namespace Com.Ixrevex.Sdk.Adsbase
{
    public class IxreVexAd
    {
        public static void ShowAd(Context context)
        {
        }
    }
}
