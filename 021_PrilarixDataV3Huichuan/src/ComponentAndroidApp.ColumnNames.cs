namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Written from its caller (032 HuiChuan/Valid/ComponentAndroidAppValid, ValidColumn): the lowercased column names that
    /// its switch on aColumn.Name.ToLower() matches. Each value is the name the constant is called by, lowercased.
    /// </summary>
    public partial class ComponentAndroidApp
    {
        public const string Column_PackageName = "packagename";
        public const string Column_Version = "version";
        public const string Column_VersionCode = "versioncode";
        public const string Column_APKSize = "apksize";
        public const string Column_MarketDownloadURL = "marketdownloadurl";
        public const string Column_Public_Key = "public_key";
        public const string Column_Encry_Password = "encry_password";
        public const string Column_AliPayMiniProgramName = "alipayminiprogramname";
        public const string Column_AliPayMiniProgramQRCode = "alipayminiprogramqrcode";
        public const string Column_WeChatMiniProgramQRCode = "wechatminiprogramqrcode";
    }
}
