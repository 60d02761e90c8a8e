using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Model
{
	/// <summary>
	/// The attribute holds the display label; values 1 to 6 match ColumnSortEnum one-for-one.
	/// </summary>
	public enum ColumnConfigEnum
	{
		[AttachBinderData("账户属性")]
		Account = 1,
		[AttachBinderData("计划属性")]
		Plan,
		[AttachBinderData("单元属性")]
		Group,
		[AttachBinderData("创意属性")]
		Idea,
		[AttachBinderData("基础属性")]
		Basic,
		[AttachBinderData("物料属性")]
		Import,
		// Named by 013 ColumnConfigHelper and ClientHelper, shown in no file: numbered on after Import (a choice).
		MainWindowAcc,
		MainWindowPlan,
		MainWindowGroup,
		MainWindowIdea,
		BasicDate,
		V3SearchAcc,
		V3SearchPlan,
		V3SearchGroup,
		V3SearchIdea,
		V3SearchFilter,
		V3ReportAcc,
		V3ReportPlan,
		V3ReportGroup,
		V3ReportIdea,
		V3OcpctAcc,
		V3OcpctPlan,
		V3OcpctGroup,
		V3OcpctIdea,
		V3OcpcFilter,
		V3ImportOption,
		materialuploadgroup,
		// 013 AccountControl's tag columns, numbered on (a choice).
		Tags,
		// 013 PlanControl's column sets, numbered on (a choice).
		Branding,
		AISelect,
		IndustryTemplate,
		// 013 BaseReport screens' column sets, numbered on (a choice).
		Report,
		Convert,
		基础统计_账户汇总,
		基础统计_账户明细,
		GroupReport_BaseDay,
		GroupReport_BaseDay_1,
		GroupReport_BaseDay_AllCvr,
		Attribute,
		BaseData,
		ConvertData,
		Rate,
		Other,
		基础指标,
		基础转化,
		原子转化,
		过程转化,
		客次转化,
		报表计划维度按天,
		报表计划维度按天转化,
		报表计划维度按天下载,
		报表计划维度按天转化下载,
		PlanUnit,
		Summary,
		Display,
		Click,
		// 013 GroupControl's grid and its advanced search's drop lists, numbered on (a choice).
		Group_Main,
		DropList_Plan,
		DropList_Unit,
		DropList_Group,
		SearchFilter_State,
		// 013 GroupControl.GridHandlers saves the grid's columns under the grid's name: its column set above.
		JwDataGrid_Group = Group_Main,
		// 013 FastAdd's column groups (beside Import) and its rule-idea status column, numbered on after SearchFilter_State (a choice).
		Link = SearchFilter_State + 1,
		User,
		IDeaCreative,
		Keyword,
		Area,
		Schedule,
		IsEnable,
		BatchAddRuleIdea_AdStatus
	}
}
