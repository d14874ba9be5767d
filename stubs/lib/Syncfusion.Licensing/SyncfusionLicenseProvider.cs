// Stands in for Syncfusion.Licensing: RegisterLicense keeps the key it is given; no key is made or checked here.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        /// <summary>The key last registered, as given.</summary>
        public static string LicenseKey { get; private set; }

        public static void RegisterLicense(string licenseKey) => LicenseKey = licenseKey;
    }
}
