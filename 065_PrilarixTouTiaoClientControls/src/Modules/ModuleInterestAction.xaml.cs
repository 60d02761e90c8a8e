using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// The plan's behaviour and interest picker (PlanControl's batch edit, TargetCommonControl):
    /// JwGroupBox_InterestAction's key is the EActionInterestType; the action and interest items
    /// are those it was given for the account.
    /// </summary>
    public partial class ModuleInterestAction : UserControlPopup, IResultFilter<ActionInterestReturnData>
    {
        private ActionInterestReturnData data = new ActionInterestReturnData();

        public Result<ActionInterestReturnData> Result { get; private set; } = new Result<ActionInterestReturnData>();

        public long AccountId { get; private set; }

        public ModuleInterestAction()
        {
            InitializeComponent();
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<ActionInterestReturnData> GetValue()
        {
            return Result.Success(new ActionInterestReturnData
            {
                ActionInterestType = (EActionInterestType)JwGroupBox_InterestAction.GetSelectedKey<int>(),
                Action = data.Action ?? new ActionInterestReturnItem(),
                Interest = data.Interest ?? new ActionInterestReturnItem()
            });
        }

        public void SetValue(ActionInterestReturnData value)
        {
            data = value ?? new ActionInterestReturnData();
            if (data.ActionInterestType.HasValue)
            {
                JwGroupBox_InterestAction.SetSelectedByKey<int>(new int[] { (int)data.ActionInterestType.Value });
            }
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
