using Prilarix.Common;
using System;
using System.Media;
using System.Windows.Interop;

namespace Prilarix.Editor.SogouSEM.Client.Common.Enum
{
    /// <summary>
    /// Columns come in pairs of a count and its cost, first for promotion and then for the total
    /// (Sum) figure, followed by three rates and the visitor pair; each label is taken from
    /// AttachBinderData, so a new member needs one too.
    /// </summary>
    public enum EConvReportColumn
    {
        /// <summary>
        /// 推广有效对话
        /// </summary>
        [AttachBinderData("推广有效对话")]
        Conversation,
        /// <summary>
        /// 推广对话成本
        /// </summary>
        [AttachBinderData("推广对话成本")]
        ConversationCost,
        /// <summary>
        /// 总有效对话
        /// </summary>
        [AttachBinderData("总有效对话")]
        SumConversation,
        /// <summary>
        /// 总有效对话成本
        /// </summary>
        [AttachBinderData("总有效对话成本")]
        SumConversationCost,
        /// <summary>
        /// 推广获客
        /// </summary>
        [AttachBinderData("推广获客")]
        Customer,
        /// <summary>
        /// 推广获客成本
        /// </summary>
        [AttachBinderData("推广获客成本")]
        CustomerCost,
        /// <summary>
        /// 总获客
        /// </summary>
        [AttachBinderData("总获客")]
        SumCustomer,
        /// <summary>
        /// 总获客成本
        /// </summary>
        [AttachBinderData("总获客成本")]
        SumCustomerCost,
        /// <summary>
        /// 推广留言
        /// </summary>
        [AttachBinderData("推广留言")]
        Message,
        /// <summary>
        /// 推广留言成本
        /// </summary>
        [AttachBinderData("推广留言成本")]
        MessageCost,
        /// <summary>
        /// 总留言
        /// </summary>
        [AttachBinderData("总留言")]
        SumMessage,
        /// <summary>
        /// 总留言成本
        /// </summary>
        [AttachBinderData("总留言成本")]
        SumMessageCost,
        /// <summary>
        /// 发起率
        /// </summary>
        [AttachBinderData("发起率")]
        Itr,
        /// <summary>
        /// 获客率
        /// </summary>
        [AttachBinderData("获客率")]
        Car,
        /// <summary>
        /// 网销率
        /// </summary>
        [AttachBinderData("网销率")]
        Wsr,
        /// <summary>
        /// 推广转化访客数
        /// </summary>
        [AttachBinderData("推广转化访客数")]
        Conv,
        /// <summary>
        /// 推广访客成本
        /// </summary>
        [AttachBinderData("推广访客成本")]
        ConvCost
    }
}
