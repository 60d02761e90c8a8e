/*
 * A popup that collects a copy count and, for the plan option, a list of plan ids, and returns
 * them as an MEasyCopyValue. The plan panel starts hidden, and choosing a type shows or hides it.
 * The plan button runs SelectItem, which opens a nested dialog. ResultFilter runs GetValue, which
 * reads the count and, for key "2", the chosen plans.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.KuaiShou.Client.Controls.EasyCopy.Models;

namespace Prilarix.KuaiShou.Client.Controls;

/// <summary>
/// ModuleCopyNumGroup.xaml 的交互逻辑
/// </summary>
public partial class ModuleCopyNumGroup : UserControlPopup, IResultFilter<MEasyCopyValue>
{
    public ModuleCopyNumGroup(List<long> aAccIds)
    {
        Result = new Result<MEasyCopyValue>();
        AccIds = aAccIds;
        InitializeComponent();
        this.JwGroupBox_Plan.Visibility = System.Windows.Visibility.Hidden;
        // With more than one account, the type group's items are replaced by the two ';'-separated
        // labels.
        if (AccIds.Count > 1)
        {
            JwGroupBox_Type.ItemsText = "归属为;账号组";
        }
        JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;
        JwSelectBox_Plan.SelectBox.SetStyle = JwSelectBoxStyleTag.L3;
        JwSelectBox_Plan.SelectBox.ShowCount = false;
        JwSelectBox_Plan.SelectBox.ShowSearch = false;
        JwSelectBox_Plan.SelectBox.SelectionMode = SelectionMode.Multiple;
        JwSelectBox_Plan.SetButton("选择计划", SelectItem, false);
    }

    private List<long> AccIds { get; set; }

    private void JwGroupBox_Type_Selected(KeyValueItem a)
    {
        // Only key "0" hides the plan panel; any other key shows it.
        if(a.EqualsKey("0") )
        {
            this.JwGroupBox_Plan.Visibility = System.Windows.Visibility.Hidden;
        }
        else
        {
            this.JwGroupBox_Plan.Visibility = System.Windows.Visibility.Visible;
        }
    }

    private List<KeyValueItem> SelectItem()
    {
        List<KeyValueItem> o = new List<KeyValueItem>();
        // With no accounts there are no plans to list, so an empty list comes back without opening
        // a dialog.
        if(AccIds.Count <= 0)
        {
            return o;
        }

        ModuleSelectBox selectBox = new ModuleSelectBox();
        selectBox.Width = 360; selectBox.Height = 400;
        selectBox.SelectBox.Title = "选择计划";
        selectBox.SelectBox.SetStyle = JwSelectBoxStyleTag.L0;
        selectBox.SelectBox.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
        selectBox.SelectBox.ShowCount = true;
        selectBox.SelectBox.ShowSearch = true;
        selectBox.SelectBox.SelectionMode = SelectionMode.Multiple;
        // Only the first account's plans are listed, even when several account ids were given.
        selectBox.SetItemsSource(APIManage.APIData.GetPlan(AccIds[0]), true);
        if (ShellWindow.PopupShowDialog("条件选择", selectBox, Window.GetWindow(this)))
        {
            return selectBox.Result.Data;
        }
        // A cancelled dialog yields an empty list, not null.
        return new List<KeyValueItem>();
    }

    public Result<MEasyCopyValue> Result { get; private set; }

    public Result<MEasyCopyValue> GetValue()
    {
        MEasyCopyValue v = new MEasyCopyValue();
        // Convert.ToInt16 throws if the entered number lies outside -32768 to 32767.
        v.Num = Convert.ToInt16( JwTextBox_Num.Value);
        // Plan ids are required only for key "2"; for any other key, Ids is set to null.
        if("2".Equals(JwGroupBox_Type.GetSelectedKey()))
        {
            if(JwSelectBox_Plan.ItemsSource.Count <= 0)
            {
                return this.Result.Fail("计划不能,为空");
            }
            // Each item key must parse as a long, or Convert.ToInt64 throws.
            v.Ids = JwSelectBox_Plan.ItemsSource.Select(k => Convert.ToInt64(k.Key)).ToList();
        }
        else
        {
            v.Ids = null;
        }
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
        // Shows curNum in the popup's description as the current query start position.
        this.SetDesc("当前查询起点位置：" + curNum.ToString() + "位, 多次生成请手动“刷新”列表");
    }
}
