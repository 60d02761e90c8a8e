namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 快速添加: the helper FastAdd names (no part holds it): the four add-channel texts its plan
    /// popup shows (values 0-3) and the row's industry names as ids.
    /// </summary>
    public class FastAddManager
    {
        // The channel texts: no part shows them; the names' own words (a choice).
        public const string ChannelQuanXuan = "全选";
        public const string ChannelSousuo = "搜索";
        public const string ChannelXinxiliu = "信息流";
        public const string ChannelBoth = "搜索+信息流";

        /// <summary>将分号分隔的行业名称转换成行业id (HcMaterialHelper.GetIndustryIdArray); none for an empty text.</summary>
        public static int[] ConvertIndustry(long aAccountId, string aIndustry)
        {
            return string.IsNullOrEmpty(aIndustry) ? null : HcMaterialHelper.GetIndustryIdArray(aAccountId, aIndustry);
        }
    }
}
