/*
 * Declares the editor-side counterpart of the second-level card (二级卡片) on top of
 * SEMSeniorEditorTable. It has the same columns, in the same order, as SEMSeniorCardSubChain: two
 * pictures, a title, show and target URLs, then two groups suffixed _1 and _2. Each group holds a
 * subtitle, two tags, two path texts, a price and a path URL. Every column is held in a readonly
 * field and exposed only through a getter, so this class contributes column handles and no
 * behaviour.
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
	public class SEMSeniorCardSubChainEditor : SEMSeniorEditorTable
	{
		/// <summary>
		/// The field is readonly and has no setter, so only construction can give it a value; after
		/// that, every read returns that same Column.
		/// </summary>
		private readonly Column pic1img;
		/// <summary>
		/// pic1_img
		/// </summary>
		public Column Pic1img
		{
			// NoInlining keeps this getter a separate call instead of letting the JIT inline it;
			// all getters here use it.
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
		/// These three columns have no _1 or _2 suffix, so they belong to the card as a whole
		/// rather than to either group.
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
		/// The first group runs from here through subpathurl_1, in the same order as the matching
		/// block in SEMSeniorCardSubChain.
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
		/// The second group begins here, mirroring the first with h2 tags and a _2 suffix.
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
		/// The name keeps h1 even though it sits in the second group; the _2 suffix is what tells
		/// it apart from subpriceh1_1.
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
