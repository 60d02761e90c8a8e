using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// What ModuleUrlSet hands back: the url type, the method (0 whole text, 2 append parameters,
    /// otherwise replace a keyword) and the fields of that method.
    /// </summary>
    public class MUrlSet
    {
        public int Type { get; set; }
        public int Method { get; set; }
        public string TotalText { get; set; }
        public bool IsClear { get; set; }
        public List<KeyValueItem> AppendPara { get; set; }
        public string KeyWord { get; set; }
        public string ReplaceText { get; set; }
    }
}
