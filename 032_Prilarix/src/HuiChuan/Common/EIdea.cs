namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// The State a creative is written with in the editor table. Add is the state of a creative
    /// added locally, the value BTag.GetEffectStatus gives for ELocalMateriayType.Idea.
    /// </summary>
    public enum EIdea
    {
        Add = 8,
    }
}
