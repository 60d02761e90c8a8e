/*
 * Holds only SuccessList, which stays null until it is assigned.
 */
using System.Collections.Generic;

namespace QuaveNor.Model
{
    public class ToolsAdConvertDeepbidReadList
    {
        public List<string> SuccessList { get; set; }

        public ToolsAdConvertDeepbidReadList()
        {

        }
    }
}
