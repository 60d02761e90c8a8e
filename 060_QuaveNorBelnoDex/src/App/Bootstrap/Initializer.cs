namespace Bootstrap
{
    /// <summary>
    /// Start-up hook that LoggingBootstrap calls in its constructor. The runtime it started in the
    /// shipped build is not part of this code (as StartupGuard of 034), so there is nothing to warm up
    /// here.
    /// </summary>
    internal static class Initializer
    {
        internal static void Warmup()
        {
        }
    }
}
