/*
 * Exposes the toolkit's static initializer through an instance method.
 */
namespace Xamarin.CommunityToolkit.Initializer
{
    internal sealed class XCTInitCaller
    {
        public void CallInit() => Helpers.XCT.Init();
    }
}
