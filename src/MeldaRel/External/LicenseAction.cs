/*
 * Static broadcast points for license status: any code can announce a pro or trial change for a
 * product, and each subscribed handler, such as the pair that every CLLicense attaches, runs
 * synchronously on the announcing thread.
 */
namespace MeldaRel.External
{
    public static class LicenseAction
    {
        public delegate void dGoProStatus(bool GonePro, MeldaRel.Unsafe.eProduct Product);

        public static event dGoProStatus GoProChanged;

        public delegate void dTrialRequested(bool GoneTrial, MeldaRel.Unsafe.eProduct Product, bool TriggeredFromLicScreen);

        public static event dTrialRequested TrialChanged;

        public static void AnnounceGoProChange(bool GonePro, MeldaRel.Unsafe.eProduct Product)
        {
            // With no subscribers the announcement is simply dropped.
            if (GoProChanged != null)
            {
                GoProChanged(GonePro, Product);
            }
        }
		
        public static void AnnounceTrialChange(bool GoneTrial, MeldaRel.Unsafe.eProduct Product, bool TriggeredFromLicScreen)
        {
            if (TrialChanged != null)
            {
                TrialChanged(GoneTrial, Product, TriggeredFromLicScreen);
            }
        }
    }
}
