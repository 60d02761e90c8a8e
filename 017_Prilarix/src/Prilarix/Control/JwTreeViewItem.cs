/*
 * Holds one tree node's display and identity data, and forwards selection, expansion and
 * deselection requests to a single handler given at construction, each tagged with an integer
 * code. Identity is the chain of ancestor Ids: ToString joins it, GetHashCode hashes that string,
 * and Equals compares those hashes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using static Prilarix.Control.JwTreeViewItem;

namespace Prilarix.Control
{
    public class JwTreeViewItem
    {
        public delegate void SelectionItemChangedEventHandler(int type, JwTreeViewItem data);

        public event SelectionItemChangedEventHandler SelectionItemChanged;

        public Action<JwTreeViewItem> AbnormalClick;
        public Action<JwTreeViewItem> DownloadClick;
        public Action<object, System.Windows.Input.MouseEventArgs> ItemMouseEnter;
       public Action<object, System.Windows.Input.MouseEventArgs> ItemMouseLeave;

        public int Count { get; set;}
        public long Id { get; set;}
        /// <summary>
        /// Indent grows by 18 per level, so Level 2 gives 36.
        /// </summary>
        public int Interval => 18 * Level;
        public bool IsExpanded { get;set;}
        public bool? IsSelected { get;set;}
        public bool IsShowDownloadButton { get; set;}

        public int Level { get;set;}
        public long AccId { get; set; }
        public string Name { get; set;}

        // 上级
        public JwTreeViewItem Parent { get; set; }

        public int Pause { get; set; }
        public int Plat { get; set; }



        /// <summary>
        /// Walks up the Parent links and puts each ancestor Id in front, so the outermost ancestor
        /// comes first. It stops at the first ancestor with a negative Level, which is left out;
        /// for example, root (Level -1) &gt; A (Id 5) &gt; B (Id 7) gives [5, 7].
        /// </summary>
        internal long[] GetIdPath()
        {
            var list = new List<long>();
            list.Add(Id);
            var p = Parent;
            while (p != null)
            {
                if (p.Level < 0)
                {
                    break;
                }
                list.Insert(0, p.Id);
                p = p.Parent;
            }
            return list.ToArray();
        }

        public JwTreeViewItem(SelectionItemChangedEventHandler selectionItemChanged, Action<JwTreeViewItem> downloadClick, Action<JwTreeViewItem> abnormalClick, bool showdBtn, JwTreeViewItem parent = null)
        {
            // Assigning the handler replaces any earlier subscriber instead of adding to it.
            SelectionItemChanged = selectionItemChanged;
            DownloadClick = downloadClick;
            AbnormalClick = abnormalClick;
            IsShowDownloadButton = showdBtn;
            Parent = parent;
        }

        /// <summary>
        /// Codes used by these methods: SetSelectOne sends 1, SetSelect 2, RemoveSelect 3 and
        /// SetExpanded 4. With no handler, each one does nothing.
        /// </summary>
        public void RemoveSelect()
        {
            if (SelectionItemChanged != null)
            {
                SelectionItemChanged(3, this);
            }
        }

        public void SetExpanded()
        {
            if (SelectionItemChanged != null)
            {
                SelectionItemChanged(4, this);
            }
        }

        public void SetSelect()
        {
            if (SelectionItemChanged != null)
            {
                SelectionItemChanged(2, this);
            }
        }

        public void SetSelectOne()
        {
            if (SelectionItemChanged != null)
            {
                SelectionItemChanged(1, this);
            }
        }

        public override bool Equals(object obj)
        {
            // Items with the same Id path count as equal whatever their other fields hold.
            return obj != null && GetHashCode().Equals(obj.GetHashCode());
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            // A '#' follows every Id, the last one included, so [5, 7] gives "5#7#".
            return string.Join("#", GetIdPath()) + "#";
        }
    }
}
