/*
 * Describes the second-level card (二级卡片) as a set of Column handles on top of SEMSeniorTable. It
 * has two picture columns, a title, show and target URLs, and two parallel groups, one suffixed _1
 * and one _2, each with a subtitle, two tags, two path texts, a price and a path URL. Each column
 * sits in a readonly field and is read through a getter-only property. The class adds no logic of
 * its own beyond what the base table supplies.
 */
using Prilarix.Data.V3;
using System.Collections.Concurrent;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using QuaveNor.v3;

namespace Prilarix.Data.V3.Huichuan
{
	/// <summary>
	/// 二级卡片
	/// </summary>
	public class SEMSeniorCardSubChain : SEMSeniorTable
	{
		/// <summary>
		/// The field is readonly and the property has no setter, so once construction ends no code
		/// in this class can replace the Column that callers read.
		/// </summary>
		private readonly Column pic1img;
		/// <summary>
		/// pic1_img
		/// </summary>
		public Column Pic1img
		{
			// NoInlining stops the JIT from folding this one-line getter into its callers, so
			// every read stays a real method call; every getter in the class carries the same
			// attribute.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return pic1img; }
		}

		private readonly Column pic2img;
		/// <summary>
		/// pic2_img
		/// </summary>
		public Column Pic2img
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return pic2img; }
		}

		/// <summary>
		/// Title, showurl and targeturl have no group suffix, unlike the columns from subtitleh1_1
		/// onward.
		/// </summary>
		private readonly Column title;
		/// <summary>
		/// title
		/// </summary>
		public Column Title
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return title; }
		}

		private readonly Column showurl;
		/// <summary>
		/// showurl
		/// </summary>
		public Column Showurl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return showurl; }
		}

		private readonly Column targeturl;
		/// <summary>
		/// targeturl
		/// </summary>
		public Column Targeturl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return targeturl; }
		}

		/// <summary>
		/// The first group runs from here to subpathurl_1; the second group and
		/// SEMSeniorCardSubChainEditor declare the same columns in the same order.
		/// </summary>
		private readonly Column subtitleh1_1;
		/// <summary>
		/// subtitleh1_1
		/// </summary>
		public Column Subtitleh1_1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return subtitleh1_1; }
		}

		private readonly Column h1Tag1;
		/// <summary>
		/// h1_tag1
		/// </summary>
		public Column H1Tag1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return h1Tag1; }
		}

		private readonly Column h1Tag2;
		/// <summary>
		/// h1_tag2
		/// </summary>
		public Column H1Tag2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return h1Tag2; }
		}

		private readonly Column subpathtext1_1;
		/// <summary>
		/// subpathtext1_1
		/// </summary>
		public Column Subpathtext1_1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return subpathtext1_1; }
		}

		private readonly Column subpathtext1_2;
		/// <summary>
		/// subpathtext1_2
		/// </summary>
		public Column Subpathtext1_2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return subpathtext1_2; }
		}

		private readonly Column subpriceh1_1;
		/// <summary>
		/// subpriceh1_1
		/// </summary>
		public Column Subpriceh1_1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return subpriceh1_1; }
		}

		private readonly Column subpathurl_1;
		/// <summary>
		/// subpathurl_1
		/// </summary>
		public Column Subpathurl_1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return subpathurl_1; }
		}

		/// <summary>
		/// The second group starts here and follows the first group's order, with h2 in place of h1
		/// in the subtitle and tag names.
		/// </summary>
		private readonly Column subtitleh1_2;
		/// <summary>
		/// subtitleh1_2
		/// </summary>
		public Column Subtitleh1_2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return subtitleh1_2; }
		}

		private readonly Column h2Tag1;
		/// <summary>
		/// h2_tag1
		/// </summary>
		public Column H2Tag1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return h2Tag1; }
		}

		private readonly Column h2Tag2;
		/// <summary>
		/// h2_tag2
		/// </summary>
		public Column H2Tag2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return h2Tag2; }
		}

		private readonly Column subpathtext2_1;
		/// <summary>
		/// subpathtext2_1
		/// </summary>
		public Column Subpathtext2_1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return subpathtext2_1; }
		}

		private readonly Column subpathtext2_2;
		/// <summary>
		/// subpathtext2_2
		/// </summary>
		public Column Subpathtext2_2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return subpathtext2_2; }
		}

		/// <summary>
		/// Unlike the h2 tags above it, this price column keeps h1 in its name; only the _2 suffix
		/// places it in the second group.
		/// </summary>
		private readonly Column subpriceh1_2;
		/// <summary>
		/// subpriceh1_2
		/// </summary>
		public Column Subpriceh1_2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return subpriceh1_2; }
		}

		private readonly Column subpathurl_2;
		/// <summary>
		/// subpathurl_2
		/// </summary>
		public Column Subpathurl_2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return subpathurl_2; }
		}

	}
}
