/*
 * Declares small option enums for downloads, edit actions, word matching and the URL or text
 * fields an edit targets, numbered by position unless given a value, several labelled through
 * AttachBinderData.
 */
using System.Windows;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Model
{
    public enum DownloadType
    {
        Data, Quality
    }

    public enum EEditType
    {
        /// <summary>
        /// Add, Replace and Delete are 0, 1 and 2 by position; Edit, declared after them, is 1, so
        /// it equals Replace and one switch cannot list both as cases.
        /// </summary>
        Add,//新增
        Replace,//替换
        Delete,//删除
        // 033 SearTaegetCreateControl's negative-word edit: Edit takes the dialog's list in place of the words, as Replace (alias).
        Edit = Replace,
    }

    /// <summary>
    /// 数据覆盖选项
    /// </summary>
    public enum EWordReplaceOpt
    {
        /// <summary>
        /// Case is 0 and None is 3, so default(EWordReplaceOpt) is Case, not None.
        /// </summary>
        Case,//区分大小写
        MatchWord,//精确匹配
        Both,//整词匹配+区分大小写
        None,//无
    }

    /// <summary>
    /// URL(编辑模块),替换选项
    /// </summary>
    public enum EURLEditOpt
    {
        URL = 0,
        Append = 1,
        Parameter = 2,
        Delete = 3
    }

    public enum EIdeaUrlEdit
    {
        [AttachBinderData("访问网址")]
        mobileDestinationUrl = 0,
        [AttachBinderData("显示网址")]
        mobileDisplayUrl = 1,
        [AttachBinderData("访问和显示网址")]
        AllMobileUrl = 2
    }

    public enum EIdeaWordEdit
    {
        /// <summary>
        /// Members number 0–6 by position, so mobileDestinationUrl is 3 here but 0 in EIdeaUrlEdit.
        /// </summary>
        [AttachBinderData("创意标题")]
        Title,
        [AttachBinderData("创意描述1")]
        Description1,
        [AttachBinderData("创意标题和描述")]
        TitleAndDescription1,
        [AttachBinderData("默认访问网址")]
        mobileDestinationUrl,
        [AttachBinderData("默认显示网址")]
        mobileDisplayUrl,
        [AttachBinderData("访问和显示网址")]
        AllMobileUrl,
        [AttachBinderData("所有网址")]
        AllUrl,
    }

    public enum EKeywordUrlEdit
    {
        [AttachBinderData("默认访问网址")]
        MobileDestinationUrl = 0,
        [AttachBinderData("全部Url")]
        AllMobileUrl = 1
    }

    public enum EKeywordWordEdit
    {
        [AttachBinderData("默认访问网址")]
        MobileDestinationUrl = 0,
        [AttachBinderData("全部Url")]
        AllUrl = 1
    }

    public enum EGroupWordEdit
    {
        [AttachBinderData("组名称")]
        GroupName = 0,
    }

    public enum EPlanWordEdit
    {
        [AttachBinderData("计划名称")]
        PlanName = 0,
    }
}
