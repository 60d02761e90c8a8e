
/*
 * Declares the editor-side counterpart of SEMSeniorGoodsHologram. It derives from
 * SEMSeniorEditorTable and, inside the copy region, repeats the same ten get-only Column
 * properties with the same names and order. Instance evaluates
 * Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor on every read, and that path is spelled
 * HuiChuan, distinct from this class's Huichuan namespace. Every getter is marked NoInlining, and
 * none of the columns is assigned in this class.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 搜索editor
    /// </summary>
    public class SEMSeniorGoodsHologramEditor:SEMSeniorEditorTable
    {
        /// <summary>
        /// The table as the HuiChuan database holds it (HuiChuan.SEMSeniorGoodsHologramEditor), for the Bll that reads it as SEMSeniorGoodsHologramEditor.Instance through HuiChuan.SEMSeniorGoodsHologramEditor.
        /// </summary>
        public SEMSeniorGoodsHologramEditor Instance => Prilarix.Data.V3.HuiChuan.SEMSeniorGoodsHologramEditor;

        #region copy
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
        /// Priceh1 and the four Attribute columns below repeat SEMSeniorGoodsHologram's names
        /// exactly. No inheritance links the two classes, so a change to one list does not carry
        /// over to the other.
        /// </summary>
        public Column Priceh1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Attribute2h1 pairs with Attribute2subpathtext, and Attribute3h1 pairs with
        /// Attribute3subpathtext.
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
        /// Picimg is the last member of the copy region. It closes the same ten-column list that
        /// the non-editor class declares.
        /// </summary>
        public Column Picimg { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        #endregion
    }
}
