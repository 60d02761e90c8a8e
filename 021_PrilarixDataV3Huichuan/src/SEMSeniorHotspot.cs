
/*
 * Declares the twenty columns of a table deriving from SEMSeniorTable. Each is a get-only Column
 * property whose getter is marked NoInlining, and this class never assigns them. After Title,
 * Desctext, Showurl and Targeturl come three Tag columns, then three numbered groups, and finally
 * Picimg. Each group holds three text columns but only one url, Subpathurl_n. For example,
 * Subpathtext_2_1 through Subpathtext_2_3 all sit beside the single Subpathurl_2. This differs
 * from SEMSeniorGoldenzoneEditor, where every text column has its own url and each group starts
 * with an H1_n column.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 搜索
    /// </summary>
    public class SEMSeniorHotspot: SEMSeniorTable
    {
        /// <summary>
        /// 标题
        /// </summary>
        public Column Title { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 描述
        /// </summary>
        public Column Desctext { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 显示Url
        /// </summary>
        public Column Showurl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 默认落地页
        /// </summary>
        public Column Targeturl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The three TagNh1 columns stand together ahead of the groups rather than inside them, so
        /// no group here has an h1 column of its own.
        /// </summary>
        public Column Tag1h1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// Tag numbering runs from 1 to 3, the same range as the group index in the Subpathtext_n_k
        /// names below. The code itself does not link a tag to a group.
        /// </summary>
        public Column Tag2h1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// Tag3h1 ends the tag columns. Each group that follows is four columns wide, three texts
        /// and one url. With the four leading columns, the three tags and Picimg, that gives 4 + 3
        /// + 3×4 + 1 = 20.
        /// </summary>
        public Column Tag3h1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// 子路径文本1
        /// </summary>
        public Column Subpathtext_1_1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径文本2
        /// </summary>
        public Column Subpathtext_1_2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径文本3
        /// </summary>
        public Column Subpathtext_1_3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径url
        /// </summary>
        public Column Subpathurl_1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// 子路径文本1
        /// </summary>
        public Column Subpathtext_2_1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径文本2
        /// </summary>
        public Column Subpathtext_2_2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径文本3
        /// </summary>
        public Column Subpathtext_2_3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径url
        /// </summary>
        public Column Subpathurl_2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// 子路径文本1
        /// </summary>
        public Column Subpathtext_3_1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径文本2
        /// </summary>
        public Column Subpathtext_3_2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径文本3
        /// </summary>
        public Column Subpathtext_3_3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 子路径url
        /// </summary>
        public Column Subpathurl_3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        

        /// <summary>
        /// 图片资源id
        /// </summary>
        public Column Picimg { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
    }
}
