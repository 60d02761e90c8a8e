using System.Collections.Generic;
using System.Linq;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// The plan's platform picker (PlanControl's batch edit, TargetCommonControl): key 0 of
    /// JwGroupBox_PlatformType is no restriction, an empty list; otherwise the checked platforms.
    /// </summary>
    public partial class ModulePlatform : UserControlPopup, IResultFilter<List<EPlatformType>>
    {
        public Result<List<EPlatformType>> Result { get; private set; } = new Result<List<EPlatformType>>();

        public ModulePlatform()
        {
            InitializeComponent();
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<EPlatformType>> GetValue()
        {
            if (JwGroupBox_PlatformType.GetSelectedKey<int>() == 0)
            {
                return Result.Success(new List<EPlatformType>());
            }
            return Result.Success(JwGroupBox_Platform.GetSelectedKeys<int>().Select(key => (EPlatformType)key).ToList());
        }

        public void SetValue(List<EPlatformType> data)
        {
            if (data == null || data.Count == 0)
            {
                JwGroupBox_PlatformType.SetSelectedByKey<int>(new int[] { 0 });
                return;
            }
            JwGroupBox_PlatformType.SetSelectedByKey<int>(new int[] { 1 });
            JwGroupBox_Platform.SetSelectedByKey<int>(data.Select(item => (int)item).ToArray());
        }

        public void SetShow(int curNum)
        {
            SetDesc("已选择" + curNum.ToString() + "项");
        }
    }
}
