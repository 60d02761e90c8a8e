/*
 * Holds plain data for batch-add and smart-add settings, plus an extension that turns an
 * EBatchAddLanding value into display text. SmartAddTemp is a data-grid row that raises
 * PropertyChanged only when ProSelected is set, and it uses TemplateName as its row key.
 * ModuleSmartAddRule carries account, operation, level and delivery choices, with preset defaults
 * for marketing purpose and inventory catalog.
 */
using Prilarix.Control;
using QuaveNor.Toutiao;
using System;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls
{
    public class BatchAddPublishInfo
    {
        public bool Cancel { get; set; }
    }

    public static class Extensions
    {
        /// <summary>
        /// 扩展数据：返回"下载链接"、"IOS"、"Android"
        /// </summary>
        public static string ToDesc(this EBatchAddLanding data)
        {
            // Only LINK, IOS and Android have text. Any other value, including an integer cast to
            // the enum, falls to default and returns an empty string instead of throwing.
            switch (data)
            {
                case EBatchAddLanding.LINK:
                    return "下载链接";
                case EBatchAddLanding.IOS:
                    return "IOS";
                case EBatchAddLanding.Android:
                    return "Android";
                default:
                    return "";
            }
        }
    }

    public class BatchAddMatchItem
    {
        /// <summary>
        /// 推广计划归属匹配方式
        /// </summary>
        public EBachAddPlanMatch PlanMatch { get; set; }
        /// <summary>
        /// 创意归属匹配方式
        /// </summary>
        public EBachAddIdeaMatch IdeaMatch { get; set; }
    }

    /// <summary>
    /// Under binary serialization, the backing delegate of the PropertyChanged event is also a
    /// field, so its subscribers are serialized along with the row.
    /// </summary>
    [Serializable]
    public class SmartAddTemp : IJwDataGridItem, System.ComponentModel.INotifyPropertyChanged
    {
        public long AccountId { get; set; }
        public string AccountName { get; set; }
        public DateTime Time { get; set; }
        public string draftName { get; set; }
        public string AddTemplateTime { get; set; }

        public string TemplateType { get; set; }
        public string Data { get; set; }
        /// <summary>
        /// add 导入
        /// update 修改
        /// impor 智能贷款全部
        /// </summary>
        public string TemplateName { get; set; }
        /// <summary>
        ///  投放层级
        /// </summary>
        public EDistributionLevel DistributionLevel { get; set; }

        /// <summary>
        /// The setter raises the notification on every assignment, even when the value is
        /// unchanged. The Row* flags below raise nothing, so bound views will not refresh when they
        /// change.
        /// </summary>
        public bool ProSelected
        {
            get { return _proSelected; }
            set
            {
                _proSelected = value;
                this.NotifyPropertyChanged("ProSelected");
            }
        }

        private bool _proSelected;

        public bool RowIsMouseOver { get; set; }

        public bool RowIsDisabled { get; set; }

        public bool RowIsSummary { get; set; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string data)
        {
            // When there are no subscribers this does nothing.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(data));
        }

        public string GetKey()
        {
            // Two rows with the same TemplateName get the same key, and the key is null until
            // TemplateName is set.
            return TemplateName;
        }
    }

    /// <summary>
    /// 模板智能加
    /// </summary>
    public class ModuleSmartAddRule
    {
        /// <summary>
        /// 账户id
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get; set; }
        /// <summary>
        /// merge（合并）、skip（跳过）、override（覆盖）、add（导入）、update（修改）
        /// MERGE（合并）、OVERRIDE（覆盖）、SKIP（跳过）、
        /// </summary>
        public EOperation Operation { get; set; }
        /// <summary>
        ///  投放层级
        /// </summary>
        public EDistributionLevel DistributionLevel { get; set; }
        /// <summary>
        /// 选择的名字
        /// </summary>
        public string mName { get; set; }
        /// <summary>
        /// 是否提交修改
        /// </summary>
        public bool IsSubmitEdit { get; set; }
        public string Data { get; set; }
        /// <summary>
        /// This is a field, not a property. It starts as an empty map from long ids to strings, so
        /// it is non-null after construction.
        /// </summary>
        public Dictionary<long, string> DicAccounts = new Dictionary<long, string>();
        //投放设置
        public ESmartddLanding SmartAddLanding { get; set; }
        /// <summary>
        /// New rules start with GoodsPromotion here and Search as the catalog. The video type and
        /// the inventory list start as null until assigned.
        /// </summary>
        public EMarketingPurpose SmartAddMarketingPurpose { get; set; } = EMarketingPurpose.GoodsPromotion;
        public EFlowVideoIdeaType? SmartAddUnionVideoType { get; set; }
        public List<EInventoryType> SmartAddInventoryType { get; set; }
        public EInventoryCatalog? SmartAddInventoryCatalog { get; set; } = EInventoryCatalog.Search;
        /// <summary>
        /// 推广系列分组类型
        /// </summary>
        public ECampaignType GroupType { get; set; }
        /// <summary>
        /// 推广目标
        /// </summary>
        public EGoodsType DeliveryRelatedNum { get; set; }
    }
}
