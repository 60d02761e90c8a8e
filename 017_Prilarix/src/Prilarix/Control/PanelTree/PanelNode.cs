/*
 * A node in a tree of panel ids, with a check state that may also be null. It links to its parent
 * and keeps children keyed by Id. The constructor starts the children empty and does not register
 * the node with its parent, so callers must do that.
 */
using System.Collections.Generic;

namespace Prilarix.Control.PanelTree
{
    internal class PanelNode
    {
        private Dictionary<long, PanelNode> children;

        private bool? isChecked;

        internal PanelNode Parent { get; set; }

        internal bool? GetIsChecked()
        {
            return isChecked;
        }

        internal void SetIsChecked(bool? value)
        {
            isChecked = value;
        }

        internal Dictionary<long, PanelNode> GetChildren()
        {
            return children;
        }

        internal void SetChildren(Dictionary<long, PanelNode> value)
        {
            children = value;
        }

        internal long Id { get; set; }

        internal PanelNode(long id, PanelNode parent = null)
        {
            Id = id;
            Parent = parent;
            this.SetChildren(new Dictionary<long, PanelNode>());
        }
    }
}
