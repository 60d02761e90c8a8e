/*
 * Holds one node of a material tree: its account, platform, material and level, how it is drawn
 * (text style, image, check mark, error text), and callbacks for download, pin-to-top and error
 * clicks. Each node links to its parent and gets its own Key when built, while GetKey and
 * GetMaterialLv1Key build composite keys from its current fields.
 */
using Prilarix.Control;
using System;
using System.Windows;

namespace Prilarix.ExControl
{
    public partial class ExTreeMaterialItem
    {
        public ExTreeMaterialItem Parent { get; set; }
        public long AccId { get; set; }
        // The account's inner id, carried down to its plan and group nodes (028 LeftGuideControl).
        public long InnerAccId { get; set; }
        public int Platform { get; set; }
        public long MaterialId { get; set; }
        public string Name { get; set; }
        public int Level { get; set; }
        /// <summary>
        /// Set once in the constructor from Common.MyGuid.NewGuid() and readonly after that, so
        /// unlike GetKey it does not follow later changes to AccId, Level or MaterialId.
        /// </summary>
        public readonly string Key;
        /// <summary>
        /// 错误消息，非空时显示，否则隐藏
        /// </summary>
        public string Error { get; set; }
        public bool Pause { get; set; }
        public object Tag { get; set; }
        public int Status { get; set; }
        public JwTreeViewItemImage HeadImage1 { get; set; }
        public bool? IsChecked { get; set; }
        public FontStyle TextFontStyle { get; set; }
        public FontWeight TextFontWeight { get; set; }
        public TextDecorationCollection TextDecorations { get; set; }
        public Action<ExTreeMaterialItem> DownloadClick { get; set; }
        public Action<ExTreeMaterialItem> PinToTopClick { get; set; }
        public Action<ExTreeMaterialItem> ErrorClick { get; set; }
        /// <summary>
        /// 获取主键
        /// </summary>
        /// <returns></returns>
        internal string GetKey()
        {
            // Example: Platform 1, AccId 42, Level 2, MaterialId 7 gives "1_42_2_7"; the string is
            // rebuilt on every call, so it changes if any of these properties is set again.
            return $"{Platform}_{AccId}_{Level}_{MaterialId}";
        }
        /// <summary>
        /// 尽量使用静态key缓存来判断，使用这个函数容易出现问题
        /// </summary>
        /// <returns></returns>
        public string GetMaterialLv1Key()
        {
            // Leaves out Level and MaterialId, so every node of the same platform and account
            // gives the same value, e.g. "1_42".
            return $"{Platform}_{AccId}";
        }

        /// <summary>
        /// Only stores aParent; nothing here adds this node to the parent's children.
        /// </summary>
        public ExTreeMaterialItem(ExTreeMaterialItem aParent)
        {
            Key = Common.MyGuid.NewGuid();
            Parent = aParent;
        }
    }
}
