using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// 操作类型
    /// </summary>
    public enum EOperationType
    {
        /// <summary>
        /// 添加，复选(暂未使用)
        /// </summary>
        [AttachBinderData("添加")]
        Add = 1,

        /// <summary>
        /// 更新(基础项，并影响算法)
        /// 包括推广管理的基础项更新;自定义推广功能的更新
        /// </summary>
        [AttachBinderData("更新")]
        Update = 2,

        /// <summary>
        /// 删除
        /// </summary>
        [AttachBinderData("删除")]
        Delete = 3,

        /// <summary>
        /// 信息流广告推送
        /// </summary>
        [AttachBinderData("推送")]
        Push = 4,

        /// <summary>
        /// 更新(非基础项，不影响算法，创意表、出价管理)
        /// </summary>
        [AttachBinderData("更新")]
        UpdateOther = 5,

        /// <summary>
        /// 获取(素材，广泛匹配，闪投助手)
        /// </summary>
        [AttachBinderData("获取")]
        Get = 6,

        // The name the quantity limits are asked for by edit jobs: the same as Update.
        [AttachBinderData("更新")]
        Edit = Update,
        // Spellings the Lanmenia feed (009) uses, each the value of the member of the same meaning.
        [AttachBinderData("删除")]
        Del = Delete,
        [AttachBinderData("更新")]
        更新 = Update,
        [AttachBinderData("添加")]
        添加广告转换 = Add,
        // 039 GroupControl asks the limit of an ad update (更新广告): an update.
        [AttachBinderData("更新")]
        更新广告 = Update,
        // Upload: no member of that meaning and no value shown; the number after Get.
        [AttachBinderData("上传")]
        Upload = 7,
        // 013 ModuleTagEdit/ModuleSetTags spellings: a new tag, an edited tag.
        [AttachBinderData("添加")]
        新增 = Add,
        [AttachBinderData("更新")]
        edit = Update,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        Put = 8,
        // 065 PlanControl asks the limits of its carrier (ModGuide) and smart (Intelligent) batch edits:
        // numbered after Put (a choice).
        ModGuide = 9,
        Intelligent = 10,
        // 033 UploadManager.UploadCreatives (Group.Edit): the same as Update.
        [AttachBinderData("更新")]
        Modify = Update,
        // 065 PlanControl asks the limit of its plan copy: no member of that meaning, numbered after Intelligent (a choice).
        Copy = 11,
        // 030 UploadManager names the limits of its deletes and adds so.
        [AttachBinderData("删除")]
        删除 = Delete,
        [AttachBinderData("添加")]
        添加 = Add,
        // 028 UploadManager.Keywords asks the limit of its keyword edits so.
        [AttachBinderData("更新")]
        修改 = Update,
        // 013 VideoControl asks the limit of its video shares: no member of that meaning, numbered after Copy (a choice).
        Share = 12,
        // 033 VideoControl's name for the share (共享).
        共享 = Share,
        // 033 UploadTemplateManager's names for the add, update and delete limits.
        [AttachBinderData("添加")]
        EAdd = Add,
        [AttachBinderData("更新")]
        EModify = Update,
        [AttachBinderData("删除")]
        EDelete = Delete,
    }
}
