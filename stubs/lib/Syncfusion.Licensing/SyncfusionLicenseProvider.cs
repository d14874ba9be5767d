// Stands in for Syncfusion.Licensing: RegisterLicense takes the key it is given; no key is made, kept or checked here.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static void RegisterLicense(string licenseKey) { }
    }
}
