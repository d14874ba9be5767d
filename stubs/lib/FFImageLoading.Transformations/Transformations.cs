// Stands in for FFImageLoading.Transformations: the transformations the app asks for, each named by its key (the pixels are not changed here).
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class BlurredTransformation : ITransformation
    {
        public BlurredTransformation() : this(20) { }
        public BlurredTransformation(double radius) => Radius = radius;
        public double Radius { get; set; }
        public string Key => $"BlurredTransformation,radius={Radius}";
    }

    public class ColorSpotTransformation : ITransformation
    {
        public string Key => "ColorSpotTransformation";
    }

    public class EffectsTransformation : ITransformation
    {
        public string Key => "EffectsTransformation";
    }
}
