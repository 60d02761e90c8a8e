/*
 * Defines the fourteen columns of the left-image creative table on SEMSeniorTable as readonly
 * Column fields behind get-only, non-inlined getters. After the title, description and two URL
 * columns come two sub-link groups of four columns each. Each group holds a title, a
 * recommendation text, a price and a target. Two image columns close the table.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 左图
    /// </summary>
    public class SEMSeniorCard : SEMSeniorTable
    {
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
        } // 目标

        /// <summary>
        /// Each sub-link group is identified only by its suffix: the _1 columns belong together, as
        /// do the _2 columns. The class has no method that reads a group as a unit.
        /// </summary>
        private readonly Column subtitleh1_1;
        public Column Subtitleh1_1 {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => subtitleh1_1;    
        } // 子链_1标题

        private readonly Column subpathtext_1;
        public Column Subpathtext_1 {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => subpathtext_1;    
        } // 子链_1推荐理由

        /// <summary>
        /// The price column is a plain Column like the text columns. This class gives it no numeric
        /// type or range of its own.
        /// </summary>
        private readonly Column subpriceh1_1;
        public Column Subpriceh1_1 {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => subpriceh1_1;    
        } // 子链_1价格

        private readonly Column subpathurl_1;
        public Column Subpathurl_1 {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => subpathurl_1;    
        } // 子链_1目标
        
        /// <summary>
        /// The second group repeats the first group's four-column shape in the same order: title,
        /// text, price and target.
        /// </summary>
        private readonly Column subtitleh1_2;
        public Column Subtitleh1_2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => subtitleh1_2;    
        } // 子链_2标题

        private readonly Column subpathtext_2;
        public Column Subpathtext_2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => subpathtext_2;    
        } // 子链_2推荐理由

        private readonly Column subpriceh1_2;
        public Column Subpriceh1_2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => subpriceh1_2;    
        } // 子链_2价格

        private readonly Column subpathurl_2;
        public Column Subpathurl_2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => subpathurl_2;    
        } // 子链_2目标

        /// <summary>
        /// Here Pic1img and Pic2img carry main-image and thumbnail roles rather than the plain
        /// Pic_1 and Pic_2 labels other tables use, even though the property names are the same.
        /// </summary>
        private readonly Column pic1img;
        public Column Pic1img {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => pic1img;    
        } // 主图

        private readonly Column pic2img;
        public Column Pic2img {
        [MethodImpl(MethodImplOptions.NoInlining)]
            get => pic2img;    
        } // 缩略图

    }
}
