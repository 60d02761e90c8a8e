/*
 * Maps a material page table to Column handles for its id, display name, components, link, linked
 * fiction id, business type, and create and update times. Each column is read through a
 * getter-only property over a readonly field, and NoInlining keeps every getter an actual call
 * rather than an inlined field read.
 */
using QuaveNor.Kuaishou.Model;
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialPage : Table
    {
        public Column Id { [MethodImpl(MethodImplOptions.NoInlining)] get => _id; }
        /// <summary>
        /// Because the field is readonly, ordinary code can assign it only during construction, so
        /// a table object keeps the same Column for its whole life.
        /// </summary>
        readonly Column _id;
        public Column Name { [MethodImpl(MethodImplOptions.NoInlining)] get => _name; }
        readonly Column _name;
        public Column Comps { [MethodImpl(MethodImplOptions.NoInlining)] get => _comps; }
        readonly Column _comps;
        public Column Url { [MethodImpl(MethodImplOptions.NoInlining)] get => _url; }
        readonly Column _url;
        public Column FictionId { [MethodImpl(MethodImplOptions.NoInlining)] get => _fictionId; }
        readonly Column _fictionId;
        public Column BizType { [MethodImpl(MethodImplOptions.NoInlining)] get => _bizType; }
        readonly Column _bizType;
        public Column CreateTime { [MethodImpl(MethodImplOptions.NoInlining)] get => _createTime; }
        readonly Column _createTime;
        public Column UpdateTime { [MethodImpl(MethodImplOptions.NoInlining)] get => _updateTime; }
        readonly Column _updateTime;
    }
}
