/*
 * A popup that collects only a copy count. ResultFilter runs GetValue, which wraps the entered
 * number in an MEasyCopyValue and leaves Ids unset. SetShow puts the current query start position
 * into the description.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.KuaiShou.Client.Controls.EasyCopy.Models;

namespace Prilarix.KuaiShou.Client.Controls;

/// <summary>
/// ModuleCopyNumPlan.xaml 的交互逻辑
/// </summary>
public partial class ModuleCopyNumPlan : UserControlPopup, IResultFilter<MEasyCopyValue>
{
    public ModuleCopyNumPlan()
    {
        Result = new Result<MEasyCopyValue>();
        InitializeComponent();
    }

    public Result<MEasyCopyValue> Result { get; private set; }

    public Result<MEasyCopyValue> GetValue()
    {
        MEasyCopyValue v = new MEasyCopyValue();
        // Nothing here returns a failure; the only error path is Convert.ToInt16 throwing for a
        // number outside the Int16 range.
        v.Num = Convert.ToInt16(JwTextBox_Num.Value);
        return this.Result.Success(v);
    }
    public override IResult ResultFilter()
    {
        return GetValue();
    }

    public void SetValue(MEasyCopyValue data)
    {
    }

    public void SetShow(int curNum)
    {
        this.SetDesc("当前查询起点位置：" + curNum.ToString() + "位");
    }
}
