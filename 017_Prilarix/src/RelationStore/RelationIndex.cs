/*
 * Keeps two maps from a node key to the list of child keys linked under it, a forward map and a
 * reverse map. Each map is paired with a set of "parent/child" strings that stops the same link
 * from being added twice. AddLink and AddLinks fill both maps by the same steps, RemoveLink and
 * RemoveNode take entries back out, and the clear methods empty everything or only the forward
 * side. A link's string in a key set and its child in a list are added and removed together, so a
 * pair can be linked again only after its string is gone.
 */
using Prilarix.Control;
using Logging;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace RelationStore
{
    internal class RelationIndex
    {
        /// <summary>
        /// Maps a parent key to its child keys; every linked child also gets its own entry, which
        /// stays empty until something is linked under it.
        /// </summary>
        private ConcurrentDictionary<string, List<string>> forwardLinks;
        /// <summary>
        /// Holds the "parent/child" strings of links already in forwardLinks; only the key matters,
        /// and the value is always true.
        /// </summary>
        private Dictionary<string, bool> forwardLinkKeys;
        /// <summary>
        /// Filled by the same steps as forwardLinks, keyed by parent with child keys as values.
        /// </summary>
        private ConcurrentDictionary<string, List<string>> reverseLinks;
        /// <summary>
        /// Duplicate guard for reverseLinks, built the same way as forwardLinkKeys.
        /// </summary>
        private Dictionary<string, bool> reverseLinkKeys;
        /// <summary>
        /// Hands out the stored list itself, so changes made through it show up in the index.
        /// </summary>
        internal bool TryGetForwardLinks(string key, out List<string> links)
        {
            return this.forwardLinks.TryGetValue(key, out links);
        }
        internal bool TryGetReverseLinks(string key, out List<string> links)
        {
            return this.reverseLinks.TryGetValue(key, out links);
        }
        /// <summary>
        /// Drops childKey from parentKey's list and forgets the link string, so the same pair can
        /// be added again. Returns the forward list after the removal, or null when parentKey has
        /// no forward entry; the child's own entry stays in the maps.
        /// </summary>
        internal List<string> RemoveLink(string parentKey, string childKey)
        {
            string linkKey = parentKey + "/" + childKey;
            if (this.forwardLinks.TryGetValue(parentKey, out List<string> list))
            {
                list.Remove(childKey);
                this.forwardLinks[parentKey] = list;
                this.forwardLinkKeys.Remove(linkKey);
            }
            if (this.reverseLinks.TryGetValue(parentKey, out List<string> reverseList))
            {
                reverseList.Remove(childKey);
                this.reverseLinks[parentKey] = reverseList;
                this.reverseLinkKeys.Remove(linkKey);
            }

            return list;
        }
        /// <summary>
        /// Links childKey under parentKey once per pair, and a repeated pair is skipped through the
        /// link-string sets. A null or empty parentKey only registers the child as a node:
        /// AddLink("", "a") stores "a" with an empty list and records "/a".
        /// </summary>
        internal void AddLink(string parentKey, string childKey)
        {
            try
            {
                string linkKey = parentKey + "/" + childKey;
                if (!this.forwardLinkKeys.ContainsKey(linkKey))
                {
                    this.forwardLinkKeys[linkKey] = true;
                    // Creating the child's entry first lets every linked node be looked up, even a
                    // leaf.
                    if (!this.forwardLinks.ContainsKey(childKey))
                    {
                        this.forwardLinks[childKey] = new List<string>();
                    }
                    if (!string.IsNullOrEmpty(parentKey))
                    {
                        if (!this.forwardLinks.ContainsKey(parentKey))
                        {
                            this.forwardLinks[parentKey] = new List<string>();
                        }
                        // Appends, so children keep the order in which AddLink was called for this
                        // parent.
                        this.forwardLinks[parentKey].Add(childKey);
                    }
                }
                // The reverse side has its own link-string set, so it is checked separately from
                // the forward side.
                if (!this.reverseLinkKeys.ContainsKey(linkKey))
                {
                    this.reverseLinkKeys[linkKey] = true;
                    if (!this.reverseLinks.ContainsKey(childKey))
                    {
                        this.reverseLinks[childKey] = new List<string>();
                    }
                    if (!string.IsNullOrEmpty(parentKey))
                    {
                        if (!this.reverseLinks.ContainsKey(parentKey))
                        {
                            this.reverseLinks[parentKey] = new List<string>();
                        }
                        this.reverseLinks[parentKey].Add(childKey);
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, and whatever was written before the throw
                // stays in place.
                LogRegistry.Control.Error("AddItem Error", ex);
            }
        }
        /// <summary>
        /// Links several children under one parent so that they end up at the front of its list in
        /// their given order.
        /// </summary>
        internal void AddLinks(string parentKey, List<string> childKeys)
        {
            try
            {
                // A null or empty list leaves the index unchanged.
                if (childKeys == null || childKeys.Count == 0)
                {
                    return;
                }
                // The caller's list is reversed in place and stays reversed. Reversing and then
                // inserting each child at index 0 keeps the given order: for [a, b, c] added to a
                // parent holding [x], the inserts give [c, x], then [b, c, x], then [a, b, c, x].
                childKeys.Reverse();
                foreach (string key in childKeys)
                {
                    string linkKey = parentKey + "/" + key;
                    // A child already linked to this parent is skipped, so it keeps its old
                    // position instead of moving to the front.
                    if (!this.forwardLinkKeys.ContainsKey(linkKey))
                    {
                        this.forwardLinkKeys[linkKey] = true;
                        if (!this.forwardLinks.ContainsKey(key))
                        {
                            this.forwardLinks[key] = new List<string>();
                        }
                        if (!string.IsNullOrEmpty(parentKey))
                        {
                            if (!this.forwardLinks.ContainsKey(parentKey))
                            {
                                this.forwardLinks[parentKey] = new List<string>();
                            }
                            this.forwardLinks[parentKey].Insert(0, key);
                        }
                    }
                    if (!this.reverseLinkKeys.ContainsKey(linkKey))
                    {
                        this.reverseLinkKeys[linkKey] = true;
                        if (!this.reverseLinks.ContainsKey(key))
                        {
                            this.reverseLinks[key] = new List<string>();
                        }
                        if (!string.IsNullOrEmpty(parentKey))
                        {
                            if (!this.reverseLinks.ContainsKey(parentKey))
                            {
                                this.reverseLinks[parentKey] = new List<string>();
                            }
                            this.reverseLinks[parentKey].Insert(0, key);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and children handled before the failure remain linked.
                LogRegistry.Control.Error("AddItem Error", ex);
            }
        }
        /// <summary>
        /// Empties both maps and both link-string sets together, so no link string outlives its
        /// list entry.
        /// </summary>
        internal void ClearAll()
        {
            this.forwardLinks.Clear();
            this.forwardLinkKeys.Clear();
            this.reverseLinks.Clear();
            this.reverseLinkKeys.Clear();
        }
        /// <summary>
        /// Removes key's own entries from both maps and forgets the "key/child" string of each
        /// listed child, so those pairs can be linked again. children receives the removed forward
        /// list, or null. The result is true only when a forward entry existed, whatever happened
        /// on the reverse side. Lists of other parents that name key are not touched.
        /// </summary>
        public bool RemoveNode(string key, out List<string> children)
        {
            if (this.reverseLinks.TryRemove(key, out List<string> list))
            {
                if (list != null && list.Count > 0)
                {
                    foreach (string item in list)
                    {
                        string linkKey = key + "/" + item;
                        this.reverseLinkKeys.Remove(linkKey);
                    }
                }
            }
            if (this.forwardLinks.TryRemove(key, out children))
            {
                if (children != null && children.Count > 0)
                {
                    foreach (string child in children)
                    {
                        string childLinkKey = key + "/" + child;
                        this.forwardLinkKeys.Remove(childLinkKey);
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Resets only the forward side; reverseLinks and its link strings are kept.
        /// </summary>
        internal void ClearForwardLinks()
        {
            this.forwardLinks.Clear();
            this.forwardLinkKeys.Clear();
        }

        public RelationIndex()
        {
            this.forwardLinks = new ConcurrentDictionary<string, List<string>>();
            this.forwardLinkKeys = new Dictionary<string, bool>();
            this.reverseLinks = new ConcurrentDictionary<string, List<string>>();
            this.reverseLinkKeys = new Dictionary<string, bool>();
        }
    }
}
