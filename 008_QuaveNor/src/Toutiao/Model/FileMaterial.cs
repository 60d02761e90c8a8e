/*
 * Wraps a list of FailList entries, each naming one item and its failure code.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Model
{
    public class FileMaterial
    {
        public List<FailList> FailList { get; set; }
    }
}
