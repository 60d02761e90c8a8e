/*
 * Holds one idea's settings as a serializable record: a sub-item index, an idea style, a style
 * content type, dynamic tags and content text. Each value lives in a private field behind a
 * get/set pair that returns it unchanged, so nothing here enforces the documented ranges or the
 * required match between content types.
 */
using System;

namespace QuaveNor.BelnoDex
{
    ///<summary> 
    ///数据实体类 IdeaType
    ///</summary> 
    [Serializable]
    public class IdeaType
    {
        /// <summary>
        /// Backing field for index; as a non-nullable int it reads as 0 when never set, which looks
        /// the same as an explicit 0.
        /// </summary>
        private int arj;
        ///<summary> 
        /// 子项目序号
        ///</summary> 
        public int index
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return arj; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { arj = value; }
        }

        private int ark;
        ///<summary> 
        /// 创意样式类型
        ///</summary> 
        public int style
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return ark; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { ark = value; }
        }

        private int arl;
        ///<summary> 
        /// 样式内容类型 0：静态样式内容 1：动态样式内容  当前创意样式内容类型必须等于样式内容类型
        ///</summary> 
        public int styleType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return arl; }
            // Stores any int unchanged, so values other than 0 or 1 are accepted here.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { arl = value; }
        }

        /// <summary>
        /// Field-based serializers record the private fields of a Serializable class, so renaming
        /// these backing fields changes the serialized shape.
        /// </summary>
        private string arm;
        ///<summary> 
        /// 动态标签
        ///</summary> 
        public string wildcards
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return arm; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { arm = value; }
        }

        /// <summary>
        /// Content is null, not an empty string, when never assigned.
        /// </summary>
        private string arn;
        ///<summary> 
        /// 内容
        ///</summary> 
        public string content
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return arn; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { arn = value; }
        }
    }
}
