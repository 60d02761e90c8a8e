/*
 * Stores a node's name and its child nodes keyed by integer, reached through getter and setter
 * methods.
 */
using System.Collections.Generic;

namespace NodeTree
{
    class TreeNode
    {
        private string name;
        private Dictionary<int, TreeNode> children;

        public TreeNode()
        {
            // Starts with an empty map so Children() returns a usable dictionary until SetChildren
            // replaces it.
            SetChildren(new Dictionary<int, TreeNode>());
        }

        public string Name()
        {
            return name;
        }

        public void SetName(string value)
        {
            name = value;
        }

        public Dictionary<int, TreeNode> Children()
        {
            return children;
        }

        public void SetChildren(Dictionary<int, TreeNode> value)
        {
            children = value;
        }

        public override string ToString()
        {
            // Returns null if SetName was never called.
            return Name();
        }
    }
}
