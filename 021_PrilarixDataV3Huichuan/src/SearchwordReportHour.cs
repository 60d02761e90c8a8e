/*
 * Describes an hourly search-word report table on top of TableReport, adding twelve Column
 * handles. They tie each searched word and its match type to plan, group, keyword and idea, with
 * the keyword text, idea title, hour and plan status. Separate PC and mobile destination URLs
 * complete the set.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using Column = Prilarix.Data.V3.Column;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
	/// <summary>
	/// No Device or Day property is declared here, unlike SearchwordList; this class adds only the
	/// twelve columns below to what TableReport defines.
	/// </summary>
	public class SearchwordReportHour : TableReport
	{
		public Column PlanId { [MethodImpl(MethodImplOptions.NoInlining)] get { return planId; } }
		public Column GroupId { [MethodImpl(MethodImplOptions.NoInlining)] get { return groupId; } }
		public Column KeywordId { [MethodImpl(MethodImplOptions.NoInlining)] get { return keywordId; } }
		/// <summary>
		/// Keyword and IdeaTitle are declared next to KeywordId and IdeaId, so a row can carry both
		/// the ids and their text as separate columns.
		/// </summary>
		public Column Keyword { [MethodImpl(MethodImplOptions.NoInlining)] get { return keyword; } }
		public Column IdeaId { [MethodImpl(MethodImplOptions.NoInlining)] get { return ideaId; } }
		public Column IdeaTitle { [MethodImpl(MethodImplOptions.NoInlining)] get { return ideaTitle; } }
		public Column Hour { [MethodImpl(MethodImplOptions.NoInlining)] get { return hour; } }
		public Column Searchword { [MethodImpl(MethodImplOptions.NoInlining)] get { return searchword; } }
		public Column MatchType { [MethodImpl(MethodImplOptions.NoInlining)] get { return matchType; } }
		public Column PlanStatus { [MethodImpl(MethodImplOptions.NoInlining)] get { return planStatus; } }
		public Column PcDestinationUrl { [MethodImpl(MethodImplOptions.NoInlining)] get { return pcDestinationUrl; } }
		public Column MobileDestinationUrl { [MethodImpl(MethodImplOptions.NoInlining)] get { return mobileDestinationUrl; } }
		/// <summary>
		/// Every backing field is readonly and no property has a setter, so the column set cannot
		/// be swapped after construction.
		/// </summary>
		private readonly Column planId;
		private readonly Column groupId;
		private readonly Column keywordId;
		private readonly Column keyword;
		private readonly Column ideaId;
		private readonly Column ideaTitle;
		private readonly Column hour;
		private readonly Column searchword;
		private readonly Column matchType;
		private readonly Column planStatus;
		private readonly Column pcDestinationUrl;
		private readonly Column mobileDestinationUrl;
	}
}
