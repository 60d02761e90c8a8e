using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

using Microsoft;
using System.Runtime.CompilerServices;

namespace Prilarix.TouTiao
{
    /// <summary>
    /// Numbering starts at 1, so 0 matches no named code.
    /// </summary>
    public enum ETrackCode
    {
        头条投放助手_系统 = 1,
        头条投放助手_操作 = 2,
        头条投放助手_功能 = 3,
        头条投放助手_智能创建 = 4,
        // 065 AccountControl (设置预算/设置备注) tracks its function clicks under this name.
        Function = 头条投放助手_功能,
        // 065 ExportHelper tracks its exports under this code.
        Report = 5,
        // 065 AccountControl/KeywordControl track their searches and filters under this code.
        Search = 6,
        // 065 ProceduralIdeaControl tracks its searches and its list operations under these names
        // (aliases of the search code and the operation category).
        TrackingUserDataHandlesSearch = Search,
        TrackingOperationMachine = 头条投放助手_操作,
        // 065 KeywordControl tracks its button clicks under this code: numbered after Search.
        Click = 7,
        // 065 ModuleSystemSet tracks its folder buttons under this code: numbered after Click.
        MainWindow_设置 = 8,
        // 065 RegionReportControl tracks its area statistics query under this code: numbered after MainWindow_设置.
        Expand = 9,
        // 065 LiveRoomReportControl tracks its report button under this code: numbered after Expand.
        Ui = 10,
        // 065 GroupControl tracks its page button clicks and its list operations under these names
        // (aliases of the click code and the operation category).
        PageClick = Click,
        ListOperate = 头条投放助手_操作,
        // 065 SmartAdd screens track their steps under these names (aliases of the smart-create
        // category), and their creative check, log and publish events under codes numbered after Ui.
        SmartAdd = 头条投放助手_智能创建,
        SmartAdd_BatchImportAccount = 头条投放助手_智能创建,
        SmartAddAudience = 头条投放助手_智能创建,
        SmartAdJianZhang = 头条投放助手_智能创建,
        TouTiao_普投智能推 = 头条投放助手_智能创建,
        智能计划_投放设置 = 头条投放助手_智能创建,
        保存定向温度 = 头条投放助手_智能创建,
        CreatorV3_1 = 11,
        AddLog = 12,
        PublishingItem_Event = 13,
        // 065 PlanControl tracks its list operations under 操作 and ContentOperation (aliases of the operation
        // category), and its batch-edit, creative-list, run and title clicks under codes numbered after PublishingItem_Event.
        操作 = 头条投放助手_操作,
        ContentOperation = 头条投放助手_操作,
        批量编辑信息计划设置 = 14,
        PlanUnitCreativeList = 15,
        Exe = 16,
        ModuleTitle = 17,
        // 065 MainControl tracks its home page (batch create), page-tab and report-export clicks under these codes,
        // and 065 VideoControl its material-management clicks: numbered after ModuleTitle.
        HomePage = 18,
        PlacementCreation = 19,
        ReportExport = 20,
        素材管理 = 21,
        左侧菜单_素材管理的子半圆菜单项 = 22,
        // 065 IdeaControl tracks its grid searches (_911) and its creative list operations (_913) under these
        // hidden codes: numbered after the largest (a choice).
        _911 = 23,
        _913 = 24,
        // 065 BatchAddDrawer and BatchAddPreview track their button clicks under 按钮点击 and C (aliases of the click code)
        // and their page views under 页面浏览 (numbered after the largest: a choice).
        按钮点击 = Click,
        C = Click,
        页面浏览 = 25,
    }
}
