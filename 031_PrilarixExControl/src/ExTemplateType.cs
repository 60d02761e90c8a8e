using Prilarix.Common;
namespace Prilarix.ExControl
{
	/// <summary>
	/// Selection and highlight variants can be combined, as in SelectionHighlight.
	/// </summary>
	public enum ExTemplateType
	{
		Default,

		Highlight,

		Selection,

		SelectionHighlight,

		// The names the clients' screens (ExGridDataColumn calls) give the plain TextBlock template.
		Text = Default,
		// 039 AccountControl's account-name column.
		Name = Default,
		TextBlock = Default,
		// 013 PlanModel's plan-template columns: plain text cells.
		Cascade = Default,
		// 013 Control/Recommend's package, keyword and estimate columns: plain text cells.
		tTextBlock = Default,
		sTextBlock = Default,
		Txt = Default,
		Str = Default,
		String = Default,
		Label = Default,
		文本 = Default,
		Normal = Default,
		Common = Default,
		None = Default,
		nothing = Default,
		NoFormat = Default,
		// 039 GroupControl's day column (statisdate): shown as text, which it formats itself.
		日期 = Default,
		// 036 Audiences' and ModuleBehaviorKeyword's plain cells (a presenter, a date shown as text).
		ContentPresenter = Default,
		DateTime = Default,
		// 036 ModalWindowSelect_ModuleForApp's app name column: a plain text cell.
		DataText = Default,
		ReadOnly = Default,
		TextBoxReadOnly = Default,
		Word = Default,
		// 033 ComponentGoodsContentDetailsControl's statis column: a plain text cell.
		DynamicPropertyDataGridTextBlock = Default,

		// A cell shown as a link (the clients' url, operator and batch columns: 028 OcpcControl, 033/036/039 screens).
		Link = 4,
		Url = Link,
		URL = Link,
		HyperLink = Link,
		TextLink = Link,
		LinkEnable = Link,
		// 036 AccountControl's account state column: numbered after Link; the cell factory shows it as its default text cell.
		Status = 5,
		// 039 Interest's search-volume column: numbered after Status; the cell factory shows it as its default text cell.
		Numeber = 6,
		// 039 TAction's keyword column: numbered after Numeber; the cell factory shows it as its default text cell.
		TextBox = 7,
		// 033 SEMSeniorCardControl's text-box cell.
		DataGridTextBox2 = TextBox,
		// 039 Target/Control/Audiences' id and name columns: a plain data cell, as DataText.
		DataTemplate = Default,
		// 039 Target/Control/Audiences' coverage column: numbered after TextBox; the cell factory shows it as its default text cell.
		MultiBinding = 8,
		// 036 Media's pick column: the rows the user ticks, as the selection cell.
		CheckBox = Selection,
		// 065 AccountControl's account name column: numbered after MultiBinding; the cell factory shows it as its default text cell.
		ShowFill = 9,
		// 065 KeywordControl's keyword/group/plan name columns: numbered after ShowFill; the cell factory shows it as its default text cell.
		AutoEllipsis = 10,
		// 039 AwemeFan's badge column: numbered after AutoEllipsis; the cell factory shows it as its default text cell.
		IMG = 11,
		// 013 AccountControl's text and enum columns (left-aligned plain text) and its name column
		// (numbered after IMG; the cell factory shows it as its default text cell).
		Left = Default,
		ContentTemplate = 12,
		// 039 PlanControl's plan name column (a name the user clicks): numbered after ContentTemplate; the cell factory shows it as its default text cell.
		Button = 13,
		// 030 AccountControl's budget column: numbered after Button; the cell factory shows it as its default text cell.
		Money = 14,
		// 036 PlanControl's plan state column (as Status) and AdvProgramIdeaControl's ellipsis text column (as AutoEllipsis).
		动态模板状态 = Status,
		文本省略号 = AutoEllipsis,
		// 036 IdeaControl's click-rate column: numbered after Money; the cell factory shows it as its default text cell.
		Create = 15,
		// 065 AudFlowPackage's status and type columns: numbered after Create; the cell factory shows it as its default text cell.
		Bool = 16,
		// 065 GroupControl's pause column: a template no file shows (a choice).
		ListMulOper = 17,
		// The Baidu SEM client (027/028) names these: the same members under its names, the rest
		// numbered after the largest (a choice).
		ComposingTextBlockTemplate = 23,
		DataGridTemplateColumn = 18,
		Editor = 19,
		Multi = 20,
		Price = 21,
		SearchWord = 22,
		// 013 Audiences' id and name columns: a plain text cell, as DataText.
		TextValue = Default,
		// 013 TargetPackage's id and name columns: a template no file shows, numbered after the largest (a choice).
		Copy = 24,
		// 013 ReportMaterialControl's figure columns: a text cell, as TextBox.
		InputText = TextBox,
		// 065 PlanControl's editable plan-name column: the editor template (an alias).
		Modify = Editor,
		// 033 ComponentStructDescriptionControl's attachment column: a template no file shows, numbered after the largest (a choice).
		Attach = 25,
		// 033 SEMSeniorTitleAtlasControl's track-url column: a url cell, as Link.
		ElementSelectorTrackUrl = Link,
		// 033 SEMSeniorAtlasControl's tick column: the selection cell, as CheckBox.
		Check = Selection,
		// 033 SEMSeniorNavigationSupremeControl's second text template: a template no file shows, numbered after the largest (a choice).
		Template2 = 26,
		// 033 SEMSeniorGoodsHologram's tag column: a template no file shows, numbered after the largest (a choice).
		Tag = 27,
		// 033 SEMHunterControl's editable k_senior column: a text cell, as TextBox.
		TextColumn = TextBox,
		// 033 ComponentFormControl's join-plan column: a template no file shows, numbered after the largest (a choice).
		加入计划 = 28,
		// 033 ComponentHighLights' multi-line text column: the multi-line cell, as Multi.
		MultiLine = Multi,
		// 033 ComponentShortText's wrapping text column: a template no file shows, numbered after the largest (a choice).
		WrapTextBox = 29,
		// 033 SEMSeniorNebulaBannerControl's bold title column: a template no file shows, numbered after the largest (a choice).
		GridDataColumnBold = 30,
		// 033 SEMSeniorProductDetailsControl's local-state columns: a template no file shows, numbered after the largest (a choice).
		FilterItemManage = 31,
		// 033 SEMSeniorArticleDetailsControl's upload-status column: a template no file shows, numbered after the largest (a choice).
		HistoryUploadStatus = 32,
		// 033 SEMSeniorHotspotControl's copy-tag column: a template no file shows, numbered after the largest (a choice).
		SpecialChar = 33,
		// 033 SEMSeniorIosDetailControl's local-status column: a template no file shows, numbered after the largest (a choice).
		Json = 34,
		// 033 ComponentServiceBookingControl's opened column: a template no file shows, numbered after the largest (a choice).
		TemplateOpened = 35,
		// 033 SEMSeniorPopularBoothControl's figure columns: a template no file shows, numbered after the largest (a choice).
		Number = 36,
		// 033 ComponentShortChainControl's account-name column: plain text.
		USERNAME = Default,
		ExGridDataType_Status = Status,
		// 033 ComponentGoodsCardControl's in-use column: a template no file shows, numbered after the largest (a choice).
		IsUsed = 37,
		// 033 SEMSeniorIndustrySeniorControl's creative-state column: the state cell, as Status.
		IdeaStatus = Status,
		// 033 ComponentSearchThreePicControl's business-name column (添加链接列): a template no file shows, numbered after the largest (a choice).
		添加链接列 = 38,
		// 033 ComponentHotGuideControl's editable place-tag and component-id columns: a template no file shows, numbered after the largest (a choice).
		Editable = 39,
		// 033 ComponentSearchBigPic's component-id column: a template no file shows, numbered after the largest (a choice).
		BindingBool = 40,
		// 033 ComponentAndroidAppDetailControl's component-status column: a template no file shows, numbered after the largest (a choice).
		Color = 41,
		// 033 SEMIdeaControl's title column: a template no file shows, numbered after the largest (a choice).
		Title = 42,
		// 033 IdeaControl's edit-status column (趋势, a trend cell): a template no file shows, numbered after the largest (a choice).
		趋势 = 43,
		// 033 Idea_BigPicControl's multimedia column: a template no file shows, numbered after the largest (a choice).
		Multimedia = 44,
		// 033 Idea_TopViewVerVideoControl's remark column and Idea_VerPicControl's property column: templates no file
		// shows, numbered after the largest (a choice).
		NotNullTemplate = 45,
		HProerty = 46,
		// 033 ModuleSitePage's id/name and domain columns: plain text cells.
		ColumnType_TreeDataGrid = Default,
		ColumnType_TextBlock = Default,
		// 033 Recommend's Uv/Pv columns: a number cell that may be empty, as 039's search-volume column (alias).
		NumberNull = Numeber,
		// 033 ComponentIosAppDetailControl's app-language column: a template no file shows, numbered after the largest (a choice).
		AppLanguge = 47,
		// 033 SmartCreate AppTarget's number columns and InterestKeyword's word column: the number and text-box cells
		// (aliases); UrlTarget's uv/pv level column shows no template, numbered after the largest (a choice).
		NumberBox = Numeber,
		Input = TextBox,
		Progress = 48,
		// 013 ModuleNewExcludePackage's id and type columns: the selection cell, as CheckBox (alias).
		CheckBox_Label = Selection
	}
}
