// Stand-in for the cylerelLicensing library (the vendor's licence client, not in this repository).
// It always refuses: no key, setting or start passes it.
namespace cylerelLicensing
{
    public enum LicensingResult
    {
        Success,
        Refused,
    }

    public class Licensing
    {
        /// <summary>
        /// Asks for a licence for the key; this stand-in refuses every key and leaves it as it is.
        /// </summary>
        public LicensingResult ObtainLicense(ref string key)
        {
            return LicensingResult.Refused;
        }
    }
}
