/*
 * Lets a user build a fan-targeting filter and hands it back as an AwemeFanReturnData result. The
 * filter is made of behavior choices, a day range, and two sets of picked labels: categories and
 * authors. Labels holds the picked items for each EAwemeFanType. The add button's dialog, the
 * select box's delete event, SetAccountId and SetValue all change it, and each of them then fills
 * JwSelectBox_AwemeFan from the result. The account id comes from SetAccountId or from the shared
 * TargetEvent.ConditionChangedEvent, and goes to the dialog and to the QuaveNor lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using log4net;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Enum;
using Prilarix.TouTiao.Client.Controls.Target.Models.Common;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using Categories = global::QuaveNor.Model.Categories;
using ToolsAwemeSimilarAuthorSearch = global::QuaveNor.Model.ToolsAwemeSimilarAuthorSearch;
using ToolsAwemeAuthorInfo = global::QuaveNor.Model.ToolsAwemeAuthorInfo;
using Author = global::QuaveNor.Model.Author;

namespace Prilarix.TouTiao.Client.Controls.Modules;

public partial class ModuleAwemeFan : UserControlPopup, IResultFilter<AwemeFanReturnData>
{
    private static readonly ILog Log = LogManager.GetLogger(typeof(ModuleAwemeFan));

    /// <summary>
    /// Account passed to the dialog and to both lookups in SetValue; overwritten by SetAccountId
    /// and by every condition-changed event.
    /// </summary>
    private long _accountId;
    
    public Result<AwemeFanReturnData> Result { get; set; }

    /// <summary>
    /// Picked labels per type, whose Key strings carry the ids that GetValue returns; both entries
    /// exist from construction, so indexing by either type never misses.
    /// </summary>
    private Dictionary<EAwemeFanType, HashSet<KeyValueItem>> Labels = new Dictionary<EAwemeFanType, HashSet<KeyValueItem>>()
    {
        { EAwemeFanType.TalentClass, [] },
        { EAwemeFanType.Talent, [] }
    };

    /// <summary>
    /// Category tree loaded by SetValue and searched through GetById.
    /// </summary>
    private Categories[] Categories;

    public ModuleAwemeFan()
    {
        Result = new Result<AwemeFanReturnData>();
        InitializeComponent();
        Init();
    }
    
    private void Init()
    {
        TargetEvent.ConditionChangedEvent += ConditionChangedEvent;
        // The deleted key is removed from both sets, so an item vanishes whichever type it was
        // added under.
        JwSelectBox_AwemeFan.DeleteItem += (a, b) =>
        {
            Labels[EAwemeFanType.Talent].RemoveWhere(p => p.Key == b.Key);
            
            Labels[EAwemeFanType.TalentClass].RemoveWhere(p => p.Key == b.Key);
        };
        JwButton_AwemeFan_Add.Click += (a, b) =>
        {
            var jwSelectBoxItems = JwSelectBox_AwemeFan.GetSelectedItems();
            
            // The dialog gets the account, the picked behaviors, the selected day key and the
            // items now shown in the select box.
            AwemeFan awemeFan = new AwemeFan(_accountId, JwComboBox_AwemeFan.GetSelectedKeys<int>().Select(p=>(EBehaviors)p).ToArray(), JwComboBox_Day.GetSelectedKey<int>(), jwSelectBoxItems);
            
            var dialogResult = ShellWindow.PopupShowDialog("达人筛选规则", awemeFan, Window.GetWindow(this));

            if (dialogResult)
            {
                if (awemeFan.Result.Data != null)
                {
                    foreach (var value in awemeFan.Result.Data)
                    {
                        // A TalentClass group replaces the category set while Talent entries pile
                        // up; with Talent {A} and TalentClass {X}, a dialog returning Talent {B}
                        // and TalentClass {Y} leaves Talent {A, B} and TalentClass {Y}.
                        if (value.AFunType == EAwemeFanType.TalentClass)
                        {
                            Labels[value.AFunType].Clear();
                        }
                        foreach (var keyValueItem in value.KvWords)
                        {
                            Labels[value.AFunType].Add(keyValueItem);
                        }
                    }
                    
                }

                // Runs whenever the dialog returns true, even with null data, so the box is
                // refilled from Labels either way.
                JwSelectBox_AwemeFan.SetDataSource(Labels[EAwemeFanType.TalentClass].Union(Labels[EAwemeFanType.Talent]).ToList());
            }
        };
        JwComboBox_AwemeFan.SelectionChanged += (a, b) =>
        {
            // The day picker and its label are hidden only when exactly one behavior is picked and
            // its key reads as 0; picking two or more always shows them.
            if (JwComboBox_AwemeFan.GetSelectedKeys<int>().Count == 1)
            {
                if (JwComboBox_AwemeFan.GetSelectedKey<int>() == 0)
                {
                    JwComboBox_Day.Visibility = Visibility.Collapsed;
                    JwLabel_content.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwComboBox_Day.Visibility = Visibility.Visible;
                    JwLabel_content.Visibility = Visibility.Visible;
                }
            }
            else
            {
                JwComboBox_Day.Visibility = Visibility.Visible;
                JwLabel_content.Visibility = Visibility.Visible;
            }
        };
        // Behavior option keys are the enum member names, and the shown text comes from ToValue.
        JwComboBox_AwemeFan.SetDataSource(new List<KeyValueItem>()
        {
            new KeyValueItem()
            {
                Key = nameof(EBehaviors.CP),
                Value = EBehaviors.CP.ToValue()
            },
            new KeyValueItem()
            {
                Key = nameof(EBehaviors.CQ),
                Value = EBehaviors.CQ.ToValue()
            },
            new KeyValueItem()
            {
                Key = nameof(EBehaviors.R),
                Value = EBehaviors.R.ToValue()
            },
            new KeyValueItem()
            {
                Key = nameof(EBehaviors.A),
                Value = EBehaviors.A.ToValue()
            },
            new KeyValueItem()
            {
                Key = nameof(EBehaviors.B),
                Value = EBehaviors.B.ToValue()
            },
            new KeyValueItem()
            {
                Key = nameof(EBehaviors.C),
                Value = EBehaviors.C.ToValue()
            },
            new KeyValueItem()
            {
                Key = nameof(EBehaviors.D),
                Value = EBehaviors.D.ToValue()
            },
            new KeyValueItem()
            {
                Key = nameof(EBehaviors.E),
                Value = EBehaviors.E.ToValue()
            },
            new KeyValueItem()
            {
                Key = nameof(EBehaviors.F),
                Value = EBehaviors.F.ToValue()
            },
            new KeyValueItem()
            {
                Key = nameof(EBehaviors.G),
                Value = EBehaviors.G.ToValue()
            },
            new KeyValueItem()
            {
                Key = nameof(EBehaviors.H),
                Value = EBehaviors.H.ToValue()
            },
            new KeyValueItem()
            {
                Key = nameof(EBehaviors.I),
                Value = EBehaviors.I.ToValue()
            }
        });
        
        // Keys 0, 1 and 2 match the three ranges in order; GetValue returns the selected key as
        // AwemeFanDays.
        JwComboBox_Day.SetDataSource(new List<KeyValueItem>()
        {
            new KeyValueItem()
            {
                Key = "0",
                Value = EVideoRange._3天内.ToValue()
            },
            new KeyValueItem()
            {
                Key = "1",
                Value = EVideoRange._1周内.ToValue()
            },
            new KeyValueItem()
            {
                Key = "2",
                Value = EVideoRange._1月内.ToValue()
            }
        });
        // Starts with CP and key "0" picked, which also triggers the visibility rule above.
        JwComboBox_AwemeFan.SetSelectedByKey(nameof(EBehaviors.CP));
        JwComboBox_Day.SetSelectedByKey("0");
    }

    private void ConditionChangedEvent(TargetEventArg a)
    {
        _accountId = a.AccountId;
    }
    
    public Result<AwemeFanReturnData> GetValue()
    {
        // Category and author ids come from the label keys through MyConvert.ToLong with 0 as its
        // second argument; behaviors are the picked keys cast to EBehaviors.
        return Result.Success(new AwemeFanReturnData()
        {
            AwemeFanDays = JwComboBox_Day.GetSelectedKey<int>(),
            AwemeFanBehaviors = JwComboBox_AwemeFan.GetSelectedKeys<int>().Select(p => (EBehaviors)p).ToList(),
            CategoryItems = Labels[EAwemeFanType.TalentClass].Select(p=>MyConvert.ToLong(p.Key, 0)).ToList(),
            TalentItems = Labels[EAwemeFanType.Talent].Select(p=>MyConvert.ToLong(p.Key, 0)).ToList(),
        });
    }

    /// <summary>
    /// Both sets are emptied before the new account is stored, so the box is refilled with an empty
    /// list.
    /// </summary>
    public void SetAccountId(long accountId)
    {
        foreach (var v in Labels)
        {
            v.Value.Clear();
        }
        
        _accountId = accountId;
        
        JwSelectBox_AwemeFan.SetDataSource(Labels[EAwemeFanType.TalentClass].Union(Labels[EAwemeFanType.Talent]).ToList());
    }

    public override IResult ResultFilter()
    {
        return GetValue();
    }
    
    
    public void SetValue(AwemeFanReturnData data)
    {
        try
        {
            // Category tree for the saved behaviors; the ids in data are looked up in it below.
            Categories = global::QuaveNor.Toutiao.Material.ListAwemeMultiLevelCategory(_accountId, new ToolsAwemeSimilarAuthorSearch()
            {
                AccountId = _accountId,
                Behaviors = data.AwemeFanBehaviors.ToList()
            }).Datas;
            
            // Select is lazy, so nothing is added to Labels until the Union further down is
            // enumerated. Ids found in the tree get their category name; ids not found are shown
            // with an empty Value and are not added to Labels.
            var firstOrDefault = data.CategoryItems?.Select(a =>
            {
                Categories cate = GetById(new List<Categories>(Categories), a);
                if (cate != null)
                {
                    Labels[EAwemeFanType.TalentClass].Add(new KeyValueItem()
                    {
                        Key = cate.Id.ToString(),
                        Value = cate.Value
                    });
                    return new KeyValueItem()
                    {
                        Key = cate.Id.ToString(),
                        Value = cate.Value
                    };
                }

                return new KeyValueItem()
                {
                    Key = a.ToString(),
                    Value = ""
                };
            });

            List<KeyValueItem> items = null;
            // With null CategoryItems no authors are fetched and the select box is given null.
            if (firstOrDefault != null)
            {
                // Author lookup goes through OperManager.GetByPage with the saved talent ids and
                // 50.
                var authors = OperManager.GetByPage<Author>(lIds => global::QuaveNor.Toutiao.Material.ListAwemeAuthorInfo(_accountId, new ToolsAwemeAuthorInfo()
                {
                    AccountId = _accountId,
                    LabelIds = data.TalentItems.ToList()
                }).Datas, data.TalentItems.ToArray(), 50);
                
                // Also lazy; each author is added to the Talent set when the Union below runs.
                var values = authors.Select(a =>
                {
                    Labels[EAwemeFanType.Talent].Add(new KeyValueItem()
                    {
                        Key = a.LabelId.ToString(),
                        Value = a.AuthorName
                    });
                    return new KeyValueItem()
                    {
                        Key = a.LabelId.ToString(),
                        Value = a.AuthorName
                    };
                });

                // ToList enumerates both sequences, which is when the Labels additions above take
                // place.
                items = firstOrDefault
                    .Union(values).ToList();
            }

            JwSelectBox_AwemeFan.SetDataSource(items);
        }
        catch (Exception e)
        {
            // Any failure in the lookups or the mapping is only logged, and the select box keeps
            // its earlier data.
            Log.Error("达人设置报错", e);
        }
    }

    /// <summary>
    /// Depth-first search that checks each node before its children and returns the first match;
    /// for a root with id 1 holding a child with id 5, looking up 5 misses the root, recurses into
    /// its children and returns the child. An empty or null list yields null.
    /// </summary>
    private Categories GetById(List<Categories> a, long b)
    {
        if (a is null || a.Count <= 0)
        {
            return null;
        }
        foreach (var value in a)
        {
            if (value.Id == b)
            {
                return value;
            }

            // A match anywhere under this node ends the search before its later siblings are
            // tried.
            Categories cate = GetById(new List<Categories>(value.Children), b);
            if (cate != null)
            {
                return cate;
            }
        }

        return null;
    }
}
