/*
 * Groups one search task's data: a numeric tag, selected indexes, a DBKey, and a callback that
 * takes a DBKey.
 */
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Add
{
    public class TreeViewSearchTask
    {

        public long Tag;


        public List<long> SelectIndex { get; set; }

        public DBKey Key { get; set; }
        public Action<DBKey> LoadCallback { get; set; }

    }
}
