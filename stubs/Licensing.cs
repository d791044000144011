// Stand-in for the maker's licence server client (Evveto.SharedComponents.Libraries.Licensing).
// A licence server can't be had here, so this stand-in refuses every key.
namespace Evveto.SharedComponents.Libraries.Licensing
{
    public class LicenseService
    {
        public LicenseService(string product)
        {
        }

        /// <summary>
        /// Always false: no key, argument, setting or file makes the licence check pass.
        /// </summary>
        public bool IsKeyValid(string licenseKey)
        {
            return false;
        }
    }
}
