using Prilarix.Common;

namespace Prilarix.Control;

/// <summary>
/// None is -1, so the default value zero is Custom rather than hidden.
/// </summary>
public enum EReportDateType
{
	[AttachBinderData("不显示")]
	None = -1,
	[AttachBinderData("自定义")]
	Custom = 0,
	// The name 013 Plan/DateSet selects the custom range by.
	[AttachBinderData("自定义")]
	定制 = Custom,
	/// <summary>A chosen start and end (the KuaiShou report screen's name for 自定义).</summary>
	Range = Custom,
	// The HuiChuan report screen (033 ReportControl) restores a saved range under this name.
	[AttachBinderData("自定义")]
	自定义 = Custom,
	[AttachBinderData("今天")]
	Today = 1,
	/// <summary>
	/// Member name Yestoday is kept as spelled; renaming it changes its string form.
	/// </summary>
	[AttachBinderData("昨天")]
	Yestoday = 2,
	[AttachBinderData("最近三天")]
	ThreeDays = 3,
	[AttachBinderData("最近七天")]
	SevenDays = 4,
	[AttachBinderData("最近三十天")]
	ThirtyDays = 5,
	[AttachBinderData("上周")]
	PreWeek = 6,
	[AttachBinderData("上月")]
	PreMonth = 7,
	[AttachBinderData("本月")]
	ThisMonth = 8,
	[AttachBinderData("最近三个月")]
	LastThreeMonth = 9,
	[AttachBinderData("最近六个月")]
	LastSixMonth = 10,
	[AttachBinderData("今年以来")]
	FromThisYear = 11,
	// 036 ReportControl's default range.
	[AttachBinderData("最近两周")]
	TwoWeek = 12,
	// 039 ReportControl: the saved range it restores, a custom one.
	Default = Custom,
	// 039 BaseReportControl's default range.
	[AttachBinderData("昨天")] Yesterday = Yestoday,
	// 033 RegionReportControl's default range.
	[AttachBinderData("昨天")] _Yesterday = Yestoday,
	// The Baidu SEM client (027/028) names these: the same members under its names, the rest
	// numbered after the largest (a choice).
	Fixed = 13,
	LastWeek = 14,
	// The Sogou SEM client's ReportControl names these: no range chosen (as None), and the range
	// that slides with the day (numbered after the largest, a choice).
	[AttachBinderData("不显示")] Null = None,
	Slide = 15,
	// 033 SearchWordReportControl's range kind: no member of plainly the same meaning, numbered after the largest (a choice).
	Day = 16,
}
