/*
 * Defines the editor-side counterpart of the single-image table on SEMSeniorEditorTable, with the
 * same seven column names as SEMSeniorAtlas. Each column is a readonly Column field read through a
 * non-inlined get-only getter. The class also exposes an expression-bodied Instance property that
 * returns a SEMSeniorAtlasEditor taken from a member named HuiChuan. It is not static, so callers
 * need an existing object to reach it, and it is evaluated again on every read.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 单图（编辑器）
    /// </summary>
    public class SEMSeniorAtlasEditor : SEMSeniorEditorTable
    {
        /// <summary>
        /// The table as the HuiChuan database holds it (HuiChuan.SEMSeniorAtlasEditor), for the Bll that reads it as SEMSeniorAtlasEditor.Instance through HuiChuan.SEMSeniorAtlasEditor.
        /// </summary>
        public SEMSeniorAtlasEditor Instance => Prilarix.Data.V3.HuiChuan.SEMSeniorAtlasEditor;

        /// <summary>
        /// Like every column field here, Title is readonly and can only be assigned while the
        /// object is being constructed.
        /// </summary>
        private readonly Column title;
        public Column Title {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => title;    
        } // 标题

        private readonly Column desctext;
        public Column Desctext {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => desctext;    
        } // 描述

        private readonly Column showurl;
        public Column Showurl {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => showurl;    
        } // 显示Url

        private readonly Column targeturl;
        public Column Targeturl {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => targeturl;    
        } // 目标Url

        /// <summary>
        /// The three image slots match SEMSeniorAtlas by name and count. Keeping the two classes
        /// alike means editing both together.
        /// </summary>
        private readonly Column pic1img;
        public Column Pic1img {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => pic1img;    
        } // Pic_1图片

        private readonly Column pic2img;
        public Column Pic2img {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => pic2img;    
        } // Pic_2图片

        private readonly Column pic3img;
        public Column Pic3img {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => pic3img;    
        } // Pic_3图片
    }
}
