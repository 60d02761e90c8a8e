namespace QuaveNor
{
    /// <summary>
    /// 状态
    /// </summary>
    public enum EStatus
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,

        /// <summary>
        /// 部分成功
        /// </summary>
        PartFail = 1,

        /// <summary>
        /// 对应接口业务逻辑失败，可能是接口组入参不在有效范围等
        /// </summary>
        Fail = 2,

        /// <summary>
        /// 平台问题，如参数错误
        /// </summary>
        SystemFail = 3,

        /// <summary>
        /// 授权/Token认证失败
        /// </summary>
        AuthFail = 4,

        /// <summary>
        /// 网络请求失败
        /// </summary>
        WebFail = 5,
        // Names the feed SDK (009) reads; nothing shows their values, so they follow WebFail.
        /// <summary>
        /// 授权过期
        /// </summary>
        Expired = 6,
        /// <summary>
        /// 成功，无数据
        /// </summary>
        EmptyData = 7,
        /// <summary>
        /// 初始状态（未请求）
        /// </summary>
        Layout = 8,
        /// <summary>
        /// 空
        /// </summary>
        Null = 9,
        // Names 040 (QuaveNor.Ali ResultBase) reads: Fail_Auth is the sign-in failure (= AuthFail);
        // Info shows no value, so it follows Null.
        Fail_Auth = AuthFail,
        // The Weibo feed (005) names for the same states.
        InvalidAuth = AuthFail,
        PartialSuccess = PartFail,
        // The name 008 Toutiao Idea sets for a batch that partly succeeded.
        PartSuccess = PartFail,
        // 008 Tencent Idea's and Plan's names for a batch that partly succeeded.
        SuccessPart = PartFail,
        Portion = PartFail,
        Info = 10,
        // The Sogou Download (008) checks a finished request as Complete: the same state as Success.
        Complete = Success,
        // 036 ModuleCopyIdea's spelling.
        Sucessed = Success,
        // Spellings the Lanmenia feed (009) uses, each the value of the member of the same meaning.
        正常 = Success,
        Successed = Success,
        Failed = Fail,
        // 其他类型错误 (another kind of error): no member of that meaning and no value shown; the number after Info.
        其他类型错误 = 11,
        // Spellings the Bll parts use (058 成功, 038 OK, 012 Ok and Error, 064 Faild), each the value of the member of
        // the same meaning.
        成功 = Success,
        OK = Success,
        Ok = Success,
        // 065 ModuleNewCopy's name for the same state.
        Normal = Success,
        // 039 GroupControl/IdeaControl check the QianChuan calls with SUCCESS: the same state.
        SUCCESS = Success,
        // 039 GroupControl's code of a failed item in its log: the failure.
        ERROR_FAIL = Fail,
        Error = Fail,
        Faild = Fail,
        // 036 GroupControl's batch edits check a reply with Right: the value of Success.
        Right = Success,
        // 065 ModuleVideoUpload checks its upload with SUCCEED: the same state.
        SUCCEED = Success,
        // The Kuaishou feed (003 BasicApi) names: Error, the failed call that is retried once after a token
        // reset (= Fail); ErrorToUser, a failure whose answer (and Data) is meant for the user: no member of
        // that meaning and no value shown, so the next number.
        ErrorToUser = 12,
        // 成功 and 访问成功 (succeeded), 003's names for Success.
        访问成功 = Success,
        // 参数错误 (parameter error), 058 Model.Download's answer to a report type it does not know: SystemFail, whose text names it.
        参数错误 = SystemFail,
        // 008 Toutiao's names for a batch that partly failed (Group Part, Plan Partial, Material.SiteFiles PartFail)
        // and for one that wholly failed (Plan Fails, Material.SiteFiles AllFail).
        Part = PartFail,
        Partial = PartFail,
        Fails = Fail,
        AllFail = Fail,
        // 003 Kuaishou Hosting's and Image's names for a successful answer.
        Succeed = Success,
        Successful = Success,
        // 032 BMaterialReport's spelling of Success.
        Sucess = Success,
        // 030 PlanEdit's state of a deleted plan: no member of that meaning and no value shown, so the number after ErrorToUser.
        删除 = 13,
        // 029 BPlan.WordEdit's plan states after a pause edit (run, pause): no member of that meaning and no value shown, numbered after 删除.
        StartAdd = 14,
        PauseEdit = 15,
        // The Baidu SEM client (027/028) names these: the same members under its names, the rest
        // numbered after the largest (a choice).
        ExceptionError = 16,
        PartSucc = 17,
        Unauthorized = AuthFail,
        NetworkError = WebFail,
        // 033 MainControl: an account info reply refused for want of permission, the authorisation failure.
        NoPermission = AuthFail,
        // 033 UploadTemplateManager's name for Success.
        EOk = Success,
        // 033 ModuleLogoUpload takes an upload whose status is none (no error) as done: Success.
        none = Success,
    }
}
