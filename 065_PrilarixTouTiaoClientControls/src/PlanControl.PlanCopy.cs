/*
 * Adds plan helpers to the plan grid control: it builds negative-keyword updates by merging a
 * requested change with the words stored locally for a plan, wraps grid index lookups, loads
 * advanced-search templates onto the UI, and creates progress jobs that copy plans and then attach
 * keywords. The copy work sits inside a Progress's StartRunFunction, so nothing runs until the
 * caller starts that progress. Each job creates the plans, collects the returned ids, lists those
 * plans again, adds the first source plan's keywords to every new plan, and logs each failure. The
 * add-plan entry points only gather account selections and raise AddPlanRequested.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using PlanInfo = global::QuaveNor.Model.PlanTtInfo;
using PlanList = global::QuaveNor.Model.PlanTtList;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        /// <summary>
        /// Shared by all instances; readonly fixes only the reference, so the five entries can
        /// still be changed through the list.
        /// </summary>
        public static readonly List<ColumnConfigEnum> ClickEditColumns = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.PlanStatus,
            ColumnConfigEnum.PriceSet,
            ColumnConfigEnum.BudgetSet,
            ColumnConfigEnum.IsPauseSet,
            ColumnConfigEnum.WordSet
        };

        /// <summary>
        /// 修改定向
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public PrivativeWordAdUpdate PlanPrivativeSet(long accId, long planId, PrivativeWordItem value)
        {
            // Returns null, meaning no update, in three cases: the plan is not a search plan, a
            // stored row has campaign type 0, or a delete is asked for while the stored set for
            // that list is empty. Otherwise item carries the merged phrase and precise lists for
            // planId.
            PrivativeWordAdUpdate item = new PrivativeWordAdUpdate();
            bool isExist = false;
            //读取本地定向词，然后在进行组合。
            DataReader reader = BPlan.SelectWords(accId, planId);
            //读取原始广告组方式，如果不是搜索方式，则不修改
            if (!BPlan.GetIsSearch(accId, planId))
            {
                return null;
            }
            // Every stored row rewrites item's lists, so with several rows the last one decides
            // the result.
            foreach (DataReaderItem readerItem in reader.Read())
            {
                isExist = true;

                // ToNullableInt yields null for a missing value, and null is not equal to 0, so
                // only an explicit 0 stops the update.
                if (readerItem[Prilarix.Data.V3.TouTiao.Group.CampaignType].ToNullableInt() == 0)
                {
                    return null;
                }

                // The stored words are a JSON array read into a HashSet, so repeated stored words
                // count once.
                HashSet<string> phrases = Prilarix.Common.MyJson.Deserialize<HashSet<string>>(
                    (string)readerItem[Prilarix.Data.V3.TouTiao.PlanPrivativeWord.PhraseWords]);

                // Mode 0 appends. For example, stored {"x"} plus requested {"y","x"} gives
                // {"x","y"}, because the set drops the repeated "x". A type outside 0 to 2 leaves
                // PhraseWords unset for this row.
                if (value.PhraseType == 0)//追加词
                {
                    if (phrases != null)
                    {
                        phrases.AddRange(value.PhraseWords);
                        item.PhraseWords = phrases != null ? phrases.ToArray() : null;
                    }
                    else
                    {
                        item.PhraseWords = value.PhraseWords?.ToArray();
                    }
                }
                else if (value.PhraseType == 1)//覆盖
                {
                    item.PhraseWords = value.PhraseWords?.ToArray();
                }
                else if (value.PhraseType == 2)//删除词
                {
                    // Mode 2 removes the requested words from the stored set. Stored {"x","y"}
                    // minus {"y","z"} leaves {"x"}; words that are not stored are skipped.
                    if (phrases == null || phrases.Count == 0)
                    {
                        return null;
                    }
                    foreach (var item1 in value.PhraseWords)
                    {
                        if (phrases.Contains(item1))
                        {
                            phrases.Remove(item1);
                        }
                    }
                    item.PhraseWords = phrases != null ? phrases.ToArray() : null;
                }

                // Precise words follow the same three modes, read from their own stored column and
                // driven by PreciseType.
                HashSet<string> precises = Prilarix.Common.MyJson.Deserialize<HashSet<string>>(
                    (string)readerItem[Prilarix.Data.V3.TouTiao.PlanPrivativeWord.PreciseWords]);

                if (value.PreciseType == 0)//追加词
                {
                    if (precises != null)
                    {
                        precises.AddRange(value.PreciseWords);
                        item.PreciseWords = precises != null ? precises.ToArray() : null;
                    }
                    else
                    {
                        item.PreciseWords = value.PreciseWords?.ToArray();
                    }
                }
                else if (value.PreciseType == 1)//覆盖
                {
                    item.PreciseWords = value.PreciseWords?.ToArray();
                }
                else if (value.PreciseType == 2)//删除词
                {
                    if (precises == null || precises.Count == 0)
                    {
                        return null;
                    }
                    foreach (var item1 in value.PreciseWords)
                    {
                        if (precises.Contains(item1))
                        {
                            precises.Remove(item1);
                        }
                    }

                    item.PreciseWords = precises != null ? precises.ToArray() : null;
                }

            }
            // With no stored rows, the requested lists are used as given, whatever their mode.
            if (!isExist)
            {
                item.PhraseWords = value.PhraseWords?.ToArray();
                item.PreciseWords = value.PreciseWords?.ToArray();
            }
            // DeleteType -1 turns off the overlap check. It only acts when both lists are
            // non-empty.
            if (value.DeleteType != -1)
            {
                if (item.PreciseWords != null && item.PreciseWords.Length > 0 && item.PhraseWords != null && item.PhraseWords.Length > 0)
                {
                    // DeleteType 0 removes from the phrase list each word that is also a precise
                    // word. Any other value removes from the precise list each word that is also a
                    // phrase word. For example, phrase {a,b} and precise {b,c} with type 0 give
                    // phrase {a}.
                    if (value.DeleteType == 0)
                    {
                        List<string> strs = item.PhraseWords.ToList();
                        foreach (var item1 in item.PreciseWords)
                        {
                            if (strs.Contains(item1))
                            {
                                strs.Remove(item1);
                            }
                        }

                        item.PhraseWords = strs.ToArray();
                    }
                    else
                    {
                        List<string> strList = item.PreciseWords.ToList();

                        foreach (var item1 in item.PhraseWords)
                        {
                            if (strList.Contains(item1))
                            {
                                strList.Remove(item1);
                            }
                        }
                        item.PreciseWords = strList.ToArray();
                    }
                }
            }
            item.AdId = planId;
            return item;
        }

        /// <summary>
        /// Static, so every PlanControl instance shares this list.
        /// </summary>
        static List<MSearchColumnType> searchTypes = new List<MSearchColumnType>();

        private SearchIndex[] GetNameOrIdIndexs(ExGridDataCondition a)
        {
            return GetIndexs(a);
        }


        /// <summary>
        /// Converts the raw grid indexes from GetIndexs into PlanItem grid rows.
        /// </summary>
        private IJwDataGridItem[] GetMyIndexs(ExGridDataCondition a)
        {
            IJwDataGridItem[] reItems = JwDataGrid_Unit.GetIndexs<PlanItem>(GetIndexs(a));
            return reItems;
        }

        /// <summary>
        /// 获取IT外散投放方案列表
        /// </summary>
        private void SelectAndWriteTemplate()
        {
            // The templates are fetched on the calling thread. ItemsSource is then set through the
            // dispatcher, because WPF controls may only be changed on the thread that owns them.
            MSearchTemplates templates = Prilarix.ExControl.AdvSearchManager.GetSearchTemplates(platform, QuaveNor.Ellanix.V4.User.UserId, Prilarix.Data.V3.TouTiao.DataBase);
            InvokeHelper.BeginInvoke(delegate
             {
                 JwComboBoxSearch_AdvSearch.ItemsSource = templates;
             }, this, true, DispatcherPriority.Normal);
        }


        #region 新增【复制到】
        /// <summary>
        /// 复制方案
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IProgress PlanCopy(SelectedIndex<PlanEdit> item)
        {
            Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
            // Each call gets its own id list, which the delegate captures, so two copy jobs never
            // share ids.
            List<long> planIds = new List<long>();
            // Runs when the progress starts and returns ProgressState.End on every path, whether
            // it succeeds or fails.
            sp.StartRunFunction = delegate
            {
                //数据添加
                ReturnArray<PlanInfo> result = QuaveNor.Toutiao.Plan.Add(item.accId, item.keys.ToArray());
                if (result.Status == EStatus.Succeed)
                {
                    //获取添加后的方案信息
                    Thread.Sleep(2000);
                    foreach (PlanInfo planInfo in result.Datas)
                    {
                        // Value requires each returned plan to carry an id; a null id throws and
                        // ends the delegate.
                        planIds.Add(planInfo.PlanId.Value);
                    }
                    ReturnArray<PlanInfo> result1 = QuaveNor.Toutiao.Plan.List(item.accId, new PlanList()
                    {
                        Ids = planIds.ToArray()
                    });
                    if (result1.Datas == null || result1.Datas.Length == 0)
                    {
                        Thread.Sleep(2000);
                        QuaveNor.Toutiao.Plan.List(item.accId, new PlanList()
                        {
                            Ids = planIds.ToArray()
                        });
                    }
                    //添加关键词+上传到账户
                    List<KeyWordEdit> editors = new List<KeyWordEdit>();
                    List<KeyWords> keyWords = new List<KeyWords>();
                    // Keywords come only from the first source plan, so keys must hold at least
                    // one entry or the index throws.
                    if (item.keys[0].SearchWord != null && item.keys[0].SearchWord.KeyWords != null && item.keys[0].SearchWord.KeyWords.Count > 0)
                    {
                        foreach (var item1 in item.keys[0].SearchWord.KeyWords)
                        {
                            keyWords.Add(new KeyWords()
                            {
                                MatchType = item.keys[0].SearchWord.MatchType,
                                Word = item1,
                                BidType = EKeywordBidType.PlanPrice
                            });
                        }
                        // Every editor points to the same keywords list. For example, 2 words and
                        // 3 new plans give 3 KeyWordEdit entries sharing one 2-entry list, all
                        // sent in one KeyWord.Add call.
                        foreach (long planId in planIds)
                        {
                            editors.Add(new KeyWordEdit()
                            {
                                AccountId = item.accId,
                                PlanId = planId,
                                Keywords = keyWords,
                            });
                        }

                        QuaveNor.Toutiao.KeyWord.Add(item.accId, editors.ToArray());
                    }
                }
                //写入日志
                if (result.Status != EStatus.Succeed)
                {
                    foreach (Fail fail in result.Fails)
                    {
                        // GetItem maps each failure back to its source plan to get its name. Each
                        // log row holds the platform description, account id, plan name, failure
                        // code and message.
                        sp.WriteLog(new string[] { EPlatform.IT外散.ToDesc(), item.accId.ToString(), fail.GetItem(item.keys).PlanName, fail.Code.ToString(), fail.Message });
                    }
                }
                return ProgressState.End;
            };
            return sp;
        }

        /// <summary>
        /// 复制到账户
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IProgress PlanCopyToAccount(SelectedIndex<PlanEdit> item)
        {
            Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
            List<long> planIds = new List<long>();
            sp.StartRunFunction = delegate
            {
                //数据添加
                ReturnArray<PlanInfo> result = QuaveNor.Toutiao.Plan.Edit(item.accId, item.keys.ToArray(), DataOperation.Add);
                if (result.Status == EStatus.Succeed)
                {
                    //获取添加后的方案信息
                    foreach (PlanInfo planInfo in result.Datas)
                    {
                        planIds.Add(planInfo.PlanId.Value);
                    }
                    if (planIds.Count > 0)
                    {
                        QuaveNor.Toutiao.Plan.List(item.accId, new PlanList()
                        {
                            Ids = planIds.ToArray()
                        });
                    }
                    //添加关键词+上传到账户
                    List<KeyWordEdit> editors = new List<KeyWordEdit>();
                    List<KeyWords> keyWords = new List<KeyWords>();
                    // Takes the keywords from the first source plan, as PlanCopy does, and applies
                    // them to every plan created in the target account.
                    if (item.keys[0].SearchWord != null && item.keys[0].SearchWord.KeyWords != null && item.keys[0].SearchWord.KeyWords.Count > 0)
                    {
                        foreach (var item1 in item.keys[0].SearchWord.KeyWords)
                        {
                            keyWords.Add(new KeyWords()
                            {
                                MatchType = item.keys[0].SearchWord.MatchType,
                                Word = item1,
                                BidType = EKeywordBidType.PlanPrice
                            });
                        }
                        foreach (long planId in planIds)
                        {
                            editors.Add(new KeyWordEdit()
                            {
                                AccountId = item.accId,
                                PlanId = planId,
                                Keywords = keyWords,
                            });
                        }

                        QuaveNor.Toutiao.KeyWord.Add(item.accId, editors.ToArray());
                    }
                }
                //写入日志
                if (result.Status != EStatus.Succeed)
                {
                    foreach (Fail fail in result.Fails)
                    {
                        // Failures are logged the same way as in PlanCopy, and only when the Edit
                        // status is not Succeed.
                        sp.WriteLog(new string[] { EPlatform.IT外散.ToDesc(), item.accId.ToString(), fail.GetItem(item.keys).PlanName, fail.Code.ToString(), fail.Message });
                    }
                }
                return ProgressState.End;
            };
            return sp;
        }

        #endregion

        #region 新增【批量复制】
        // RefreshData: another version of the override in PlanControl.Refresh.cs, which is the one built.
        #endregion

        /// <summary>
        /// 批量添加方案
        /// </summary>
        void BatchAddPlan()
        {
            // Same body as AddPlan: gathers the accounts selected in the grid and raises the event
            // only if something is subscribed.
            List<SelectedIndex<long>> sourceItems = GetSelectedIndexAccount();
            AddPlanRequested?.Invoke(sourceItems);
        }

        /// <summary>
        /// 添加方案
        /// </summary>
        void AddPlan()
        {
            List<SelectedIndex<long>> sourceItems = GetSelectedIndexAccount();
            AddPlanRequested?.Invoke(sourceItems);
        }

        /// <summary>
        /// 批量添加方案
        /// </summary>
        /// <param name="itemAddPlans"></param>
        void BatchAddPlanByTemplate(List<SelectedIndex<PlanEdit>> itemAddPlans)
        {
            // Builds one entry per template item with the IT外散 platform, that item's account id,
            // an empty id list and 0. Two items for the same account give two separate entries.
            List<SelectedIndex<long>> sourceItems = new List<SelectedIndex<long>>();
            foreach (SelectedIndex<PlanEdit> item in itemAddPlans)
            {
                sourceItems.Add(new SelectedIndex<long>((int)EPlatform.IT外散, item.accId, new List<long>(), 0));
            }
            AddPlanRequested?.Invoke(sourceItems);
        }
    }
}
