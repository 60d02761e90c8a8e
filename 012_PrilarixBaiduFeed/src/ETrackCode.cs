namespace Prilarix.Baidu.Feed
{
	/// <summary>
	/// Numbering starts at 1, so a default 0 matches no tracking category.
	/// </summary>
	public enum ETrackCode
	{
		百度信息流_系统 = 1,
		百度信息流_操作,
		百度信息流_功能,
		// The system category under the name 013 CustomProgress uses.
		Client_All = 百度信息流_系统,
		// The same category under the name 013 TaskProgress uses (its log button, event 2007001, beside CustomProgress's 2007000).
		BisClient = 百度信息流_系统,
		// The system category under the name 013 ModuleSystemSet uses for its path buttons (event 1003000, Lang_System_Set).
		button = 百度信息流_系统,
		// The operation category under the name 013 LeftGuideTree uses for its download and add-account clicks.
		DownClick = 百度信息流_操作,
		// The first and second categories under the numbers 013 AccountControl gives them.
		One = 百度信息流_系统,
		Two = 百度信息流_操作,
		// The function category under the name 013 ExportHelper.Export tracks its exports with.
		Export = 百度信息流_功能,
		// 013 PlanControl's plan actions and its grid's search, filter and sort clicks: categories no file shows, numbered after the last (a choice).
		Plan = 4,
		DataGrid = 5,
		// 013 ReportControl's report download and column-set clicks: a category no file shows, numbered after the last (a choice).
		BaiduFeed = 6,
		// 013 ModuleSmartImport's template download click: a category no file shows, numbered after the last (a choice).
		模板下载 = 7,
		// The operation category under the name 013 ReportMaterialControl tracks its export click with.
		Click = 百度信息流_操作,
		// 013 MainControl's column-set clicks and its report/page switches: categories no file shows, numbered after the last (a choice).
		列操作 = 8,
		报表或页面切换 = 9,
		// 013 GroupControl's pieces: categories no file shows, numbered after the last (a choice).
		OperationRecord = 10,
		PageClick = 11,
		Menu = 12,
		操作计划在线 = 13,
		Force = 14,
		功能区域 = 15,
		FeedTool_Stopping = 16,
		PageMainMenu = 17,
		// 013 IdeaControl's grid clicks and its create popup: categories no file shows, numbered after the last (a choice).
		Opt = 18,
		EditRight = 19,
		// 013 ImageControl's grid search/filter/sort clicks (VideoControl's Filter) are the grid category; its upload and
		// delete clicks (VideoControl's ClickBtn, the same event ids) a category no file shows, numbered after the last (a choice).
		列表操作 = DataGrid,
		Filter = DataGrid,
		上传素材 = 20,
		ClickBtn = 上传素材,
		// 013 ConvControl's grid search/sort/filter and copy clicks, and its add/edit/copy-link clicks: categories no file shows, numbered after the last (a choice).
		SearchClick = 21,
		DataMarketFilter = 22,
		// 013 ArticleControl's template download click: a category no file shows, numbered after the last (a choice).
		Article = 23,
		// 013 ExportHelper.SmartImport's import click: a category no file shows, numbered after the last (a choice).
		XLSX_Import = 24,
		// 013 batch add (NewBatchAddDrawer chain): its creative list, idea adds, publish and account-item
		// clicks: categories no file shows, numbered after the last (a choice).
		MODULE_FEED_CREATIVE_BATCH_ADD = 25,
		新建创意 = 26,
		Module_BatchAdd_Confirm = 27,
		Baidu_Feed_03_2016角色标识 = 28,
		// 013 SmartCreateDrawer's and SmartCreatePreviewContent's categories: numbered after the last (a choice).
		XiaoluSmartCreate = 29,
		BD_JXR_SINGLE_BTN = 30,
		// 013 FastAddDrawer's publish clicks, FastAdd.Result's module clicks and FastAdd's column-set clicks: categories no file shows, numbered after the last (a choice).
		XLCreativeAdd = 31,
		FeedModule = 32,
		xg_btn_mr = 33,
		// 013 ModuleImageUpload's and ModuleVideoUpload's upload clicks and DownloadWorker's popup clicks: categories no
		// file shows, numbered after the last (a choice).
		主功能模块 = 34,
		BaiduFeedUpload = 35,
		PopUpClick = 36,
		// 013 LeftGuideControl's clicks: the category the built LeftGuideTree tracks the same events (1001000, 1007000) with.
		LeftClick = DownClick,
		// 013 BatchAddDrawer's clicks: the category NewBatchAddDrawer tracks the same events (2002000 … 2018001) with.
		Feed = Click
	}

	/// <summary>
	/// The event ids 013 ModuleSmartImport tracks under its category; no file shows their values,
	/// so they take their position from zero (a choice).
	/// </summary>
	public enum ETrackSubCode
	{
		批量上传中影模板_模板下载
	}
}
