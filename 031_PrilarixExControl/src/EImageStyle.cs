namespace Prilarix.ExControl
{
    /// <summary>
    /// 编辑器显示类型
    /// </summary>
    public enum EImageStyle
    {
        /// <summary>
        /// 条目上不添加删除标记提示
        /// </summary>
        TipWithoutDelete,

        /// <summary>
        /// 没有提示
        /// </summary>
        NoTip,

        /// <summary>
        /// 队列条目: no delete mark and no label (ExImageItem); no value shown, numbered after NoTip.
        /// </summary>
        TypeQueue,
    }
}
