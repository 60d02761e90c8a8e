/*
 * Plain data holders with no logic of their own: a batch row for an idea with account, plan, group
 * and idea ids, text, URLs and enum settings; a pair of plan enums; and a column descriptor whose
 * shown flag starts on.
 */
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
namespace Prilarix.HuiChuan.Model
{
    public class SEMIdeaBatchAddModel
    {
        public long AccountId { get; set; }
        public long PlanId { get; set; }
        public long GroupId { get; set; }
        public long IdeaId { get; set; }
        public string Title { get; set; }
        public string Desctext { get; set; }
        public string Showurl { get; set; }
        public string Targeturl { get; set; }
        public HuiChuan.Common.EShowMode ShowMode { get; set; }
        public string ClickMonitorUrl { get; set; }
        public HuiChuan.Common.EPause Pause { get; set; }
        public ETagType Tag { get; set; }
        public string LocalStatus { get; set; }
    }

    public class PlanObjModel
    {
        public HuiChuan.Common.EPlanDeliveryMode PlanDeliveryMode { get; set; }
        public HuiChuan.Common.EPlanoptTarget PlanoptTarget { get; set; }
    }
    public class BatchColumnSourceModel
    {
        public BatchColumnSourceModel()
        {
            // isShow starts as true, so a new descriptor counts as shown until a caller clears it,
            // while IsRequired keeps the bool default of false.
            isShow = true;
        }
        public SqlColumn Column { get; set; }
        public bool IsRequired { get; set; }
        public string ColumnName { get; set; }
        public bool isShow { get; set; }
    }
}
