/*
 * Presents an age filter in a popup, where key "2" in the type group reveals an age group whose
 * selected keys are EAge values. GetValue and SetValue convert between the two groups and a list
 * of EAge, with an empty list standing for type key "0". ResultFilter returns what GetValue
 * builds.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor.Feed.Qianchuan;
using Prilarix.Common;
using log4net;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleAge.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAge : UserControlPopup, IResultFilter<List<EAge>>
    {

        public Result<List<EAge>> Result { get; private set; }

        public ModuleAge()
        {
            Result = new Result<List<EAge>>();

            InitializeComponent();
            // The age group stays hidden until the type group's Selected handler sees key "2".
            JwGroupBox_Age.Visibility = Visibility.Collapsed;


            JwGroupBox_AgeType.Selected += (a) =>
            {
                if (a.EqualsKey("2"))
                {
                    JwGroupBox_Age.Visibility = Visibility.Visible;
                }
                else
                {
                    JwGroupBox_Age.Visibility = Visibility.Collapsed;
                }
            };
        }
        public void SetShow(int curNum)
        {

            SetDesc("当前选中手机型号共：" + curNum.ToString() + "款");
        }

        public Result<List<EAge>> GetValue()
        {
            // Any type key other than 0 reads the age group.
            if (JwGroupBox_AgeType.GetSelectedKey<int>() == 0)
            {
                return Result.Success(new List<EAge>());
            }

            var list = new List<EAge>();

            foreach (var s in JwGroupBox_Age.GetSelectedKeys<int>())
            {
                // Each key is an integer code cast straight to EAge, so key "3" becomes (EAge)3.
                list.Add((EAge)MyConvert.ToInt(s));
            }

            return Result.Success(list);
        }

        public void SetValue(List<EAge> data)
        {
            if (data == null || data.Count == 0)
            {
                JwGroupBox_AgeType.SetSelectedByKey("0");
                return;
            }

            JwGroupBox_AgeType.SetSelectedByKey("2");

            // Each EAge becomes its integer key, so the matching boxes are selected.
            JwGroupBox_Age.SetSelectedByKey(
                data.Select(a => MyConvert.ToInt(a)).ToArray());

        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
