using System;

namespace QuaveNor.SEM.Velsalix.Model
{
    /// <summary>
    ///     组件接口返回的数据
    /// </summary>
    [Serializable]
    public class MComponentReturn
    {
        /// <summary>
        ///     错误码，0：成功；非0：失败
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// Text that goes with Code; nothing here sets it, so it is only what the service returned
        /// and may be null.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        ///     成功操作的ID列表
        /// </summary>
        public long[] SuccessIds { get; set; }

        /// <summary>
        ///     成功修改组件的ID列表
        /// </summary>
        public long[] ComponentIds { get; set; }

        /// <summary>
        ///     错误码对错误返回
        /// </summary>
        public ErrorObj[] ErrorObjList { get; set; }
    }
}
