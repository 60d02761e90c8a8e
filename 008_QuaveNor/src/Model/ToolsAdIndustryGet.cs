/*
 * Holds data for an industry lookup: a request with an optional level and a type, and a response
 * carrying a list of items.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    public class ToolsAdIndustryGet
    {
        int? _level;
        string _type;

        public Nullable<int> Level { get => _level; set => _level = value; }
        public string Type { get => _type; set => _type = value; }
    }

    public class ToolsAdIndustryGetRsp
    {

        List<ToolsAdIndustryGetItem> _list;

        public List<ToolsAdIndustryGetItem> list { get => _list; set => _list = value; }
    }
}
