namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Written from its caller (033 Controls/Idea_HorVideoControl, AddColumn): the lowercased column names that its switch
    /// on sender.Name.ToLower() matches. Each value is the name the constant is called by, lowercased.
    /// </summary>
    public partial class IdeaList
    {
        public const string Column_IdeaName = "ideaname";
        public const string Column_Style = "style";
        // The idea's state: the editor tables name it State ("status" is the account's, a label of the same switch).
        public const string Column_Status = "state";
        public const string Column_ObjectiveType = "objectivetype";
    }
}
