// Stand-in for the hardware licence key (a USB key device), which can't be had here. It always
// answers that no key is present, so the licence check stays in force: the version screen stops
// at its hardware-key status.
internal class LicenseChecker
{
    /// <summary>
    /// True when the hardware key answers within the given seconds; never, here.
    /// </summary>
    internal bool a(int seconds)
    {
        return false;
    }
}
