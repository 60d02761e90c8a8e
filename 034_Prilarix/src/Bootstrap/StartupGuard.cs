namespace Bootstrap
{
    /// <summary>
    /// Start-up hook that PipeClient calls first in its constructor. The runtime it started in the
    /// shipped build is not part of this code, so there is nothing to initialise here.
    /// </summary>
    internal static class StartupGuard
    {
        internal static void Initialize()
        {
        }
    }
}
