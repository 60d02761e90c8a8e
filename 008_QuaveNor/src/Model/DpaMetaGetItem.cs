using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// Result record for one metadata field. Status uses 1 for enabled and 2 for disabled;
    /// MediaType is nullable, so a missing field type stays null instead of becoming zero.
    /// </summary>
    public class DpaMetaGetItem
    {
        /// <summary>
        /// 1 已启用 2 已停用
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 动态字段接口返回的唯一标识
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 动态字段接口返回的字段名称
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 动态字段接口返回的字段类型
        /// </summary>
        public int? MediaType { get; set; }

        /// <summary>
        /// 动态字段接口返回的字段分组
        /// </summary>
        public string FieldGroup { get; set; }

        /// <summary>
        /// Holds a string form kept apart from the nullable integer MediaType.
        /// </summary>
        public string Type { get; set; }
    }
}
