// The log and its texts that the word-edit pieces (BKeyword.WordEdit, BGroup.WordContent) name: BConstValue.Log is the
// editor's log (LogHelper.Log); the texts are resource keys whose table is not part of these sources, so
// each answers "#" and its key, as the editor's hidden-string lookups do; nothing is decoded.
using log4net;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    internal static class BConstValue
    {
        internal static ILog Log => LogHelper.Log;
    }

    internal static class CommonString
    {
        internal const string BKeywordError = "#BKeywordError";
    }

    internal static class MyResource
    {
        internal const string BGroup_EditorGroupName_推广组名批量删除异常信息_ = "#BGroup_EditorGroupName_推广组名批量删除异常信息_";
        internal const string BGroup_EditorGroupName_推广组名批量插入异常信息_ = "#BGroup_EditorGroupName_推广组名批量插入异常信息_";
        internal const string BGroup_EditorGroupName_推广组名批量替换异常信息_ = "#BGroup_EditorGroupName_推广组名批量替换异常信息_";
        internal const string BGroup_GroupEditor_CommonContent_替换内容逻辑异常信息_ = "#BGroup_GroupEditor_CommonContent_替换内容逻辑异常信息_";
        internal const string BGroup_GroupEditor_DeleteContent_替换内容逻辑异常信息_ = "#BGroup_GroupEditor_DeleteContent_替换内容逻辑异常信息_";
        internal const string BGroup_GroupEditor_ReplaceContent_替换内容逻辑异常信息_ = "#BGroup_GroupEditor_ReplaceContent_替换内容逻辑异常信息_";
        internal const string BGroup_RequestPrivatedomainTrafficAsync_推广组价格修改异常信息_ = "#BGroup_RequestPrivatedomainTrafficAsync_推广组价格修改异常信息_";
    }
}
