namespace MeldaRel.Unsafe
{
    /// <summary>
    /// Every product with its trial. KeyDetail and CLLicense know the first twelve; the licence
    /// dialog's captions and pages know the others.
    /// </summary>
    public enum eProduct
    {
        Small,
        SmallTrial,
        Jukebox,
        JukeboxTrial,
        Pro,
        ProTrial,
        Registry,
        RegistryTrial,
        FormDev,
        FormDevTrial,
        JukeboxAddOn,
        JukeboxAddOnTrial,
        Keys,
        KeysTrial,
        Case,
        CaseTrial,
        OptionC,
        OptionCTrial,
        SNR_Case,
        SNR_CaseTrial,
        SNR_OptionC,
        SNR_OptionCTrial,
        SNR_OptionH,
        SNR_OptionHTrial
    }
}
