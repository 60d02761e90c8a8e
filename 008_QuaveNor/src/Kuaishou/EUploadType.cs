namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// Written from its callers (KuaishouEnumExtensions and the Kuaishou models): only the members they use, in their order.
    /// </summary>
    public enum EUploadType
    {
        AdopFile,
        AdopUrl,
    }
}
