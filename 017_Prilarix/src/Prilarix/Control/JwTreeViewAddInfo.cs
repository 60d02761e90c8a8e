/*
 * Stores a tree node's key and parent key, and works out its level from the chain of ParentItem
 * links.
 */
namespace Prilarix.Control
{
	public class JwTreeViewAddInfo
	{
		public string Key { get; set; }
		public string Parent { get; set; }

		public int DefaultLevel { get; set; }

		/// <summary>
		/// 计算后的 节点级别
		/// </summary>
		public int Level
		{
			get
			{
				// Only the root's DefaultLevel counts: for a root at 0, its child is at 1 and its
				// grandchild at 2.
				if (ParentItem == null) return DefaultLevel;

				return ParentItem.Level + 1;
			}
		}

		public JwTreeViewAddInfo ParentItem { get; set; }

	}
}
