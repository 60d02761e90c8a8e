/*
 * Defines the editor-side counterpart of the article creative table. It has the same twelve column
 * names as SEMSeniorArticleDetails but derives from SEMSeniorEditorTable instead of
 * SEMSeniorTable. Each column is a readonly Column field exposed by a get-only, non-inlined
 * getter. Nothing in the language links the two classes, so a column added to one appears in the
 * other only if it is added there too.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 文章类创意（编辑器）
    /// </summary>
    public class SEMSeniorArticleDetailsEditor : SEMSeniorEditorTable
    {
        /// <summary>
        /// The field is readonly and has no setter, so Title can be set only while the object is
        /// being constructed, exactly as in the non-editor article table.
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
        /// The _1 sub-link columns mirror the article table one for one. Renaming one here without
        /// the same rename there makes the two tables differ by that column.
        /// </summary>
        private readonly Column subtitleh1_1;
        public Column Subtitleh1_1 {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => subtitleh1_1;    
        } // 前链标题_1

        private readonly Column subdesch1_1;
        public Column Subdesch1_1 {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => subdesch1_1;    
        } // 前链描述_1

        private readonly Column subpathurl_1;
        public Column Subpathurl_1 {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => subpathurl_1;    
        } // 前链Url_1

        /// <summary>
        /// This second sub-link group repeats the shape of the first. The pairing of title,
        /// description and URL rests only on the shared _2 suffix.
        /// </summary>
        private readonly Column subtitleh1_2;
        public Column Subtitleh1_2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => subtitleh1_2;    
        } // 前链标题_2

        private readonly Column subdesch1_2;
        public Column Subdesch1_2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => subdesch1_2;    
        } // 前链描述_2

        private readonly Column subpathurl_2;
        public Column Subpathurl_2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => subpathurl_2;    
        } // 前链Url_2

        /// <summary>
        /// The two image slots match the non-editor article table in both name and count.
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
    }
}
