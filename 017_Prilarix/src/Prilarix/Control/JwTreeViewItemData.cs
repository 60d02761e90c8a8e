/*
 * A plain data tree: each node owns a Child list and points back to its owner through Parent. The
 * add and set methods keep that back-link pointing at the node that holds the child.
 */
using System.Collections.Generic;

namespace Prilarix.Control
{
    public class JwTreeViewItemData
    {
        public List<JwTreeViewItemData> Child { get; private set; }

        public long Id { get; set; }

        public string Name { get; set; }

        // 上级
        public JwTreeViewItemData Parent { get; set; }

        public int Pause { get; set; }
        public int Plat { get; set; }
        public long AccId { get; set; }
        public int Status { get; set; }



        public JwTreeViewItemData()
        {
            Child = new List<JwTreeViewItemData>();
        }

        public void AddChild(JwTreeViewItemData item)
        {
            if (item == null)
            {
                return;
            }
            item.Parent = this;
            Child.Add(item);
        }

        /// <summary>
        /// Merges the incoming nodes, skipping any whose Id is already in Child. Because Child
        /// grows as the loop runs, repeated Ids within the incoming list are also added only once.
        /// </summary>
        public void AddChildRange(List<JwTreeViewItemData> childs)
        {
            if (childs == null)
            {
                return;
            }
            if (Child == null)
            {
                Child = childs;
            }
            else
            {
                foreach (var child in childs)
                {
                    if (Child.FindIndex(a => a.Id == child.Id) < 0)
                    {
                        child.Parent = this;
                        Child.Add(child);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the caller's list object itself rather than a copy, so later changes to that list
        /// appear here. It then points every entry's Parent at this node.
        /// </summary>
        public void SetChild(List<JwTreeViewItemData> childs)
        {
            if (childs == null)
            {
                return;
            }
            Child = childs;
            for (int i = 0; i < Child.Count; i++)
            {
                Child[i].Parent = this;
            }
        }
    }
}
