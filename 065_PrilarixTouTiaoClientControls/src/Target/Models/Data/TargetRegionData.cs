/*
 * Holds an optional region targeting choice: region type, an array of region ids, a location type
 * and a region version.
 */
using QuaveNor.Toutiao;

namespace Prilarix.TouTiao.Client.Controls.Target.Models.Data;

public class TargetRegionData
{
    public EDistrict? RegionType { get; set; }

    public int[]? Region { get; set; }

    public ELocationType? LocationType { get; set; }

    public string? RegionVersion { get; set; }
}
