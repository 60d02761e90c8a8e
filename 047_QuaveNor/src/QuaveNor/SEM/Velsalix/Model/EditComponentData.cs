using System;

namespace QuaveNor.SEM.Velsalix.Model
{
    /// <summary>
    ///     修改组件素材接口返回的数据
    /// </summary>
    [Serializable]
    public class EditComponentData : MComponentReturn
    {
        /// <summary>
        ///     成功修改的组件信息
        /// </summary>
        public ComponentInfo[] Components { get; set; }
    }
}
