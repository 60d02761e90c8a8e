/*
 * Lets the user pick, for each account, which saved objective templates to apply. A radio button
 * per account drives a data grid of that account's templates, and grid selections are kept per
 * account in ObjectiveModelList, so choices survive switching between accounts. SetValue must run
 * first: it stores the account list whose ModelList entries back the grid rows, reloads earlier
 * selections from PreviewItemData.ObjectiveDetaileDate and checks the first account, which fills
 * the grid. Add and edit open a SmartCreateObjectiveDetails drawer through OpenDrawer2Event; its
 * callbacks change ModelList, persist the template through SmartCreateManager and reload the grid.
 * Submit writes the selections back to PreviewItemData.ObjectiveDetaileDate, raises RefreshTree
 * and closes the drawer.
 */
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Logger = Prilarix.Control.Logger;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// AddObjective.xaml 的交互逻辑
    /// </summary>
    public partial class AddObjective : SmartCreateControlPopup, IResultFilter<List<SmartCreateObjectiveAccountModel>>
    {
        /// <summary>
        /// Account data handed in by SetValue. Each entry's ModelList holds the templates shown in
        /// the grid, and add, edit and delete change it in place.
        /// </summary>
        List<SmartCreateObjectiveAccountModel> _PlanModels;
        /// <summary>
        /// Grid rows for the currently checked account only. RefreshExGridMem clears and refills
        /// it, and GetExGridMem filters it again.
        /// </summary>
        private ObservableCollection<ObjectiveModel> _ObservableCollectionObjectiveAccountModel = new ObservableCollection<ObjectiveModel>();
        /// <summary>
        /// Selected templates, keyed by account id as a string. GetValue copies this into the
        /// shared preview store.
        /// </summary>
        Dictionary<string, List<ObjectiveModel>> ObjectiveModelList = new Dictionary<string, List<ObjectiveModel>>();

        public event Action<ModelLevel, SmartCreateControlPopup> OpenDrawer2Event;
        public event Action RefreshTree;
        /// <summary>
        /// Id of the account whose radio button is checked. Every grid, add, edit and delete
        /// operation acts on this account.
        /// </summary>
        long accountId { get; set; }
        /// <summary>
        /// When true, the selection-change handler returns without syncing ObjectiveModelList.
        /// </summary>
        bool _LockSelectedCount;
        string AccountName { get; set; }
        ModelLevel _ModelLevel { get; set; }
        /// <summary>
        /// Radio button of the current account, set by RadioButton2_Click. Its Count text is
        /// rewritten after selection changes and grid reloads.
        /// </summary>
        MyRadioButton checkedButton;
        public AddObjective(ModelLevel modelLevel)
        {
            // Assigned before Init because Init reads ObjType to decide the APP element's
            // visibility.
            _ModelLevel = modelLevel;
            InitializeComponent();
            Init();
        }
        private void Init()
        {
            JwButton_Submit.Click += JwButton_Submit_Click;
            JwButton_Cancle.Click += JwButton_Cancle_Click;
            Loaded += (a, b) =>
            {
                try
                {
                    // Loaded and SizeChanged both size the account list and the grid from the
                    // control's actual height, so they keep filling the popup when it is resized.
                    JwScrollViewer_AccountList.Height = ActualHeight - 126;
                    ExGridMem_Module.Height = ActualHeight - 131;
                }
                catch (Exception ex)
                {
                    Logger.Error("发生异常：", ex);
                }
            };
            JwButton_AddObjective.Click += JwButton_AddObjective_Click;
            ExGridMem_Module.SelectedCountChanged += ExGridMem_Module_SelectedCountChanged;
            // The APP element is hidden for the 推广网页 objective type and shown for every other
            // type.
            APP.Visibility = _ModelLevel.ObjType == QuaveNor.Feed.Lanmenia.EObjectiveType.推广网页 ? Visibility.Collapsed : Visibility.Visible;
            SizeChanged += (a, b) =>
            {
                try
                {
                    JwScrollViewer_AccountList.Height = ActualHeight - 126;
                    ExGridMem_Module.Height = ActualHeight - 131;
                }
                catch (Exception ex)
                {
                    Logger.Error("发生异常：", ex);
                }
            };
            // The grid pulls its rows through GetExGridMem, which filters them by the current
            // account and the search text.
            ExGridMem_Module.LoadDataDelegate = GetExGridMem;

        }

        #region 
        private void ExGridMem_Module_SelectedCountChanged(int arg1, int arg2)
        {
            try
            {

                // Reacts only while the mouse is over the grid. Selection changes made in code,
                // such as SetSelectedKeys in RefreshExGridMem, therefore do not rewrite the stored
                // selection.
                if (!ExGridMem_Module.IsMouseOver)
                {
                    return;
                }
                if (_ObservableCollectionObjectiveAccountModel == null)
                {
                    return;
                }

                if (_LockSelectedCount)
                {
                    return;
                }
                List<ObjectiveModel> item;
                // Creates an empty list on the account's first selection, so the indexing below
                // cannot miss the key.
                if (!ObjectiveModelList.TryGetValue(accountId.ToString(), out item))
                {
                    ObjectiveModelList[accountId.ToString()] = new List<ObjectiveModel>();
                }
                foreach (var item1 in _ObservableCollectionObjectiveAccountModel)
                {
                    // Rows are matched by ModuleName. An unselected row removes the first stored
                    // entry with that name, and a selected row is added only if no entry with its
                    // name is stored. Example: stored {A,B}, grid shows A selected, B unselected
                    // and C selected, so the result is {A,C}.
                    if (!item1.ProSelected)
                    {
                        /// 赛选出无用条件
                        int index = (ObjectiveModelList[accountId.ToString()]).FindIndex(x =>
                            x.ModuleName.Equals(item1.ModuleName));
                        if (index != -1)
                        {
                            ObjectiveModelList[accountId.ToString()].RemoveAt(index);
                        }
                    }
                    else
                    {
                        if (!ObjectiveModelList[accountId.ToString()].Exists(x => x.ModuleName.Equals(item1.ModuleName)))
                        {
                            ObjectiveModelList[accountId.ToString()].Add(item1);
                        }
                    }
                }
                // The text shows the grid's own selected count, not the size of the stored list.
                checkedButton.Count = $"已选择{ExGridMem_Module.SelectedCount}条记录";
            }
            catch (Exception ex)
            {
                Logger.Error("发生异常", ex);
            }
        }
        #endregion
        #region 新增定向
        private void JwButton_AddObjective_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // Both callbacks are wired, so the same drawer can report either a new template or
                // an edited one.
                SmartCreateObjectiveDetails smartCreateObjectiveDetails = new SmartCreateObjectiveDetails(_ModelLevel, accountId, AccountName);
                smartCreateObjectiveDetails.AddAction += obtiveModel =>
                {
                    AddExGridMemData(obtiveModel);
                };
                smartCreateObjectiveDetails.EditorAction += (obtiveModel, name) =>
                {
                    EditorExGridMemData(obtiveModel, name);
                };
                smartCreateObjectiveDetails.SetValue();
                // The drawer appears only if some handler of OpenDrawer2Event shows it.
                OpenDrawer2Event?.Invoke(_ModelLevel, smartCreateObjectiveDetails);
            }
            catch (Exception ex)
            {
                Logger.Error("发生异常：", ex);
            }
        }
        /// <summary>
        /// Replaces the template marked Edit by ButtonEdit_Click with the edited version, persists
        /// it and reloads the grid.
        /// </summary>
        private void EditorExGridMemData(SmartCreateObjectiveModel obtiveModel, string name)
        {
            try
            {
                var a = _PlanModels.Find(x =>
                       x.AccId == accountId);
                if (a.ModelList == null)
                {
                    a.ModelList = new List<SmartCreateObjectiveModel>();
                }
                else
                {
                    // ButtonEdit_Click sets Edit on exactly one template of this account, so this
                    // removes the template being edited. The replacement is then appended and
                    // moves to the end of the list.
                    a.ModelList.RemoveAll(s => s.Edit);
                }
                a.ModelList.Add(obtiveModel);
                List<ObjectiveModel> _;
                // Selection entries carrying the previous name are dropped, so an edited template
                // comes back unselected.
                if (ObjectiveModelList.TryGetValue(accountId.ToString(), out _))
                {
                    ObjectiveModelList[accountId.ToString()].RemoveAll(x => x.ModuleName.Equals(name));
                }
                // Both the new template name and the previous name are passed to the
                // stored-template update.
                SmartCreateManager.UpdateSmartCreateTemp(accountId, EDistributionLevel.Objective, Prilarix.Common.MyJson.SerializeObject(obtiveModel, ""), obtiveModel.TemplateName, name);
                RefreshExGridMem(accountId);
            }
            catch (Exception ex)
            {
                Logger.Error("发生异常：", ex);
            }
        }

        /// <summary>
        /// Appends a newly created template to the current account's ModelList, records a tracking
        /// event, saves the template and reloads the grid. The new row starts unselected.
        /// </summary>
        private void AddExGridMemData(SmartCreateObjectiveModel obtiveModel)
        {
            try
            {
                var a = _PlanModels.Find(x =>
                       x.AccId == accountId);
                // If no account entry matches, the template is still saved and the grid reload is
                // attempted.
                if (a != null)
                {
                    if (a.ModelList == null)
                    {
                        a.ModelList = new List<SmartCreateObjectiveModel>();
                    }
                    a.ModelList.Add(obtiveModel);
                }
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.设置验证人群定向成功, 4003000, "设置验证人群定向成功", "jwn");
                SmartCreateManager.SaveSmartCreateTemp(accountId, EDistributionLevel.Objective, Prilarix.Common.MyJson.SerializeObject(obtiveModel, ""), obtiveModel.TemplateName);
                RefreshExGridMem(accountId);
            }
            catch (Exception ex)
            {
                Logger.Error("发生异常：", ex);
            }

        }
        #endregion
        #region 获取数据
        /// <summary>
        /// Created once. GetValue returns it through Fail or Success.
        /// </summary>
        public Result<List<SmartCreateObjectiveAccountModel>> Result { get;private set; } = new Result<List<SmartCreateObjectiveAccountModel>>();

        /// <summary>
        /// 获取数据
        /// </summary>
        public Result<List<SmartCreateObjectiveAccountModel>> GetValue()
        {
            try
            {
                // Clears the shared store and rebuilds it entirely from ObjectiveModelList, one
                // list per account key.
                PreviewItemData.ObjectiveDetaileDate.Clear();

                foreach (var key in ObjectiveModelList.Keys)
                {
                 
                    PreviewItemData.ObjectiveDetaileDate[key] = new List<SmartCreateObjectiveModel>();
                    foreach (var item in ObjectiveModelList[key])
                    {

                        // Tag holds the JSON written when the row was built, so each stored model
                        // is a copy of the template as it was then.
                        PreviewItemData.ObjectiveDetaileDate[key].Add(Prilarix.Common.MyJson.Deserialize<SmartCreateObjectiveModel>(item.Tag));

                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("发生异常：", ex);

                // On an exception the message is returned as a failed result.
                return Result.Fail(ex.Message);
            }
            // The success payload is an empty list. Selections reach other code only through
            // PreviewItemData.ObjectiveDetaileDate.
            return Result.Success(new List<SmartCreateObjectiveAccountModel>());
        }
        public override IResult ResultFilter()
        {
            // Calling ResultFilter therefore also rewrites the shared preview store.
            return GetValue();
        }
        #endregion
        #region 刪除專題模組
        private void Delete_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // The clicked button's Tag carries the name of the template to delete.
                var deleteType = (a as JwButtonImage);
                RefreshConditions(Prilarix.Common.MyConvert.ToString(deleteType.Tag));
                RefreshExGridMem(accountId);
            }
            catch (Exception ex)
            {
                Logger.Error("发生异常：", ex);
            }
        }
        #endregion
        /// <summary>
        /// 刷新模型
        /// </summary>
        /// <param name="deleteType"></param>
        void RefreshConditions(string deleteType)
        {
            // Deletes the stored template by name, then removes it from the account's ModelList
            // and from its selections.
            SmartCreateManager.DeleteSmartCreateTemp(accountId, EDistributionLevel.Objective, deleteType);
            ///删除真正的数据
            string delType = deleteType;
            for (int i = 0; i < _PlanModels.Count; i++)
            {
                if (_PlanModels[i].AccId == accountId)
                {
                    // For each matching account entry, only the first template with this name is
                    // removed. ModelList must not be null here.
                    for (int j = 0; j < _PlanModels[i].ModelList.Count; j++)
                    {
                        if (_PlanModels[i].ModelList[j].TemplateName.Equals(delType))
                        {
                            _PlanModels[i].ModelList.RemoveAt(j);
                            break;
                        }
                    }
                }
            }

            List<ObjectiveModel> regionModels;
            // Removes the first selected entry whose ModuleName matches; ModuleName mirrors
            // TemplateName. Null entries are skipped.
            if (ObjectiveModelList.TryGetValue(accountId.ToString(), out regionModels) && regionModels != null && regionModels.Count > 0)
            {
                int count = -1;
                for (int i = 0; i < regionModels.Count; i++)
                {
                    if (regionModels[i] != null && regionModels[i].ModuleName.Equals(delType))
                    {
                        count = i;
                        break;
                    }
                }
                if (count != -1)
                {
                    regionModels.RemoveAt(count);
                }
                ObjectiveModelList[accountId.ToString()] = regionModels;
            }


        }
        #region 编辑模块
        private void ButtonEdit_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // The button's Tag holds the template name used to find the template to edit.
                var button = b.Source as JwButtonImage;
                SmartCreateObjectiveDetails smartCreateObjectiveDetails = new SmartCreateObjectiveDetails(_ModelLevel, accountId, AccountName);
                smartCreateObjectiveDetails.AddAction += obtiveModel =>
                {
                    AddExGridMemData(obtiveModel);
                };
                smartCreateObjectiveDetails.EditorAction += (obtiveModel, name) =>
                {
                    EditorExGridMemData(obtiveModel, name);
                };
                var detailInfo = _PlanModels.Find(x =>
                    x.AccId == accountId).ModelList.Find(x => x.TemplateName.Equals(button.Tag.ToString())
                );
                // Clears Edit on every template of the account and then sets it only on the chosen
                // one, so EditorExGridMemData can tell which model to replace.
                _PlanModels.Find(x => x.AccId == accountId).ModelList.ForEach(x => x.Edit = false);
                detailInfo.Edit = true;
                smartCreateObjectiveDetails.SetValue(detailInfo);
                OpenDrawer2Event?.Invoke(_ModelLevel, smartCreateObjectiveDetails);
            }
            catch (Exception ex)
            {
                Logger.Error("发生异常：", ex);
            }
        }



        #endregion  
        #region ExGrid设置数据
        /// <summary>
        /// 重新设置数据
        /// </summary>
        public void RefreshExGridMem(long accounId)
        {
            try
            {
                {
                    // Rebuilds the rows from the account's ModelList. ConvertName falls back from
                    // AdConvertInfo to planConvertInfoType, and Tag keeps the whole template as
                    // JSON for GetValue.
                    _ObservableCollectionObjectiveAccountModel.Clear();
                    var item = _PlanModels.Find(x => x.AccId == accounId);
                    if (item.ModelList != null)
                    {
                        foreach (var item1 in item.ModelList)
                        {
                            _ObservableCollectionObjectiveAccountModel.Add(new ObjectiveModel()
                            {
                                ConvertName = item1.AdConvertInfo?.Name ?? item1.planConvertInfoType?.ConvertName,
                                ModuleName = item1.TemplateName,
                                TargetUrl = item1.Objective.TargetUrl,
                                ObjectiveType = item1.EObjectiveType.ToDesc(),
                                AppName = item1.Objective.AppName,
                                AccountId = accounId,
                                AccountName = AccountName,
                                Edit = false,
                                Tag = Prilarix.Common.MyJson.SerializeObject(item1, ""),
                            });
                        }
                    }


                    // Selected keys are AccountId followed directly by ModuleName with no
                    // separator. For example, account 1001 and template "T1" give "1001T1".
                    var selmdoel = new List<string>();

                    List<ObjectiveModel> obj;
                    if (ObjectiveModelList.TryGetValue(accounId.ToString(), out obj))
                    {
                        foreach (var item1 in obj)
                        {
                            selmdoel.Add(item1.AccountId.ToString() + item1.ModuleName);
                        }
                    }
                    // The grid and radio-button updates run through InvokeHelper. The count shown
                    // equals the number of stored selections for this account.
                    InvokeHelper.Invoke(() =>
                    {
                        ExGridMem_Module.ItemsSource = _ObservableCollectionObjectiveAccountModel;
                        ExGridMem_Module.SetSelectedKeys(selmdoel.ToArray());
                        checkedButton.Count = $"已选择{selmdoel.Count}条记录";
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.Error("发生异常：", ex);
            }

        }

        private void RadioButton2_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // Runs on Checked. Tag holds [account id, account name], set in SetValue, and an
                // unparsable id becomes 0.
                checkedButton = a as MyRadioButton;
                var tag = checkedButton.Tag as string[];
                accountId = Prilarix.Common.MyConvert.ToLong(tag[0], 0);
                AccountName = tag[1];
                RefreshExGridMem(Prilarix.Common.MyConvert.ToLong(tag[0], 0));
            }
            catch (Exception ex)
            {
                Logger.Error("发生异常：", ex);
            }
        }
        #endregion
        private void JwButton_Cancle_Click(object a, RoutedEventArgs b)
        {
            // Closes without calling GetValue, so this popup's selection changes are not written
            // to PreviewItemData.
            mJwDrawer.Close();
        }

        private void JwButton_Submit_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // The store is rebuilt before RefreshTree is raised, so listeners read the new
                // selections.
                GetValue();
                RefreshTree?.Invoke();
                mJwDrawer.Close();
            }
            catch (Exception ex)
            {
                Logger.Error("发生异常：", ex);
            }
        }

        public void SetValue(List<SmartCreateObjectiveAccountModel> data)
        {



            // A null list leaves the control unchanged, with no accounts and an empty grid.
            if (data == null)
                return;
            _PlanModels = data;
            // Reloads selections saved by an earlier GetValue, keyed by account id string. Null
            // items are skipped, and each entry's Tag is rebuilt as JSON.
            foreach (var key in PreviewItemData.ObjectiveDetaileDate.Keys)
            {
                if (!ObjectiveModelList.ContainsKey(key))
                {
                    ObjectiveModelList[key] = new List<ObjectiveModel>();
                }
                foreach (var item in PreviewItemData.ObjectiveDetaileDate[key])
                {
                    if (item == null)
                        continue;
                    ObjectiveModelList[key].Add(new ObjectiveModel()
                    {
                        AccountId = item.AccountId,
                        AccountName = item.AccountName,
                        AppName = item.Objective.AppName,
                        ConvertName = item.AdConvertInfo?.Name,
                        TargetUrl = item.Objective.TargetUrl,
                        ModuleName = item.TemplateName,
                        Tag = Prilarix.Common.MyJson.SerializeObject(item, ""),
                    });
                }
            }

            for (int i = 0; i < data.Count; i++)
            {
                // Adds one auto-height grid row and one radio button per account, in the order of
                // the data.
                StackPanel_AccountList.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                var radioButton = new MyRadioButton();
                radioButton.Style = Resources["RadioButton2_LeftRowStyle"] as Style;
                // Checked is subscribed and Tag is assigned before IsChecked is set on the first
                // button. Checking it then runs RadioButton2_Click, which reads the Tag and loads
                // that account's grid.
                radioButton.Checked += RadioButton2_Click;
                radioButton.Content = data[i].AccountName;
                radioButton.AccountId = data[i].AccId.ToString();
                List<ObjectiveModel> model;
                if (ObjectiveModelList.TryGetValue(data[i].AccId.ToString(), out model))
                {
                    radioButton.Count = $"已选择{model.Count}条记录";
                }
                else
                {
                    // Accounts with no stored selection list show "排除0" instead of a count.
                    radioButton.Count = $"排除0";
                }


                radioButton.Tag = new string[] { data[i].AccId.ToString(), data[i].AccountName };
                if (i == 0)
                {
                    radioButton.IsChecked = true;
                    accountId = data[i].AccId;
                }
                StackPanel_AccountList.Children.Add(radioButton);
                Grid.SetRow(radioButton, i);
            }
        }

        public void SetValue(SmartCreateObjectiveAccountModel data)
        {

        }




        #region ExGrid
        /// <summary>
        /// Returns no rows until SetValue has supplied accounts. Otherwise it returns the current
        /// account's rows, narrowed to those whose ModuleName contains the search text;
        /// string.Contains is ordinal and case-sensitive.
        /// </summary>
        private IJwDataGridItem[] GetExGridMem(JwDataGridCondition args)
        {
            if (_PlanModels == null || _PlanModels.Count == 0)
                return new IJwDataGridItem[0];

            //筛选数据
            var _ObservableCollectionAudienceData = _ObservableCollectionObjectiveAccountModel.Where(x =>
            x.AccountId == accountId);
            List<ObjectiveModel> _ObservableCollectionAudienceData2 = _ObservableCollectionAudienceData.ToList();
            var information = _ObservableCollectionAudienceData2;
            if (!string.IsNullOrEmpty(args.SearchText))
            {
                information = _ObservableCollectionAudienceData2.Where(x => x.ModuleName.Contains(args.SearchText)).ToList();
            }
            return information.ToArray();
        }
        #endregion
    }

}
