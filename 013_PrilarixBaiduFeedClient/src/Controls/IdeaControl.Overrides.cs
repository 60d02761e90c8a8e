/*
 * Runs bulk operations and grid edit callbacks on ideas for this control. Most bulk operations
 * follow the same path. The selection's keys are split into chunks sized by OperManager's limit
 * for the platform and operation. Each chunk becomes a Progress whose run function calls the
 * QuaveNor.Feed.Baidu.Idea Add, Edit or Delete API and writes one log row for each returned
 * failure. btnAdd_Click, IdeaDel, BatchItemEdits and ModuleNameBatchClick put the chunk progresses
 * under one SubProgress parent and start a ProgressDialog. The other builders only return their
 * progress list to the caller. Inline grid edits, plans, time filters, additional ideas and the
 * view refresh each go through their own helper or dialog, using the account selected in the left
 * tree or grid.
 */
using CsvHelper;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using Prilarix.SDKV3.Feed.Baidu;
using Prilarix.SDKV3.Ellanix;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Window = System.Windows.Window;
using Prilarix.Login.V3;
using System.CodeDom;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// IdeaControl.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaControl : MainControlContent
    {
        #region 添加创意 
        /// <summary>
        /// Returns without a message when nothing is selected or the selection has no keys. It
        /// shows a tip only when the selection has no account. Here the keys are already IdeaEdit
        /// records, so each chunk is sent to Idea.Add as it is.
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            var item = GetSelectedIndex(IdeaItem.Type.Native, this.dgData);
            if (item == null) return;
            if (item.keys.Count == 0) return;
            if (item.accId == 0)
            {
                WindowTip.ShowByLoad(Config.STips.TIP_NoneSelectedAccount);
                return;
            }

            // The chunk size is the platform's Add limit. Each chunk from SplitByCount becomes one
            // Add request run by its own Progress.
            int quantityLimit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Feed, EOperationType.Add);
            var splitItem = ListSplitHelper<IdeaEdit>.SplitByCount(item.keys, quantityLimit);

            List<IProgress> progressList = new List<IProgress>();
            foreach (var idList in splitItem)
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                // The lambda captures this loop's idList, so each Progress sends only its own
                // chunk. It returns End whether or not the request failed. Failures reach the user
                // only through WriteLog, not through the progress state.
                sp.StartRunFunction = (p, parent) =>
                {
                    ReturnArray<QuaveNor.Feed.Baidu.Model.IdeaInfo> ideaInfo = QuaveNor.Feed.Baidu.Idea.Add(item.accId, idList.ToArray());
                    // When Status is not None, each entry in Fails is logged. GetItem resolves the
                    // failure back to its item in this chunk, and the row also holds the platform
                    // description, account id, code and message.
                    if (ideaInfo.Status != EStatus.None)
                    {
                        foreach (var f in ideaInfo.Fails)
                        {
                            sp.WriteLog(EPlatform.Baidu.ToDesc(), item.accId.ToString(), f.GetItem(idList).ToString(), f.Code.ToString(), f.Message);
                        }
                    }
                    return ProgressState.End;
                };
                progressList.Add(sp);
            }

            // The chunk progresses run as children of one parent from SubProgress.CreateParent.
            // Every dialog in this file is given a ProgressNum of 10.
            Forms.ProgressDialog pw1 = new Forms.ProgressDialog();
            pw1.Description = "正在 百度-创意-增加,请稍候 ...";
            pw1.ProgressNum = 10;
            pw1.Progress = SubProgress.CreateParent(progressList);
            pw1.Start();
        }
        #endregion

        #region 修改创意状态(暂停/开启)
        /// <summary>
        /// Builds one Progress per Edit-limit chunk but does not start them; the caller runs the
        /// returned list. Each IdeaEdit carries only IdeaId and Pause set to value. No other field
        /// of the idea is part of the request.
        /// </summary>
        private List<IProgress> SetStatus(SelectedIndex<long> item, MLeftTreeFilter leftFilter, bool value, string textDesc)
        {
            // Status changes are chunked by the Edit limit, unlike deletes, which use the Del
            // limit.
            int quantityLimit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Feed, EOperationType.Edit);
            var splitItem = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);

            List<IProgress> progressList = new List<IProgress>();
            foreach (var idList in splitItem)
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    ReturnArray<QuaveNor.Feed.Baidu.Model.IdeaInfo> ideaInfo = QuaveNor.Feed.Baidu.Idea.Edit(item.accId, idList.Select(it => new IdeaEdit()
                    {
                        Pause = value,
                        IdeaId = it
                    }).ToArray());
                    if (ideaInfo.Status != EStatus.None)
                    {
                        foreach (var f in ideaInfo.Fails)
                        {
                            sp.WriteLog(EPlatform.Baidu.ToDesc(), item.accId.ToString(), f.GetItem<long>(idList).ToString(), f.Code.ToString(), f.Message);
                        }
                    }
                    return ProgressState.End;
                };
                progressList.Add(sp);
            }
            return progressList;
        }
        #endregion

        #region 删除创意
        /// <summary>
        /// The Delete request uses leftFilter.accId, while the failure log rows show item.accId.
        /// The method starts its own dialog and also returns the same progress list to the caller.
        /// </summary>
        private List<IProgress> IdeaDel(SelectedIndex<long> item, MLeftTreeFilter leftFilter)
        {
            int quantityLimit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Feed, EOperationType.Del);
            var splitItem = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);

            List<IProgress> progressList = new List<IProgress>();
            foreach (var idList in splitItem)
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    ReturnArray<QuaveNor.Feed.Baidu.Model.IdeaInfo> ret = QuaveNor.Feed.Baidu.Idea.Delete(leftFilter.accId, idList.ToArray());
                    // When the whole response carries this code, the chunk ends at once and none
                    // of its Fails entries are logged.
                    if (ret.Code == 912401552)//创意无权限操作(你正在操作的创意没有该权限，无法执行删除)
                        return ProgressState.End;
                    if (ret.Status != EStatus.None)
                    {
                        foreach (var f in ret.Fails)
                        {
                            sp.WriteLog(EPlatform.Baidu.ToDesc(), item.accId.ToString(), f.GetItem<long>(idList).ToString(), f.Code.ToString(), f.Message);
                        }
                    }
                    return ProgressState.End;
                };
                progressList.Add(sp);
            }

            Forms.ProgressDialog pw1 = new Forms.ProgressDialog();
            pw1.Description = $"正在 百度-创意-删除, 请稍候 ...";
            pw1.ProgressNum = 10;
            pw1.Progress = SubProgress.CreateParent(progressList);
            pw1.Start();

            return progressList;
        }
        #endregion

        #region 批量编辑创意
        /// <summary>
        /// itemSet receives each new IdeaEdit together with its id. It must fill every field the
        /// request needs, including IdeaId, because nothing else here sets it. Chunks are sized by
        /// the Add limit, and the method starts a dialog and also returns the list.
        /// </summary>
        List<IProgress> BatchItemEdits(SelectedIndex<long> item, Action<IdeaEdit, long> itemSet)
        {
            int quantityLimit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Feed, EOperationType.Add);
            var splitItem = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);

            List<IProgress> progressList = new List<IProgress>();
            foreach (var idList in splitItem)
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    ReturnArray<QuaveNor.Feed.Baidu.Model.IdeaInfo> ideaInfo = QuaveNor.Feed.Baidu.Idea.Edit(item.accId, idList.Select(it =>
                    {
                        var a = new IdeaEdit();
                        itemSet(a, it);
                        return a;
                    }).ToArray());
                    if (ideaInfo.Status != EStatus.None)
                    {
                        foreach (var f in ideaInfo.Fails)
                        {
                            sp.WriteLog(EPlatform.Baidu.ToDesc(), item.accId.ToString(), f.GetItem<long>(idList).ToString(), f.Code.ToString(), f.Message);
                        }
                    }
                    return ProgressState.End;
                };
                progressList.Add(sp);
            }

            Forms.ProgressDialog pw1 = new Forms.ProgressDialog();
            pw1.Description = $"正在 修改创意, 请稍候 ...";
            pw1.ProgressNum = 10;
            pw1.Progress = SubProgress.CreateParent(progressList);
            pw1.Start();
            return progressList;
        }
        #endregion

        #region 删除附加创意
        /// <summary>
        /// Sends no chunks. The keys are copied into a HashSet, so duplicates collapse: keys 5, 5
        /// and 7 give two progresses, one for 5 and one for 7. No quantity limit is read, and the
        /// list is returned without being started.
        /// </summary>
        List<IProgress> SubIdeaDel(SelectedIndex<long> item, MLeftTreeFilter leftFilter)
        {

            HashSet<long> ideas = new HashSet<long>();
            foreach (var a in item.keys)
            {
                ideas.Add(a);
            }
            List<IProgress> progressList = new List<IProgress>();
            foreach (var ideaId in ideas)
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    // The foreach variable ideaId is captured fresh on each iteration, so each
                    // Progress works on its own id. The Progress itself is passed in as the last
                    // argument.
                    EasyCopyHelper.IdeaSubDel(item.accId, ideaId, sp);
                    return ProgressState.End;
                };
                progressList.Add(sp);
            }
            return progressList;
        }
        #endregion

        #region 修改附加创意
        /// <summary>
        /// Sends Idea.Delete for each Del-limit chunk under item.accId. It uses the same early exit
        /// on the no-permission code as IdeaDel. The list is returned without being started.
        /// </summary>
        List<IProgress> AddIdeaEdit(SelectedIndex<long> item, MLeftTreeFilter leftFilter)
        {
            int quantityLimit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Feed, EOperationType.Del);
            var splitItem = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);

            List<IProgress> progressList = new List<IProgress>();
            foreach (var idList in splitItem)
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    ReturnArray<QuaveNor.Feed.Baidu.Model.IdeaInfo> ret = QuaveNor.Feed.Baidu.Idea.Delete(item.accId, idList.ToArray());
                    if (ret.Code == 912401552)//创意无权限操作(你正在操作的创意没有该权限，无法执行删除)
                        return ProgressState.End;
                    if (ret.Status != EStatus.None)
                    {
                        foreach (var f in ret.Fails)
                        {
                            // This failure lookup uses the non-generic GetItem on the list of long
                            // ids, unlike IdeaNameDel, which calls GetItem<long>.
                            sp.WriteLog(EPlatform.Baidu.ToDesc(), item.accId.ToString(), f.GetItem(idList).ToString(), f.Code.ToString(), f.Message);
                        }
                    }
                    return ProgressState.End;
                };
                progressList.Add(sp);
            }
            return progressList;
        }
        #endregion

        #region 批量编辑
        /// <summary>
        /// Keys are KeyValueItem pairs grouped under one account. Each request item takes its
        /// IdeaId from the pair's Key converted with MyConvert.ToLong, called with 0L as its second
        /// argument. The list is returned without being started, so the caller starts it, as
        /// ModuleNameBatchClick does.
        /// </summary>
        List<IProgress> BatchEdits(SelectedIndex<KeyValueItem> item)
        {
            int quantityLimit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Feed, EOperationType.Edit);
            var splitItem = ListSplitHelper<KeyValueItem>.SplitByCount(item.keys, quantityLimit);

            List<IProgress> progressList = new List<IProgress>();
            foreach (var idList in splitItem)
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    // Only IdeaId is set on each IdeaEdit, so the Value held by each KeyValueItem
                    // is not part of this request.
                    ReturnArray<QuaveNor.Feed.Baidu.Model.IdeaInfo> ideaInfo = QuaveNor.Feed.Baidu.Idea.Edit(item.accId, idList.Select(it => new IdeaEdit()
                    {
                        IdeaId = MyConvert.ToLong(it.Key, 0L)
                    }).ToArray());
                    if (ideaInfo.Status != EStatus.None)
                    {
                        foreach (var f in ideaInfo.Fails)
                        {
                            // The null-conditional writes a null name into the log when GetItem
                            // finds no matching pair, instead of throwing.
                            sp.WriteLog(EPlatform.Baidu.ToDesc(), item.accId.ToString(), f.GetItem(idList)?.Name, f.Code.ToString(), f.Message);
                        }
                    }
                    return ProgressState.End;
                };
                progressList.Add(sp);
            }
            return progressList;
        }
        #endregion

        #region 删除批量编辑
        /// <summary>
        /// Same flow as AddIdeaEdit: Del-limit chunks, Idea.Delete under item.accId, and a silent
        /// end on the no-permission code. The list is returned unstarted.
        /// </summary>
        List<IProgress> IdeaNameDel(SelectedIndex<long> item, MLeftTreeFilter leftFilter)
        {
            int quantityLimit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Feed, EOperationType.Del);
            var splitItem = ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit);

            List<IProgress> progressList = new List<IProgress>();
            foreach (var idList in splitItem)
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    ReturnArray<QuaveNor.Feed.Baidu.Model.IdeaInfo> ret = QuaveNor.Feed.Baidu.Idea.Delete(item.accId, idList.ToArray());
                    if (ret.Code == 912401552)//创意无权限操作(你正在操作的创意没有该权限，无法执行删除)
                        return ProgressState.End;
                    if (ret.Status != EStatus.None)
                    {
                        foreach (var f in ret.Fails)
                        {
                            sp.WriteLog(EPlatform.Baidu.ToDesc(), item.accId.ToString(), f.GetItem<long>(idList).ToString(), f.Code.ToString(), f.Message);
                        }
                    }
                    return ProgressState.End;
                };
                progressList.Add(sp);
            }
            return progressList;
        }
        #endregion
        #region 试图刷新
        /// <summary>
        /// 试图刷新
        /// </summary>
        public override void ViewRefresh()
        {
            // Runs only from the OK handler below. The idea cache file and this control's column
            // settings cache are both cleared before ReferBtnClickHandel reloads the grid.
            Action action = () =>
            {
                QuaveNor.Feed.Baidu.CacheFile.IdeaFile.Delete();
                ColumnsSettingHelper.ClearCache(this);
                ReferBtnClickHandel(this, new RoutedEventArgs());
            };

            // The prompt text depends on PageFunction: SearchLog pages get the search-log idea
            // tip, and all other pages get the other tip. If the user does not confirm, nothing is
            // cleared or reloaded.
            WindowTip.Show(this.PageFunction == EPageFunction.SearchLog ? STips.TIP_SearchLogIdea : STips.TIP_RapidOverIdea , Microsoft.Alerter.AlertWindow.V.ShowYesNo, Microsoft.Alerter.Level.Basic, okClickHandel: (s, e) =>
            {
                action();
            });
        }
        #endregion
        #region 队里高级筛选
        /// <summary>
        /// 队列高级筛选
        /// </summary>
        /// <param name="keys"></param>
        public override void AdvFilterInQueue(string keys)
        {
            // The whole keys string is converted to a single idea id, with 0 passed as the
            // fallback argument to ConvertHelper.ToLong. The query asks only for that id. The
            // Execute callback replaces the grid data with the returned list and count.
            var re = QuaveNor.Feed.Baidu.Idea.Query(new SDK.Feed.Baidu.Model.IdeaSearch()
            {
                IdeaId = new long[] { ConvertHelper.ToLong(keys, 0) }
            });
            re.Execute((result) =>
            {
                this.dgData.UpdateData(new List<SearchKey>(result.list), result.Count);
            });
        }
        #endregion
        #region 快速编辑时间

        private void dgData_EditCompleted(object sender, EditCompletedEventArgs e)
        {
            // The changed value is pushed to the server whenever CopyItem is an IdeaInfo; the
            // column name decides how the value is read.
            if (e.CopyItem is SDK.Feed.Baidu.Model.IdeaInfo)
            {
                this.DgColumnConfig(e.ColumnName, ((SDK.Feed.Baidu.Model.IdeaInfo)e.CopyItem).ideaid, e.ChangeValue, e.CopyItem);
            }
            // The row refresh runs for any AdSCompactDataDGridV3 sender, including when CopyItem
            // was not an IdeaInfo and nothing was pushed. It locates the row by CopyItem.Id in the
            // parent grid.
            if (sender is AdSCompactDataDGridV3 agV3)
            {
                CommonEditHelper.RefreshById(agV3.Adapter.ParentDataGrid, e.CopyItem.Id);
            }
        }
        #endregion
        #region 配置修改回调
        /// <summary>
        /// 配置修改回调
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="id"></param>
        /// <param name="value"></param>
        /// <param name="copyItem"></param>
        public override void DgColumnConfig(string columnName, long id, object value, SearchKey copyItem)
        {
            // Only ideaid, accountid and the one field named by columnName are set, so the Edit
            // request carries just that change. The account comes from the left tree's current
            // selection, not from copyItem. A column name missing from the switch still sends a
            // request with only the id and account.
            var item = new QuaveNor.Feed.Baidu.Model.IdeaInfo()
            {
                ideaid = id,
                accountid = this.LeftTree.SelectedItem.accId
            };
            switch (columnName)
            {
                case "url":
                    {
                        item.url = (string)value;
                    }
                    break;
                case "mobileurl":
                    {
                        item.mobileurl = (string)value;
                    }
                    break;
                case "title":
                    {
                        item.title = (string)value;
                    }
                    break;
                case "nonamedlogoid":
                    {
                        // For the three id columns, value must be a boxed long, or the cast
                        // throws. A value of 0 returns before any request is made, so setting one
                        // of these columns to 0 never reaches the server.
                        if ((long)value == 0)
                            return;
                        item.nonamedlogoid = (long)value;
                    }
                    break;
                case "logoid":
                    {
                        if ((long)value == 0)
                            return;
                        item.logoid = (long)value;
                    }
                    break;
                case "creativeid":
                    {
                        if ((long)value == 0)
                            return;
                        item.creativeid = (long)value;
                    }
                    break;
                case nameof(SDK.Feed.Baidu.Model.IdeaInfo.sitelink):
                    {
                        // A null sitelink is sent as null. Otherwise only its sitelinkId is sent,
                        // converted to a string.
                        var val = (IdeaSitelink)value;
                        item.sitelink = val == null ? null : val.sitelinkId.ToString();
                    }
                    break;
                case nameof(SDK.Feed.Baidu.Model.IdeaInfo.monitorurl):
                    {
                        item.monitorurl = (string)value;
                    }
                    break;
                case nameof(SDK.Feed.Baidu.Model.IdeaInfo.exposureurl):
                    {
                        item.exposureurl = (string)value;
                    }
                    break;
                case nameof(SDK.Feed.Baidu.Model.IdeaInfo.gotoconvert):
                    {
                        // A null value sends a null gotoconvert. A non-null value must be a
                        // TagItem, whose Value is sent.
                        item.gotoconvert = ((TagItem)value)?.Value;
                    }
                    break;
            }
            ReturnArray<SDK.Feed.Baidu.Model.IdeaInfo> r = SDK.Feed.Baidu.Idea.Edit(this.LeftTree.SelectedItem.accId, new QuaveNor.Feed.Baidu.Model.IdeaInfo[] {
            item
        });
        }
        #endregion
        #region 增加方案
        /// <summary>
        /// 添加方案
        /// </summary>
        public override List<IProgress> AddPlans()
        {
            // Uses the same selection checks as btnAdd_Click, but each early exit returns an empty
            // list, so the caller always receives a list.
            var itemAdd = GetSelectedIndex(IdeaItem.Type.Native, this.dgData);
            if (itemAdd == null) return ListNull();
            if (itemAdd.keys.Count == 0) return ListNull();
            if (itemAdd.accId == 0)
            {
                WindowTip.ShowByLoad(Config.STips.TIP_NoneSelectedAccount);
                return ListNull();
            }

            // PlanCopy.GetSelectedByPlanType receives a function that sends Idea.Add for one
            // group. Each IdeaEdit it builds copies only IdeaId from the group's keys. A null
            // result from GetSelectedByPlanType ends with an empty list instead of showing a plan.
            var splitItem = PlanCopy.GetSelectedByPlanType(itemAdd, (it) =>
             {
                 return QuaveNor.Feed.Baidu.Idea.Add(it.accId, it.keys.Select(it1 => new IdeaEdit()
                 {
                     IdeaId = it1.IdeaId
                 }).ToArray());
             });
            if (splitItem == null) return ListNull();

            return PlanCopy.ShowPlan(splitItem);
        }

        /// <summary>
        /// Returns a new empty list on each call, so no caller shares a list with another.
        /// </summary>
        private List<IProgress> ListNull()
        {
            return new List<IProgress>() { };
        }
        #endregion
        #region 批量编辑选择配置
        /// <summary>
        /// 选择配置
        /// </summary>
        public override void SelectConfig()
        {
            // The grid's selected keys are read inside the callback, when an item has been picked,
            // not when the picker opens.
            SelectIdeaItem.ShowDialog((it) =>
             {
                 string keys = dgData.GetSelectedKeys();
                 BatchIdeasEdit.Instance.ShowDialog(keys, it);
             });
        }
        #endregion
        #region 选择导入导入
        public void ShowBatchLink(bool isImport = true)
        {
            // The assignment replaces the incoming isImport with whether TreeEnable returns 1, so
            // the argument passed in never changes the outcome. Any other result returns before
            // the account id is read.
            if ((isImport = this.TreeEnable("导入", false) == 1) == false)
            {
                return;
            }
            long accId = this.LeftTree.SelectedItem.accId;
            BatchLink.Current.ShowDialog(accId);
        }
        #endregion

        /// <summary>
        /// Fills the contrast submenu from the summary items for the current PageFunction when it
        /// opens. A PageType of 1 also shows the account activity tip.
        /// </summary>
        private void menuContrastAdvIndex_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            List<ToggleMenuItemNavigation> ls = CommonEditHelper.GetAdvSummaryItem(true);

            CommonEditHelper.EditContrastChecked(this.menuContrastAdvIndex, ls, this.PageFunction);

            if (this.PageType == 1)
                WindowTip.Show(STips.TIP_DownAccountActivity);
        }

        private void menuCheckedAdvIndex_Click(object sender, RoutedEventArgs e)
        {
            List<ToggleMenuItemNavigation> ls = CommonEditHelper.GetAdvSummaryItem();

            DgColumnConfigList data = new DgColumnConfigList()
            {
                configType = PageConfigManager.DGType.Advertising,
                pageFunction = PageFunction,
                list = ls
            };
            // The callback given to ShowWin cancels contrast on the contrast menu. When it is
            // called is decided by ColumnsSettingHelper. The configuration is built as the
            // Advertising grid type for the current PageFunction.
            ColumnsSettingHelper.ShowWin(this.dgData, data,
                 () =>
                 {
                     CommonEditHelper.CancelContrast(this.menuContrastAdvIndex);
                 });
            if (this.PageType == 1)
                WindowTip.Show(STips.TIP_DownAccountActivity);
        }

        #region 时段折扣
        /// <summary>
        /// The time setting picked in the dialog is passed to ExBatchEdit with the operation name
        /// "UpdateTimeFilter".
        /// </summary>
        private void MenuTimeFilter_Click(object sender, RoutedEventArgs e)
        {
            SelectTimeFilter.Instance.ShowDialogByFile((it) =>
            {
                this.ExBatchEdit("UpdateTimeFilter", it);
            });
        }
        public override void ExUpdateTimeFilter(object key, MLeftTreeFilter leftFilter, string createId, string createName)
        {
            // key is read with as, so anything other than an ItemSetTime reaches
            // SynSetViewTimeFilter as null. The rows come from dgData's current selection, not
            // from key.
            var item = key as ItemSetTime;
            TimeFilterEx.SynSetViewTimeFilter(leftFilter, this.dgData.SelectedItems, item, createId, createName);
        }
        #endregion
        #region  编辑转化目标
        private void btnEditConvertTargetI_Click(object sender, RoutedEventArgs e)
        {
            // The batch hash of the current selection and the left tree's selected item are passed
            // to the conversion target window for the Baidu platform.
            SetConvertTarget.Current.Show(this.GetExBatchHash(), this.LeftTree.SelectedItem, PlatformType.Baidu);
        }
        #endregion
        #region 批量编辑
        /// <summary>
        /// Each item returned by the dialog is handled in order. AddIdea items are grouped by
        /// account and turned into BatchEdits progresses. Every other type triggers a grid reload
        /// followed by BatchMxinEdit. Only the AddIdea progresses are collected, and the dialog
        /// below starts even when none were added.
        /// </summary>
        private void ModuleNameBatchClick(object sender, RoutedEventArgs e)
        {
            ModuleNameBatchItem [] arr= ModuleNameBatch.Current.ShowDialog();
            if (arr == null || arr.Length == 0) return;

            List<IProgress> progressList = new List<IProgress>();

            for (int i = 0; i < arr.Length; i++)
            {
                var itemAdd = arr[i];

                if (itemAdd.ModuleType == EModuleName.AddIdea)
                {
                    this.dgData.SelectAccount((item) =>
                    {
                        // Groups the selected ideas by accountid. For example, ideas 1 and 2 in
                        // account 10 and idea 3 in account 20 give {10: [1, 2], 20: [3]}, which
                        // becomes two SelectedIndex groups. Rows whose GetItem is not an IdeaItem
                        // are skipped.
                        Dictionary<long, List<KeyValueItem>> tdic = new Dictionary<long, List<KeyValueItem>>();
                        foreach (var selectItem in item.keys)
                        {
                            List<KeyValueItem> _outidea;
                            IdeaItem ideaIt = selectItem.GetItem() as IdeaItem;
                            if (ideaIt == null) continue;
                            if (!tdic.TryGetValue(ideaIt.accountid, out _outidea))
                            {
                                _outidea = new List<KeyValueItem>();
                                tdic[ideaIt.accountid] = _outidea;
                            }
                            // TargetType chooses which URL becomes each pair's Value: Monitor
                            // takes monitorurl, Show takes exposureurl, and Land or any other
                            // value takes url. BatchEdits itself sends only the ideaid from each
                            // pair.
                            switch ((SDK.Feed.Baidu.EOptTarget)itemAdd.TargetType)
                            {
                                case SDK.Feed.Baidu.EOptTarget.Monitor:
                                    _outidea.Add(new KeyValueItem(ideaIt.ideaid, ideaIt.monitorurl, ideaIt));
                                    break;
                                case SDK.Feed.Baidu.EOptTarget.Show:
                                    _outidea.Add(new KeyValueItem(ideaIt.ideaid, ideaIt.exposureurl, ideaIt));
                                    break;
                                case SDK.Feed.Baidu.EOptTarget.Land:
                                    _outidea.Add(new KeyValueItem(ideaIt.ideaid, ideaIt.url, ideaIt));
                                    break;
                                default:
                                    _outidea.Add(new KeyValueItem(ideaIt.ideaid, ideaIt.url, ideaIt));
                                    break;
                            }
                        }

                        // Each account group is tagged with the Baidu platform value. BatchEdits
                        // then chunks it by the Edit limit, and SelectMany flattens all groups'
                        // progresses into one sequence.
                        var tdicCopy = tdic.Select(it => new SelectedIndex<KeyValueItem>((int)EPlatform.Baidu, it.Key, it.Value)).ToList();
                        var itemCOpy = tdicCopy.Select(slIt => this.BatchEdits(slIt)).SelectMany(it => it);
                        progressList.AddRange(itemCOpy);
                    });

                }
                else
                {
                    // The reload runs once for each non-AddIdea item, before its BatchMxinEdit
                    // call.
                    ReferBtnClickHandel(this, new RoutedEventArgs());
                    this.BatchMxinEdit(itemAdd);
                }
            }

            Forms.ProgressDialog pw1 = new Forms.ProgressDialog();
            pw1.ProgressNum = 10;
            pw1.Description = "正在 宝贝名称批量编辑操作 ，请稍候 ...";
            pw1.Progress = SubProgress.CreateParent(progressList);
            pw1.Start();
        }
        #endregion
        #region 修改队列定时器
        public override void ExUpdateSchedule(object key, MLeftTreeFilter leftFilter, string createId, string createName)
        {
            // Passes the grid source, column set, view and page function to
            // TimeFilterEx.UpdateSchedule. The platform is read from the left tree's current
            // selection.
            TimeFilterEx.UpdateSchedule(leftFilter, this.dgData.DatagridSrcV3, (EPlatform)this.LeftTree.SelectedItem.plat, this.VGridMain.VGridColumn, this.theVG.TheVG, PageFunction, key, createId, createName);
        }
        #endregion

        #region 附加创意
        /// <summary>
        /// Opens nested dialogs: it is the choice from HairSendAdds, and t is the id array returned
        /// by BatchIdeaAddEx. When t is null, the ids are copied from the grid's selected keys
        /// string.
        /// </summary>
        private void MenuBatchIdeas_Click(object sender, RoutedEventArgs e)
        {
            var key = dgData.GetSelectedKeys();

            HairSendAdds.Instance.ShowDialog((it) =>
             {
                 BatchIdeaAddEx.Instance.ShowDialog(key, (t) =>
                 {
                     BatchIdeaAddEx.StatuObj statuObj = new BatchIdeaAddEx.StatuObj(this.LeftTree.SelectedItem.accId, it);
                     statuObj.ideaSearch = new IdeaSearch()
                     {
                         IdeaId = t == null ? IdeaSearch.CopyIds(key) : t
                     };
                     // firstPage is captured by the NextPageCall closure, so its value persists
                     // across every page request made for this statuObj. Successive calls ask for
                     // pages 1, 2, 3 and so on.
                     bool firstPage = true;
                     statuObj.NextPageCall = () =>
                     {
                         // The first call sets the page size and starts at page 1. Every later
                         // call moves to the next page, with a null index counted as 0.
                         if (firstPage)
                         {
                             firstPage = false;
                             // The page size is taken from the search-server step only on the
                             // first call, and later calls keep it.
                             statuObj.ideaSearch.PageSize = Config.RPAGE_SearchServer.GetStep();
                             statuObj.ideaSearch.CurrentPageIndex = 1;
                         }
                         else
                         {
                             statuObj.ideaSearch.CurrentPageIndex = (statuObj.ideaSearch.CurrentPageIndex ?? 0) + 1;
                         }

                         return QuaveNor.Feed.Baidu.Idea.Query(statuObj.ideaSearch);
                     };
                     // Links the chosen HairSend ids (it.Ids) with the given idea ids through
                     // MultilateralRelation for statuObj's account.
                     statuObj.NextAddIdsCall = (ideaIds) =>
                       {
                           return QuaveNor.Feed.Baidu.Idea.MultilateralRelation(statuObj.accId, it.Ids.ToArray(), ideaIds.ToArray());
                       };
                     // Reports success only when AddDel.Add returns a Status of None. Any other
                     // status counts as a failed add.
                     statuObj.NextAddCall = (accId, ideaIds, idatId) =>
                       {
                           return AddDel.Add(accId, idatId, ideaIds, it.Ids.ToArray()).Status == SDK.EStatus.None;
                       };

                     BatchIdeaAddEx.Instance.AddIdeaToOtherAcc(statuObj);
                 });
             });

        }


        /// <summary>
        /// Opens the idea window with the selected keys, the work type cast to IdeaItem.Type and
        /// the current chosen id as a string. The account is passed as its id paired with the
        /// display name from the account drop-down source.
        /// </summary>
        private void MenuIdeas_Click(object sender, RoutedEventArgs e)
        {
            var key = dgData.GetSelectedKeys();
            AddWinIdeaPublic addIdeaPublic = new AddWinIdeaPublic(key);
            addIdeaPublic.ShowDialog(((IdeaItem.Type)this.iWorkType), this.curChooseId.ToString(),
                new KeyValuePair<long, string>(this.LeftTree.SelectedItem.accId, DropDownListAccSource.Get(this.LeftTree.SelectedItem).GetName(this.LeftTree.SelectedItem.accId)));
        }

        /// <summary>
        /// Same arguments as MenuIdeas_Click, but it opens AddWinAdIdeaPublic instead.
        /// </summary>
        private void MenuParentIdeas_Click(object sender, RoutedEventArgs e)
        {
            var key = dgData.GetSelectedKeys();
            AddWinAdIdeaPublic addIdeaPublic = new AddWinAdIdeaPublic(key);
            addIdeaPublic.ShowDialog(((IdeaItem.Type)this.iWorkType), this.curChooseId.ToString(),
                new KeyValuePair<long, string>(this.LeftTree.SelectedItem.accId, DropDownListAccSource.Get(this.LeftTree.SelectedItem).GetName(this.LeftTree.SelectedItem.accId)));
        }
        #endregion
        #region 附加创意管理
        /// <summary>
        /// 附加创意管理
        /// </summary>
        /// <param name="ideaIds"></param>
        public void ShowBatchIdeas(string ideaIds = "")
        {
            // For a null or empty ideaIds, the ids are collected from the grid by CacheGridIds and
            // handed to ExampleDG in its callback. Otherwise the given string goes straight to
            // ExampleDG.
            if (string.IsNullOrEmpty(ideaIds))
            {
                ManageAddIdeaDialog.CacheGridIds(this.dgData, PageFunction, (str) =>
                {
                    ExampleDG.ShowDialog(str);
                });
            }
            else
            {
                ExampleDG.ShowDialog(ideaIds);
            }
        }
        #endregion
        #region 附加创意修改
        public override void ExAddIdeaDialog(List<CopyPublicHelper.SelectedIndexItem> items)
        {
            // For the account chosen by SelectAccount, one AddIdeaEditList is built. Each input
            // item contributes its HairSend and its Ids. After EditToolHelper.ExecuteEx runs the
            // report, its callback reloads the grid.
            this.dgData.SelectAccount((item) =>
              {
                  var accId = item.accId;
                  EditToolHelper.ExecuteEx(this, EditTool.Report(new AddIdeaEditList()
                  {
                      items = items.Select(it => new HairSendAddItem()
                      {
                          HairSend = it.HairSend,
                          IdeaIds = it.Ids
                      }).ToList()
                      ,
                      accId = accId
                  }), () =>
                  {
                      ReferBtnClickHandel(this, new RoutedEventArgs());
                  });
              });
        }
        #endregion
    }
}
