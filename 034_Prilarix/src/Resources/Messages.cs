namespace Resources
{
    /// <summary>
    /// Lookup of the IPC library's hidden message strings by number. The table they come from is
    /// not part of this code, so every lookup answers "#" and the number; nothing is decoded here.
    /// </summary>
    internal static class Messages
    {
        internal static string Get(int aId) => "#" + aId;

        internal static string GetString(int aId) => "#" + aId;

        internal static string YOgxKZExxS(int aId) => "#" + aId;
    }
}
