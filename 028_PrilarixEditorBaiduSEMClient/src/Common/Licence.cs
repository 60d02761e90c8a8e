namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    /// <summary>
    /// The licence check the report screen asks before it builds a report (ReportControl). A stand-in:
    /// licence checks stay closed here, so it refuses.
    /// </summary>
    public static class Licence
    {
        public static bool ServiceValidate() => false;
    }
}
