/*
 * Holds data for a region lookup: a request naming region type and level as strings, and a
 * response listing regions, each linked to its parent by id.
 */
using static QuaveNor.Toutiao.Api.ToolsService;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    public class ToolsRegionGet
    {
        string _regionType;
        string _regionLevel;

        public string RegionType { get => _regionType; set => _regionType = value; }
        public string RegionLevel { get => _regionLevel; set => _regionLevel = value; }

    }

    public class ToolsRegionInfo
    {
        List<ToolsRegionGetItem> _list;

        public List<ToolsRegionGetItem> list { get => _list; set => _list = value; }
    }
    public class ToolsRegionGetItem
    {
        long _id;
        string _name;
        /// <summary>
        /// Not nullable, so a region whose parent was never set reads ParentId 0.
        /// </summary>
        long _parentId;
        string _regionLevel;


        public long Id { get => _id; set => _id = value; }
        public string Name { get => _name; set => _name = value; }
        public long ParentId { get => _parentId; set => _parentId = value; }
        public string RegionLevel { get => _regionLevel; set => _regionLevel = value; }
    }
}
