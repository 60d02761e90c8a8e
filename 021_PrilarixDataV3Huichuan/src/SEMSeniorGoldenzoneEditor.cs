
/*
 * Declares the columns of an editor table that derives from SEMSeniorEditorTable, each one a
 * get-only Column property. The layout starts with Title, Desctext, Showurl and Targeturl. Three
 * numbered groups follow, each an H1_n column and then three text/url pairs, and Picimg comes
 * last, 26 columns in all. The class body has no constructor or initializer, so it never assigns
 * these properties itself. Every getter carries MethodImplOptions.NoInlining, so the JIT keeps
 * each read as a real call instead of folding it into the caller.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 搜索editor
    /// </summary>
    public class SEMSeniorGoldenzoneEditor : SEMSeniorEditorTable
    {
        /// <summary>
        /// Title and Desctext have no summary here, unlike most columns below. Like every column in
        /// this class, they can only be set during construction, so callers can read the Column but
        /// never replace it.
        /// </summary>
        public Column Title { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public Column Desctext { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Showurl and Targeturl are two separate columns, and nothing in this class ties the value
        /// of one to the other.
        /// </summary>
        public Column Showurl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public Column Targeturl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// This is the heading of group 1. The indices in the names that follow read group first,
        /// then position, so Subpathtext_1_2 and Subpathurl_1_2 form the second text/url pair under
        /// H1_1.
        /// </summary>
        public Column H1_1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径文本1
        /// </summary>
        public Column Subpathtext_1_1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径url
        /// </summary>
        public Column Subpathurl_1_1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径文本2
        /// </summary>
        public Column Subpathtext_1_2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径url
        /// </summary>
        public Column Subpathurl_1_2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径文本3
        /// </summary>
        public Column Subpathtext_1_3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径url
        /// </summary>
        public Column Subpathurl_1_3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Group 2 repeats the group 1 pattern. For example, Subpathurl_2_3 is the url of the third
        /// pair under H1_2, and only the _2_ index separates it from the same-suffixed columns of
        /// groups 1 and 3.
        /// </summary>
        public Column H1_2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径文本1
        /// </summary>
        public Column Subpathtext_2_1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径url
        /// </summary>
        public Column Subpathurl_2_1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径文本2
        /// </summary>
        public Column Subpathtext_2_2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径url
        /// </summary>
        public Column Subpathurl_2_2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径文本3
        /// </summary>
        public Column Subpathtext_2_3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径url
        /// </summary>
        public Column Subpathurl_2_3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Group 3 is the last of the three groups. Its six pair columns end at Subpathurl_3_3, and
        /// only Picimg follows them.
        /// </summary>
        public Column H1_3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径文本1
        /// </summary>
        public Column Subpathtext_3_1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径url
        /// </summary>
        public Column Subpathurl_3_1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径文本2
        /// </summary>
        public Column Subpathtext_3_2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径url
        /// </summary>
        public Column Subpathurl_3_2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径文本3
        /// </summary>
        public Column Subpathtext_3_3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径url
        /// </summary>
        public Column Subpathurl_3_3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Picimg stands alone after the three groups, outside any numbered group. Unlike the
        /// matching column in SEMSeniorHotspot, it has no summary here.
        /// </summary>
        public Column Picimg { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
    }
}
