namespace qcthOHDoDCffyV3ipF
{
    /// <summary>
    /// Hidden-string lookup that ApplicationLog names its logger through. The table it reads is not
    /// part of this code, so a lookup answers "#" and the number; nothing is decoded here.
    /// </summary>
    internal static class inHU774i151WhtNCmO
    {
        internal static string xg02P7Kkn9(int aId) => "#" + aId;
    }
}
