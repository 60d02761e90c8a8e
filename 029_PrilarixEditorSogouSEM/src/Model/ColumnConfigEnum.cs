using System;
using System.Text.RegularExpressions;
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Model
{
	/// <summary>
	/// 维度类型
	/// </summary>
	public enum ColumnConfigEnum
	{
		/// <summary>
		/// The entity groups are 0 to 4 and 5 is skipped. Basic is 6, and the later members run on
		/// implicitly to CrownCommonKey at 10.
		/// </summary>
		[AttachBinderData("账户属性")]
		Account,
		[AttachBinderData("计划属性")]
		Plan,
		[AttachBinderData("推广组属性")]
		Group,
		[AttachBinderData("关键词属性")]
		Keyword,
		[AttachBinderData("创意属性")]
		Idea,
		[AttachBinderData("基础指标")]
		Basic = 6,
		[AttachBinderData("转化指标")]
		Convert,
		[AttachBinderData("皇冠样式")]
		CrownStyle,
		[AttachBinderData("皇冠列表")]
		CrownList,
		[AttachBinderData("皇冠通用词")]
		CrownCommonKey,
		// The names the client's ColumnConfigHelper gives the same dimensions.
		账户 = Account,
		推广计划 = Plan,
		推广组 = Group,
		关键词 = Keyword,
		创意 = Idea,
		基础列 = Basic,
		转化 = Convert,
		皇冠下的个性化推广样式 = CrownStyle,
		皇冠下的榜单 = CrownList,
		皇冠下的通用关键词推广 = CrownCommonKey,
		// 030 IdeaControl's list, in GroupControl's order: the conversion metrics, the idea's attributes,
		// the basic metrics (a choice).
		[AttachBinderData("转化指标")]
		customConverter = Convert,
		[AttachBinderData("创意属性")]
		customTemplates = Idea,
		[AttachBinderData("基础指标")]
		NormalCustomLocalColumn = Basic,
		// The three-name column lists of 030 AccountControl and PlanControl: each screen reads its
		// entity's attributes, the basic and the conversion metrics (the groups ColumnConfigHelper
		// stores), in that order (a choice).
		SogouAccount_AccountNmae = Account,
		SogouAccount_AccountDesc = Basic,
		SogouAccount_Budget = Convert,
		Sogou_Plan = Plan,
		Sogou_Title = Basic,
		Sogou_Common = Convert,
		// 030 GroupControl's list: the report (conversion) metrics, the group's attributes, the basic metrics.
		报表 = Convert,
		属性 = Group,
		[AttachBinderData("基础指标")]
		基础 = Basic,
		// 030 KeywordControl's list of column groups that its group edit leaves out (premiums, the
		// offline time): numbered after the largest (a choice).
		CostPremium = 11,
		SpacePremium = 12,
		OfflineTime = 13,
		// 030 CrownCommonKeyControl's and CrownListControl's column lists: their crown dimensions.
		[AttachBinderData("皇冠通用词")]
		高级人群 = CrownCommonKey,
		[AttachBinderData("皇冠列表")]
		mAdvancedCreative = CrownList
	}
}
