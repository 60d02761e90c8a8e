namespace QuaveNor.SEM
{
    /// <summary>
    /// QuaveNor.Account (the platform account API: Info, Edit) under the name the SEM editors and
    /// the Velsalix download call it by; it adds nothing.
    /// </summary>
    public class Account : QuaveNor.Account
    {
    }
}
