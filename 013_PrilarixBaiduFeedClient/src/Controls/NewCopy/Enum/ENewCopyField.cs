using System;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;

/// <summary>
/// Each level has its own range: plan 100001 and up, group 200001, idea 300001, keyword 400001. The
/// values are stored numbers, so do not renumber them.
/// </summary>
public enum ENewCopyField
{
	[AttachBinderData("推广计划")]
	Plan = 0x186A1,
	[AttachBinderData("推广组")]
	Group = 0x30D41,
	[AttachBinderData("创意")]
	Idea = 0x493E1,
	[AttachBinderData("关键词")]
	Keyword = 0x61A81,
	/// <summary>
	/// Group-level fields run from 200002 (Android) to 200007 (Industry). TargetingPackage is
	/// 200009, and the members after it count up to App at 200015.
	/// </summary>
	Android = 0x30D42,
	IOS = 0x30D43,
	Link = 0x30D44,
	Convert = 0x30D45,
	AnXinTou = 0x30D46,
	Industry = 0x30D47,
	TargetingPackage = 0x30D49,
	Audiences,
	AudiencesExcept,
	TargetingInterest,
	TargetingWord,
	UmInterest,
	App,
	/// <summary>
	/// Idea-level fields run from Source at 300002 up to BrandPromotion at 300012.
	/// </summary>
	Source = 0x493E2,
	VerticalVideo,
	VerticalCover,
	HorizontalVideo,
	HorizontalCover,
	BigPic,
	SmallPic,
	ThreePic,
	Gif,
	VerticalPic,
	BrandPromotion,
	/// <summary>
	/// Keyword fields run from Price at 400002 to MatchType at 400004.
	/// </summary>
	Price = 0x61A82,
	KeywordTargetUrl,
	MatchType,
	/// <summary>
	/// Plan-level fields: Openurl is 100010, AppIOSLink 100011, AppIOSName 100012.
	/// </summary>
	Openurl = 0x186AA,
	AppIOSLink,
	AppIOSName,
	/// <summary>
	/// ModuleNewCopy's group name and idea text fields: numbered after the largest value (MatchType,
	/// 400004); AdGroupName is the group name under ModuleNewCopy's other name for it.
	/// </summary>
	GroupName = 0x61A85,
	IdeaTitle,
	IdeaDescription1,
	IdeaDescription2,
	AdGroupName = GroupName
}
