/*
 * Shows a popup for picking behavior and interest targeting, builds a BehaviorInterest result from
 * it, and can load a stored value back. Two lists of KeyValueItem hold the shared state, one for
 * behaviors and one for interests. The add buttons merge items picked in dialogs into these lists,
 * the select boxes' delete events remove items by key, and the count labels and boxes are
 * refreshed after each change. GetValue reads the selected type key and both lists to build a
 * success or failure result. SetValue clears the lists and refills them, using per-account
 * database lookups to show names for stored label paths.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.KuaiShou;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using Prilarix.KuaiShou.Helper;

namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class ModuleBehaviorInterest : UserControlPopup, IResultFilter<BehaviorInterest>
    {
        /// <summary>
        /// Picks the database through DBKeyHelper.GetDBIndex and is passed to the behavior and
        /// interest dialogs; the condition-changed handler can overwrite it after construction.
        /// </summary>
        public long AccId { get; set; }

        /// <summary>
        /// Chains to the parameterless constructor first, so the lists and handlers exist before
        /// the account id is stored.
        /// </summary>
        public ModuleBehaviorInterest(long aAccId) :this()
        {
            AccId = aAccId;
        }

        public ModuleBehaviorInterest()
        {
            // The lists are created before DoInit wires the handlers, because the handlers,
            // GetValue and SetValue use them without null checks.
            mBehaviorList = new List<KeyValueItem>();
            mInterestList = new List<KeyValueItem>();
            mResult = new Result<BehaviorInterest>();

            // Must run before DoInit, which reads the named elements this call creates.
            InitializeComponent();

            DoInit();
        }

        private void DoInit()
        {
            // The panel starts hidden; the type handler below shows it only for the
            // rerank_intent_exclude key.
            StackPanel_BehaviorInterest.Visibility = Visibility.Collapsed;

            // Only the first argument is kept, as the new account id; the other arguments are
            // ignored.
            TargetEvent.ConditionChangedEvent += (a, b, c, e, f, i) =>
            {
                AccId = a;
            };

            JwGroupBox_Type.Selected += (a) =>
            {
                if (!a.EqualsKey("rerank_intent_exclude"))
                {
                    StackPanel_BehaviorInterest.Visibility = Visibility.Collapsed;
                    return;
                }

                StackPanel_BehaviorInterest.Visibility = Visibility.Visible;
            };

            JwSelectBox_Behavior.DeleteItem += (a, b) =>
            {
                // Matches on Key alone, so Value and Tag play no part; if no item matches, the
                // list and count stay unchanged.
                var item = mBehaviorList.Find(p => p.Key == b.Key);
                if (item!=null)
                {
                    mBehaviorList.Remove(item);
                    Label_BehaviorCount.Number = mBehaviorList.Count;
                }
            };

            JwSelectBox_Interest.DeleteItem += (a, b) =>
            {
                var item = mInterestList.Find(p => p.Key == b.Key);
                if (item!=null)
                {
                    mInterestList.Remove(item);
                    Label_InterestCount.Number = mInterestList.Count;
                }
            };

            // Merges the dialog's picks into the behavior list only when the dialog returns true.
            JwButton_Behavior_Add.Click += (a, b) =>
            {
                var saw = new Behavior(AccId);
                if (ShellWindow.PopupShowDialog("标签选择", saw, Window.GetWindow(this)))
                {
                    foreach (var item in saw.Result.Data)
                    {
                        // Caps the list at 100 and skips keys already present. For example, with
                        // 98 items and 5 new picks, only the first 2 are added and the rest are
                        // dropped silently.
                        if (mBehaviorList.Count < 100)
                        {
                            if (mBehaviorList.FindIndex(p => p.Key == item.Key) < 0)
                            {
                                mBehaviorList.Add(item);
                            }
                        }
                    }

                    Label_BehaviorCount.Number = mBehaviorList.Count;
                    // Rebinds the whole list after the merge, so the box reflects both additions
                    // and earlier deletions.
                    JwSelectBox_Behavior.SetDataSource(mBehaviorList);
                }
            };

            JwButton_Interest_Add.Click += (a, b) =>
            {
                var saw = new ModuleBehaviorInterestLabel();
                // The interest dialog is set up through InitList with the account id and the value
                // 1, unlike the behavior dialog, which takes the id in its constructor.
                saw.InitList(AccId, 1);
                if (ShellWindow.PopupShowDialog("二级三级兴趣", saw, Window.GetWindow(this)))
                {
                    foreach (var item in saw.Result.Data)
                    {
                        if (mInterestList.Count < 100)
                        {
                            if (mInterestList.FindIndex(p => p.Key == item.Key) < 0)
                            {
                                mInterestList.Add(item);
                            }
                        }
                    }

                    Label_InterestCount.Number = mInterestList.Count;
                    JwSelectBox_Interest.SetDataSource(mInterestList);
                }
            };
        }


        /// <summary>
        /// Reads every MaterialBehavior row for the account's database into id, name, parent id and
        /// level; SetValue uses the result only to turn stored label leaves into display names.
        /// </summary>
        private List<KeyValueUnionItem> GetBehaviorSource()
        {
            var ret = new List<KeyValueUnionItem>();
            var res = MaterialBehavior.Select(MaterialBehavior.Id, MaterialBehavior.Name, MaterialBehavior.ParentId, MaterialBehavior.Level).ExecuteDataReader(DBKeyHelper.GetDBIndex(AccId)).Read();
            foreach (var it in res)
            {
                KeyValueUnionItem kv = new KeyValueUnionItem();
                kv.Key = (string)it[MaterialBehavior.Id];
                kv.Value = (string)it[MaterialBehavior.Name];
                kv.Parent = (string)it[MaterialBehavior.ParentId];
                kv.Tag = it[MaterialBehavior.Level];
                ret.Add(kv);
            }

            return ret;
        }

        /// <summary>
        /// Same mapping as GetBehaviorSource, but over MaterialInterest rows.
        /// </summary>
        private List<KeyValueUnionItem> GetInterestSource()
        {
            var ret = new List<KeyValueUnionItem>();
            var res = MaterialInterest.Select(MaterialInterest.Id, MaterialInterest.Name, MaterialInterest.ParentId, MaterialInterest.Level).ExecuteDataReader(DBKeyHelper.GetDBIndex(AccId)).Read();
            foreach (var it in res)
            {
                KeyValueUnionItem kv = new KeyValueUnionItem();
                kv.Key = (string)it[MaterialInterest.Id];
                kv.Value = (string)it[MaterialInterest.Name];
                kv.Parent = (string)it[MaterialInterest.ParentId];
                kv.Tag = it[MaterialInterest.Level];
                ret.Add(kv);
            }

            return ret;
        }

        private Result<BehaviorInterest> mResult;
        public Result<BehaviorInterest> Result
        {
            get { return mResult; }
        }

        /// <summary>
        /// Builds the value from the current UI state each time it is called.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        private List<KeyValueItem> mBehaviorList;
        private List<KeyValueItem> mInterestList;
        public Result<BehaviorInterest> GetValue()
        {
            BehaviorInterest ret = new BehaviorInterest();
            // An empty type key means no targeting: Behavior and Interest stay null and
            // IntentionTarget keeps its default.
            if ("".Equals(JwGroupBox_Type.GetSelectedKey()))
            {
                ret.Behavior = null;
                ret.Interest = null;
            }
            else if ("rerank_intent_intention_target".Equals(JwGroupBox_Type.GetSelectedKey()))
            {
                // The intention-target key ignores both lists entirely and only sets the flag.
                ret.Behavior = null;
                ret.Interest = null;
                ret.IntentionTarget = true;
            }
            else
            {
                // Every other key, including rerank_intent_exclude, needs at least one behavior or
                // interest item.
                if (mBehaviorList.Count == 0 && mInterestList.Count == 0)
                {
                    return Result.Fail("请选择人群包圈选的行为或兴趣");
                }

                // Scene types are required even when only interests are chosen, because Behavior
                // is always built on this path.
                var scenetype = JwGroupBox_SceneType.GetSelectedKeys<int>();
                if (scenetype == null || scenetype.Count == 0)
                {
                    return Result.Fail("请选择行为时间");
                }

                ret.Behavior = new QuaveNor.Feed.Kuaishou.Model.Behavior();
                ret.Behavior.SceneType = scenetype.ToArray();
                ret.Behavior.TimeType = JwComboBox_TimeType.GetSelectedKey<int>();
                ret.Behavior.StrengthType = JwComboBox_StrengthType.GetSelectedKey<int>();
                if (mBehaviorList.Count > 0)
                {
                    // Tag may hold the enum value, which SetValue stores, or a number or a name
                    // from the dialog. Comparing ToString against both forms matches either. An
                    // EBehaviorType.tag Tag gives "tag"; an int Tag gives its digits. Items that
                    // match neither type are left out of the result.
                    var keywordList = mBehaviorList.FindAll(p => p.Tag.ToString()==((int)EBehaviorType.naughty_word).ToString() || p.Tag.ToString()==EBehaviorType.naughty_word.ToString());
                    var labelList = mBehaviorList.FindAll(p => p.Tag.ToString() == ((int)EBehaviorType.tag).ToString() || p.Tag.ToString() == EBehaviorType.tag.ToString());
                    if (keywordList.Count > 0)
                    {
                        List<Keyword> ls = new List<Keyword>();
                        foreach (var item in keywordList)
                        {
                            // The key becomes the keyword id through MyConvert.ToLong, with 0
                            // passed as its second argument.
                            ls.Add(new Keyword() {
                                Id = MyConvert.ToLong(item.Key,0),
                                Name = item.Value
                            });
                        }
                        ret.Behavior.Keyword = ls.ToArray();
                    }
                    if (labelList.Count > 0)
                    {
                        List<string>ls = new List<string>();
                        foreach (var item in labelList)
                        {
                            // Only keys are sent for labels; the display names are dropped.
                            ls.Add(item.Key);
                        }
                        ret.Behavior.Label = ls.ToArray();
                    }
                }

                if (mInterestList.Count > 0)
                {
                    // Interest stays null when no interests are chosen.
                    ret.Interest = new InterestKs();
                    List<string> ls = new List<string>();
                    foreach (var item in mInterestList)
                    {
                        ls.Add(item.Key);
                    }
                    ret.Interest.Label = ls.ToArray();
                }
            }
            
            return Result.Success(ret);
        }

        public void SetValue(BehaviorInterest data)
        {
            mBehaviorList.Clear();
            mInterestList.Clear();
            // Treats the value as empty unless IntentionTarget is true, the behavior has labels or
            // keywords, or the interest has labels. For example, a Behavior with only SceneType
            // set and no Interest resets the type to empty, and its scene and time settings are
            // not shown.
            if (data==null || (data.IntentionTarget!=true && (data.Behavior==null || (data.Behavior.Label==null&&data.Behavior.Keyword==null)) && (data.Interest==null || data.Interest.Label==null)))
            {
                JwGroupBox_Type.SetSelectedByKey("");
                return;
            }

            // The intention flag takes precedence, so any behavior or interest data in the same
            // value is not loaded, and the lists stay cleared.
            if (data.IntentionTarget==true)
            {
                JwGroupBox_Type.SetSelectedByKey("rerank_intent_intention_target");
                return;
            }

            JwGroupBox_Type.SetSelectedByKey("rerank_intent_exclude");
            if (data.Behavior != null && data.Behavior.SceneType != null && data.Behavior.SceneType.Length > 0)
            {
                JwGroupBox_SceneType.SetSelectedByKey(data.Behavior.SceneType);
            }

            if (data.Behavior != null)
            {
                // The combo boxes are selected by string key, so the int values are converted to
                // strings.
                JwComboBox_TimeType.SetSelectedByKey(data.Behavior.TimeType.ToString());
                JwComboBox_StrengthType.SetSelectedByKey(data.Behavior.StrengthType.ToString());
            }


            if (data.Behavior != null)
            {
                if (data.Behavior.Label!=null&&data.Behavior.Label.Length>0)
                {
                    var source = GetBehaviorSource();
                    foreach (var item in data.Behavior.Label)
                    {
                        var sit = item;
                        // A stored label may be a slash path; only the part after the last "/" is
                        // looked up. For "a/b/c" the lookup key is "c", while rt.Key keeps "a/b/c"
                        // so GetValue sends the path back unchanged. Without a slash, the whole
                        // string is the lookup key.
                        var pos = sit.LastIndexOf("/");
                        string leaf = sit;
                        if (pos >= 0)
                        {
                            leaf = leaf.Remove(0, pos + 1);
                        }

                        KeyValueItem rt = new KeyValueItem();
                        // Stored as the enum value, which GetValue's name comparison matches as
                        // "tag".
                        rt.Tag = EBehaviorType.tag;
                        rt.Key = sit;
                        
                        var gf = source.Find(c => c.Key == leaf);
                        if (gf!=null)
                        {
                            rt.Value = gf.Value;
                        }
                        else
                        {
                            // With no matching row, the raw path is shown as the name.
                            rt.Value = rt.Key;
                        }
                        mBehaviorList.Add(rt);
                    }
                }

                if (data.Behavior.Keyword!=null && data.Behavior.Keyword.Length>0)
                {
                    foreach (var item in data.Behavior.Keyword)
                    {
                        // Keyword ids are turned back into string keys so the delete and duplicate
                        // checks, which compare keys, work on them.
                        mBehaviorList.Add(new KeyValueItem() {
                            Key = item.Id.ToString(),
                            Value = item.Name,
                            Tag=EBehaviorType.naughty_word
                        });
                    }
                }

                // Rebinding happens only inside this block, so the behavior box is left as it was
                // when the value has no Behavior.
                JwSelectBox_Behavior.SetDataSource(mBehaviorList);
            }

            if (data.Interest!=null && data.Interest.Label!=null&&data.Interest.Label.Length>0)
            {
                var source = GetInterestSource();
                foreach (var item in data.Interest.Label)
                {
                    var sit = item;
                    var pos = sit.LastIndexOf("/");
                    string leaf = sit;
                    if (pos>=0)
                    {
                        leaf = leaf.Remove(0, pos + 1);
                    }

                    KeyValueItem rt = new KeyValueItem();
                    // Interest items get no Tag, because GetValue reads only their keys.
                    rt.Key = sit;

                    var kv = source.Find(c => c.Key == leaf);
                    if (kv!=null)
                    {
                        rt.Value = kv.Value;
                    }
                    else
                    {
                        rt.Value = rt.Key;
                    }
                    mInterestList.Add(rt);
                }

                JwSelectBox_Interest.SetDataSource(mInterestList);
            }

            return;
        }
    }
}
