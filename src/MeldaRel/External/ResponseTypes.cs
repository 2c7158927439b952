namespace MeldaRel.External
{
    /// <summary>
    /// The outcome of a V3 licensing call.
    /// </summary>
    public enum ResponseType
    {
        OK,
        Refused
    }

    /// <summary>
    /// The code pairs a V3 message can carry, in the order ReponseList checks them.
    /// </summary>
    public enum ActivationIssue
    {
        Respond_80_20,
        Respond_80_25,
        Respond_80_30,
        Respond_80_40,
        Respond_N80_N10,
        Respond_N80_N20,
        Respond_N80_N30,
        Respond_N80_N40,
        Respond_N80_N65
    }
}
