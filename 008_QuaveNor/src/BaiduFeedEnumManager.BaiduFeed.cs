namespace QuaveNor
{
    /// <summary>
    /// The form the Baidu feed client (013) calls: a code that may be unset. An unset code has no
    /// description and gives an empty string, as an unknown code does.
    /// </summary>
    public partial class BaiduFeedEnumManager
    {
        /// <summary>
        /// 通过Code去描述名（可空）
        /// </summary>
        public static string GetDescByCode(BaiduFeedEnum aType, int? Code)
        {
            return Code.HasValue ? GetDescByCode(aType, Code.Value) : string.Empty;
        }
    }
}
