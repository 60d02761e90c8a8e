/*
 * A WPF user control that collects the settings of one programmatic creative for batch adding: a
 * name, content from the embedded ProgramIdeaContent editor, captions, an action bar, stickers and
 * cover slogans. GetValue checks these inputs in a fixed order and builds a ProgramIdeaEdit,
 * SetValue fills the inputs from one, and ClearValue resets them. The import popup hands its
 * result to SetValue. The static BatchAddManager is shared state: its first account and plan type
 * decide the action list and which stickers load, and this control writes the sticker count back
 * to it.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ClientLog = Prilarix.KuaiShou.Client.LogHelper;
using EResultState = Prilarix.KuaiShou.Client.Controls.ResultState;
using EnumExtension = KuaiShouClient.Data.KuaiShouDataHelper;
using EBatchAddType = Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddPlanType;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Modules
{
    /// <summary>
    /// BatchAddIdeaProgram.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddIdeaProgram : UserControl, IResultFilter<ProgramIdeaEdit>
    {
        private Result<ProgramIdeaEdit> mResult;

        public Result<ProgramIdeaEdit> Result
        {
            get { return mResult; }
            private set { mResult = value; }
        }

        /// <summary>
        /// mResult is set before InitializeComponent, and _InitializeControls must run after it,
        /// because it uses the named XAML controls that InitializeComponent creates.
        /// </summary>
        public BatchAddIdeaProgram()
        {
            mResult = new Result<ProgramIdeaEdit>();

            InitializeComponent();

            _InitializeControls();
        }

        /// <summary>
        /// Subscribes to the sticker grid's count events and to the shared rule-change event, then
        /// fills the action list once for the current accounts.
        /// </summary>
        private void _InitializeControls()
        {
            Grid_BatchAdd_StickerStyles.TotalCountChanged += Grid_BatchAdd_StickerStyles_TotalCountChanged;
            Grid_BatchAdd_StickerStyles.SelectedCountChanged += Grid_BatchAdd_StickerStyles_SelectedCountChanged;
            BatchAddManager.BatchAddRuleChanged += BatchAddManager_BatchAddRuleChanged;

            _ShowActions();
            ProgramIdeaContent.IsBatchAdd = true;
        }

        /// <summary>
        /// Only the first account in BatchAddManager.AccList is used; with no accounts the id stays
        /// 0 and the actions are still requested.
        /// </summary>
        private void _ShowActions()
        {
            List<JwComboBoxItem> _acts = new List<JwComboBoxItem>();
            long _AccountId = 0;

            if (BatchAddManager.AccList != null && BatchAddManager.AccList.Count > 0)
            {
                _AccountId = BatchAddManager.AccList[0].Aid.ToLong();
            }

            // The TransType batch plan type maps to MarketingPlan; every other plan type maps to
            // ProgramPlan.
            foreach (var s in EnumExtension.GetActions(_AccountId, BatchAddManager.PlanType == EBatchAddType.TransType
                ? EPlanType.MarketingPlan
                : EPlanType.ProgramPlan))
            {
                // Each action text serves as both key and display value, so GetSelectedKey in
                // GetValue returns the visible text.
                _acts.Add(new JwComboBoxItem { Key = s, Value = s });
            }

            JwComboBox_ActionBar.SetDataSource(_acts);

            if (_acts.Count > 0)
            {
                // The first action is preselected; an empty list leaves nothing selected.
                JwComboBox_ActionBar.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilding the list on a rule change resets the selection to the first action, so an
        /// earlier choice is lost.
        /// </summary>
        private void BatchAddManager_BatchAddRuleChanged()
        {
            _ShowActions();
        }

        /// <summary>
        /// 总数改变时触发
        /// </summary>
        private void Grid_BatchAdd_StickerStyles_TotalCountChanged(int obj)
        {
            // Passes the grid's total row count to the shared manager so other parts of the
            // batch-add flow can read it.
            BatchAddManager.IdeaProgramStickerStylesCount = obj;
        }

        private void Grid_BatchAdd_StickerStyles_SelectedCountChanged(int arg1, int arg2)
        {
            // Only the second argument is shown as the count label; the first is ignored.
            JwTextBlock_Count_StickerStyles.Text = $"共计{arg2}项";
        }

        private void btnClearStickerStyles_Click(object sender, RoutedEventArgs e)
        {
            Grid_BatchAdd_StickerStyles.ClearDataSource();
        }

        private void btnRemoveStickerStyles_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The row's item arrives through the button's Tag; a missing or wrong-typed Tag
                // returns without doing anything.
                var _btn = sender as JwButton;

                if (_btn == null || _btn.Tag == null)
                    return;

                var _data = _btn.Tag as AdvProgramIdeaGridItem;

                if (_data == null)
                    return;

                Grid_BatchAdd_StickerStyles.RemoveData(_data.GetKey());
            }
            catch (Exception ex)
            {
                ClientLog.Error("移除贴纸异常", ex);
            }
        }

        /// <summary>
        /// Stickers are limited to six in the grid, so the picker is only offered while there is
        /// room and is told how many it may still return.
        /// </summary>
        private void btnAddStickerStyles_Click(object sender, RoutedEventArgs e)
        {
            var _accList = BatchAddManager.AccList;

            if (_accList == null || _accList.Count == 0)
            {
                JwMessageBox.Show("提示", "请先添加需要操作的项目!");

                return;
            }

            var _curTotal = Grid_BatchAdd_StickerStyles.TotalCount;

            if (_curTotal >= 6)
            {
                return;
            }

            var _win = new ModuleSelectSticker();
            // For example, with 4 stickers already listed, MaxNum is 6 - 4 = 2.
            _win.MaxNum = 6 - _curTotal;

            // Stickers load for the first account's id, and the dialog opens only if loading
            // succeeds.
            if (!_win.LoadStyles(BatchAddManager.AccList[0].Aid.ToLong(), true))
            {
                JwMessageBox.Show("接口数据为空!");
                return;
            }
            else
            {
                var _stickerStyles = new List<AdvProgramIdeaGridItem>();

                if (ShellWindow.PopupShowDialog("添加贴纸", _win, Window.GetWindow(this)))
                {
                    foreach (var stickerItem in _win.Result.Data)
                    {
                        // Duplicates are dropped only within this dialog result, not against
                        // stickers already in the grid.
                        if (!_stickerStyles.Any(p => p.Image1Name == stickerItem.Key))
                        {
                            var _styleItem = new AdvProgramIdeaGridItem
                            {
                                Image1 = $@"Images/stickers/{stickerItem.Key}.png",
                                Image1Name = stickerItem.Key
                            };

                            _stickerStyles.Add(_styleItem);
                        }
                    }

                    if (_stickerStyles != null && _stickerStyles.Count > 0)
                    {
                        Grid_BatchAdd_StickerStyles.AddData(_stickerStyles);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the import popup and, when it is confirmed with data, replaces every input through
        /// SetValue.
        /// </summary>
        internal void JwButton_ImportIdea_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var _accList = BatchAddManager.AccList;

                if (_accList == null || _accList.Count == 0)
                {
                    JwMessageBox.Show("提示", "请先添加需要操作的项目!");

                    return;
                }

                var _win = new Popups.BatchAddIdeaProgramImport();

                if (ShellWindow.PopupShowDialog("导入计划", _win, Window.GetWindow(this)))
                {
                    var _value = _win.Result.Data;

                    if (_value == null)
                        return;
                    
                    SetValue(_value);
                }
            }
            catch (Exception ex)
            {
                ClientLog.Error("程序化创意导入计划异常", ex);
            }
        }

        /// <summary>
        /// Resets the inputs to their starting state; any exception is logged rather than thrown.
        /// </summary>
        public void ClearValue()
        {
            try
            {
                // Restores the default name template tag.
                AddNameDynamic_IdeaName.TagItems = "[创意随机两自由通用]";
                JwTextBoxRich_Captions.Text = string.Empty;

                JwGroupBox_ActionBar.SelectedIndex = -1;

                Grid_BatchAdd_StickerStyles.ClearDataSource();

                JwTextBoxRich_CoverSlogans.Text = string.Empty;
            }
            catch (Exception ex)
            {
                ClientLog.Error("程序化创意清除值异常", ex);
            }
        }

        /// <summary>
        /// Checks run in order and the first failure is returned as a failed Result; only the name
        /// check moves focus to its control.
        /// </summary>
        public Result<ProgramIdeaEdit> GetValue()
        {
            var _value = new ProgramIdeaEdit();

            var _name = AddNameDynamic_IdeaName.GetText();
            if (string.IsNullOrEmpty(_name))
            {
                AddNameDynamic_IdeaName.Focus();
                return Result.Fail("请填写参数名称");
            }

            // Time tokens in the name template are replaced with the current time, written in the
            // format that token names.
            var _realName = _name.Replace(Fmt.FMT_TIME_YMD, EUnitType.PeopelType.ToDesc())
                .Replace(Fmt.FMT_TIME_MDHM, DateTime.Now.ToString(Fmt.FMT_TIME_MDHM))
                .Replace(Fmt.FMT_TIME_HMS, DateTime.Now.ToString(Fmt.FMT_TIME_HMS));
            _realName = StringHelper.ReplaceSpecialChar(_realName);

            // The 100-character limit applies after the tokens are replaced and special characters
            // are handled, so the final name is what gets measured.
            if (_realName.Length > 100)
            {
                return Result.Fail("参数名称不能超过100个字，当前:" + _realName);
            }

            _value.PackageName = _realName;

            // A failure from the embedded content editor is passed on unchanged.
            var _dDevcieSet = ProgramIdeaContent.GetValue();
            if (_dDevcieSet.State != EResultState.Success)
            {
                return Result.Fail(_dDevcieSet.Fails);
            }
            var _devcieSet = _dDevcieSet.Data;
            _value.PhotoList = _devcieSet.PhotoList;
            // The photo id and cover token arrays are always sent as empty; only PhotoList carries
            // the media.
            _value.VerticalPhotoIds = new string[0];
            _value.HorizontalPhotoIds = new string[0];
            _value.CoverImageTokens = new string[0];

            var _Captions = JwTextBoxRich_Captions.GetLinesText(true);
            if (_Captions == null || _Captions.Count == 0)
            {
                return Result.Fail("文案列表不能为空");
            }
            // Blank lines are removed before counting. For example, "a", "", "b" becomes 2
            // captions.
            _Captions.RemoveAll(p => string.IsNullOrEmpty(p.Trim()));
            if (_Captions.Count == 0)
            {
                return Result.Fail("文案列表不能为空");
            }
            if (_Captions.Count > 3)
            {
                return Result.Fail("文案列表不超过3个");
            }
            for (int i = 0; i < _Captions.Count; i++)
            {
                _Captions[i] = _Captions[i].Trim();
                // Captions are trimmed first and then measured with StringHelper.GetCount, not
                // with string length.
                if (StringHelper.GetCount(_Captions[i]) > 30)
                {
                    return Result.Fail("文案列表第" + (i + 1) + "个文案长度不能超过30");
                }
            }
            _value.Captions = _Captions.ToArray();

            _value.ActionBar = JwComboBox_ActionBar.GetSelectedKey();

            var stickerStylesData = Grid_BatchAdd_StickerStyles.GetAllDataList<AdvProgramIdeaGridItem>();

            var _CoverSlogans = JwTextBoxRich_CoverSlogans.GetLinesText(true);
            // Stickers and cover slogans must be given together. Stickers without slogans fail,
            // and slogans without stickers fail.
            var _anyStickerStyle = stickerStylesData.Any();

            if ((_CoverSlogans == null || _CoverSlogans.Count == 0) && _anyStickerStyle)
            {
                return Result.Fail("选择贴纸时，封面标语为必填项");
            }

            if (_CoverSlogans != null && _CoverSlogans.Count > 0)
            {
                if (!_anyStickerStyle)
                {
                    return Result.Fail("设置封面标语时，需要选择至少一种贴纸");
                }
                if (_CoverSlogans.Count > 6)
                {
                    return Result.Fail("封面标语不能超过6个");
                }

                for (int i = 0; i < _CoverSlogans.Count; i++)
                {
                    // Unlike captions, slogans are not trimmed, and their plain string length is
                    // checked against 14.
                    if (_CoverSlogans[i].Length > 14)
                    {
                        return Result.Fail("封面标语第" + (i + 1) + "个长度不能超过14");
                    }
                }

                // StickerStyles and CoverSlogans are set only when slogans exist; otherwise they
                // keep the defaults of a new ProgramIdeaEdit.
                _value.StickerStyles = stickerStylesData.Select(p => Convert.ToInt32(p.Image1Name)).ToArray();
                // Each Image1Name holds the numeric sticker id, which Convert.ToInt32 turns back
                // into the id that SetValue uses to build the image path.
                _value.CoverSlogans = _CoverSlogans.ToArray();
            }
            return Result.Success(_value);
        }

        /// <summary>
        /// Replaces each input with the given data; a null argument leaves every input unchanged.
        /// </summary>
        public void SetValue(ProgramIdeaEdit aData)
        {
            if (aData == null)
                return;

            // The name goes in as the editor's default text rather than as a tag template.
            AddNameDynamic_IdeaName.DefaultText = aData.PackageName;
            ProgramIdeaContent.SetValue(aData);

            // Lines are joined with CRLF and no trailing break, so GetLinesText can split them
            // back into one caption per line.
            JwTextBoxRich_Captions.Text = string.Empty;
            if (aData.Captions != null && aData.Captions.Length > 0)
            {
                for (int i = 0; i < aData.Captions.Length; i++)
                {
                    JwTextBoxRich_Captions.AppendText(aData.Captions[i]);
                    if (i < aData.Captions.Length - 1)
                        JwTextBoxRich_Captions.AppendText("\r\n");
                }
            }

            JwComboBox_ActionBar.SetSelectedByKey(aData.ActionBar);

            // The grid is cleared first, so imported stickers replace the current ones instead of
            // adding to them.
            Grid_BatchAdd_StickerStyles.ClearDataSource();
            if (aData.StickerStyles != null && aData.StickerStyles.Length > 0)
            {
                var _stickerStyles = new List<AdvProgramIdeaGridItem>();

                foreach (var s in aData.StickerStyles)
                {
                    _stickerStyles.Add(new AdvProgramIdeaGridItem
                    {
                        Image1 = @"Images/stickers/" + s.ToString() + ".png",
                        Image1Name = s.ToString()
                    });
                }

                Grid_BatchAdd_StickerStyles.AddData(_stickerStyles);
            }

            // Slogans are rebuilt with the same one-per-line layout that GetValue reads back.
            JwTextBoxRich_CoverSlogans.Text = string.Empty;
            if (aData.CoverSlogans != null)
            {
                for (int i = 0; i < aData.CoverSlogans.Length; i++)
                {
                    JwTextBoxRich_CoverSlogans.AppendText(aData.CoverSlogans[i]);
                    if (i < aData.CoverSlogans.Length - 1)
                        JwTextBoxRich_CoverSlogans.AppendText("\r\n");
                }
            }
        }
    }
}
