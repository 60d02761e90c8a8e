using Prilarix.Common;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 树节点
    /// </summary>
    public class ExTreeItem<T> where T : IExTreeData
    {
        /// <summary>
        /// aParent is null for a root node.
        /// </summary>
        public ExTreeItem(T aData, ExTreeItem<T> aParent)
        {
            Data = aData;
            Parent = aParent;
        }
        /// <summary>
        /// 父类节点
        /// </summary>
        public ExTreeItem<T> Parent { get; set; }
        /// <summary>
        /// 节点对应的key
        /// </summary>
        public string Key { get { return Data.GetKey(); } }
        /// <summary>
        /// 节点显示信息
        /// </summary>
        public string Value { get { return Data.GetValue(); } }
        /// <summary>
        /// 节点当前的层级
        /// </summary>
        public int Level { get { return Data.GetLevel(); } }
        /// <summary>
        /// 绑定的数据
        /// </summary>
        public T Data { get; private set; }
    }


}
