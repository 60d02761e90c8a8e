namespace LogConfiguration
{
    /// <summary>
    /// Hidden-string lookup that AppLog names its logger through. The table it reads is not part
    /// of this code, so a lookup answers "#" and the number; nothing is decoded here.
    /// </summary>
    internal static class pUjWMGgBpOSNeDSMxA
    {
        internal static string WXRg8A8Ich(int aId) => "#" + aId;
    }
}
