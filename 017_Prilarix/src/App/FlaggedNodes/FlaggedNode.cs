/*
 * Tree node with a long id, an upward Parent link, child nodes keyed by their id, and a
 * three-state flag.
 */
using System.Collections.Generic;

namespace App.FlaggedNodes
{
    class FlaggedNode
    {
        private Dictionary<long, FlaggedNode> childList;
        private long id;
        private bool? isPlugged;
        private FlaggedNode parent;
        /// <summary>
        /// The constructor does not add this node to the parent's children, so callers must do that
        /// themselves; a null parent marks a root.
        /// </summary>
        internal FlaggedNode(long _id, FlaggedNode _parent = null)
        {
            Id = _id;
            Parent = _parent;
            SetChildren(new Dictionary<long, FlaggedNode>());
        }
        internal Dictionary<long, FlaggedNode> GetChildren() { return childList; }
        internal void SetChildren(Dictionary<long, FlaggedNode> value) { childList = value; }
        internal long Id { get => id; set => id = value; }
        internal FlaggedNode Parent { get => parent; set => parent = value; }
        /// <summary>
        /// The flag stays null until SetFlag is called, so unset remains distinct from false.
        /// </summary>
        internal bool? GetFlag() { return isPlugged; }
        internal void SetFlag(bool? value) { isPlugged = value; }
    }
}
