/*
 * Tree picker for accounts, plans and groups that returns the checked items as account id → plan
 * id → group ids. Startup attaches the tree's lazy loaders: LoadAccount builds root accounts from
 * AppConfig, and LoadMaterial builds plans under an account, plus their groups in
 * PlanWithIdeaAndKeyword mode. SetType stores the mode and reloads the tree. Call it before
 * GetValue, or the tree holds accounts only. GetValue reads the checked items at the depth that
 * mode implies.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Model;
using static QuaveNor.Ellanix.V4.Account;
using log4net;

namespace Prilarix.Editor.BaiduSEM.Client.Controls;

/// <summary>
///     ModuleTree.xaml 的交互逻辑
/// </summary>
public partial class ModuleTree : UserControl, IResultFilter<Dictionary<long, Dictionary<long, List<long>>>>
{
    /// <summary>
    /// Selection mode. None keeps the tree at accounts, Plan adds plans, and PlanWithIdeaAndKeyword
    /// adds groups under each plan. Both loading and GetValue branch on it.
    /// </summary>
    private ELocalMateriayType _aType = ELocalMateriayType.None;
    private Result<Dictionary<long, Dictionary<long, List<long>>>> _result = new();

    public ModuleTree()
    {
        InitializeComponent();
        // Loader callbacks are attached right after the XAML is built, so they are in place before
        // any later SetType call sets the data source.
        Startup();
    }

    /// <summary>
    ///     结果
    /// </summary>
    public Result<Dictionary<long, Dictionary<long, List<long>>>> Result
    {
        get => _result;
        private set => _result = value;
    }

    /// <summary>
    ///     获取结果
    /// </summary>
    /// <returns></returns>
    public Result<Dictionary<long, Dictionary<long, List<long>>>> GetValue()
    {
        try
        {
            var selDatas = new Dictionary<long, Dictionary<long, List<long>>>();
            // The depth passed to GetSelectedDatas follows the mode: 0 for None, 1 for Plan, 2 for
            // PlanWithIdeaAndKeyword. These match the Level values the loaders give accounts,
            // plans and groups.
            var level = 0;
            if (_aType == ELocalMateriayType.Plan)
            {
                level = 1;
            }

            if (_aType == ELocalMateriayType.PlanWithIdeaAndKeyword)
            {
                level = 2;
            }

            var selectData = MyTreeMaterial.GetSelectedDatas(level, false);
            if (selectData == null || selectData.Count == 0)
            {
                return Result.Fail("未选中任何计划/单元");
            }

            // In group mode, checked groups 7 and 8 under plan 5 of account 9 give {9: {5: [7,
            // 8]}}. In Plan mode, checked plan 5 gives {9: {5: []}}. In None mode, account 9 gives
            // {9: {}}.
            foreach (var item in selectData)
            {
                if (!selDatas.ContainsKey(item.AccId))
                {
                    // The account key is added before any mode check. In None mode each account
                    // therefore maps to an empty dictionary, and in group mode an account stays
                    // empty if all its items are skipped below.
                    selDatas[item.AccId] = new Dictionary<long, List<long>>();
                }

                if (_aType != ELocalMateriayType.None)
                {
                    var planId = item.MaterialId;
                    if (_aType == ELocalMateriayType.PlanWithIdeaAndKeyword)
                    {
                        // In group mode the item is a group, so its plan id comes from Parent. A
                        // group without a parent plan is skipped.
                        planId = item.Parent?.MaterialId ?? 0;
                        if (planId == 0)
                        {
                            continue;
                        }
                    }

                    if (!selDatas[item.AccId].ContainsKey(planId))
                    {
                        selDatas[item.AccId][planId] = new List<long>();
                    }

                    // Only group mode fills the list. In Plan mode the plan key alone marks the
                    // selection.
                    if (_aType == ELocalMateriayType.PlanWithIdeaAndKeyword)
                    {
                        selDatas[item.AccId][planId].Add(item.MaterialId);
                    }
                }
            }

            return Result.Success(selDatas);
        }
        catch (Exception ex)
        {
            // Any exception is logged and returned as a failed result, so callers only need to
            // check the Result.
            Logger.Error("获取值失败", ex);
            return Result.Fail("获取值失败");
        }
    }

    /// <summary>
    ///     设置值
    /// </summary>
    /// <param name="data"></param>
    public void SetValue(Dictionary<long, Dictionary<long, List<long>>> data)
    {
    }

    /// <summary>
    ///     设置类型
    /// </summary>
    /// <param name="aType"></param>
    public void SetType(ELocalMateriayType aType)
    {
        _aType = aType;
        MyTreeMaterial.AsyncSetDataSource();
    }

    #region 异步操作

    /// <summary>
    ///     启动
    /// </summary>
    private void Startup()
    {
        MyTreeMaterial.AsyncLoadAccData = LoadAccount;
        MyTreeMaterial.AsyncLoadMaterialData = LoadMaterial;
        // Search is a substring match on the Name of the ExTreeMaterialItem held in the node's
        // Tag. A node with no Tag never matches.
        MyTreeMaterial.TextSearchCustom = (s, item) =>
        {
            if (item == null || item.Tag == null)
            {
                return false;
            }

            if ((item.Tag as ExTreeMaterialItem).Name.ToString().Contains(s))
            {
                return true;
            }

            return false;
        };
    }

    /// <summary>
    ///     加载素材
    /// </summary>
    /// <param name="aParentTag"></param>
    /// <returns></returns>
    private List<ExTreeMaterialItem> LoadMaterial(ExTreeMaterialItem aParentTag)
    {
        try
        {
            if (_aType == ELocalMateriayType.None)
            {
                return new List<ExTreeMaterialItem>();
            }

            var returnValue = new List<ExTreeMaterialItem>();

#region 计划

            var columnsPlan = new SqlColumn[]
            {
PlanEditor.PlanId, PlanEditor.PlanName, PlanEditor.Pause
            };

            var columnsGroup = new SqlColumn[]
            {
GroupEditor.GroupId, GroupEditor.GroupName,
                GroupEditor.Pause
            };

            // The index is computed once from the parent account id and reused for both the plan
            // and the group queries.
            var dbIndex = DBKeyHelper.GetTableIndex(0, aParentTag.AccId);


            // The plan query has no filter, so every plan row at this index becomes a child of
            // aParentTag. A null reader yields an empty list.
            var dataReader =
PlanEditor.Select(columnsPlan).ExecuteDataReader(dbIndex);
            if (dataReader == null)
            {
                return new List<ExTreeMaterialItem>();
            }

            foreach (var dr in dataReader.Read())
            {
                var model = new ExTreeMaterialItem(aParentTag);
                model.AccId = aParentTag.AccId;
                model.MaterialId = (long)dr[PlanEditor.PlanId];
                model.Platform = aParentTag.Platform;
                model.Name = (string)dr[PlanEditor.PlanName];
                // A Pause value of 1 marks the item as paused; any other value counts as running.
                model.Pause = (int)dr[PlanEditor.Pause] == 1;
                model.Error = string.Empty;
                model.Tag = null;
                model.Level = 1;
                model.Parent = aParentTag;
                returnValue.Add(model);
                if (_aType == ELocalMateriayType.PlanWithIdeaAndKeyword)
                {
                    var command2 =
GroupEditor.Select(columnsGroup);
                    command2.WhereBuilder = GroupList.PlanId == (string)dr[PlanEditor.PlanId];
                    // The outer foreach evaluated dataReader.Read() once, so reassigning the
                    // variable here does not change the sequence the outer loop walks.
                    dataReader =
command2.ExecuteDataReader(dbIndex);
                    foreach (var drGroup in dataReader.Read())
                    {
                        var model2 = new ExTreeMaterialItem(aParentTag);
                        model2.AccId = aParentTag.AccId;
                        model2.MaterialId = (long)drGroup[GroupEditor.GroupId];
                        model2.Platform = aParentTag.Platform;
                        model2.Name = (string)drGroup[GroupEditor.GroupName];
                        model2.Pause = (int)drGroup[GroupEditor.Pause] == 1;
                        model2.Error = string.Empty;
                        model2.Tag = null;
                        model2.Level = 2;
                        // Groups point Parent at their plan model. GetValue reads that Parent to
                        // file each group under its plan id.
                        model2.Parent = model;
                        returnValue.Add(model2);
                    }
                }
            }

#endregion

            return returnValue;
        }
        catch (Exception ex)
        {
            Logger.Error("加载计划、单元失败", ex);
            return new List<ExTreeMaterialItem>();
        }
    }

    private List<ExTreeMaterialItem> LoadAccount()
    {
        try
        {
            if (AppConfig.AccountList == null || AppConfig.AccountList.Count == 0)
            {
                // Returns null, not an empty list, when no accounts are configured or when loading
                // throws.
                return null;
            }

            var returnValue = new List<ExTreeMaterialItem>();
            foreach (var item in AppConfig.AccountList)
            {
                var model = new ExTreeMaterialItem(null);
                // AccId and MaterialId both take the converted Aid, so each root node carries the
                // account id that LoadMaterial and GetValue read.
                model.AccId = Prilarix.Common.MyConvert.ToLong(item.Aid);
                model.MaterialId = Prilarix.Common.MyConvert.ToLong(item.Aid);
                model.Platform = (int)item.Plat;
                model.Name = item.AName + "(" + item.Aid + ")";
                model.Pause = false;
                model.Error = string.Empty;
                model.Tag = null;
                model.Level = 0;
                returnValue.Add(model);
            }

            return returnValue;
        }
        catch (Exception am)
        {
            Logger.Error("加载账户异常", am);
            return null;
        }
    }

#endregion
}
