namespace Prilarix.Common
{
    /// <summary>
    /// The Run(false) form of 008 Kuaishou Download (step.Run(false)): runs the step with no
    /// parent, as Run() does.
    /// </summary>
    public static class IProgressRun
    {
        public static void Run(this IProgress progress, bool parent)
        {
            progress.Run();
        }
    }
}
