namespace QuaveNor
{
    /// <summary>
    /// 数据操作
    /// </summary>
    public enum DataOperation
    {
        /// <summary>
        /// 记录，说明：不会提交到平台
        /// </summary>
        Note = 0,
        /// <summary>
        /// 自动
        /// </summary>
        Auto = 1,
        /// <summary>
        /// 插入
        /// </summary>
        Insert = 2,
        /// <summary>
        /// 更新
        /// </summary>
        Update = 3,
        /// <summary>
        /// 插入想必并忽略
        /// </summary>
        InsertIgnore = 4,
        // Names the feed SDKs and clients pass; nothing shows their values, so they follow InsertIgnore.
        /// <summary>
        /// 编辑
        /// </summary>
        Edit = 5,
        /// <summary>
        /// 读取
        /// </summary>
        Read = 6,
        /// <summary>
        /// 写入
        /// </summary>
        Write = 7,
        /// <summary>
        /// 查询
        /// </summary>
        Select = 8,
        /// <summary>
        /// 插入或更新
        /// </summary>
        InsertOnUpdate = 9,
        /// <summary>
        /// 仅内存
        /// </summary>
        MEMORY = 10,
        /// <summary>
        /// 无（读取后不触发事件）
        /// </summary>
        None = 11,
        /// <summary>
        /// 索引
        /// </summary>
        Index = 12,
        // YES and No (009 Lanmenia's Auth.GetAuth calls): no member of the same meaning and no value shown; the numbers after Index.
        YES = 13,
        No = 14,
        // The Baidu editor's BAccount reads its account with DataOperation.Add: an insert (same meaning).
        Add = Insert,
        // 013 DownloadMulti reads its account with DataOperation.Search: a query (same meaning).
        Search = Select,
        // The download screens' Auth.GetAuth (030 DownloadMulti, 033 DownloadMulti/DownloadSingle, 036 DownloadMulti/
        // DownloadSingle, 039 DownloadSelector/DownloadPlanSelector): an account download; no member of that meaning, numbered after No.
        Download = 15,
        // 039 BatchAddPreviewItem syncs a new plan's ideas into local data with DataOperation.SYNC: a write (same meaning).
        SYNC = Write,
        DOWNLOAD = Download,
        Down = Download,
        账户下载 = Download,
        下载写入 = Download,
        // 033 TestWindow reads its account's keywords from the platform with DataOperation.GetFromServer: a download (same meaning).
        GetFromServer = Download,
        // 036 PlanControl refreshes a plan's groups with Group.List(..., DataOperation.刷新子项): no member of that meaning, numbered after Download.
        刷新子项 = 16,
        // 003 Kuaishou Hosting lists and reads its projects with DataOperation.Query: a query (same meaning).
        Query = Select,
        // 003 Kuaishou Video/Download.DownInfo read with DataOperation.获取 and GetById (Video edits with 编辑): the members of the same meaning.
        获取 = Read,
        GetById = Select,
        编辑 = Edit,
        // 003 Kuaishou Idea calls the creative API with DataOperation.Api: no member of that meaning, numbered after 刷新子项.
        Api = 17,
        // 003 Kuaishou Dmp calls the audience-package API with DataOperation.Data: no member of that meaning, numbered after Api.
        Data = 18,
        // 003 Kuaishou App calls the app API with DataOperation.Allow: no member of that meaning, numbered after Data.
        Allow = 19,
        // 032 BMaterialReport reads its account for a report download with DataOperation.DataDownload: Download (same meaning).
        DataDownload = Download,
        // 032 HuiChuanCsvImport.RecordHelpers reads the account's data-link auth with DataOperation.Cheetah: no member of that meaning, numbered after Allow.
        Cheetah = 20,
        // 036 KuaiShouDataHelper reads plans and groups for display with DataOperation.View: a read (same meaning).
        View = Read,
        // 036 GroupControl reads a group afresh (NoCache: a read) and re-lists edited groups (UpdateGroup: an update).
        NoCache = Read,
        UpdateGroup = Update,
        // 036 EasyCopyHelper re-lists a copied group into local data with DataOperation.Equal: the same re-list after a change.
        Equal = Update,
        // 013 MaterialStyleHelper reads videos with DataOperation.Get: a read (same meaning).
        Get = Read,
        // 039 BaseReportControl reads its account's QianChuan report auth with DataOperation.qianchuan: no member of that meaning, numbered after Cheetah.
        qianchuan = 21,
        // 064 BMaterialReport reads each account's auth to reset its report index with DataOperation.Matching: no member of that meaning, numbered after qianchuan.
        Matching = 22,
        // 065 RegionReportControl reads each account's auth to reset its report index with DataOperation.Export: no member of that meaning, numbered after Matching.
        Export = 23,
        // 065 LiveRoomReportControl reads each account's auth to reset its report index with DataOperation.ReadAndWrite: no member of that meaning, numbered after Export.
        ReadAndWrite = 24,
        // 036 ModuleCopy re-lists a copied group into local data with DataOperation.数据库: a write (same meaning).
        数据库 = Write,
        // 036 BatchAddPreviewItem re-lists a new group into local data with DataOperation.Picked: the same re-list after a change.
        Picked = Update,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        WriteDatabase = 25,
        // 013 ReportControl reads each account's auth to reset its report index with DataOperation.Delete: no member of that meaning, numbered after ReadAndWrite.
        Delete = 26,
        // 065 ModuleCopy and EasyCopyHelper re-list copied creatives into local data with DataOperation.Save/Append: an insert (same meaning).
        Save = Insert,
        Append = Insert,
        // 065 PlanControl's batch edits: the auto-extend edit is an update (same meaning); the bid and
        // point-type edits have no member of that meaning, numbered after Delete.
        UpdateTikTokAutoExtend = Update,
        Bid = 27,
        SetPointType = 28,
        // 013 BaseReportControl reads each account's auth for its report rebuild: no member of that meaning, numbered after SetPointType.
        Report = 29,
        // 065 PlanControl's delivery-mode edit sends the whole fetched plan with DataOperation.All: no member of that meaning, numbered after Report.
        All = 30,
        // 033 ConvControl re-lists an account's conversions with DataOperation.Modify (an update) and VideoControl reads a
        // video's account with DataOperation.查看 (a read): the members of the same meaning.
        Modify = Update,
        查看 = Read,
        // 033 ReportAnxinControl resets its report index with DataOperation.Downloading, and 033 CreateReport with
        // DataOperation.EDataOperation查 (a query): the members of the same meaning.
        Downloading = Download,
        EDataOperation查 = Select,
        // 065 BatchAddPreviewItem re-lists a new plan's creatives into local data with DataOperation.Force: the same re-list after a change.
        Force = Update
    }
}
