// Stand-in for the vendor licence server that NinjaTrader asks on VendorLicense(...).
// It always refuses: no machine here holds a licence, and nothing passes this check.
namespace NinjaTrader.NinjaScript
{
    public static class LicenseServer
    {
        public static bool IsLicensed(string vendor, string product)
        {
            return false;
        }
    }
}
