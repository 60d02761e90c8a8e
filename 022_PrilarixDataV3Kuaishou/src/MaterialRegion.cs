/*
 * Maps a region table to Column handles for id, level, short and full name, plus Parent and
 * Children columns. Each column is a readonly field read through a NoInlining getter.
 */
using QuaveNor.Kuaishou.Model;
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialRegion : Table
    {
        public Column Id { [MethodImpl(MethodImplOptions.NoInlining)] get => _id; }
        readonly Column _id;
        public Column Level { [MethodImpl(MethodImplOptions.NoInlining)] get => _level; }
        readonly Column _level;
        public Column Name { [MethodImpl(MethodImplOptions.NoInlining)] get => _name; }
        readonly Column _name;
        public Column FullName { [MethodImpl(MethodImplOptions.NoInlining)] get => _fullName; }
        readonly Column _fullName;
        /// <summary>
        /// Parent and Children are plain columns here, and this class neither builds nor walks any
        /// structure from them.
        /// </summary>
        public Column Parent { [MethodImpl(MethodImplOptions.NoInlining)] get => _parent; }
        readonly Column _parent;
        public Column Children { [MethodImpl(MethodImplOptions.NoInlining)] get => _children; }
        readonly Column _children;
    }
}
