
/*
 * Declares the ten columns of a table deriving from SEMSeniorTable as get-only Column properties,
 * and this class never assigns them itself. Each getter is kept from being inlined by
 * MethodImplOptions.NoInlining.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 搜索创意表
    /// </summary>
    public class SEMSeniorGoodsHologram: SEMSeniorTable
    {
        /// <summary>
        /// 标题
        /// </summary>
        public Column Title { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 显示Url
        /// </summary>
        public Column Showurl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// 默认落地页
        /// </summary>
        public Column Targeturl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Priceh1 comes first among the h1 columns, ahead of the Attribute2 and Attribute3 pairs.
        /// </summary>
        public Column Priceh1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Each AttributeN pairs an h1 column with a single subpath text column, where N is 2 or 3.
        /// For example, Attribute3h1 goes with Attribute3subpathtext.
        /// </summary>
        public Column Attribute2h1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public Column Attribute2subpathtext { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public Column Attribute3h1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public Column Attribute3subpathtext { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// 子路径url
        /// </summary>
        public Column Subpathurl_1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The same ten names, in the same order, are repeated in SEMSeniorGoodsHologramEditor. A
        /// column added here has no counterpart there unless it is added to both classes.
        /// </summary>
        public Column Picimg { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
    }
}
