namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// The new tag BPlan gives a plan it adds again (RandomString.RandUUID(_Index.Account)), so the
    /// plan counts as a new item: the account and a new GUID (a choice: no file shows the form).
    /// </summary>
    public static class RandomString
    {
        public static string RandUUID(long account) => account + "_" + System.Guid.NewGuid().ToString("N");
    }
}
