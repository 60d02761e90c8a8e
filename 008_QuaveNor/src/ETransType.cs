namespace QuaveNor
{
    /// <summary>
    /// How FileManager.Copy places a fetched file. Written from its caller (008 Sogou Report.ReportDown).
    /// </summary>
    public enum ETransType
    {
        /// <summary>The target's folders are created first.</summary>
        FileDirRecursion,
    }
}
