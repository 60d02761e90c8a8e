namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// Written from its callers: the codes BSEMSeniorAndroidDetail.AppLookup (a failed detail query) and BSEMSeniorIosApp.PlanSync
    /// log their errors under; the logger writes the member's name as the message, as with ELocalErrorCode.
    /// The two Default codes carry the number their name shows.
    /// </summary>
    public enum ErrorCode
    {
        SqlDBError = 0,
        Default10090 = 10090,
        Default10091 = 10091,
        // 033 ComponentHighLightsEdit's save tip; no value shown, numbered after the largest.
        UpdateFailure = 10092,
        // 033 ModuleIdeaInterest's load failures; no value shown, numbered after the largest.
        HcError = 10093,
        // 033 ModuleSetPrice's failed read of the bid form; no value shown, numbered after the largest.
        NullParameters = 10094,
    }
}
