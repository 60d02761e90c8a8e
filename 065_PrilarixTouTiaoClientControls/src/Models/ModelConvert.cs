/*
 * Holds one account's conversion and bidding choices, and lets a copy of them be made. GetCopy
 * builds a new ModelConvert: nullable values and strings go across as they are, ConvertOption goes
 * through the KeyValueItem constructor, and lists and the deep bid object are shared with the
 * source. Separately, a static notification lets any code announce a conversion change for an
 * account. Every handler attached to ConvertChangedEvent receives the same ConvertEventArg
 * instance.
 */
using Prilarix.Common;
using QuaveNor.Toutiao;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.TouTiao.Client.Controls.Models
{
    public class ModelConvert
    {
        /// <summary>
        /// 账户转化选项
        /// </summary>
        public KeyValueItem ConvertOption { get; set; }
        /// <summary>
        /// 账户转化ID
        /// </summary>
        public long? ConvertId { get; set; }
        /// <summary>
        /// 深度转化选项转化目标
        /// </summary>
        public string ExternalAction { get; set; }
        /// <summary>
        /// 深度转化选项转化目标
        /// </summary>
        public string DeepExternalAction { get; set; }
        /// <summary>
        /// 深度转化选项转化目标
        /// </summary>
        public List<string> ExternalActions { get; set; }
        /// <summary>
        /// 链接跳转方式
        /// </summary>
        public string TrackUrlGroupType { get; set; }
        /// <summary>
        /// 深度转化选项出价
        /// </summary>
        public ModelDeepBid DeepBid { get; set; }

        /// <summary>
        /// 优化方式
        /// </summary>
        public EPlanBidType? Pricing { get; set; }
        /// <summary>
        /// 智能出价
        /// </summary>
        public double? Bid { get; set; }
        /// <summary>
        /// 智能出价
        /// </summary>
        public double? CpaBid { get; set; }
        /// <summary>
        /// 加速包
        /// </summary>
        public List<long> AssetIds { get; set; }

        /// <summary>
        /// The copy points at the same ExternalActions, AssetIds and DeepBid instances as the
        /// source, so adding to or editing those lists through either object shows up in both; only
        /// ConvertOption is handed to a new KeyValueItem.
        /// </summary>
        public ModelConvert GetCopy()
        {
            ModelConvert aModelConvert = new ModelConvert() {
                ConvertOption = new KeyValueItem(ConvertOption),
                ConvertId = ConvertId,
                ExternalAction = ExternalAction,
                DeepExternalAction = DeepExternalAction,
                ExternalActions = ExternalActions,
                DeepBid = DeepBid,
                Pricing = Pricing,
                Bid = Bid,
                CpaBid = CpaBid,
                AssetIds = AssetIds,
                TrackUrlGroupType = TrackUrlGroupType
            };
            return aModelConvert;
        }
    }

    public class ConvertEvent
    {
        /// <summary>
        /// Being static, a handler attached here stays attached for every caller until it is
        /// removed with -=.
        /// </summary>
        public static event Action<ConvertEventArg> ConvertChangedEvent;
        public static void ConvertChanged(ConvertEventArg arg)
        {
            // With no handlers attached the event is null and the call does nothing; otherwise
            // handlers run in attachment order on the caller's thread before ConvertChanged
            // returns.
            ConvertChangedEvent?.Invoke(arg);
        }
    }
    public class ConvertEventArg
    {
        public long AccId { get; set; }
        public int Type { get; set; }
        public ELaunchRange deliveryRange { get; set; }
    }
}
