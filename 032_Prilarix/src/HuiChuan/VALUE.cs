namespace Prilarix.HuiChuan
{
    /// <summary>
    /// Address prefixes of images already on the HuiChuan resource host; BTag leaves any other
    /// image path as it is. The two prefixes are the ones the client's upload code accepts for a
    /// converted image (UploadManager).
    /// </summary>
    public static class VALUE
    {
        /// <summary>Public resource host of HuiChuan images.</summary>
        public const string HC_WEB_IMG = "http://hcz-resource-online-pub.oss-cn-beijing.aliyuncs.com/app-hcz/";

        /// <summary>Resource host of HuiChuan images.</summary>
        public const string HC_IMG = "http://hcz-resource-online.oss-cn-beijing.aliyuncs.com/app-hcz/";
    }
}
