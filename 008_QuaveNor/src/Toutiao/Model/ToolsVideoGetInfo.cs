/*
 * Holds an integer status and a list of ToolsVideoInfo entries under the lowercase property list.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Model
{
    public class ToolsVideoGetInfo
    {
        public int Status { get; set; }

        public List<ToolsVideoInfo> list { get; set; }
    }
}
