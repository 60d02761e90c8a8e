namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Written from its caller (033 Controls/Idea_HorVideoControl, AddColumn): the lowercased column name that its switch
    /// on sender.Name.ToLower() matches, the name the constant is called by, lowercased.
    /// </summary>
    public partial class PlanList
    {
        public const string Column_PlanName = "planname";
    }
}
