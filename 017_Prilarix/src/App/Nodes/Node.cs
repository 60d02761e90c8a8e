/*
 * Tree node with a long id, an upward Parent link and child nodes keyed by their id.
 */
using System.Collections.Generic;

namespace App.Nodes
{
    class Node
    {
        private Dictionary<long, Node> childList;
        private long id;
        private Node parent;
        /// <summary>
        /// Callers must add this node to the parent's children themselves.
        /// </summary>
        internal Node(long _id, Node _parent = null)
        {
            Id = _id;
            Parent = _parent;
            SetChildren(new Dictionary<long, Node>());
        }
        internal Dictionary<long, Node> GetChildren() { return childList; }
        /// <summary>
        /// Being private, the child dictionary is replaced only here, and is changed through the
        /// instance GetChildren returns.
        /// </summary>
        private void SetChildren(Dictionary<long, Node> value) { childList = value; }
        internal long Id { get => id; set => id = value; }
        internal Node Parent { get => parent; set => parent = value; }
    }
}
