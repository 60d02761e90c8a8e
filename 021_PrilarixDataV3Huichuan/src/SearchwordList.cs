/*
 * Maps a search-word list table onto plain Table as eight read-only Column handles. Device and day
 * columns sit beside plan, group, keyword and idea ids, the search word itself and its match type.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
	/// <summary>
	/// Derives from Table rather than TableReport, unlike SearchwordReportHour, and declares its
	/// own Device and Day columns instead of relying on a base class for them.
	/// </summary>
	public class SearchwordList : Table
	{
		public Column Device { [MethodImpl(MethodImplOptions.NoInlining)] get { return device; } }
		public Column Day { [MethodImpl(MethodImplOptions.NoInlining)] get { return day; } }
		public Column PlanId { [MethodImpl(MethodImplOptions.NoInlining)] get { return planId; } }
		public Column GroupId { [MethodImpl(MethodImplOptions.NoInlining)] get { return groupId; } }
		public Column KeywordId { [MethodImpl(MethodImplOptions.NoInlining)] get { return keywordId; } }
		public Column IdeaId { [MethodImpl(MethodImplOptions.NoInlining)] get { return ideaId; } }
		public Column Searchword { [MethodImpl(MethodImplOptions.NoInlining)] get { return searchword; } }
		public Column MatchType { [MethodImpl(MethodImplOptions.NoInlining)] get { return matchType; } }
		private readonly Column device;
		private readonly Column day;
		private readonly Column planId;
		private readonly Column groupId;
		private readonly Column keywordId;
		private readonly Column ideaId;
		private readonly Column searchword;
		private readonly Column matchType;
	}
}
