/*
 * Defines row models for an in-memory grid and plain holders for targeting selections. The two
 * grid item classes return their properties by column name through GetColumnValue and use their
 * numeric id, as a string, as the row key. The data classes hold enums, id lists and strings; some
 * create their lists in a constructor, while the rest leave list properties null until assigned.
 */
using Prilarix.ExControl;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Target.Enum;
using System;
using System.Collections.Generic;
using System.Windows;
using Prilarix.Common;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Data.V3.Toutiao;
using Prilarix.Data.V3;

namespace Prilarix.TouTiao.Client.Controls.Target.Models.GridItem
{
    public class GridKeywordItem : ExGridMemItem
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Num { get; set; }

        /// <summary>
        /// Names match exactly and case-sensitively; any other name, including null, returns null.
        /// Id comes back boxed as a long, not as text.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (aColumnName == "Id")
                return this.Id;
            else if (aColumnName == "Name")
                return this.Name;
            else if (aColumnName == "Num")
                return this.Num;
            return null;
        }

        /// <summary>
        /// The key is the decimal text of Id, so items with equal Id share a key, and an unset Id
        /// gives "0".
        /// </summary>
        public override string GetKey()
        {
            return Id.ToString();
        }
    }

    public class GridAudienceItem : ExGridMemItem
    {
        public long AudienceId { get; set; }
        public string AudienceName { get; set; }
        public string AudienceType { get; set; }
        public string CreateTime { get; set; }

        /// <summary>
        /// Same exact-name lookup as the keyword item; CreateTime is returned as the stored string,
        /// not parsed as a date.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (aColumnName == "AudienceId")
                return this.AudienceId;
            else if (aColumnName == "AudienceName")
                return this.AudienceName;
            else if (aColumnName == "AudienceType")
                return this.AudienceType;
            else if (aColumnName == "CreateTime")
                return this.CreateTime;

            return null;
        }

        /// <summary>
        /// An unset AudienceId yields the key "0", as with the keyword item.
        /// </summary>
        public override string GetKey()
        {
            return AudienceId.ToString();
        }
    }
}

namespace Prilarix.TouTiao.Client.Controls.Target.Models.Data
{
    /// <summary>
    /// KvWords has no initializer and stays null until assigned.
    /// </summary>
    public class AwemeFanData
    {
        public EAwemeFanType AFunType { get; set; }
        public List<KeyValueItem> KvWords { get; set; }
    }

    /// <summary>
    /// There is no constructor here, so all three lists start null, unlike
    /// ActionInterestReturnItem.
    /// </summary>
    public class AwemeFanReturnData
    {
        public bool IsNoLimit { get; set; }
        public List<EBehaviors> AwemeFanBehaviors { get; set; }
        public int AwemeFanDays { get; set; }
        public List<long> CategoryItems { get; set; }
        public List<long> TalentItems { get; set; }
    }

    public class ActionInterestData
    {
        public EActionInterestWordType AIWordType { get; set; }
        public List<KeyValueItem> KvWords { get; set; }
    }

    public class ActionInterestReturnItem
    {
        public List<EActionScene> ActionScenes { get; set; }
        public int ActionDays { get; set; }
        public List<long> CategoryItems { get; set; }
        public List<long> KeywordItems { get; set; }

        /// <summary>
        /// Lists start empty so callers can add to them at once; ActionDays starts at 0.
        /// </summary>
        public ActionInterestReturnItem()
        {
            this.ActionScenes = new List<EActionScene>();
            this.CategoryItems = new List<long>();
            this.KeywordItems = new List<long>();
        }
    }

    public class ActionInterestReturnData
    {
        /// <summary>
        /// Nullable, so a null value is distinct from every enum value; Action and Interest also
        /// start null.
        /// </summary>
        public EActionInterestType? ActionInterestType { get; set; }
        public ActionInterestReturnItem Action { get; set; }
        public ActionInterestReturnItem Interest { get; set; }
    }

    public class DownloadTypeData
    {
        public EDownloadType DownloadType { get; set; }
        public string DownloadUrl { get; set; }
        /// <summary>
        /// DownloadMode and AppType are nullable and start null, while DownloadType and ParamsType
        /// take their enums' default values.
        /// </summary>
        public EDownloadMode? DownloadMode { get; set; }
        public string AppPackageName { get; set; }
        public string AppName { get; set; }
        public EGroupAppDownloadType? AppType { get; set; }
        public Dictionary<long, List<string>> DownloadUrlDic { get; set; }
        public EParamsType ParamsType { get; set; }
        public string OpenUrl { get; set; }
    }

    public class FlowPackageData
    {
        public EMediaAudience? SuperiorPopularityType { get; set; }
        public List<long> FlowPackage { get; set; }
        public List<long> ExcludeFlowPackage { get; set; }
    }

    public class TargetAudiencesData
    {
        public List<long> CrowdIDs { get; set; }
        public List<long> ExceptIDs { get; set; }

        /// <summary>
        /// Both lists start empty, so callers can add ids without a null check.
        /// </summary>
        public TargetAudiencesData()
        {
            CrowdIDs = new List<long>();
            ExceptIDs = new List<long>();
        }
    }
}
