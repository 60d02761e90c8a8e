using Prilarix.Common;

namespace QuaveNor.Ellanix
{
    ///<summary>
    ///返回执行结果状态
    ///</summary>
    public enum ResutStatus {
        /// <summary>
        /// Values are implicit from 0, so reordering members changes their numbers.
        /// </summary>
        Success,
        SuccessWithFailure,
        Failure,
        SystemFailure,
        SoftFailure,
        WebFailure,
        UserCancel,
        // 013 ApplyForATrial: the success its trial request checks for.
        ok = Success,
        // 013 ArticleControl's spelling of the same success.
        Ok = Success,
        // 013 ModuleTagSet's name for the same success.
        成功 = Success,
        // 013 ImagesControl's spelling of the same success.
        success = Success
    }

    /// <summary>
    /// AccessToken或Token枚举
    /// </summary>
    public enum EAMToken {
        None,
        Token,
        AccessToken,
        Logon,
        LogonAccessToken,
        AesTracking,
        // Named by 013 ExportHelper.FastAddImport; numbered after the largest value.
        Baidu
    }

    /// <summary>
    /// Values are explicit, so stored or transmitted numbers keep their meaning when members are
    /// added. None is -1, not 0, and no member uses 13, so casting 13 gives an unnamed value.
    /// </summary>
    public enum EReportType {
        /// <summary>
        /// Each member carries its display label through AttachBinderData; a new member needs one
        /// too.
        /// </summary>
        [AttachBinderData("无")]
        None = -1,
        [AttachBinderData("账户")]
        Account = 0,
        [AttachBinderData("推广计划")]
        Plan = 1,
        [AttachBinderData("推广组")]
        Group = 2,
        [AttachBinderData("创意")]
        Idea = 3,
        [AttachBinderData("关键词")]
        Keyword = 4,
        [AttachBinderData("搜索词")]
        Searchword = 5,
        [AttachBinderData("转化")]
        Conv = 6,
        [AttachBinderData("客服转化")]
        ConvCustom = 7,
        [AttachBinderData("基木鱼")]
        Bribevik = 8,
        [AttachBinderData("数据通")]
        Datalink = 9,
        [AttachBinderData("安心理赔")]
        OcpcPaid = 10,
        [AttachBinderData("安心保障")]
        OcpcPay = 11,
        [AttachBinderData("安心赔付消费")]
        OcpcPayCost = 12,
        /// <summary>关键词小时报</summary>
        [AttachBinderData("关键词小时报")]
        KeywordHourReport = 14,
        /// <summary>快手程序化创意2.0报告</summary>
        [AttachBinderData("快手程序化创意2.0报告")]
        AdvProgramIdea = 15,
    }

}
