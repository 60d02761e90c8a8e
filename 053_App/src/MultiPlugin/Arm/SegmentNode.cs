using System.Collections.Generic;

namespace MultiPlugin.Arm
{
    /// <summary>
    /// A node of text segments whose children are keyed by index.
    /// </summary>
    internal class SegmentNode
    {
        /// <summary>
        /// The text of this segment.
        /// </summary>
        private string label;
        /// <summary>
        /// The children segments.
        /// </summary>
        private Dictionary<int, SegmentNode> children;

        /// <summary>
        /// Creates a new node.
        /// </summary>
        public SegmentNode()
        {
            // Every new node starts with an empty child map, so Children is non-null until a
            // caller assigns null through the setter.
            this.Children = new Dictionary<int, SegmentNode>();
        }

        /// <summary>
        /// Gets or sets the text of this node.
        /// </summary>
        public string Label
        {
            get { return label; }
            set { label = value; }
        }

        /// <summary>
        /// Gets or sets the children nodes.
        /// </summary>
        public Dictionary<int, SegmentNode> Children
        {
            // The live dictionary is returned, so callers can add or remove children directly;
            // keys are unique, and indexing an absent key throws.
            get { return children; }
            // Assigning replaces the whole map, including with null.
            set { children = value; }
        }

        /// <summary>
        /// Gets the text of this node.
        /// </summary>
        public override string ToString() { return this.Label; }
    }
}
