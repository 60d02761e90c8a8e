/*
 * Defines the seven columns of the single-image creative table on SEMSeniorTable: title,
 * description, the shown and target URLs, and three image slots. Each column is a readonly Column
 * field behind a get-only getter that the JIT is told not to inline.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 单图
    /// </summary>
    public class SEMSeniorAtlas : SEMSeniorTable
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
        } // 目标Url

        /// <summary>
        /// Pic1img to Pic3img are three separate fields rather than a list, so the table holds at
        /// most as many images as it declares columns.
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
