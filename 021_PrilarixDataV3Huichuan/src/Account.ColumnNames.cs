namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Written from its caller (033 Controls/Idea_HorVideoControl, AddColumn): the lowercased column names that its switch
    /// on sender.Name.ToLower() matches. Each value is the name the constant is called by, lowercased.
    /// </summary>
    public partial class Account
    {
        public const string Column_Status = "status";
        public const string Column_AccountName = "accountname";
        public const string Column_SpeedType = "speedtype";
        public const string Column_Pause = "pause";
    }
}
