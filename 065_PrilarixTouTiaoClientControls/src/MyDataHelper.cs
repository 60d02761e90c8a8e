/*
 * Looks up custom audiences by package name in the database for one account and wraps each row as
 * an AudienceType. The remaining classes are property bags for conversion, audience-package, app,
 * component, title and deep-bid settings. AudienceType.Id is the only member among them with logic
 * of its own.
 */
using Prilarix.Data.V3;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Helper;
using Prilarix.Common;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls
{
    public class MyDataHelper
    {
        /// <summary>
        /// Returns an empty list rather than null when packNames is null or the reader comes back
        /// null. An empty name list still runs the query. The mode argument is stamped unchanged on
        /// every returned audience, so one call yields a batch of a single Mode value.
        /// </summary>
        public static List<AudienceType> GetAudiencesByPackageName(long accId, List<string> packNames, int mode) //根据多个定向包名称获取所有自定义受众
        {
            List<AudienceType> audiences = new List<AudienceType>();
            if (packNames == null)
            {
                return audiences;
            }
            // Each name is cast to Value so the whole set can be compared with the Name column in
            // a single condition, giving one query for all package names instead of one query per
            // name.
            List<Value> packages = new List<Value>();
            foreach (var packName in packNames)
            {
                packages.Add((Value)packName);
            }
            Command command = Prilarix.Data.V3.TouTiao.MaterialCustomAudience.Select(Prilarix.Data.V3.TouTiao.MaterialCustomAudience.CustomAudienceId, Prilarix.Data.V3.TouTiao.MaterialCustomAudience.Name);
            command.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.TouTiao.MaterialCustomAudience.Name == packages.ToArray());
            // The database is picked from accId through DBKeyHelper, so the same names can give
            // different results for different accounts.
            DataReader dr = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            if (dr != null)
            {
                foreach (var item in dr.Read())
                {
                    AudienceType audienceType = new AudienceType();
                    // The id column is read as a string and parsed. The 0L argument is the
                    // fallback value, so an unparsable id is stored as Audience 0 rather than
                    // skipped.
                    long audience = MyConvert.ToLong((string)item[Prilarix.Data.V3.TouTiao.MaterialCustomAudience.CustomAudienceId], 0L);
                    string audienceName = (string)item[Prilarix.Data.V3.TouTiao.MaterialCustomAudience.Name];
                    audienceType.Audience = audience;
                    audienceType.AudienceName = audienceName;
                    audienceType.Mode = mode;
                    audiences.Add(audienceType);
                }
            }
            return audiences;
        }
    }

    /// <summary>
    /// Conversion settings for one marketing target. The nullable members, such as AppType,
    /// DownloadType and ConvertId, can be left unset.
    /// </summary>
    public class ConvertInfo
    {
        /// <summary>
        /// 营销目标
        /// </summary>
        public string Name { get; set; }
        public EMarketingPurpose MarketingPurpose { get; set; }
        public ELandingType LandingType { get; set; }
        /// <summary>
        /// 应用下载-下载地址
        /// </summary>
        public EGroupAppDownloadType? AppType { get; set; }
        public string AppName { get; set; }
        public string DownloadUrl { get; set; }
        public EDownloadType? DownloadType { get; set; }
        public long? ConvertId { get; set; }
        /// <summary>
        /// 移动端-落地页-单框
        /// </summary>
        public string ExternalAction { get; set; }
        public string DeepExternalAction { get; set; }
        public List<string> ExternalActions { get; set; }
        /// <summary>
        /// 移动端-视频吸粉-抖音账号关联
        /// </summary>
        public ECampaignType GroupType { get; set; }
        public List<long> AssetIds { get; set; }
        public string TrackUrlGroupType { get; set; }
    }

    public class AudienceInfo
    {
        /// <summary>
        /// 受众包名称
        /// </summary>
        public string Name { get; set; }
        //     受众包 ID，value>0（若传入，需确保受众包存在，否则将返回报错，因此不建议传入）
        public long? TargetingPackageId { get; set; }
        //     投放方式： 0 => 投放至同行业其他账户，1 => 仅投放至当前账户
        public int? DeliveryRange { get; set; }
        //     应用平台： 1 => iOS，2 => Android
        public int? AppType { get; set; }
    }

    /// <summary>
    /// App download details: its URL, its package, its app and download types, and its name.
    /// </summary>
    public class AppManagementItem
    {
        public string DownloadUrl { get; set; }
        public string Package { get; set; }
        public EGroupAppDownloadType? AppType { get; set; }
        public EDownloadMode? DownloadMode { get; set; }
        public string AppName { get; set; }
    }

    public class ComponentItem
    {
        public long? ComponentId { get; set; }
        public string Name { get; set; }
    }

    public class IdeaTitleModel
    {
        public IdeaTitleModel()
        {

        }
        public List<long> WordIds { get; set; }
        public string Title { get; set; }
        //key=物料Id_物料被使用次数，eg.17723260668344624_1       value=words个数，  
        public Dictionary<string, List<long>> TitleList { get; set; }
    }

    public class ModelDeepBidType
    {
        public ModelDeepBid ModelDeepBid { get; set; }
        public string DeepBidTypeName { get; set; }
    }

    public class AudienceType
    {
        public long? Audience { get; set; }
        // ModuleNewCopy's name for the audience id.
        public long Id => Audience ?? 0;
        public string AudienceName { get; set; }
        /// <summary>
        /// 三种包拆分为两种包：， 保存，下载同一包，优先插入普通包
        //"普通包": 0,
        //"屏蔽包": 1,
        //"过滤包": 2
        /// </summary>
        public int? Mode { get; set; }
    }
}
