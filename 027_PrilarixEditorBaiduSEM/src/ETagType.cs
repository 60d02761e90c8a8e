using Prilarix.Common;

namespace Prilarix.Editor.BaiduSEM
{
    /// <summary>
    /// 新增，修改，删除
    /// </summary>
    public enum ETagType
    {
        /// <summary>无修改</summary>
        [AttachBinderData("无修改")]
        Default,
        /// <summary>新增</summary>
        [AttachBinderData("新增")]
        Add,
        /// <summary>修改</summary>
        [AttachBinderData("修改")]
        Update,
        /// <summary>删除</summary>
        [AttachBinderData("删除")]
        Delete,
        /// <summary>配图</summary>
        [AttachBinderData("配图")]
        Image,
        /// <summary>修改+配图</summary>
        [AttachBinderData("修改+配图")]
        UpdateImage,
        /// <summary>删除+配图</summary>
        [AttachBinderData("删除+配图")]
        DeleteImage,
        /// <summary>新增+配图</summary>
        [AttachBinderData("新增+配图")]
        AddImage,
        /// <summary>
        /// 修改主题
        /// </summary>
        [AttachBinderData("修改主题")]
        UpdataDesc,
        /// <summary>恢复: a deleted row put back (numbered after the last member)</summary>
        [AttachBinderData("恢复")]
        Restore,

        /// <summary>The spellings the callers use for 无修改 (Default) and 修改 (Update), labelled as those are,
        /// whichever name an alias value prints under.</summary>
        [AttachBinderData("无修改")]
        Normal = Default,
        [AttachBinderData("无修改")]
        None = Default,
        [AttachBinderData("无修改")]
        NoTreated = Default,
        [AttachBinderData("修改")]
        Upd = Update,
        [AttachBinderData("修改")]
        Edit = Update,
        /// <summary>The names by which the keyword and group Bll tag rows (ETag in BGroupEditor, BKeyword.CopyCut).</summary>
        [AttachBinderData("新增")]
        增加 = Add,
        [AttachBinderData("修改")]
        修改 = Update,
        [AttachBinderData("新增")]
        新增 = Add,
        [AttachBinderData("删除")]
        已删除 = Delete,
        [AttachBinderData("无修改")]
        未修改 = Default,
        /// <summary>Changes made at plan level (a plan added, changed or deleted), which the keyword batch
        /// checks refuse to take (BKeyword._IsTake).</summary>
        [AttachBinderData("计划新增")]
        计划新增 = 220,
        [AttachBinderData("计划修改")]
        计划修改 = 221,
        [AttachBinderData("计划删除")]
        计划删除 = 222,
        // Bll/BIndustryUrlEditor (as ELocalStatus): a new row, a deleted row.
        [AttachBinderData("新增")]
        New = Add,
        [AttachBinderData("删除")]
        Deleted = Delete,
        // Bll/BGroup (as ELocalStatus): a changed row; a new row deleted before upload (number chosen, after the largest).
        [AttachBinderData("修改")]
        Changed = Update,
        [AttachBinderData("删除")]
        LastDeleted = 223,
        // Bll/BIdea (as LocalIdeaStatus): an idea whose texts were replaced, a changed row.
        [AttachBinderData("修改")]
        Replace = Update,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        All = 224,
        Custom = 225,
        // 028 UploadManager/UploadManager.Steps read the deletes of the task detail under Del: the stored
        // tag 删除 (Delete), as UploadCheckManager fills it (was numbered apart, so deletes never matched).
        [AttachBinderData("删除")]
        Del = Delete,
        Error = 227,
        HasTag = 228,
        Keyword = 229,
        Label = 230,
        Material = 231,
        NoCustom = 232,
        NoSysTag = 233,
        NoTag = 234,
        Pause = 235,
        SearchSetting = 236,
        SysTag = 237,
        Unit = 238,
        删除 = 239,
        无 = 240,
        // 028 UploadManager.Keywords (keyword upload) names the task detail's ids so: the added, edited and deleted rows.
        [AttachBinderData("修改")]
        修改ID = Update,
        [AttachBinderData("新增")]
        新增ID = Add,
        [AttachBinderData("删除")]
        删除ID = Delete,
    }

    /// <summary>
    /// 埋点类型
    /// </summary>
    public enum ETrackCode
    {
        /// <summary>
        /// Numbering starts at 1, so the following names take 2 and 3 by implicit increment;
        /// inserting a member shifts them.
        /// </summary>
        百度编辑器_系统 = 1,
        /// <summary>
        /// Takes the value 2 from the member above.
        /// </summary>
        百度编辑器_操作,
        /// <summary>
        /// Takes the value 3 from the member above.
        /// </summary>
        百度编辑器_功能,
        // 028 Download/DownloadDetail.OnCancelClick (cancel a download task).
        CancelTask = 4,
        // 028 Download/DownloadWorker (download centre shown running in the background).
        下载中心显示后台运行 = 5,
        // 028 Controls/MainControl (后台任务操作栏, system set: the editor's system events)
        System = 百度编辑器_系统,
        // 028 Controls/LeftGuideControl (账户树 arrows: the editor's operations)
        BaseOperate = 百度编辑器_操作,
        // 028 Controls/MainControl_Event (tab clicks of 账户结构/账户资产/账户推荐/账户报告)
        Bussiness = 6,
        // 028 Controls/Progress/CustomProgress (the button that opens the finished job's log file)
        打开查询计划文件 = 7,
        // 028 Controls/TaskProgress (the button that opens the task's log; new number)
        Other = 8,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        Account = 9,
        Button = 10,
        // 028 IdeaRecommendControl (its export clicks): a button click.
        按钮点击 = Button,
        Click = 11,
        ClickXiaolu = 12,
        CommonHandle = 13,
        DataControl = 14,
        Export = 15,
        FileExport = 16,
        IndustryUrl = 17,
        Menu = 18,
        OpClick = 19,
        Recommend = 20,
        Search = 21,
        SearchTerms_Operation = 22,
        Standard = 23,
    }
}
