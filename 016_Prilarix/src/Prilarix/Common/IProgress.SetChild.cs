namespace Prilarix.Common
{
    /// <summary>
    /// The one-argument group start of 008 Toutiao Download (group.StartRunFunction = prg =>
    /// prg.SetChild(firstStep)): starts the first steps under the group's parent.
    /// </summary>
    public static class IProgressSetChild
    {
        public static void SetChild(this IProgress parent, params IProgress[] first)
        {
            foreach (var step in first)
                step.Run(parent);
        }
    }
}
