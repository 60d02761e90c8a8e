using System.Collections.Generic;
using System.Linq;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// The plan's network picker (PlanControl's batch edit, TargetCommonControl): key 0 of
    /// JwGroupBox_Net is no restriction, an empty list; otherwise the checked network types.
    /// </summary>
    public partial class ModuleNet : UserControlPopup, IResultFilter<List<ENetType>>
    {
        public Result<List<ENetType>> Result { get; private set; } = new Result<List<ENetType>>();

        public ModuleNet()
        {
            InitializeComponent();
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<ENetType>> GetValue()
        {
            if (JwGroupBox_Net.GetSelectedKey<int>() == 0)
            {
                return Result.Success(new List<ENetType>());
            }
            return Result.Success(JwGroupBox_NetType.GetSelectedKeys<int>().Select(key => (ENetType)key).ToList());
        }

        public void SetValue(List<ENetType> data)
        {
            if (data == null || data.Count == 0)
            {
                JwGroupBox_Net.SetSelectedByKey<int>(new int[] { 0 });
                return;
            }
            JwGroupBox_Net.SetSelectedByKey<int>(new int[] { 1 });
            JwGroupBox_NetType.SetSelectedByKey<int>(data.Select(item => (int)item).ToArray());
        }

        public void SetShow(int curNum)
        {
            SetDesc("已选择" + curNum.ToString() + "项");
        }
    }
}
