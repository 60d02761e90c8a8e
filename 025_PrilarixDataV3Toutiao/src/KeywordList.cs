/*
 * Names the columns of a keyword-list table, which ties a keyword id and a word-package id to a
 * group and plan, along with the keyword text. It holds only these links, while Keyword carries
 * the bid, match type and pause columns.
 */
using System.Runtime.CompilerServices;
using Prilarix.Data;


namespace Prilarix.Data.V3.Toutiao
{
	/// <summary>
	/// KeywordList表对象
	/// </summary>
	public class KeywordList : Table
	{
		private readonly Column _groupId;
		private readonly Column _planId;
		/// <summary>
		/// KeywordId and WordId are kept as separate columns, matching the two id columns in
		/// Keyword.
		/// </summary>
		private readonly Column _keywordId;
		private readonly Column _wordId;
		private readonly Column _word;

		/// <summary>
		///广告组ID 
		/// </summary>
		public Column GroupId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _groupId;
			}
		}

		/// <summary>
		///计划ID 
		/// </summary>
		public Column PlanId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _planId;
			}
		}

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

	}
}
