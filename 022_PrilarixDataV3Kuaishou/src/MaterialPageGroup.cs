/*
 * Maps a group of material pages to Column handles for the group id and name, status, source,
 * update time and the page list it holds. Each column is a readonly field exposed by a getter-only
 * property marked NoInlining.
 */
using QuaveNor.Kuaishou.Model;
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialPageGroup : Table
    {
        public Column GroupId { [MethodImpl(MethodImplOptions.NoInlining)] get => _groupId; }
        readonly Column _groupId;
        public Column GroupName { [MethodImpl(MethodImplOptions.NoInlining)] get => _groupName; }
        readonly Column _groupName;
        public Column Status { [MethodImpl(MethodImplOptions.NoInlining)] get => _status; }
        readonly Column _status;
        public Column UpdateTime { [MethodImpl(MethodImplOptions.NoInlining)] get => _updateTime; }
        readonly Column _updateTime;
        public Column GroupSource { [MethodImpl(MethodImplOptions.NoInlining)] get => _groupSource; }
        readonly Column _groupSource;
        public Column PageList { [MethodImpl(MethodImplOptions.NoInlining)] get => _pageList; }
        readonly Column _pageList;
    }
}
