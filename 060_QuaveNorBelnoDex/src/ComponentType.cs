/*
 * Holds one component's data as a serializable record: an optional id, a style type, text content
 * and an optional operate type. Each value is kept in a private field behind a get/set pair that
 * stores and returns it unchanged.
 */
using System;

namespace QuaveNor.BelnoDex
{
    ///<summary> 
    ///数据实体类 ComponentType
    ///</summary> 
    [Serializable]
    public class ComponentType
    {
        /// <summary>
        /// Backing field for id; as a nullable long it reads as null until a value is assigned.
        /// </summary>
        private Nullable<long> arf;
        public Nullable<long> id
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return arf; }
            // Each accessor here is marked NoInlining, so the runtime calls it as a real method
            // rather than folding the field access into the caller.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { arf = value; }
        }

        private int arg;
        ///<summary> 
        /// 组件样式类型
        ///</summary> 
        public int styleType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return arg; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { arg = value; }
        }

        private string arh;
        ///<summary> 
        /// 内容
        ///</summary> 
        public string content
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return arh; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { arh = value; }
        }

        /// <summary>
        /// Unlike styleType, this value is nullable, so an unset operate type stays null instead of
        /// becoming 0.
        /// </summary>
        private Nullable<int> ari;
        ///<summary> 
        /// 操作类型，前后端联动
        ///</summary> 
        public Nullable<int> operateType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return ari; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { ari = value; }
        }
    }
}
