namespace QuaveNor
{
    /// <summary>
    /// 本地操作异常
    /// </summary>
    public enum ESystemError
    {
        /// <summary>
        /// 无有效计划
        /// </summary>
        NoOperPlanError = -2,

        /// <summary>
        /// 360平台时账户信息不全报错
        /// </summary>
        QH360NoAccountRegionError = -3,

        /// <summary>
        /// Every member of this enum is negative and numbered in sequence from -2 to -19. A new
        /// member should take the next unused negative value. Existing values must never be
        /// renumbered, because callers may store or compare these codes as plain integers. Reusing
        /// a number would make an old code read as a different error.
        /// </summary>
        SystemError = -4,
        /// <summary>
        /// 网络问题
        /// </summary>
        WebError = -5,
        /// <summary>
        /// 审核编辑已忽略
        /// </summary>
        EditIgnore = -6,

        /// <summary>
        /// 图片宽高不符合要求
        /// </summary>
        ImageWHValFail = -7,

        /// <summary>
        /// 程序高创上传小鹿接口失败;外单上传小鹿到平台成功，再添加素材失败; 小鹿添加完，rowId转imageId 接口异常
        /// </summary>
        UploadXlFail = -8,

        /// <summary>
        /// 数据为空
        /// </summary>
        DataIsEmpty = -9,

        /// <summary>
        /// 调价超出限制
        /// </summary>
        SetPriceBeyondLimit = -10,

        /// <summary>
        /// 自建素材资源添加失败-本地使用，禁止发送给平台
        /// </summary>
        AddLocalResourcesFail = -11,

        /// <summary>
        /// 报表数据保存失败
        /// </summary>
        SaveDataFail = -12,

        /// <summary>
        /// 下载数据文件失败
        /// </summary>
        DownloadFileFail = -13,

        /// <summary>
        /// 数据删除失败，如平台写保护删除，抛出异常提示
        /// </summary>
        DeleteDataFail = -14,

        /// <summary>
        /// Api接口调用失败
        /// </summary>
        ApiFail = -15,

        // 039 PlanControl.DetailEdits's name for the same failure (a plan's API error).
        ApiError = ApiFail,

        /// <summary>
        /// 自定义数据异常
        /// </summary>
        CustomDataError = -16,

        /// <summary>
        /// 删除数据异常
        /// </summary>
        DeleteDataError = -17,

        /// <summary>
        /// 发送失败：抛弃了相似创意；抛弃了集团已有的账号主体；抛弃了无关联作品的个人号主体
        /// </summary>
        ToutiaoEditError = -18,
        /// <summary>
        /// 审核编辑已忽略(复制场景使用)
        /// </summary>
        CopyIgnore = -19,
        // Data that cannot be read (009 Material: a file GetFileInfo cannot open); no value shown, the number after CopyIgnore.
        ERR_DataInvalid = -20,
        // 065 PlanControl's budget edit: a plan the platform's reply does not name; no value shown, the number after ERR_DataInvalid.
        NotReceiptOfResponse = -21
    }
}
