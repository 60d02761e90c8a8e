using Prilarix.Common;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// The TouTiao auto-extend picker (the part had none), in the form of 039's ModuleAutoExtend,
    /// over ECanOpenAudience as TargetCommonControl and PlanControl call it.
    /// </summary>
    public partial class ModuleAutoExtend : UserControlPopup, IResultFilter<CanOpenAudience>
    {
        public ModuleAutoExtend()
        {
            this.Result = new Result<CanOpenAudience>();
            InitializeComponent();
            this.Load();
        }

        private void Load()
        {
            this.JwGroupBox_Audience.Visibility = Visibility.Collapsed;
            this.JwGroupBox_Auto.Selected += (KeyValueItem a) =>
            {
                this.JwGroupBox_Audience.Visibility = a.EqualsKey("1") ? Visibility.Collapsed : Visibility.Visible;
            };
        }

        public Result<CanOpenAudience> Result { get; private set; }

        public Result<CanOpenAudience> GetValue()
        {
            var data = new CanOpenAudience();
            if (this.JwGroupBox_Auto.GetSelectedKey<int>() == 0)
            {
                data.AutoExtendEnabled = 0;
                data.AutoExtendTarget = null;
            }
            else
            {
                data.AutoExtendEnabled = 1;
                data.AutoExtendTarget = new List<ECanOpenAudience>();
                if (this.JwGroupBox_Audience.GetSelectedKeys<int>().Count == 0)
                {
                    return Result.Fail(Prilarix.QianChuan.Client.Controls.Modules.Dictionary.NoSelectedPleaseSelect);
                }
                foreach (var item in this.JwGroupBox_Audience.GetSelectedKeys<int>())
                {
                    data.AutoExtendTarget.Add((ECanOpenAudience)MyConvert.ToInt(item));
                }
            }
            return Result.Success(data);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(CanOpenAudience data)
        {
            if (data == null)
            {
                return;
            }
            if (data.AutoExtendEnabled == 1)
            {
                this.JwGroupBox_Auto.SetSelectedByKey("0");
                this.JwGroupBox_Audience.SetSelectedByKey<int>(data.AutoExtendTarget.Select(x => MyConvert.ToInt(x)).ToArray());
            }
            else
            {
                this.JwGroupBox_Auto.SetSelectedByKey("1");
            }
        }

        // The form 065 PlanControl calls with the selected plan count, as the part's other modules word it.
        public void SetShow(int curNum) => this.SetDesc("已选择：" + curNum.ToString() + " 个");
    }

    /// <summary>
    /// 放量设置
    /// </summary>
    public class CanOpenAudience
    {
        public int AutoExtendEnabled { get; set; }

        public List<ECanOpenAudience> AutoExtendTarget { get; set; }
    }
}
