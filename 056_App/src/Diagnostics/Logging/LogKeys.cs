namespace Diagnostics.Logging
{
    /// <summary>
    /// Hidden-string lookup that AppLogger names its logger through. The table it reads is not
    /// part of this code, so a lookup answers "#" and the number; nothing is decoded here.
    /// </summary>
    internal static class LogKeys
    {
        internal static string wvOXSBWaEhe(int aId) => "#" + aId;
    }
}
