/*
 * Carries one keyword's text, price, visit URL, match type, pause state and owning plan and group
 * IDs, and can make a partial copy of itself.
 */
using Prilarix.HuiChuan.Common;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Model.AddModel
{
	public class MKeyword
	{
		public List<string> Words
		{
			get;
			set;
		}

		public string Keyword
		{
			get;
			set;
		}

		public double Price
		{
			get;
			set;
		}

		public string VisitUrl
		{
			get;
			set;
		}

		public EKeywordmatchType MatchType
		{
			get;
			set;
		}

		public EPause Pause
		{
			get;
			set;
		}

		public long PlanId
		{
			get;
			set;
		}

		public long GroupId
		{
			get;
			set;
		}

		public string LocalStatus
		{
			get;
			set;
		}

		/// <summary>
		/// Builds a new instance from the scalar fields only; Words and LocalStatus are not carried
		/// over, so they stay null on the result.
		/// </summary>
		public MKeyword Copy()
		{
			MKeyword result = new MKeyword
			{
				Keyword = Keyword,
				Price = Price,
				VisitUrl = VisitUrl,
				MatchType = MatchType,
				Pause = Pause,
				PlanId = PlanId,
				GroupId = GroupId
			};
			return result;
		}
	}
}
