using System.Runtime.CompilerServices;
using Prilarix.Data;


namespace Prilarix.Data.V3.Toutiao
{
	/// <summary>
	/// Keyword表对象
	/// </summary>
	public class Keyword : Table
	{
		/// <summary>
		/// KeywordId is the keyword row key; WordId refers to a word package and may be shared by
		/// several keywords.
		/// </summary>
		private readonly Column _keywordId;
		private readonly Column _bid;
		private readonly Column _matchType;
		private readonly Column _word;
		private readonly Column _pause;
		private readonly Column _wordId;
		private readonly Column _bidType;

		/// <summary>
		///关键词ID 
		/// </summary>
		public Column KeywordId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _keywordId;
			}
		}

		/// <summary>
		///关键词出价 
		/// </summary>
		public Column Bid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _bid;
			}
		}

		/// <summary>
		///匹配方式：
		///短语词 PHRASE
		///精确词 EXACT
		///广泛词 BROAD
		/// </summary>
		public Column MatchType
		{
			// Stored as the text values PHRASE, EXACT or BROAD; other strings are not among the
			// listed match types.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _matchType;
			}
		}

		/// <summary>
		///关键词 
		/// </summary>
		public Column Word
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _word;
			}
		}

		/// <summary>
		///关键词暂停 
		/// </summary>
		public Column Pause
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _pause;
			}
		}

		/// <summary>
		///词包ID 
		/// </summary>
		public Column WordId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _wordId;
			}
		}

		/// <summary>
		///出价类型 
		/// </summary>
		public Column BidType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _bidType;
			}
		}

	}
}
