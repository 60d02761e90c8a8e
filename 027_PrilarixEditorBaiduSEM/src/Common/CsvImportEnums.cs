namespace Prilarix.Editor.BaiduSEM.Common
{
    // The values HuichuanCsvImport writes and compares (written from that caller); each is the number
    // BaiduCsvImport/SogouCsvImport use at the same step.

    /// <summary> A plan's ad type: the one the imports give an existing plan (0). </summary>
    public enum ECsvAdType
    {
        FEED = 0,
    }

    /// <summary> A plan's region type: 0 takes the account's region target. </summary>
    public enum ECsvRegionType
    {
        REGION = 0,
    }

    /// <summary> The last IdeaList value a new creative is listed with (0, as the other imports). </summary>
    public enum EMaterialStatus
    {
        AUDIT = 0,
    }
}
