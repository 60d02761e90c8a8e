/*
 * Carries one tree-view search request: a tag, selected indexes, a database key and a callback
 * that receives that key.
 */
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Client
{
    public class TreeViewSearchTask
    {
        public long Tag;
        public List<long> SelectIndex { get; set; }

        public DBKey Key { get; set; }
        public Action<DBKey> LoadCallback { get; set; }
    }
}
