/*
 * Callback shapes carrying a flag and a product, the second also a license-screen flag.
 */
using MeldaRel.Unsafe;

namespace MeldaRel.External
{
    public delegate void dGoProStatus(bool GonePro, eProduct Product);
    public delegate void dTrialRequested(bool Enabled, eProduct Product, bool TriggeredFromLicScreen);
}
