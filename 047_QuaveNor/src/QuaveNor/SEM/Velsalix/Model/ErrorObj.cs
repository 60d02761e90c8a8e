/*
 * One error entry as carried in MComponentReturn.ErrorObjList, linking a code and message to a
 * component, a field and the value that was rejected.
 */
using System;

namespace QuaveNor.SEM.Velsalix.Model
{
    /// <summary>
    ///     错误字段
    /// </summary>
    [Serializable]
    public class ErrorObj
    {
        public string Alias { get; set; }

        public long ComponentId { get; set; }

        public string ErrorCode { get; set; }

        public string ErrorMsg { get; set; }

        public string Field { get; set; }

        /// <summary>
        /// Index is stored exactly as received and is not range-checked.
        /// </summary>
        public int Index { get; set; }

        public string InvalidValue { get; set; }

        /// <summary>
        ///     物料名称，通常是二级物料的名称
        /// </summary>
        public string MaterialName { get; set; }
    }
}
