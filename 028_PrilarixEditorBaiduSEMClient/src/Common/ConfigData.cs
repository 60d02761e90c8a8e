/*
 * Defines two enums for the report views: the columns of the conversation, customer-acquisition
 * and message statistics, each tagged through AttachBinderData with its Chinese text, and the
 * level at which figures are summed, per day or overall.
 */
using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    /// <summary>
    /// 对话、获客、留言统计列
    /// </summary>
    public enum EConvReportColumn
    {
        /// <summary>
        /// Members have no explicit values, so they number from 0 in declaration order, and
        /// inserting a member shifts every later value.
        /// </summary>
        [AttachBinderData("推广有效对话")]
        Conversation,
        [AttachBinderData("推广对话成本")]
        ConversationCost,
        [AttachBinderData("总有效对话")]
        SumConversation,
        [AttachBinderData("总有效对话成本")]
        SumConversationCost,
        [AttachBinderData("推广获客")]
        Customer,
        [AttachBinderData("推广获客成本")]
        CustomerCost,
        [AttachBinderData("总获客")]
        SumCustomer,
        [AttachBinderData("总获客成本")]
        SumCustomerCost,
        [AttachBinderData("推广留言")]
        Message,
        [AttachBinderData("推广留言成本")]
        MessageCost,
        [AttachBinderData("总留言")]
        SumMessage,
        [AttachBinderData("总留言成本")]
        SumMessageCost,
        [AttachBinderData("发起率")]
        Itr,
        [AttachBinderData("获客率")]
        Car,
        [AttachBinderData("网销率")]
        Wsr,
        [AttachBinderData("推广转化访客数")]
        Conv,
        [AttachBinderData("推广访客成本")]
        ConvCost
    }

    /// <summary>
    /// 统计级别
    /// </summary>
    public enum ESummaryLevel
    {
        /// <summary>
        /// 日统计
        /// </summary>
        Day,
        /// <summary>
        /// 总统计
        /// </summary>
        All
    }

}
