/*
 * Holds the outcome of a CLLicense check, defaulting to failed, non-trial, empty message.
 */
namespace MeldaRel.External
{
    public sealed class LicenseResult
    {
        public bool IsLicOK;
        public bool IsLicTrial;
        public string Msg = string.Empty;
    }
}
