/*
 * Models a node in a region tree: each item keeps a fixed numeric code and a name, with its
 * children and parent set only from inside the assembly. Level counts the hops from the item up to
 * the root, and the count is cached on the first read. Read it only after the parent chain is
 * final. Equality and hashing use only Code.
 */
namespace QuaveNor.Model
{
    public class RegionItem
    {
        private readonly int _code;
        private string _name;

        private RegionItem[] _child;
        private RegionItem _parent;

        private int? _level;


        /// <summary>
        /// Starts with an empty child array, so Child is not null after construction.
        /// </summary>
        public RegionItem(int code, string name)
        {
            _code = code;
            _name = name;
            Child = new RegionItem[] { };
        }

        /// <summary>
        /// An entry written with an initializer (053's RegionTarget): RegionName is its Name, and
        /// RegionCode its text code (such as "Z303"); Code stays 0.
        /// </summary>
        public RegionItem() : this(0, string.Empty)
        {
        }

        public string RegionName
        {
            get { return _name; }
            set { _name = value; }
        }

        public string RegionCode { get; set; }

        public int Code
        {
            get { return _code; }
        }

        public string Name
        {
            get { return _name; }
        }

        public RegionItem[] Child
        {
            get { return _child; }
            internal set { _child = value; }
        }

        public RegionItem Parent
        {
            get { return _parent; }
            internal set { _parent = value; }
        }

        public int Level
        {
            get
            {
                if (_level == null) _level = GetParentLevel();
                return _level.Value;
            }
        }

        /// <summary>
        /// Adds one for each parent hop, so the grandchild of a root returns 2.
        /// </summary>
        internal int GetParentLevel(int level = 0)
        {
            if (Parent != null) return Parent.GetParentLevel(++level);
            else return level;
        }


        internal void SetParent(RegionItem parent)
        {
            Parent = parent;
        }

        /// <summary>
        /// Items made with the parameterless constructor all have Code 0, so they compare equal to
        /// one another.
        /// </summary>
        public override bool Equals(object obj)
        {
            var t = obj as RegionItem;
            return t != null && Code == t.Code;
        }

        public override int GetHashCode()
        {
            return Code.GetHashCode();
        }

        public override string ToString()
        {
            return Name.ToString();
        }
    }
}
