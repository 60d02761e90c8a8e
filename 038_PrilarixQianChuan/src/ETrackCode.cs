namespace Prilarix.QianChuan
{
    /// <summary>
    /// Module codes of the click and show tracking (TrackingManager). Written from its callers: the
    /// part held none, and the client names these members; the numbers are this file's own, from 1,
    /// as in the TouTiao part's ETrackCode.
    /// </summary>
    public enum ETrackCode
    {
        ACreativeAdd_Add = 1,
        AccountOperate = 2,
        AccountPage = 3,
        Add = 4,
        AssetImgDownload = 5,
        AssetImgTable = 6,
        BatchAdd = 7,
        BtnClick = 8,
        ButtonClick = 9,
        Click = 10,
        ClickLookOrRefreshReportByReportPage = 11,
        DirectionalTemplate = 12,
        DspViewListPage = 13,
        JwQianChuan = 14,
        Left = 15,
        LeftTop = 16,
        MaterialProduct = 17,
        Page = 18,
        PageAction = 19,
        PlatformFunction = 20,
        QC_BATCH_EXPORT_REALTIME_REPORT_TRACK = 21,
        QC_QuChuangYi = 22,
        QcDownload = 23,
        QianChuan = 24,
        QianChuan_KeywordSearchTrack = 25,
        Qianchuan_ManagePlan = 26,
        ToolbarSwitchDetail = 27,
        TopToolbar = 28,
        TrackCode = 29,
        WidgetClick = 30,
        一键上传 = 31,
        创建方式批量添加 = 32,
        千川 = 33,
        广告组 = 34,
        批量管理模块 = 35,
        操作 = 36,
        点击 = 37,
        点击操作 = 38,
        系统 = 39,
        调整数据表 = 40,
    }
}
