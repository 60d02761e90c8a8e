using System;
using System.Collections.Generic;
using System.Windows;
using Prilarix.Control;

namespace Prilarix.Control {
	#region Class Definition

	public enum JwButtonBoxStyleTag {
		TextHorizontal,
		TextHorizontalNoBorder,
		TextHorizontalDark,
		TextHorizontalHighlightBorder,
		TextVertical,
	}

	public enum JwButtonImageStyleTag {
		Default,
		TextVertical,
		TextHorizontal,
		Link,
	}

	public enum JwButtonStyleTag {
		Default,
		Light,
		LightNoBorder,
		Submit,
		Cancle,
		HighlightBorder,
		Label,
		LabelHighlight,
		Link,
		LinkNoUnderLine,
		// The style 039 AddNameDynamic gives its tag buttons; JwButton has no preset for it, so such a
		// button keeps its theme style.
		Inert = 10,
		// The name 031 ExEditTag gives the highlighted (submit) style.
		Primary = Submit,
		// 036 ModuleCopy's submit button once the copy has run: a style no file shows, numbered after Inert;
		// JwButton has no preset for it, so it keeps its theme style.
		Yellow = 11,
		// 039 ImageControl/VideoControl's ButtonStyle values: styles no file shows, numbered after Yellow;
		// JwButton has no preset for them, so such buttons keep their theme style.
		Gray = 12,
		Blue = 13,
		// 013 AddNameDynamic's tag buttons: a style no file shows, numbered after Blue; JwButton has no
		// preset for it, so such buttons keep their theme style.
		Small = 14,
		// 013 ModuleCopy's submit button once the copy has run: a style no file shows, numbered after Small.
		Success = 15,
		// 065 ModuleNewCopy's submit button: a style no file shows, numbered after Success; JwButton has no
		// preset for it, so it keeps its theme style.
		Tertiary = 16,
	}

	public enum JwButtonSwitchTextPosition {
		Left,
		Right
	}

	public enum JwButtonToggleStyleTag {
		Default,
		Light,
		HighlightBorder,
		Label,
	}

	public enum JwChartAxisY {
		Left,
		Right,
	}

	public enum JwChartScatterType {
		Circle,
		Square,
		Diamond,
		Triangle,
	}

	public enum JwCheckBoxStyleTag {
		Default,
		Dark,
	}

	public enum JwComboBoxStyleTag {
		Text,
		CheckBox,
		RadioButton,
		TextTwoContent,
		// 013 ModuleSelectAccountBatch / FastAdd name the plain single-choice style so: aliases of Text.
		Normal = Text,
		Default = Text,
		// 033 ModuleSelectAccountBatch's one-account picker: the single-choice style, as RadioButton (alias).
		Single = RadioButton,
	}

	public enum JwContentControlTransitioningStyleTag {
		Horizontal,
		Vertical,
	}

	public enum JwDataGridConditionType {
		Sort,
		Filter,
		Reset,
		// Other names the ExControl grids and selectors give these: a search is a filter, a refresh a reset.
		Search = Filter,
		FormSearch = Filter,
		Refresh = Reset,
		// The re-query ExGridDataHelper runs to find the rows of a selection; no member has that meaning, so it is numbered after Reset.
		Secondary = 3,
		// ExGridLite's count query (GetTotalCount); numbered after Secondary.
		Count = 4,
		// ExGridDataV3's first query, the one its search cache is built from; numbered after Count.
		First = 5,
		// The Sogou editor's import grid binds its first source with this name (same state as First).
		Normal = First,
		// 039 BatchDynamicWords binds its word list with this name; no value shown: numbered after First.
		ArrayValue = 6,
		// 036 batch-add grids set a whole new list under these names (a fresh set, as Reset).
		All = Reset,
		Clear = Reset,
		No = Reset,
		Page = Reset,
		// 033 ImportPlan binds its plan/group list with this name; no value shown: numbered after ArrayValue.
		ProductStandardCard = 7,
		// 013 FastAdd binds its whole import list again under this name (a fresh set, as Reset).
		Extra_InputData = Reset,
		// The Baidu SEM client (027/028) names these: the same members under its names, the rest
		// numbered after the largest (a choice).
		ByAction = 8,
		移除全部选中项 = 9,
		// 013 UploadMaterialToLibrary sets a whole new list under this name (a fresh set, as Reset).
		Full = Reset,
		// 065 ModuleTargetSelect sets its whole in-memory package list under this name (a fresh set, as Reset).
		Local = Reset,
		// 013 UploadMaterialToAcc sets its whole upload list under this name (as Full).
		Arithmetic = Reset,
		// 013 SmartCreate/BatchAdd lists set a whole new list under these names (a fresh set, as Reset).
		Reload = Reset,
		Change = Reset,
		CONDITION_NEW_DATA = Reset,
		FilterAndSort = Reset,
		// 033 BatchAddTargetList and BatchAddPublishItem set a whole new list under these names (a fresh set, as Reset).
		NextPageDesc = Reset,
		Add = Reset,
		// 033 ModuleTargetSelect's text search over the shown columns (a filter, as Search).
		Like = Filter,
		// 033 ModuleFastIdeaLogo sets its whole logo list under this name (a fresh set, as Reset).
		Single = Reset,
		// 033 SmartCreate AppTarget/InterestKeyword/UrlTarget/SmartCreateImportControl set a whole new list under these names (as Reset).
		NoCheck = Reset,
		AndOR = Reset,
		None = Reset,
		NONE = Reset,
		// 033 ReportHourControl's load types: the plain load that keeps the grid's rows (a sort), and the load that
		// applies the column filters (a filter).
		Default = Sort,
		PageLoad = Filter,
		// 065 BatchAddPreviewItem re-renders its list after a copy keeping the grid's state: no member of that meaning, numbered after the largest.
		Keep = 10
	}

	/// <summary>
	/// None is 0, so a FilterType that is never assigned reads as None.
	/// </summary>
	public enum JwDataGridFilterType {
		None,
		Digit,
		DigitPercent,
		Enum,
		EnumString,
		Text,
		Date,
		DbDay,
		DbMonth,
		Bool,
		// Other names the ExControl filter classes give these (ExGridDataFilterDbDay, ExGridDataFilterEnumString,
		// ExGridLiteFilterBool, ExGridMemFilter's drop-down list, ExGridMemColumn's column without a filter).
		Day = DbDay,
		EnumNoInclue = EnumString,
		BoolRadio = Bool,
		ComboBox = Enum,
		NotFilterable = None,
		// ExGridMem's value types: a double is a Digit column, a string a Text column, a date a Date column;
		// float, long and char stand for no filter kind above, so they are numbered after the last (10, 11, 12).
		TypeDouble = Digit,
		TypeString = Text,
		TypeDate = Date,
		TypeFloat = 10,
		TypeLong = 11,
		TypeChar = 12,
		// ExGridData's SQL filter kinds, each the filter whose values it turns into a condition: an enum list
		// is IN, a string enum NOT IN (EnumNoInclue), text LIKE, a bool radio equality; a number range BETWEEN, a
		// percent or a date a comparison. NotEqual stands for none of them and is numbered after the last (13).
		In = Enum,
		NotIn = EnumString,
		Like = Text,
		Equal = Bool,
		NotEqual = 13,
		Between = Digit,
		GreaterEqual = DigitPercent,
		LessEqual = Date,
		// ExGridLite's filter kinds: its enum filter (枚举) is Enum, a multiple choice the string enum, a number
		// Digit and a date-time Date; no-repeat, time span and custom (自定义) stand for none of them and are
		// numbered after the last (14, 15, 16).
		RecurringMEnum = Enum,
		MultipleChoice = EnumString,
		Number = Digit,
		DateTime = Date,
		NoRepeat = 14,
		TimeSpan = 15,
		Custom = 16,
		// ExGridDataV3's OData filter kinds: contains is the text filter, equals the string enum, a date the Date
		// filter; starts-with and date-time stand for none of them and are numbered after the last (17, 18).
		StringIncludeOData = Text,
		StringEqualOData = EnumString,
		DateOData = Date,
		StringStartWithOData = 17,
		DateTimeOData = 18,
		// 028 KeywordControl/OcpcControl filters: a choice list (List, SelectEnum) is Enum, a multiple choice the
		// string enum (as MultipleChoice), a number range Digit (as Between), a keyword search Text.
		List = Enum,
		SelectEnum = Enum,
		Multiple = EnumString,
		NumberRange = Digit,
		Keyword = Text,
		// 030 tab screens' filters: text (TextFilter, 文本, String, and Normal, a plain filter with no lists), a choice
		// list (EnumFilter, SelectList, 单选), a multiple choice (MultSelect, as MultipleChoice), yes/no (BoolList),
		// a number or money range (NumberFilter, 范围, Money), distinct values (Distinct, as NoRepeat), and a column
		// with no filter window of its own (NoWindow, as None).
		TextFilter = Text,
		文本 = Text,
		String = Text,
		Normal = Text,
		// 030 CrownCommonKeyControl's typed-text column filter.
		Input = Text,
		EnumFilter = Enum,
		SelectList = Enum,
		单选 = Enum,
		MultSelect = EnumString,
		BoolList = Bool,
		NumberFilter = Digit,
		范围 = Digit,
		Money = Digit,
		Distinct = NoRepeat,
		NoWindow = None,
		// The Baidu SEM client (027/028) names these: the same members under its names, the rest
		// numbered after the largest (a choice).
		Clear = 19,
		ComboBoxSelect = 20,
		DateRange = 21,
		DateSelect = 22,
		DateYMD = 23,
		DigitalRang = 24,
		InputDecimal = 25,
		InputNumber = 26,
		MultiEnum = 27,
		Number_Between = 28,
		ProductStatus = 29,
		Selection = 30,
		Space = 31,
		String_Include = 32,
		TextBoxFixed = 33,
		TextPopup = 34,
		number = Number,
		text = Text,
		多枚举类型 = 35,
		文本框 = 36,
		日期下拉框 = 37,
		// 065 ReportMaterialControl: a range filter (as 范围).
		Range = Digit,
		// The HuiChuan client (033) names these: the same members under its names (enum lists, multiple choice,
		// text, yes/no, distinct values, a number, a date or date range, custom), the rest numbered after the largest.
		ENum = Enum,
		EnumItem = Enum,
		EnumHeaderFilter = Enum,
		EnumSelectSearch = Enum,
		EnumWithCustomCondition = Enum,
		IEnumrator = Enum,
		IdeaEnumFilter = Enum,
		Include = In,
		MultiSelect = EnumString,
		MultipleSelectedEnum = EnumString,
		AdvText = Text,
		TextHeigh = Text,
		TemplateContainTextBox = Text,
		WordFilterUp = Text,
		文字筛选 = Text,
		Checkbox = Bool,
		是非 = Bool,
		DistinctCheck = NoRepeat,
		Double = Digit,
		日期 = Date,
		ValueDate = Date,
		TimePicker = Date,
		时间选择 = Date,
		日期单日期范围 = Date,
		DayRange = DateRange,
		DateTimeRange = DateRange,
		FilterTimeRange = DateRange,
		DateINTERVAL = DateRange,
		CustomCondition = Custom,
		CustomElement = Custom,
		CustomString = Custom,
		CustomEnum = Custom,
		DefaultCustom = Custom,
		Custom_Day = Custom,
		自定义筛选 = Custom,
		自定义枚举 = Custom,
		AndOr = 38,
		Button = 39,
		CheckBoxAll = 40,
		Common = 41,
		ExIconTables = 42,
		File = 43,
		Filter = 44,
		Manual = 45,
		PlatformType = 46,
		Tag = 47,
		素材 = 48,
		// 013 ReportMaterialControl's figure columns: a text filter.
		TextEdit = Text,
		// 013 BaseReport screens: a multiple choice (as MultSelect) and day filters (a date picker).
		MutiSelect = EnumString,
		DateByPickerWhenUnitDay = Date,
		Calendar = Date,
	}

	public enum JwDrawerShowMode {
		Cover,
		Push,
		Press,
		// 065 MainControl CoverParent, 028 MainControl Overlap: the drawer covers its parent (Cover).
		CoverParent = Cover,
		Overlap = Cover,
		// 013 MainControl.
		Slide = 3,
		// 013 AddGroup.
		DialogShow = 4,
		// 033 SmartCreateDrawer.
		Icon = 5,
		// 065 SmartAddDrawer.
		Disabled = 6,
		// 030 MainControl.
		CloseOnMouseLeave = 7,
		// 036 MainControl.
		兼容 = 8,
		// 039 MainControl.
		UseAnimation = 9,
	}

	public enum JwGroupBoxItemType {
		RadioButton,
		CheckBox,
		Text,
		Button,
		// 065 SmartAddIdeaItem's radio choice (an alias).
		RadioButtonSelect = RadioButton,
	}

	public enum JwLabelCountStyleTag {
		Default,
		OnlyTotal,
	}

	/// <summary>
	/// These numbers match WPF's MessageBoxButton, where 2 is unused, so renumbering would break a
	/// cast between the two.
	/// </summary>
	public enum JwMessageBoxButton {
		OK,
		OKCancel,
		YesNoCancel = 3,
		YesNo,
		// 033 Common/AppStartHelper spells OK so.
		Ok = OK,
		// 039 BatchAddIdeaTagList's notice button and PlanControl's confirm pair: OK and OKCancel.
		Confirm = OK,
		OKAndCancel = OKCancel,
		// 036 GroupControl's delete-template question (OK, Cancel).
		确定_取消 = OKCancel,
		// The Baidu SEM client (027/028) names these: the same members under its names, the rest
		// numbered after the largest (a choice).
		OkCancel = OKCancel,
		YesAndNo = 5,
		// 033 senior/component screens' spellings of YesNo.
		Yes_No = YesNo,
		YESNO = YesNo,
		// 033 BaseReport_PlanStatic's spelling of YesNo.
		FormYesNO = YesNo,
	}

	/// <summary>
	/// These run 0 to 5 and do not follow WPF's MessageBoxImage values, so do not cast between
	/// them.
	/// </summary>
	public enum JwMessageBoxImage {
		None,
		Error,
		Information,
		OK,
		Question,
		Warning
	}

	public enum JwModuleContentType {
		Chart,
	}

	public enum JwModuleType {
		Content,
		Grid,
		Dock,
	}

	public enum JwProgressBarStyleTag {
		Default,
		Slim,
		Line,
		Text,
		// 028 Upload/UploadSet (the upload pool's progress rows).
		Path = 4,
	}

	public enum JwRadioButtonStyleTag {
		Default,
		Dark,
		Label,
	}

	public enum JwSelectBoxStyleTag {
		CheckBox,
		Text,
		RadioButton,
		Selected,
		// 039 GroupCreateControl: the account field showing only the chosen items.
		OnlyItems = 4,
		// 039 GroupCreateControl: the account picker dialog with its search input and items.
		InputAndItems = 5,
		// 039 PlanRule: its group field, set up as GroupCreateControl's OnlyItems field.
		input_multi_Step = OnlyItems,
		// 039 PlanRule: its group picker dialog, set up as GroupCreateControl's InputAndItems dialog.
		table = InputAndItems,
		// 033 ModuleCopy's single-choice account picker: the one-choice (radio) style.
		Single = RadioButton,
		// 065 Target/Control/Custom and the procedural idea screens: styles no file shows (a choice).
		单复 = 6,
		Tree = 7,
		// 039 BatchEditPromotionCard: the chosen tags, each with its delete, as the Selected list.
		DeleteItem = Selected,
		L = 8,
		LL = 9,
		None = 10,
		ButtonWithContent = 11,
		SearchButton = 12,
		// 033 BatchAddPublishItem's strategy picker dialog (title, count and search): the picker dialog (alias).
		PopUpWindow = InputAndItems,
		// 036 ModuleCopyNumGroup: its plan field (as 039's OnlyItems field) and its plan picker dialog;
		// GroupCreateControl's plan picker dialog (as 039's InputAndItems dialog).
		L3 = OnlyItems,
		L0 = InputAndItems,
		// 013 GroupCreateControl: its plan field and plan picker dialog (aliases).
		Content = OnlyItems,
		Dropdown = InputAndItems,
		Available = InputAndItems,
		// 036 ModuleBusinessInterest's and ModuleFans's tag picker dialogs (search and items).
		AllSelecton = InputAndItems,
		ImageWithTextStyle1 = InputAndItems,
		// 065 GroupCreateControl: the same account field and picker dialog as 039's (aliases).
		Common = OnlyItems,
		TwoTagStyle = InputAndItems,
		// 036 Plan/Idea create screens: the radio and check item styles under their other names, the account
		// field showing only the chosen items (as OnlyItems) and the account picker dialog (as InputAndItems).
		Radio = RadioButton,
		// 065 GroupControl: its account picker, one radio item a line (an alias).
		RadioButtonLine = RadioButton,
		Checkbox = CheckBox,
		WordPanel = OnlyItems,
		CheckItems = InputAndItems,
		// 065 ModuleIdeaCard's recommended selling-point picker: the enum's default item style (an alias).
		Default = CheckBox,
		// 036 IdeaCreateControl and AdvProgramIdeaCreateControl: styles no file shows (a choice).
		Tag = 13,
		Style1 = 14,
		Style3 = 15,
		Style4 = 16,
		// 036 ModuleCopy's target account picker: a style no file shows (a choice).
		Double = 17,
		// 013 PlanControl's account picker: the common style under its other name (an alias).
		普通 = Common,
		// 036 BatchAddPreviewItem's name picker dialogs (search and items, as InputAndItems).
		Management2 = InputAndItems,
		// 013 ModuleCopyNumGroup: its plan field (as 039's OnlyItems field) and its plan picker dialog (as
		// 039's InputAndItems dialog) (aliases).
		OnlyMark = OnlyItems,
		Split = InputAndItems,
		// The Baidu SEM client (027/028) names these: the same members under its names, the rest
		// numbered after the largest (a choice).
		M = 18,
		Normal = 19,
		// 013 ModuleCopy's target account picker (as PlanControl's, Common), ModuleCopyIdea's title picker
		// and ModuleIdeaTitle's word package picker (search and items, as InputAndItems), ModuleIdeaTitle's
		// check items (as CheckBox) (aliases).
		OptionLeft = Common,
		OnlyShowSearchBoxNoBox = InputAndItems,
		Custom = InputAndItems,
		Check = CheckBox,
		// 065 ModuleCopy's account picker: a style no file shows (a choice).
		Blue = 20,
		// 065 SmartAddIdeaItem's label-placement style (numbered after the largest: a choice).
		LabelPlacement = 21,
		// 065 ModuleIdeaContent's creative word package picker (numbered after the largest: a choice).
		式样二 = 22,
		// 033 ModuleIdeaTitleList's word package picker (search and items, as InputAndItems) (an alias).
		StyleContent = InputAndItems,
		// 065 ModuleIdeaContent (the older piece)'s search word picker (numbered after the largest: a choice).
		Normal4 = 23,
		// 065 PlanCreateControl's tag list (as Selected) and multi-select list (as CheckBox) (aliases).
		标签列表 = Selected,
		多选列表 = CheckBox,
		// 013 ModuleIdeaTitleRich's word package picker, as ModuleIdeaTitle's (Custom) (an alias).
		只读白底灰字右下角红色三级联动水平 = Custom,
		// 065 IdeaCreateControl's required plan and creative fields (after the largest) and its plan picker with
		// search (as InputAndItems) (a choice).
		设置必填 = 24,
		支持搜索 = InputAndItems,
		// 065 ProceduralIdeaEditControl's word-package picker: a style no file shows (numbered after the largest: a choice).
		Badge = 25,
		// 033 IdeaCreateControl's group field, group picker and plan picker: styles no file shows (numbered after the largest: a choice).
		VERTICAL = 26,
		LINE = 27,
		JOIN = 28,
		// 013 IdeaCreateControl's group field (showing the chosen groups, as OnlyItems) and its word package
		// picker (as ModuleIdeaTitle's, Custom) (aliases).
		Simple = OnlyItems,
		NetworkMultiLevel = Custom,
		// 033 SmartCreate IdeaContent's wildcard picker: a style no file shows, numbered after the largest (a choice).
		FourLayer = 29,
		// 013 BatchAddIdeaList's word package picker, as ModuleIdeaTitle's (Custom) (an alias).
		KeyValue = Custom,
		// 013 SmartCreate ProgrammedIdea's word package picker, as ModuleIdeaTitle's (Custom) (an alias).
		Jw = Custom,
		// 013 ModuleEditProcedural's word package picker, as ModuleIdeaTitle's (Custom) (an alias).
		check = Custom,
		// 033 Plan/PlanCreateControl's group field (showing the chosen groups, as OnlyItems) (an alias).
		JFTag = OnlyItems,
		// 033 Controls/IdeaContent's image, video and word package pickers (title, count and search, as InputAndItems) (an alias).
		Image = InputAndItems,
		// 065 BatchAddPreviewItem's strategy and target picker dialogs (title, count and search), as 033's PopUpWindow (an alias).
		SearchReadonly = InputAndItems
	}

	public enum JwTabControlSizeTag {
		Default,
		Small
	}

	/// <summary>
	/// Value 2 is skipped and Border is 3, so stored or compared numbers depend on it.
	/// </summary>
	public enum JwTabControlStyleTag {
		Level1,
		Level2,
		Border = 3,
	}

	/// <summary>
	/// Checked and Unchecked come in adjacent pairs, so inserting a member shifts every later
	/// number.
	/// </summary>
	public enum JwTreeViewImageType {
		None,
		Common_Download,
		Common_Error,
		Common_Pause,
		Materiel_L0_Checked,
		Materiel_L0_Unchecked,
		Materiel_L1_Checked,
		Materiel_L1_Unchecked,
		Materiel_L2_Checked,
		Materiel_L2_Unchecked,
		Platform_Baidu_Checked,
		Platform_Baidu_Unchecked,
		Platform_QH360_Checked,
		Platform_QH360_Unchecked,
		Platform_Velsalix_Checked,
		Platform_Velsalix_Unchecked,
		Platform_Sogou_Checked,
		Platform_Sogou_Unchecked,
	}

	public enum JwTreeViewSortType {
		None,
		TextAsc,
		TextDesc,
		PinyinAsc,
		PinyinDesc,
		LengthAsc,
		LengthDesc
	}

	public enum JwUnionBoxSelectedChildType {
		Selected,
		Checked
	}

	public enum JwUnionBoxSelectedStyleTag {
		List,
		Tree
	}

	public enum JwWindowPopupStyleTag {
		Default,
		Custom,
		Transparent,
	}

	#endregion

	#region MDataGrid

	public enum SearchColumnValueType {
		String,
		Enum,
		Double,
		DateTime,
		Bool,
		// The name the ExControl search items (031) give the text type.
		Text = String,
		// The Baidu SEM client (027/028) names these: the same members under its names, the rest
		// numbered after the largest (a choice).
		Int = 5,
	}

	#endregion
}
