/*
 * Maps each property of MImport to a fixed CSV header so CsvHelper can read or write rows of that
 * type by column name rather than by position. Each Map call binds one property to one header
 * string. CsvHelper matches the header text exactly as written, including any leading asterisk,
 * spaces and punctuation. The order of the Map calls also sets the column order when records are
 * written.
 */
using CsvHelper.Configuration;
using Prilarix.HuiChuan.Client.Controls;
namespace Prilarix.HuiChuan.Client.Controls
{
    public class MImportMap : CsvHelper.Configuration.ClassMap<MImport>
    {
        #region 构造函数
        /// <summary>
        /// All mappings are registered when the map is constructed. It is typically registered on a
        /// CsvContext before records are read or written, so the header names take effect for that
        /// reader or writer.
        /// </summary>
        public MImportMap()
        {
            // The asterisk is a literal part of the header name, not a CsvHelper marker. A file
            // whose header reads without it will not match this member.
            Map(m => m.AccountId).Name("*账户ID");
            Map(m => m.AccName).Name("*账户名");
            Map(m => m.GroupName).Name("*组名称");
            Map(m => m.DeliveryMode).Name("*投放方式");
            Map(m => m.Objective).Name("*推广目标");
            Map(m => m.GroupBudget).Name("*组预算(元/天)");
            Map(m => m.GroupPause).Name("*组状态");
            Map(m => m.PlanName).Name("*计划名称");
            Map(m => m.OptTarget).Name("*优化目标");
            Map(m => m.VDelivery).Name("*投放速度");
            Map(m => m.LandingType).Name("*推广方式");
            // Headers without the asterisk are matched the same way. The asterisk plays no part in
            // how CsvHelper treats the column.
            Map(m => m.LandingUrl).Name("推广URL");
            Map(m => m.GroupTargetUrl).Name("微信推广链接");
            // The space inside this header is part of the name, so a header spelled without it
            // will not match.
            Map(m => m.SchemeUrl).Name("Scheme URL");
            Map(m => m.IOSName).Name("IOS应用名称");
            Map(m => m.SelectAndroid).Name("安卓应用选择");
            Map(m => m.AndroidUrl).Name("Android下载地址");
            Map(m => m.AndroidAppName).Name("Android应用名称");
            Map(m => m.AndroidePackageName).Name("Android包名");
            Map(m => m.Version).Name("Android版本号");
            Map(m => m.Developer).Name("开发者");
            Map(m => m.Permission).Name("权限说明");
            Map(m => m.Privacy).Name("隐私说明");
            Map(m => m.UpdateTime).Name("历史版本更新时间");
            Map(m => m.AppLogo).Name("应用Logo");
            Map(m => m.ConvertType).Name("*转化类型");
            Map(m => m.ConverterName).Name("组件名称");
            Map(m => m.ConverterTarget).Name("转化目标");
            Map(m => m.BidStarte).Name("出价策略");
            Map(m => m.DeepBidStarte).Name("智能调价");
            Map(m => m.VBidType).Name("出价方式");
            Map(m => m.VAnxT).Name("*广告出价(元)");
            Map(m => m.VChengxT).Name("成效出价(元)");
            Map(m => m.TrackArgs).Name("移动监测链接");
            Map(m => m.VTargetingName).Name("定向包名称");
            Map(m => m.Audience).Name("定向人群");
            Map(m => m.ExcludeAudience).Name("排除人群包");
            Map(m => m.Region).Name("地域");
            Map(m => m.RegionPeople).Name("地域人群");
            Map(m => m.Gender).Name("性别");
            Map(m => m.Age).Name("年龄");
            Map(m => m.Platform).Name("价问题");
            Map(m => m.NetworkEnv).Name("网络环境");
            Map(m => m.Interest).Name("兴趣");
            Map(m => m.Word).Name("关键词");

            // This plain "URL" header is a separate column from the "推广URL" header mapped to
            // LandingUrl. Each property binds only to its own exact string.
            Map(m => m.Url).Name("URL");
            Map(m => m.App).Name("*App");
            Map(m => m.VConvertFilter).Name("转换追踪");
            Map(m => m.VAutoTargeting).Name("自动定向");
            Map(m => m.PlanBudget).Name("*计划预算(元/天)");
            Map(m => m.VPlanDate).Name("*投放时间");
            // This header contains a semicolon. A header row written with a semicolon delimiter
            // needs that field quoted to keep it as one column.
            Map(m => m.VPlanTime).Name("时;周");
            Map(m => m.PlanPause).Name("*推广状态");
            Map(m => m.IdeaType).Name("*广告类型");
            Map(m => m.IdeaTitle).Name("*广告标题");
            Map(m => m.IdeaSubTitle).Name("副标题");
            Map(m => m.BigPic).Name("大图URL");
            Map(m => m.SmallPic).Name("小图URL");
            Map(m => m.ThreePic).Name("三小图URL");
            Map(m => m.ShuPic).Name("竖版图URL");
            Map(m => m.HorVideo).Name("横版视频URL");
            Map(m => m.VerVideo).Name("竖版视频URL");
            Map(m => m.TopViewVideo).Name("TopView视频URL");
            Map(m => m.ProceduralSinglePics).Name("程序化创意单图URL");
            Map(m => m.ProceduralThreePics).Name("程序化创意三图URL");
            Map(m => m.ProceduralVideos).Name("程序化创意视频URL");
            Map(m => m.IdeaLogo).Name("广告logo");
            Map(m => m.ShowMode).Name("Topview展现样式");
            Map(m => m.ClickMonitorUrl).Name("点击监测");
            Map(m => m.ExposureMonitorUrl).Name("曝光监测");
            Map(m => m.Industry).Name("广告行业");
            Map(m => m.IdeaLabel).Name("广告标签");
            Map(m => m.CommonSource).Name("通投广告媒体类型");
            // This is the last map registered, so it becomes the final column when records are
            // written.
            Map(m => m.IdeaPause).Name("*广告状态");
        }
        #endregion
    }
}
