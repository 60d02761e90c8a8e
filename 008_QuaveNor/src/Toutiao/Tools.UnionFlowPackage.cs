using System;
using System.Linq;
using QuaveNor.Model;

namespace QuaveNor.Toutiao
{
    public partial class Tools
    {
        // The list form 065's flow-package pickers call: hands on to Material.UnionFlowPackageGet
        // and reads its answer into FlowPackageInfo.
        public static ReturnArray<FlowPackageInfo> ListUnionFlowPackage(long accountId, ToolsUnionFlowPackage ddata)
        {
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            var res = new Material().UnionFlowPackageGet(auth, ddata.Filtering, ddata);
            if (res == null || res.code != 0 || res.data == null)
            {
                return new ReturnArray<FlowPackageInfo> { Code = res == null ? -1 : res.code, Message = res?.message, Status = EStatus.Fail };
            }
            return new ReturnArray<FlowPackageInfo>
            {
                Code = 0,
                Status = EStatus.Success,
                Datas = (res.data.list ?? new System.Collections.Generic.List<Api.ToolsService.FlowPackageItem>()).Select(o => new FlowPackageInfo
                {
                    FlowPackageId = o.flow_package_id,
                    Name = o.name,
                    Status = System.Enum.TryParse(o.status, out EUnionStatus status) ? status : default(EUnionStatus),
                    FlowPackageType = System.Enum.TryParse(o.flow_package_type, out EFlowPackageType type) ? type : default(EFlowPackageType),
                    Rit = o.rit,
                }).ToArray(),
            };
        }
    }
}
