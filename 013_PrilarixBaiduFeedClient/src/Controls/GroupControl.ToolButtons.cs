/*
 * Tool-button handlers for the group list. Most of them open a popup module over the selected
 * groups from GetSelectedIndexList. On confirmation they run MultTask, which calls the group or
 * upload APIs for each platform and account item and returns progress objects. The crowd and
 * keyword handlers first read a local txt or csv file of ids. They then look up each selected
 * group's current audience one at a time and upload the ids to the package that audience points
 * at. After a successful run, the control's stored action is invoked through the dispatcher. The
 * optimize-target handler instead drives a FileProgress grid over a table of checked rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
 
 
using System.Data;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Control;
using System.Windows.Markup;
using CsvHelper;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;

using QuaveNor.Ellanix;
using Prilarix.Baidu.Feed.Client.Controls.Group;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.EasyCopy;
using Prilarix.Baidu.Feed.Client.Controls.EasyCopy.Models;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models;
using Prilarix.Baidu.Feed.Client.Controls.Target;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models.Data;


namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 分组
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        #region 自带方法

        #endregion

        #region 通用操作

        #region 高级复制

        /// <summary>
        /// Opens the copy-count popup for the selected groups. The confirm callback runs the copy
        /// tasks, and its return value becomes the popup's result: copy.Result on success,
        /// otherwise the task message.
        /// </summary>
        private void EasyCopyGroup_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ModuleCopyNumGroup copy = new ModuleCopyNumGroup(GetSelectedIndexList());
            var dlg = UserControlPopup.Init(copy, "新增组件", this.IsRightUI, "新增", "取消", (button, data) =>
            {
                // Read inside the callback, so the values are the ones entered in the popup when
                // the confirm button is pressed.
                MEasyCopyValue copyValue = copy.Result.Data;
                IResult message = MultTask<long>(() =>
                {
                    // The selection is read again here, at run time, rather than reusing the list
                    // that was handed to the popup module.
                    List<SelectedIndex<long>> list = GetSelectedIndexList();
                    foreach (var selected in list)
                    {
                        //每个组按复制数量重复
                        int count = copyValue.Ids == null ? 1 : copyValue.Ids.Count * copyValue.Num;
                        // The keys are copied to an array first because the loop below clears and
                        // refills the same list.
                        long[] keys = selected.keys?.Select(r => r).ToArray();
                        selected.keys.Clear();
                        foreach (long key in keys)
                        {
                            for (int i = 0; i < count; i++)
                            {
                                selected.keys.Add(key);
                            }
                        }
                    }
                    return list;
                }, item =>
                {
                    // Collecting into a HashSet keeps one entry per group id, so GroupCopy
                    // receives each id once.
                    HashSet<long> ids = new HashSet<long>();
                    foreach (long key in item.keys)
                    {
                        ids.Add(key);
                    }
                    // Each item carries its own platform and account, so one GroupCopy call is
                    // made per item together with the copy settings from the popup.
                    return GroupCopy(item.plat, item.accId, ids.ToList(), copyValue);
                }, this.Title, new List<string> { FileNameCol, OriIDCol, IDCol, TaskErrorSimpleCol, TaskErrorCol, TaskMessageCol }, new List<string> { OriIDCol, IDCol, TaskErrorSimpleCol });
                if (message.State == MResultState.Success)
                {
                    return copy.Result;
                }
                return message;
            });
            dlg.ShowDialog();
        }

         

        #endregion

        #region 上传人群包

        /// <summary>
        /// Reads a txt or csv file of ids and shows the crowd-package popup. On YES it uploads the
        /// ids to the custom crowd of each selected group whose audience is crowd targeted.
        /// </summary>
        private void UploadCrowdPackageToolBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //使用filedialog打开选择本地文件
            Controls.Target.Models.Data.TargetCrowdPackage value = null;
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Title = "请选择本地文件";
            openFileDialog1.Multiselect = false;
            openFileDialog1.Filter = "csv文档(*.csv)|*.csv|txt文本(*.txt)|*.txt";//设置文件类型, 
            openFileDialog1.FilterIndex = 1; //设置默认文件类型显示
            // The dialog's return value is not checked; a cancelled dialog shows up only as the
            // empty FileName tested below.
            openFileDialog1.ShowDialog();
            if (!string.IsNullOrEmpty(openFileDialog1.FileName))
            {
                value = new Controls.Target.Models.Data.TargetCrowdPackage();
                // The extension test is a substring search, so a name containing ".txt" anywhere
                // takes the text branch before the csv test is tried.
                if (openFileDialog1.FileName.LastIndexOf(".txt") != -1)
                {
                    using (System.IO.StreamReader reader = System.IO.File.OpenText(openFileDialog1.FileName))
                    {
                        while (!reader.EndOfStream)
                        {
                            var str = reader.ReadLine();
                            // Each line is trimmed, and blank lines are skipped; Oids stays null
                            // until the first non-blank line is found.
                            if (str != null && !string.IsNullOrEmpty(str = str.Trim()))
                            {
                                if (value.Oids == null)
                                {
                                    value.Oids = new List<string>();
                                }
                                value.Oids.Add(str);
                            }
                        }
                    }
                }
                else if (openFileDialog1.FileName.LastIndexOf(".csv") != -1)
                {
                    using (StreamReader reader = new StreamReader(openFileDialog1.FileName, Encoding.Default))
                    using (CsvReader csv = new CsvReader(reader))
                    {
                        while (csv.Read())
                        {
                            // Only the first field of each csv record is used as an id; the other
                            // columns are ignored.
                            string str = csv[0];
                            if (str != null && !string.IsNullOrEmpty(str = str.Trim()))
                            {
                                if (value.Oids == null)
                                {
                                    value.Oids = new List<string>();
                                }
                                value.Oids.Add(str);
                            }
                        }
                    }
                }

            }
            // value is null only when no file was chosen. A file with any other extension still
            // reaches the popup, with Oids left unset.
            if (value == null)
            {
                return;
            }
            var dlg = UserControlPopup.Init(new ModuleCrowdPackage(GetSelectedIndexList(), value), "编辑", IsRightUI, "确认修改", "取消");
            var result = dlg.ShowDialog();
            // Only the YES button continues; any other button or result ends the handler without
            // uploading.
            if (result.Data is UserControlPopup.ButtonType button)
            {
                if (button == UserControlPopup.ButtonType.YES)
                {
                    IResult message = MultTask(GetSelectedIndexList, item =>
                    {
                        // Maps each custom crowd id to the list of ids that will be uploaded to
                        // it.
                        Dictionary<long, List<string>> tdic = new Dictionary<long, List<string>>();
                        for (var i = 0; i < item.keys.Count; i++)
                        {
                            // With more than 100 selected groups, the loop waits 2 seconds before
                            // every lookup. For example, 150 groups add 300 seconds of waiting,
                            // while 100 groups add none.
                            if (item.keys.Count > 100)
                            {
                                Thread.Sleep(2000);
                            }
                            OperManager.GetQuantityLimit(item.plat, EMaterialType.Group, EOperationType.Update);
                            // Groups are listed one id at a time to read each group's current
                            // audience settings.
                            var holder = QuaveNor.Baidu.Feed.Group.List(item.accId, new long[] { item.keys[i] }, null);
                            if (!(holder.Data is null))
                            {
                                foreach (GroupInfo groupInfo in holder.Data)
                                {
                                    if (groupInfo.Audience.Type != AudienceType.CROWD)
                                    {
                                        continue;
                                    }
                                    // Only the first custom crowd of a group keys the map. If two
                                    // selected groups share that crowd, the file's ids are
                                    // appended to its list once per group.
                                    if (!tdic.ContainsKey(groupInfo.Audience.CustomCrowd[0].Id))
                                    {
                                        tdic.Add(groupInfo.Audience.CustomCrowd[0].Id, new List<string>());
                                    }
                                    foreach (string oid in value.Oids)
                                    {
                                        tdic[groupInfo.Audience.CustomCrowd[0].Id].Add(oid);
                                    }
                                }
                            }
                        }
                        Dictionary<long, IProgress> progressDic = new Dictionary<long, IProgress>();
                        // Taken once, so every crowd upload for this item carries the same
                        // minute-resolution execution time.
                        string executeTime = DateTime.Now.ToString("yyyyMMddHHmm");
                        foreach (KeyValuePair<long, List<string>> kvp in tdic)
                        {
                            // One upload progress is started per crowd id; the returned dictionary
                            // is keyed by that crowd id.
                            progressDic.Add(kvp.Key, UploadManager.UploadOids(item.accId, kvp.Key, executeTime, kvp.Value, true));
                        }
                        return progressDic;
                    }, this.Title, new List<string> { FileNameCol, IDCol, TaskErrorSimpleCol, TaskMessageCol }, new List<string> { OriIDCol, TaskErrorSimpleCol, TaskMessageCol });

                    if (message.State != MResultState.Success)
                    {
                        return;
                    }
                    else
                    {
                        // On success the stored action, if one is set, runs on the UI thread
                        // through the dispatcher.
                        if (this.action is Action acaaction)
                        {
                            this.Dispatcher.Invoke(acaaction);
                        }
                    }



                }
            }
        }
        #endregion

        #region 修改应用

        /// <summary>
        /// Opens the app popup. Confirming splits each item's selected group ids by the platform's
        /// update quantity limit and starts one AppUpdate for each piece.
        /// </summary>
        private void UpdateAppToolBtn_Click(object sender, RoutedEventArgs e)
        {
            MTaskAll value = new MTaskAll();
            //弹出操作框
            ModuleApp updateControl = new ModuleApp(GetSelectedIndexList(), value);
            var dlg = UserControlPopup.Init(updateControl, "修改应用", IsRightUI, "修改", "取消", (button, data) =>
            {
                //创建更改任务
                TargetAppData appData = updateControl.Result.Data;
                // The app data is taken from the popup once, and every item and piece below reuses
                // it.
                IResult message = MultTask(GetSelectedIndexList, item =>
                {
                    // The limit is looked up inside the item callback because it depends on that
                    // item's platform.
                    int qLimit = OperManager.GetQuantityLimit(item.plat, EMaterialType.Group, EOperationType.Update);
                    List<List<long>> ids = ListSplitHelper<long>.SplitByCount(item.keys, qLimit);
                    List<IProgress> progresses = new List<IProgress>();
                    foreach (var iditem in ids)
                    {
                        // Each AppUpdate receives the whole item, for its platform and account,
                        // plus only the ids of the current piece.
                        progresses.Add(this.AppUpdate(item, iditem, appData));
                    }
                    return progresses;
                }, this.Title);
                if (message.State == MResultState.Success)
                {
                    return updateControl.Result;
                }
                return message;
            });
            var result = dlg.ShowDialog();
            // The refresh action runs only when the popup's result state is Success.
            if (result.State == MResultState.Success)
            {
                if (this.action is Action acaaction)
                {
                    this.Dispatcher.Invoke(acaaction);
                }
            }
        }
        #endregion

        #region 修改关键词

        /// <summary>
        /// Same flow as the app update: the keyword array from ModuleKeyword goes to KeywordUpdate
        /// once for each piece of every item's ids.
        /// </summary>
        private void UpdateKeywordToolBtn_Click(object sender, RoutedEventArgs e)
        {
            MTaskAll value = new MTaskAll();
            //弹出操作框
            ModuleKeyword updateControl = new ModuleKeyword(GetSelectedIndexList(), value);
            var dlg = UserControlPopup.Init(updateControl, "修改关键词", IsRightUI, "修改", "取消", (button, data) =>
            {
                //创建更改任务
                string[] keywords = updateControl.Result.Data;
                IResult message = MultTask(GetSelectedIndexList, item =>
                {
                    //创建编辑组对象数组
                    int qLimit = OperManager.GetQuantityLimit(item.plat, EMaterialType.Group, EOperationType.Update);
                    List<List<long>> ids = ListSplitHelper<long>.SplitByCount(item.keys, qLimit);
                    List<IProgress> progresses = new List<IProgress>();
                    foreach (var iditem in ids)
                    {
                        // KeywordUpdate is given the platform and account separately instead of
                        // the whole item.
                        progresses.Add(this.KeywordUpdate(item.plat, item.accId, iditem, keywords));
                    }
                    return progresses;
                }, this.Title);
                if (message.State == MResultState.Success)
                {
                    return updateControl.Result;
                }
                return message;
            });
            var result = dlg.ShowDialog();
            if (result.State == MResultState.Success)
            {
                if (this.action is Action acaaction)
                {
                    this.Dispatcher.Invoke(acaaction);
                }
            }
        }
        #endregion

        #region 自定义关键词

        /// <summary>
        /// Reads a txt or csv file of keywords and shows the keyword-package popup. On YES it
        /// uploads the keywords to the keyword package of each selected group whose audience is
        /// keyword targeted.
        /// </summary>
        private void CustomKeywordToolBtn_Click(object sender, RoutedEventArgs e)
        {
            KeywordData value = null;
            MTaskAll data = new MTaskAll();
            //使用filedialog打开选择本地文件
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Title = Language.TextString("BaiduFeedClient85", "请选择本地文件");
            openFileDialog1.Multiselect = false;
            // No Filter is set, so any file can be picked; only names containing .txt or .csv are
            // parsed below.
            openFileDialog1.FilterIndex = 1; //设置默认文件类型显示
            openFileDialog1.ShowDialog();
            if (!string.IsNullOrEmpty(openFileDialog1.FileName))
            {
                value = new KeywordData();
                if (openFileDialog1.FileName.LastIndexOf(".txt") != -1)
                {
                    using (System.IO.StreamReader reader = System.IO.File.OpenText(openFileDialog1.FileName))
                    {
                        while (!reader.EndOfStream)
                        {
                            string str = reader.ReadLine();
                            if (str != null && !string.IsNullOrEmpty(str = str.Trim()))
                            {
                                if (value.IDList == null)
                                {
                                    value.IDList = new List<KeyValueItem>();
                                }
                                // Each trimmed, non-blank line becomes one KeyValueItem built from
                                // that string.
                                value.IDList.Add(new KeyValueItem(str));
                            }
                        }
                    }
                }
                else if (openFileDialog1.FileName.LastIndexOf(".csv") != -1)
                {
                    using (StreamReader reader = new StreamReader(openFileDialog1.FileName, Encoding.Default))
                    using (CsvReader csv = new CsvReader(reader))
                    {
                        while (csv.Read())
                        {
                            string str = csv[0];
                            if (str != null && !string.IsNullOrEmpty(str = str.Trim()))
                            {
                                if (value.IDList == null)
                                {
                                    value.IDList = new List<KeyValueItem>();
                                }
                                // As with the text branch, only the first field of each csv record
                                // is kept.
                                value.IDList.Add(new KeyValueItem(str));
                            }
                        }
                    }
                }

            }
            // No file chosen means nothing to upload. A file with another extension still opens
            // the popup, with IDList unset.
            if (value == null)
            {
                return;
            }

            // The parsed list reaches the popup inside the MTaskAll object rather than as a
            // separate argument.
            data.CustomKeywordData = value;

             //弹出操作框
            var dlg = UserControlPopup.Init(new ModuleKeywordPackage(GetSelectedIndexList(), data), "修改关键词", IsRightUI, "修改", "取消");
            var result = dlg.ShowDialog();
            if (result.Data is UserControlPopup.ButtonType button)
            {
                if (button == UserControlPopup.ButtonType.YES)
                {
                    //创建更改任务
                    IResult message = MultTask(GetSelectedIndexList, item =>
                    {
                        Dictionary<long, List<string>> tdic = new Dictionary<long, List<string>>();

                         //分开上传
                        for (int i = 0; i < item.keys.Count; i++)
                        {
                            // Same throttle as the crowd upload: more than 100 selected groups
                            // means a 2 second pause before each lookup.
                            if (item.keys.Count > 100)
                            {
                                 //等待上传完毕
                                Thread.Sleep(2000);
                            }
                                OperManager.GetQuantityLimit(item.plat, EMaterialType.Group, EOperationType.Update);
                                 //按接口读取组当前的定向设置
                                var holder = QuaveNor.Baidu.Feed.Group.List(item.accId, new long[] { item.keys[i] });
                                if (holder.Data != null)
                                {
                                    foreach (var group in holder.Data)
                                    {
                                         //如果没关键词则维持现状，如果有关键词则修改
                                        if (group.Audience.Type == AudienceType.KEYWORD)
                                        {
                                            // The group's first keyword package keys the map.
                                            // Groups that share it get the file's keywords
                                            // appended once per group.
                                            if (!tdic.ContainsKey(group.Audience.Keywords[0].Id))
                                            {
                                                tdic.Add(group.Audience.Keywords[0].Id, new List<string>());
                                            }
                                            foreach (var kw in value.IDList)
                                            {
                                                // Each item's Key is converted with ToString to
                                                // build the upload list.
                                                tdic[group.Audience.Keywords[0].Id].Add(kw.Key.ToString());
                                            }
                                        }
                                    }
                                }
                         }
                         Dictionary<long, IProgress> dic = new Dictionary<long, IProgress>();
                         string execTime = DateTime.Now.ToString("yyyyMMddHHmm");
                         foreach (var kvp in tdic)
                         {
                             // One UploadKW progress is started per keyword package id, and all of
                             // them share execTime.
                             dic.Add(kvp.Key, UploadManager.UploadKW(item.accId, kvp.Key, execTime, kvp.Value, true));
                         }
                         return dic;
                     }, this.Title, new List<string>() { FileNameCol, IDCol, TaskErrorSimpleCol, TaskMessageCol }, new List<string> { OriIDCol, TaskErrorSimpleCol, TaskMessageCol });

                    if (message.State != MResultState.Success)
                    {
                        return;
                    }
                    else
                    {
                        if (this.action is Action acaaction)
                        {
                            this.Dispatcher.Invoke(acaaction);
                        }
                    }
                }
            }
        }
        #endregion

        #region 修改优化目标

        /// <summary>
        /// Loads the selected groups' shared data and lets the user pick an optimize target. It
        /// then walks the table of checked rows inside a FileProgress popup and reports success and
        /// failure counts.
        /// </summary>
        private void UpdateOptimizeTargetToolBtn_Click(object sender, RoutedEventArgs e)
        {
            // Both Success and Warning continue; any other state shows the message and stops the
            // handler.
            IResult items = this.GetContainOperItem(3, EModuleType.Unified);
            if (items.State != MResultState.Success && items.State != MResultState.Warning)
            {
                ShowMsgError(items.Message);
                return;
            }
            GroupData value = (GroupData)items.Data;
            // The table built with the plat column is both the source of the progress grid and the
            // place where per-row results are written.
            DataTable table = this.GetColumnChecked(new List<string> { PlatCol}, false);
            if (table.Rows.Count < 0)
            {
                return;
            }

            // The popup starts from the optimize target currently held in the loaded GroupData.
            var dlg = UserControlPopup.Init(new ModuleOptimizeTarget(value.OptimizeTarget), Language.TextString("BaiduFeedClient201", "选择计划目标"), IsRightUI, "确定", "取消");
            var result = dlg.ShowDialog();
            // Any non-Success state ends the handler here, before the button type is examined.
            if (result.State != MResultState.Success)
            {
                return;
            }
            if (result.Data is UserControlPopup.ButtonType button)
            {
                if (button == UserControlPopup.ButtonType.YES)
                {
                    //继续上述所有操作
                    FileProgress fp = new FileProgress(Language.TextString("BaiduFeedClient151", "修改优化目标"), table);
                    // A row's failure is written back into the table: the numeric state goes into
                    // the error column and the text into the message column.
                    fp.WriteError += (row, message) =>
                    {
                        table.Rows[row][TaskErrorCol] = (int)message.State;
                        table.Rows[row][TaskMessageCol] = message.Message;
                    };

                    PopupWindow pop = PopupWindow.Init(fp.grid);
                    pop.Title = $"{Language.TextString("BaiduFeedClient151", "修改优化目标")}{Language.TextString("BaiduFeedClient38", "正在进行中..")}";
                    pop.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    pop.ShowInTaskbar = false;
                    pop.Owner = Prilarix.Common.GlobalVars.MainWindow;
                    // The work is queued on the UI thread's dispatcher, so the popup is shown from
                    // the thread that owns it.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // The delegate is the task body. It returns Completed both after a normal
                        // pass and after an exception, which is only logged.
                        OTaskProgress otask = new OTaskProgress(delegate (Prilarix.Common.Progress p)
                        {
                            try
                            {
                                foreach (DataRow row in table.Rows)
                                {
                                    // IndexOf gives the 0-based row position, and SetValue gets it
                                    // plus one. With 3 rows the values are 1, 2 and 3, so the last
                                    // value equals the row count.
                                    int vRow = table.Rows.IndexOf(row);
                                    fp.SetValueRow(vRow);
                                    fp.SetValue((double)(1 + vRow));
                                }
                                // The counts come from table.Select on a column named by the
                                // localized text for success, counting value 1 as success and 0 as
                                // failure. This works only if the table has a column under that
                                // exact name.
                                fp.WriteFinish($"{Language.TextString("BaiduFeedClient132", "成功")}:{table.Select($"{Language.TextString("BaiduFeedClient132", "成功")}=1").Length.ToString()} ,  {Language.TextString("BaiduFeedClient133", "失败")}:{table.Select($"{Language.TextString("BaiduFeedClient132", "成功")}=0").Length.ToString()}");

                                return ProgressState.Completed;
                            }
                            catch (Exception ae)
                            {
                                Log.Error(ae);
                                return ProgressState.Completed;
                            }
                        });
                        // When WriteProgress returns true, the popup is shown as it is. Otherwise
                        // the finish text comes from the task's tip counts, or from its error
                        // message if Tag is not an MTaskProgressTip. The popup content is then
                        // reset to the grid before it is shown.
                        if (pop.WriteProgress(otask))
                        {
                            pop.ShowDialog();
                        }
                        else
                        {
                            fp.WriteFinish(otask.Tag is MTaskProgressTip ti ?
                                $"{Language.TextString("BaiduFeedClient132", "成功")}:{ti.Sucessed}," +
                                $"{Language.TextString("BaiduFeedClient133", "失败")}:{ti.Failed}"
                                : $"{Language.TextString("BaiduFeedClient134", "错误信息")}:{otask.ErrorMessage}");
                            pop.ContRemove().Init(fp.grid, true);
                            pop.ShowDialog();
                        }
                    }));
                }
            }
        }
        #endregion

        #endregion
    }
}
