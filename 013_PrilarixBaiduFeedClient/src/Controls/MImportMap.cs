/*
 * Binds each column of an imported CSV file to a property of MImport by matching the column's
 * header text, not its position. When CsvHelper reads with this map registered, each row becomes
 * one MImport, so every header string here must match the file's header row exactly, including
 * full-width punctuation. All mappings are set up once, in the constructor.
 */
using System.Linq.Expressions;

using CsvHelper.Configuration;

namespace Prilarix.Baidu.Feed.Client.Controls
{

    /// <summary>
    /// As a ClassMap, this replaces CsvHelper's default mapping by property name, so a property
    /// with no Map call below gets no column.
    /// </summary>
    public class MImportMap : ClassMap<MImport>
    {
        /// <summary>
        /// Every mapping is registered here, so a new MImport column needs another Map call in this
        /// constructor.
        /// </summary>
        public MImportMap()
        {
            // Name sets the header text looked up for this property, and CsvHelper compares it
            // exactly by default, so a header that is renamed or retyped in the file fails header
            // validation when reading.
            this.Map(x => x.AccountId).Name("推广账户ID号");
            this.Map(x => x.AccountName).Name("推广账户名称");
            this.Map(x => x.PlanName).Name("推广计划名称");
            this.Map(x => x.Subject).Name("商品主体");
            this.Map(x => x.AppName).Name("应用名称");
            this.Map(x => x.OpenUrl).Name("推广链接");
            this.Map(x => x.AppUrl).Name("应用链接");
            // This header uses full-width parentheses, while the schedule header below uses
            // half-width ones; each must stay as the file spells it.
            this.Map(x => x.Budget).Name("预算（元）");
            this.Map(x => x.Bgtctltype).Name("预算方式");
            this.Map(x => x.PromoteTime).Name("排期");
            this.Map(x => x.Schedule).Name("投放时段(日程表)");
            this.Map(x => x.PlanPause).Name("推广计划状态（启用、暂停）");
            this.Map(x => x.GroupName).Name("推广组名称");
            this.Map(x => x.Ftypes).Name("资源类型");
            this.Map(x => x.Bidtype).Name("出价类型");
            this.Map(x => x.PayMode).Name("结算方式");
            this.Map(x => x.Linktype).Name("链接类型");
            this.Map(x => x.LpLink).Name("页内链接");
            this.Map(x => x.ConvertName).Name("转化名称");
            this.Map(x => x.TargetConvert).Name("转化目标");
            this.Map(x => x.Bid).Name("基础出价");
            // The Latin letters in this header are matched with their case, so the lowercase first
            // letter must be kept.
            this.Map(x => x.OcpcBid).Name("oCPX出价");
            this.Map(x => x.OptimizeDeepTrans).Name("深度优化开关");
            this.Map(x => x.DeepTransType).Name("深度优化出价目标");
            this.Map(x => x.DeepOcpcBid).Name("深度优化出价");
            this.Map(x => x.AtpFeedId).Name("程序化创意ID");
            this.Map(x => x.MediaPackage).Name("媒体包ID");
            this.Map(x => x.DeeplinkOnly).Name("推广形式");
            this.Map(x => x.Region).Name("地域定向");
            this.Map(x => x.Age).Name("年龄");
            this.Map(x => x.Sex).Name("性别");
            this.Map(x => x.LifeStage).Name("生命周期人群");
            this.Map(x => x.Education).Name("学历");
            this.Map(x => x.NewInterests).Name("兴趣定向");
            this.Map(x => x.Keywords).Name("关键词定向");
            this.Map(x => x.ShopCrowd).Name("门店人群定向");
            this.Map(x => x.Crowd).Name("重定向人群");
            this.Map(x => x.ExcludeCrowd).Name("排除人群");
            this.Map(x => x.ExcludeTrans).Name("排除转化人群");
            this.Map(x => x.Device).Name("设备");
            this.Map(x => x.Version).Name("操作系统版本");
            this.Map(x => x.App).Name("App定向");
            this.Map(x => x.Network).Name("网络类型");
            this.Map(x => x.AutoExpansion).Name("自动拓词开关");
            this.Map(x => x.GroupPause).Name("推广组状态（启用、暂停）");
            this.Map(x => x.IdeaName).Name("创意名称");
            this.Map(x => x.IdeaType).Name("信息流类型");
            this.Map(x => x.Materialstyle).Name("创意形式");
            this.Map(x => x.Title).Name("标题");
            this.Map(x => x.SubTitle).Name("副标题");
            // Each of the three image columns has its own header and property, so a row can carry
            // up to three images.
            this.Map(x => x.Image1).Name("图片1");
            this.Map(x => x.Image2).Name("图片2");
            this.Map(x => x.Image3).Name("图片3");
            this.Map(x => x.Video).Name("视频");
            this.Map(x => x.Kaiping).Name("开屏素材");
            this.Map(x => x.Banner).Name("Banner");
            this.Map(x => x.Brand).Name("品牌");
            this.Map(x => x.UserPortrait).Name("用户头像");
            this.Map(x => x.Url).Name("落地页链接");
            this.Map(x => x.NaUrl).Name("原生广告落地页");
            this.Map(x => x.DownloadUrl).Name("应用下载链接");
            this.Map(x => x.MonitorUrl).Name("监测链接");
            this.Map(x => x.ExposureUrl).Name("展现监测链接");
            this.Map(x => x.ULink).Name("ULink设置");
            this.Map(x => x.ULinkScheme).Name("ulink跳转链接");
            this.Map(x => x.CampaignType).Name("创意状态（启用、暂停）");
            this.Map(x => x.IdeaPause).Name("创意状态（启用、暂停）");
        }
    }
}
