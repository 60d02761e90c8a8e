/*
 * Holds a mode code and the key-value account items that the mode acts on.
 */
using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class MSelectAccountBatch
    {
        public int Type { get; set; }        //类型:1选择批量上传账户，2选择账户批量编辑
        

        public List<KeyValueItem> AccItems { get; set; }
    }
}
