/*
 * Data carriers for batch-creating ad plans. BatchAddTemp is a grid row for a saved template that
 * is keyed by its template name and raises PropertyChanged only for ProSelected.
 * ModuleBatchMarketing holds one plan's account, delivery and marketing settings, with its data as
 * a string. ModuleBatchAddDynamic pairs a group string with a plan string. All three are marked
 * Serializable.
 */
using Prilarix.Control;
using QuaveNor.Feed.Qianchuan;
using System;
using System.ComponentModel;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// BatchAddTemp
    /// </summary>
    [Serializable]
    public class BatchAddTemp : IJwDataGridItem, INotifyPropertyChanged
    {
        #region [颜色状态]

        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId { get; set; }

        public string AccountName { get; set; }

        /// <summary>
        /// *创建时间
        /// </summary>
        public string AddTemplateTime { set; get; }

        /// <summary>
        /// *模板类型
        /// </summary>
        public string TemplateType { set; get; }

        /// <summary>
        /// *创建数据
        /// </summary>
        public string Data { set; get; }

        /// <summary>
        /// *创建模板
        /// </summary>
        public string TemplateName { set; get; }

        public EDistributionLevel DistributionLevel { set; get; }

        /// <summary>
        /// 是否选中
        /// </summary>
        private bool _proSelected;
        public bool ProSelected
        {
            get { return _proSelected; }
            // Only this setter calls NotifyPropertyChanged, so bindings learn of selection changes
            // at once while changes to the other properties are not announced.
            set { _proSelected = value; NotifyPropertyChanged("ProSelected"); }
        }
        /// <summary>
        /// 是否hover
        /// </summary>
        public bool RowIsMouseOver { get; set; }
        /// <summary>
        /// 是否无效
        /// </summary>
        public bool RowIsDisabled { get; set; }

        /// <summary>
        /// 是否总计行
        /// </summary>
        public bool RowIsSummary { get; set; }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 触发绑定元素事件
        /// </summary>
        /// <param name="data"></param>
        public void NotifyPropertyChanged(String data)
        {
            // With no subscribers the event is null, and the call does nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(data));
            }
        }

        public string GetKey()
        {
            // The template name serves as the row key, so two rows with the same name share a key,
            // and a null name gives a null key.
            return TemplateName;
        }
    }

    /// <summary>
    /// ModuleBatchMarketing 广告计划
    /// </summary>
    [Serializable]
    public class ModuleBatchMarketing
    {
        public long AccountId { get; set; }

        public string AccountName { get; set; }

        /// <summary>
        /// 投放方式
        /// </summary>
        public EOperation Operation { set; get; }

        public EDistributionLevel DistributionLevel { set; get; }

        /// <summary>
        /// *计划名称
        /// </summary>
        public string mName { set; get; }

        /// <summary>
        /// * 营销场景  广告架构， 巨量千川，不填默认商品销售
        /// </summary>
        public EPromotionWay mPromotionWay { set; get; }

        /// <summary>
        /// * 营销目标         
        /// </summary>
        public EMarketingGoal mMarketingGoal { set; get; }

        /// <summary>
        /// * 广告流向    
        /// </summary>
        public EMarketingScene mMarketingScene { set; get; }

        public bool IsSubmitEdit { set; get; }

        public string Data { set; get; }

        /// <summary>
        /// Keyed by account ID, so each account appears at most once, with a single string value.
        /// </summary>
        public System.Collections.Generic.Dictionary<long, string> AccoundItems { set; get; }
    }

    [Serializable]
    public class ModuleBatchAddDynamic
    {
        public string GroupDynamic { set; get; }
        public string PlanDynamic { set; get; }
    }
}
