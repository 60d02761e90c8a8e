// Stand-in for the platform's district-info call (tools/district), which no part holds: the
// request and answer shapes are those 065's RegionsManager reads; the call answers a failure, as
// the platform server is not reached here.
namespace QuaveNor.Model
{
    public enum ESubDistrictType
    {
        All = 0,
    }

    public class DistrictInfoReq
    {
        public long AccountId { get; set; }
        public string[] Codes { get; set; }
        public string Language { get; set; }
        public ESubDistrictType SubDistrict { get; set; }
    }

    public class SubDistrictInfo
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Level { get; set; }
        public long GeonameId { get; set; }
        public SubDistrictInfo[] SubDistricts { get; set; }
    }

    public class DistrictInfo
    {
        public string Version { get; set; }
        public SubDistrictInfo[] SubDistricts { get; set; }
    }
}

namespace QuaveNor.Toutiao
{
    public partial class Tools
    {
        public static Return<QuaveNor.Model.DistrictInfo> ListToolsDistrictsInfo(long accountId, QuaveNor.Model.DistrictInfoReq ddata)
        {
            return new Return<QuaveNor.Model.DistrictInfo> { Status = EStatus.Fail };
        }
    }
}
