using QuaveNor.Model;

namespace QuaveNor.Interface
{

    /// <summary>
    /// 文件状态
    /// </summary>
    public interface IStatus
    {
        /// <summary>
        /// 通过状态码 获取索引
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        int GetIndex(int code);

        /// <summary>
        /// 通过名称 获取索引
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        int GetIndex(string name);

        /// <summary>
        /// 根据索引返回状态名称和状态吗
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        StatusItem GetItem(int index);

        /// <summary>
        /// 通过状态码返回状态名称和状态码
        /// </summary>
        StatusItem this[int code] { get; }

        /// <summary>
        /// 通过状态名称返回状态名称和状态码
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        StatusItem this[string name] { get; }

        /// <summary>
        /// 所有状态
        /// </summary>
        StatusItem[] Status { get; }

    }
}
