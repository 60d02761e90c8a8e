// Written from its callers (JwDataGrid.SetFilterAttach / RestoreFilterAttach): a filter attached to the grid
// before its filter banner exists, kept until the banner is built.
namespace App.Models
{
    /// <summary>
    /// 延迟应用的附加筛选：标记、标题、描述、筛选对象
    /// </summary>
    public class RecordModel
    {
        /// <summary>筛选标记（filterAttachments 的键）</summary>
        public string Name { get; set; }

        /// <summary>筛选标题</summary>
        public string Category { get; set; }

        /// <summary>筛选描述</summary>
        public string Code { get; set; }

        /// <summary>筛选对象</summary>
        public object Payload { get; set; }
    }
}
