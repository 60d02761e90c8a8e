// BaiduSemNamespace: the texts UploadManager logs and shows, by key, written from its callers; they answer the
// placeholder "#" + key as the client's other hidden-string lookups (Properties/Resources.Designer.cs) do.
namespace Prilarix.Editor.BaiduSEM.Client
{
    internal static class BaiduSemNamespace
    {
        internal static string UploadManager_GetAccountEdit___Exception => "#" + nameof(UploadManager_GetAccountEdit___Exception);
        internal static string UploadManager_UploadAccount_修改账户___Exception => "#" + nameof(UploadManager_UploadAccount_修改账户___Exception);
        internal static string UploadManager_UploadAccount_账户_已修改 => "#" + nameof(UploadManager_UploadAccount_账户_已修改);
        internal static string UploadManager_UploadAccount_账户修改_更新失败 => "#" + nameof(UploadManager_UploadAccount_账户修改_更新失败);
        internal static string UploadManager_UploadAdd_添加页面_Error => "#" + nameof(UploadManager_UploadAdd_添加页面_Error);
        internal static string UploadManager_UploadContent => "#" + nameof(UploadManager_UploadContent);
        internal static string UploadManager_UploadDelete__0___1___错误__2__ => "#" + nameof(UploadManager_UploadDelete__0___1___错误__2__);
        internal static string UploadManager_UploadEdit_修改页面__2 => "#" + nameof(UploadManager_UploadEdit_修改页面__2);
        internal static string UploadManager__UploadAdd_RunTimeError => "#" + nameof(UploadManager__UploadAdd_RunTimeError);
        internal static string UploadManager__UploadAdd_数据未创建 => "#" + nameof(UploadManager__UploadAdd_数据未创建);
        internal static string UploadManager__UploadAdd_添加页面_未查询到资源 => "#" + nameof(UploadManager__UploadAdd_添加页面_未查询到资源);
        internal static string UploadManager__UploadAdd_空计划名称 => "#" + nameof(UploadManager__UploadAdd_空计划名称);
    }
}
