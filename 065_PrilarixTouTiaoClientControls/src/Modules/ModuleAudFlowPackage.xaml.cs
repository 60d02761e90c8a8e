/*
 * Holds a set of chosen flow packages for one account, shown in a select box and returned as a
 * list of long IDs. The account ID comes from the condition-changed event or from SetValue(long).
 * The add button opens an AudFlowPackage dialog for that account and replaces the current items
 * with the dialog's result. SetValue(List<long>) looks up names for given IDs through
 * Tools.ListUnionFlowPackage using the current AccountId, so the account must be set before it is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Models.Common;
using ToolsUnionFlowPackage = QuaveNor.Model.ToolsUnionFlowPackage;
using ToolsUnionFlowPackageGetFilter = QuaveNor.Toutiao.Api.ToolsService.ToolsUnionFlowPackageGetFilter;

namespace Prilarix.TouTiao.Client.Controls.Modules;

/// <summary>
/// ModuleAudFlowPackage.xaml 的交互逻辑
/// </summary>
public partial class ModuleAudFlowPackage : UserControlPopup, IResultFilter<List<long>>
{
    /// <summary>
    /// 账户ID
    /// </summary>
    private long AccountId { get; set; }

    /// <summary>
    /// 处理结果
    /// </summary>
    public Result<List<long>>? Result { get; set; } = new();

    /// <summary>
    /// Local copy of the items last given to the select box by the add handler; delete removes from
    /// it, but SetValue(List&lt;long&gt;) fills the box without updating it.
    /// </summary>
    private HashSet<KeyValueItem> KeyValueItems { get; set; } = [];

    public string Title
    {
        get { return (string)this.GetValue(TitleProperty); }
        set { this.SetValue(TitleProperty, value); }
    }

    public static readonly DependencyProperty TitleProperty =
        DependencyProperty.Register(nameof(Title), typeof(string), typeof(ModuleAudFlowPackage), new PropertyMetadata(string.Empty));

    /// <summary>
    /// 初始化
    /// </summary>
    public ModuleAudFlowPackage()
    {
        InitializeComponent();

        this.Initialization();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void Initialization()
    {
        // Keeps AccountId in step with condition changes, so the dialog and ID lookups use the
        // current account.
        TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;

        //人群-推广目的（流量包）-删除
        JwSelectBox_AudFlowPackage.DeleteItem += JwSelectBox_AudFlowPackage_DeleteItem;

        //人群-推广目的（流量包）-添加
        JwButton_AudFlowPackage_Add.Click += JwButton_AudFlowPackage_Add_Click;
    }

    /// <summary>
    /// 人群-推广目的（流量包）-添加
    /// </summary>
    private void JwButton_AudFlowPackage_Add_Click(object a, RoutedEventArgs b)
    {
        AudFlowPackage audFlowPackage = new(AccountId);//人群-推广目的（流量包）
        if (ShellWindow.PopupShowDialog("流量包", audFlowPackage, Window.GetWindow(this)) == true)
        {
            // Clearing first makes the dialog's result replace the selection rather than merge
            // with it.
            KeyValueItems.Clear();

            foreach (var keyValueItem in audFlowPackage.Result.Data)
            {
                KeyValueItems.Add(keyValueItem);
            }

            JwSelectBox_AudFlowPackage.SetDataSource(KeyValueItems.ToList());
        }
    }


    /// <summary>
    /// 人群-推广目的（流量包）-删除
    /// </summary>
    private void JwSelectBox_AudFlowPackage_DeleteItem(JwSelectBox a, JwSelectBoxItem b)
    {
        //获取项目
        var item = KeyValueItems.FirstOrDefault(a => a.Key == b.Key);

        // If no held item has that key, nothing changes.
        if (item != null)
        {
            KeyValueItems.Remove(item);
        }
    }

    /// <summary>
    /// 推广目的
    /// </summary>
    private void TargetEvent_ConditionChangedEvent(TargetEventArg a)
    {
        AccountId = a.AccountId;
    }

    public Result<List<long>> GetValue()
    {
        // Reads the keys from the select box itself, parsed as long, not from KeyValueItems.
        return Result.Success(JwSelectBox_AudFlowPackage.GetItemsKeys<long>());
    }

    public void SetValue(long accountId)
    {
        // Setting an account empties both the local set and the box, dropping any packages picked
        // under the previous account.
        KeyValueItems.Clear();

        this.AccountId = accountId;

        JwSelectBox_AudFlowPackage.SetDataSource(KeyValueItems.ToList());
    }

    public override IResult ResultFilter()
    {
        return this.GetValue();
    }

    /// <summary>
    /// 设置值
    /// </summary>
    public void SetValue(List<long> data)
    {
        // A null or empty list leaves the current items as they are.
        if (data == null || data.Count <= 0) return;

        // GetByPage receives the ID array and a page size of 100; the lambda queries one batch of
        // ids, and each returned package becomes an item keyed by its FlowPackageId with its Name
        // as text.
        JwSelectBox_AudFlowPackage.SetDataSource(OperManager.GetByPage(ids =>
        {
            var tool = new ToolsUnionFlowPackageGetFilter()
            {
                flow_package_ids = new List<long>(ids)
            };
            return Tools.ListUnionFlowPackage(AccountId,
                new ToolsUnionFlowPackage
                {
                    AccountId = AccountId,
                    Filtering = tool,

                }).Datas;

        }, data.ToArray(), 100).Select(a => new KeyValueItem
        {
            Key = a.FlowPackageId.ToString(),
            Value = a.Name,
        }).ToList());
    }

    public override void OnApplyTemplate()
    {
        // The Title is copied to the select box here, once the template has been applied.
        base.OnApplyTemplate();

        //人群-推广目的（流量包）
        JwSelectBox_AudFlowPackage.Title = this.Title;
    }
}
