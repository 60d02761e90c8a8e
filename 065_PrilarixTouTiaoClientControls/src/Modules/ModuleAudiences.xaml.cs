using System.Collections.Generic;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// The plan's audience (crowd package) picker (PlanControl's batch edit, TargetCommonControl,
    /// the batch-add preview): key 0 of JwGroupBox_Audiences is no audience, empty include and
    /// exclude lists; otherwise the lists it was given for the account.
    /// </summary>
    public partial class ModuleAudiences : UserControlPopup, IResultFilter<TargetAudiencesData>
    {
        private TargetAudiencesData data = new TargetAudiencesData();

        public Result<TargetAudiencesData> Result { get; private set; } = new Result<TargetAudiencesData>();

        public long AccountId { get; private set; }

        public ModuleAudiences()
        {
            InitializeComponent();
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<TargetAudiencesData> GetValue()
        {
            if (JwGroupBox_Audiences.GetSelectedKey<int>() == 0)
            {
                return Result.Success(new TargetAudiencesData());
            }
            return Result.Success(data);
        }

        public void SetValue(TargetAudiencesData value)
        {
            data = value ?? new TargetAudiencesData();
            data.CrowdIDs = data.CrowdIDs ?? new List<long>();
            data.ExceptIDs = data.ExceptIDs ?? new List<long>();
            bool noAudience = data.CrowdIDs.Count == 0 && data.ExceptIDs.Count == 0;
            JwGroupBox_Audiences.SetSelectedByKey<int>(new int[] { noAudience ? 0 : 1 });
        }

        public void SetAccountId(long accountId)
        {
            AccountId = accountId;
        }

        public void SetShow(int curNum)
        {
            SetDesc("已选择" + curNum.ToString() + "项");
        }
    }
}
