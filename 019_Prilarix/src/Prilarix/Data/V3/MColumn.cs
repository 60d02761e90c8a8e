namespace Prilarix.Data.V3
{
    using System;
    using System.Runtime.CompilerServices;

    ///<summary>
    /// 表示一个字段（列）的结构信息。
    ///</summary>
    [Serializable]
    public class MColumn
    {

        ///<summary>
        /// 获取或设置字段的顺序。
        ///</summary>
        public int Cid { get; set; }

        ///<summary>
        /// 获取或设置字段名称。
        ///</summary>
        public string Name { get; set; }

        ///<summary>
        /// 获取或设置字段的类型。
        ///</summary>
        public string Type { get; set; }

        ///<summary>
        /// 获取或设置一个值，该值指示字段是否不允许为 <see langword="null"/>（Nullable == false)。
        ///</summary>
        public bool NotNull { get; set; }

        ///<summary>
        /// 获取或设置一个值，该值指示字段是否为主键。
        ///</summary>
        public bool PK { get; set; }

        ///<summary>
        /// 获取或设置一个默认值。
        ///</summary>
        public string DafaultValue { get; set; }

        /// <summary>
        /// The constructor is kept out of inlining. The properties start at their defaults: 0, null
        /// and false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MColumn()
        {
        }
    }
}
