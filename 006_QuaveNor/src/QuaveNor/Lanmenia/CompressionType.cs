namespace ArchiveUtilities
{
    /// <summary>
    /// 压缩方式 of CompressionHelper (the Lanmenia client's archive helper).
    /// </summary>
    enum CompressionType
    {
        GZip,
        BZip2,
        Zip,
        ZLib
    }
}
