namespace Prilarix.Data.V3
{
    /// <summary>
    /// The dictionary extend entity that 065 PlanControl.PlanEdits names by its alias <c>Dict</c>; no caller reads a member of it.
    /// </summary>
    public class DictionaryExtendEntityV3
    {
    }
}
