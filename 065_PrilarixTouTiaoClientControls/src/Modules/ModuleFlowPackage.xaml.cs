/*
 * Combines an audience-mode choice with two ModuleAudFlowPackage controls, one for included and
 * one for excluded flow packages, into a FlowPackageData. Choosing the FlowPackage option shows
 * both child controls, and any other option hides them. GetValue reads the selected mode and both
 * children's ID lists, turning any exception into a failed result. SetValue restores the mode and,
 * for FlowPackage, the child lists; SetAccountId passes the account to both children and clears
 * their selections.
 */
using System;
using System.Windows;
using Prilarix.Common;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;

namespace Prilarix.TouTiao.Client.Controls.Modules;

/// <summary>
/// ModuleFlowPackage.xaml 的交互逻辑
/// </summary>
public partial class ModuleFlowPackage : UserControlPopup, IResultFilter<FlowPackageData>
{
    /// <summary>
    /// 处理结果
    /// </summary>
    public Result<FlowPackageData>? Result { get; private set; } = new();

    public ModuleFlowPackage()
    {
        InitializeComponent();

        this.Initialization();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void Initialization()
    {
        //基本信息-流量包（小程序）-点击事件（二级菜单）
        JwGroupBox_FlowPackage.Selected += JwGroupBox_FlowPackage_Selected;
    }

    /// <summary>
    /// 基本信息-流量包（小程序）-点击事件（二级菜单）
    /// </summary>
    private void JwGroupBox_FlowPackage_Selected(KeyValueItem a)
    {
        // The selected key is a string, so the enum is compared through its integer value as text.
        if (a.Key == ((int)EMediaAudience.FlowPackage).ToString())
        {
            ModuleAudFlowPackage_Flow_Package.Visibility = Visibility.Visible;
            ExModuleAudFlowPackage_Flow_Package.Visibility = Visibility.Visible;
        }
        else
        {
            ModuleAudFlowPackage_Flow_Package.Visibility = Visibility.Collapsed;
            ExModuleAudFlowPackage_Flow_Package.Visibility = Visibility.Collapsed;
        }
    }

    public override IResult ResultFilter()
    {
        return this.GetValue();
    }

    /// <summary>
    /// 获取值
    /// </summary>
    public Result<FlowPackageData> GetValue()
    {
        try
        {
            // Both child lists are read even when the children are hidden.
            return Result.Success(new FlowPackageData
            {
                FlowPackage = ModuleAudFlowPackage_Flow_Package.GetValue().Data,
                ExcludeFlowPackage = ExModuleAudFlowPackage_Flow_Package.GetValue().Data,
                SuperiorPopularityType = (EMediaAudience?)JwGroupBox_FlowPackage.GetSelectedKey<int>(),//基本信息-流量包（小程序）-点击事件（二级菜单）
            });
        }
        catch (Exception ex)
        {
            XiaoluFeedLogin.nlog.Error($"获取值异常", ex);

            return Result.Fail("操作失败");
        }
    }

    /// <summary>
    /// 设置值
    /// </summary>
    public void SetValue(FlowPackageData data)
    {
        // Without a mode, nothing is restored.
        if (data.SuperiorPopularityType == null) return;

        //基本信息-流量包（小程序）-点击事件（二级菜单）
        switch (data.SuperiorPopularityType)
        {
            case EMediaAudience.Default:
                JwGroupBox_FlowPackage.SetSelectedByKey<int>((int)EMediaAudience.Default);
                break;
            // Only this mode restores the child lists; SetAccountId should have run first, because
            // the children look up package names with their own AccountId.
            case EMediaAudience.FlowPackage:
                JwGroupBox_FlowPackage.SetSelectedByKey<int>((int)EMediaAudience.FlowPackage);
                ModuleAudFlowPackage_Flow_Package.SetValue(data.FlowPackage);
                ExModuleAudFlowPackage_Flow_Package.SetValue(data.ExcludeFlowPackage);
                break;
        }
    }

    /// <summary>
    /// Both children get the same account, and each one empties its current selection.
    /// </summary>
    public void SetAccountId(long data)
    {
        ModuleAudFlowPackage_Flow_Package.SetValue(data);
        ExModuleAudFlowPackage_Flow_Package.SetValue(data);
    }
}
