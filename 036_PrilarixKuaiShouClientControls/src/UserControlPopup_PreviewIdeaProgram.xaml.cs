/*
 * Edits one programmatic creative package for an account: a name, material from
 * ProgramIdeaContent, up to three captions, an action-bar text, up to six sticker styles and
 * matching cover slogans. AccId, set in the constructor, scopes the material control, the sticker
 * picker and the action-bar options. Buttons add, clear and delete sticker rows in
 * Grid_BatchAdd_StickerStyles, and a change in its count updates a label. GetValue checks the
 * fields in order and returns the first failure or a filled ProgramIdeaEdit. SetValue writes such
 * an object back into the controls, and ResultFilter hands GetValue's result to the popup host.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using LogUtils = Prilarix.KuaiShou.Client.LogHelper;
using EState = Prilarix.KuaiShou.Client.Controls.ResultState;
using OperManager = KuaiShouClient.Data.KuaiShouDataHelper;
using PlanType = Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddPlanType;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// PreviewIdeaProgramEdit.xaml 的交互逻辑
    /// </summary>
    public partial class PreviewIdeaProgramEdit : UserControlPopup, IResultFilter<ProgramIdeaEdit>
    {
        public Result<ProgramIdeaEdit> Result { get; private set; }

        //账户Id
        private long AccId;

        

        public PreviewIdeaProgramEdit(long aAccId)
        {
            Result = new Result<ProgramIdeaEdit>();
            
            //账户Id
            AccId = aAccId;

            //界面
            InitializeComponent();
            // Must follow InitializeComponent, since it assigns to and subscribes on named XAML
            // controls.
            InitByAccId();
        }

        //初始化
        private void InitByAccId()
        {
            ProgramIdeaContent.AccountIds = new List<long>() { AccId };
            Grid_BatchAdd_StickerStyles.SelectedCountChanged += Grid_BatchAdd_StickerStyles_SelectedCountChanged;
        }

        //贴片已选数量改变
        private void Grid_BatchAdd_StickerStyles_SelectedCountChanged(int aSelectCount, int aNoSelectCount)
        {
            // The label shows the second count argument, formatted into LanCns.TotalCountIsStr.
            JwTextBlock_Count_StickerStyles.Text = string.Format(LanCns.TotalCountIsStr, aNoSelectCount);
        }

        //添加贴片样式
        private void JwBtn_AddStickerStyles_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            int aCurCount = Grid_BatchAdd_StickerStyles.TotalCount;
            // Six is the sticker cap; with a full grid the click does nothing.
            if (aCurCount == 6)
            {
                return;
            }

            ModuleSelectSticker aModule = new ModuleSelectSticker();
            // If the account's styles cannot be loaded, a message is shown and no picker opens.
            if (!aModule.LoadStyles(AccId, true))
            {
                JwMessageBox.Show(LanCns.ErrorNotStickerExcept);
                return;
            }

            List<AdvProgramIdeaGridItem> aAdvProgramIdeaGridItems = new List<AdvProgramIdeaGridItem>();

            //最大可选数量
            aModule.MaxNum = 6 - aCurCount;

            // MaxNum is the remaining room, e.g. with 4 rows present the picker may return at most
            // 2; results are used only when the dialog returns true.
            if (ShellWindow.PopupShowDialog(LanCns.SelectStickerStyles, aModule, Window.GetWindow(this)))
            {
                //模块返回值
                foreach (var stickerItem in aModule.Result.Data)
                {
                    //表格不能有相同项
                    if (!aAdvProgramIdeaGridItems.Any(p => p.Image1Name == stickerItem.Key))
                    {
                        // The sticker key serves both as the image folder under
                        // SpecialPath.RootPic and as Image1Name, which GetValue later converts to
                        // the integer style id.
                        AdvProgramIdeaGridItem aGridItem = new AdvProgramIdeaGridItem()
                        {
                            Image1 = SpecialPath.RootPic + stickerItem.Key + "/1.png",
                            Image1Name = stickerItem.Key,
                        };
                        aAdvProgramIdeaGridItems.Add(aGridItem);
                    }
                }

                //添加到表格
                if (aAdvProgramIdeaGridItems != null && aAdvProgramIdeaGridItems.Count > 0)
                {
                    // The grid is only touched when this pass produced at least one row.
                    Grid_BatchAdd_StickerStyles.InsertData(aAdvProgramIdeaGridItems, 0);
                }
            }
        }

        private void JwBtn_ClearStickerStyles_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Grid_BatchAdd_StickerStyles.ClearDataSource();
        }

        private void JwBtn_DeleteStickerStyles_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Each delete button carries its row item in Tag; clicks from other senders or
                // with a missing or non-row Tag are ignored, and exceptions are logged rather than
                // rethrown.
                JwButton aJwButton = sender as JwButton;
                if (aJwButton == null || aJwButton.Tag == null)
                {
                    return;
                }

                AdvProgramIdeaGridItem aGridItem = aJwButton.Tag as AdvProgramIdeaGridItem;
                if (aGridItem == null)
                {
                    return;
                }

                Grid_BatchAdd_StickerStyles.RemoveData(aGridItem.GetKey());
            }
            catch (Exception aExp)
            {
                LogUtils.Error(LanCns.ErrorInDelStickerStyles, aExp);
            }
        }

        //设置行动条文本
        public void SetActionBarTextDataSource()
        {
            var aItems = new List<JwComboBoxItem>();
            // The options depend on BatchAddManager.PlanType: One maps to EPlanType.Program, and
            // every other value maps to EPlanType.Cidea.
            List<string> aTextActions = OperManager.GetTextActions(AccId, BatchAddManager.PlanType == PlanType.One ? EPlanType.Program : EPlanType.Cidea);
            foreach (var item in aTextActions)
            {
                aItems.Add(new JwComboBoxItem
                {
                    Key = item,
                    Value = item
                });
            }
            JwComboBox_ActionBar.SetDataSource(aItems);
            if (aItems.Count > 0)
            {
                // The first option is preselected, so the action-bar key has a value whenever
                // options exist.
                JwComboBox_ActionBar.SelectedIndex = 0;
            }
        }

        #region - 函数区域

        public Result<ProgramIdeaEdit> GetValue()
        {
            ProgramIdeaEdit aProgramIdeaEdit = new ProgramIdeaEdit();

            //创意包名称
            string aPackageName = AddNameDynamic_IdeaName.GetText();
            // An empty name fails and moves focus to the name box.
            if (string.IsNullOrEmpty(aPackageName))
            {
                AddNameDynamic_IdeaName.Focus();
                return Result.Fail(LanCns.PackageNameCanBeEmpty);
            }

            //替换通配符：单位、日期时间
            var aReplaceName = aPackageName
                .Replace(LanCns.WildcardUnit, EUnitType.Photo.ToDesc())
                .Replace(LanCns.WildcardDateTime, DateTime.Now.ToString("yyyyMMddHHmmss"))
                .Replace(LanCns.WildcardShortTime, DateTime.Now.ToString("MdHms"));

            //正则替换
            aReplaceName = StringHelper.ReplaceSpecialChar(aReplaceName);

            // The 100-character limit applies to the expanded name, after wildcard and
            // special-character replacement; the date-time wildcard alone becomes 14 digits. The
            // failure message ends with the expanded name.
            if (aReplaceName.Length > 100)
            {
                return Result.Fail(LanCns.PackageNameLenBeyond100 + aReplaceName);
            }

            //创意包名称
            aProgramIdeaEdit.PackageName = aReplaceName;

            //创意素材区域

            var aResultModuleProgramIdeaContent = ProgramIdeaContent.GetValue();

            //创意素材
            if (aResultModuleProgramIdeaContent.State != EState.Success)
            {
                // Material errors are passed through unchanged from ProgramIdeaContent.
                return Result.Fail(aResultModuleProgramIdeaContent.Fails);
            }

            //素材列表
            aProgramIdeaEdit.PhotoList = aResultModuleProgramIdeaContent.Data.PhotoList;

            //正文一组（最多3条，每条不大于30字，支持多行文本输入 按照行数返回字段）
            var aCaptions = JwTextBoxRich_Captions.GetLinesText(true);
            // Captions are checked here for no lines at all and again after whitespace-only lines
            // are removed, so input made only of blank lines also fails.
            if (aCaptions == null || aCaptions.Count == 0)
            {
                return Result.Fail(LanCns.ErrorCaptionsCanBeEmpty);
            }

            //去除空白行
            aCaptions.RemoveAll(p => string.IsNullOrEmpty(p.Trim()));
            if (aCaptions.Count == 0)
            {
                return Result.Fail(LanCns.ErrorCaptionsCanBeEmpty);
            }

            // Four or more non-blank caption lines fail.
            if (aCaptions.Count > 3)
            {
                return Result.Fail(LanCns.ErrorCaptionsMore);
            }

            for (int i = 0; i < aCaptions.Count; i++)
            {
                // The trimmed text is stored, so the limit of 30 from GetCount ignores outer
                // spaces. The message uses a 1-based index, e.g. the second caption reports 2.
                aCaptions[i] = aCaptions[i].Trim();//去除收尾空格
                double aLen = aCaptions[i].GetCount();
                if (aLen > 30)
                {
                    return Result.Fail(LanCns.ErrorCaption + (i + 1).ToString() + LanCns.ErrorNoCaption);
                }
            }

            //正文数组
            aProgramIdeaEdit.Captions = aCaptions.ToArray();

            //行动条
            aProgramIdeaEdit.ActionBar = JwComboBox_ActionBar.GetSelectedKey();

            //贴片
            var StickerStyleGridItems = Grid_BatchAdd_StickerStyles.GetAllDataList<AdvProgramIdeaGridItem>();

            //封面文字一组（返回1个数组，当stickerStyles选择了贴片时启用）
            var aCoverSlogans = JwTextBoxRich_CoverSlogans.GetLinesText(true);
            bool aExistStickerStyles = StickerStyleGridItems.Any();
            // When stickers are present, at least one cover slogan is required.
            if ((aCoverSlogans == null || aCoverSlogans.Count == 0) && aExistStickerStyles)
            {
                return Result.Fail(LanCns.ErrorCoverSloganCanBeEmpty);
            }

            if (!(aCoverSlogans == null || aCoverSlogans.Count == 0))
            {
                // Slogans without stickers also fail, so stickers and slogans are either both
                // present or both absent.
                if (!aExistStickerStyles)
                {
                    return Result.Fail(LanCns.ErrorNoStickerCoverSlogan);
                }

                if (aCoverSlogans.Count > 6)
                {
                    return Result.Fail(LanCns.ErrorCoverSloganMore);
                }

                for (int i = 0; i < aCoverSlogans.Count; i++)
                {
                    // Slogans are limited by plain string Length to 14, with at most six lines;
                    // the message reuses the caption prefix with a 1-based index.
                    if (aCoverSlogans[i].Length > 14)
                    {
                        return Result.Fail(LanCns.ErrorCaption + (i + 1).ToString() + LanCns.ErrorNoCoverSlogan);
                    }
                }

                //贴片
                aProgramIdeaEdit.StickerStyles = StickerStyleGridItems.Select(p => Convert.ToInt32(p.Image1Name)).ToArray();

                //封面文字
                aProgramIdeaEdit.CoverSlogans = aCoverSlogans.ToArray();
            }

            // StickerStyles and CoverSlogans are only set inside the block above, so when neither
            // is given they keep their defaults; Convert.ToInt32 throws on a non-numeric
            // Image1Name.
            return Result.Success(aProgramIdeaEdit);
        }

        //输出数据
        public override IResult ResultFilter()
        {
            // Uses the same checks as GetValue, so the host receives the first failing rule.
            return GetValue();
        }

        //设置当前值
        public void SetValue(ProgramIdeaEdit data)
        {
            // A null value leaves all controls untouched.
            if (data == null)
            {
                return;
            }

            //创意素材
            ProgramIdeaContent.SetValue(data);

            // Reloads the action-bar options and selects the first one.
            SetActionBarTextDataSource();
            AddNameDynamic_IdeaName.DefaultText = data.PackageName;

            //正文一组
            for (int i = 0; i < data.Captions.Length; i++)
            {
                // Lines are joined with NewLine and no trailing break, so GetLinesText reads back
                // one caption per line.
                JwTextBoxRich_Captions.AppendText(data.Captions[i]);
                if (i < data.Captions.Length - 1)
                {
                    JwTextBoxRich_Captions.AppendText(Environment.NewLine);
                }
            }

            //贴片
            if (data.StickerStyles != null && data.StickerStyles.Length > 0)
            {
                // Rows are built the same way as in the add handler, with the numeric id used as
                // folder and name.
                foreach (var item in data.StickerStyles)
                {
                    //模块返回值
                    AdvProgramIdeaGridItem aGridItem = new AdvProgramIdeaGridItem()
                    {
                        Image1 = SpecialPath.RootPic + item.ToString() + "/1.png",
                        Image1Name = item.ToString(),
                    };

                    //添加到表格
                    Grid_BatchAdd_StickerStyles.InsertData(aGridItem, 0);
                }

                //封面文字
                if (data.CoverSlogans != null)
                {
                    for (int i = 0; i < data.CoverSlogans.Length; i++)
                    {
                        // Slogans are only restored when stickers exist, which matches GetValue's
                        // rule that the two go together.
                        JwTextBoxRich_CoverSlogans.AppendText(data.CoverSlogans[i]);
                        if (i < data.CoverSlogans.Length - 1)
                        {
                            JwTextBoxRich_CoverSlogans.AppendText(Environment.NewLine);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
