/*
 * A popup control that lists creative rows in a grid and hands back the selected rows as its
 * result. Callers fill the grid through SetValue and pre-select rows by key, and they should call
 * SetAccount before users edit a row. The creative button in each row opens a modal editor. The
 * editor is set up from the pro flag, _List.UnionVideoType and the account. When the dialog is
 * confirmed, the edited content and its image, video, title and mode fields are copied back onto
 * that row.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using EWindowResult = System.Boolean;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleIdeaList.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaList : UserControlPopup, IResultFilter<List<IdeaGridItem>>
    {
        public ModuleIdeaList()
        {
            InitializeComponent();
        }
        public List<IdeaGridItem> SelectedItems()
        {
            return this.DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();
        }
        /// <summary>
        /// Selection is matched by key inside the grid, so keys with no matching row have no effect
        /// here.
        /// </summary>
        internal void SetSelectedKeys(params string[] aKeyList)
        {
            this.DataGrid_Idea.SetSelectedKeys(aKeyList);
        }
        // The form BatchAddPreviewItem marks a row's current creatives through: the same selection.
        internal void SetClickedButtonEnabled(params string[] aKeyList)
        {
            SetSelectedKeys(aKeyList);
        }
        public Result<List<IdeaGridItem>> Result { get; private set; } = new Result<List<IdeaGridItem>>();
        /// <summary>
        /// Reuses the single Result instance and marks it successful with the rows selected right
        /// now, so the result reflects the selection at the moment this is called.
        /// </summary>
        public Result<List<IdeaGridItem>> GetValue()
        {
            var select = DataGrid_Idea.GetSelectedDataList<IdeaGridItem>();
            return Result.Success(select);
        }
        public void SetValue(List<IdeaGridItem> data)
        {
            DataGrid_Idea.ItemsSource = data;
        }
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public bool IsShowComponent { get; set; } = true;

        List<KeyValueItem> Feeds = new List<KeyValueItem>();

        public ModelPlanIdea _List = new ModelPlanIdea();

        long AccountId = 0;

        public bool isPro = false;
        /// <summary>
        /// Also reloads the cached feed list for this account, replacing any earlier list.
        /// </summary>
        public void SetAccount(long accountId)
        {
            AccountId = accountId;
            Feeds = CacheDataHandeler.GetFeeds(AccountId);
        }
        public bool _IsSearch = false;
        /// <summary>
        /// The row is carried in the button's Tag. A missing tag or a non-row tag ends the handler
        /// without a message.
        /// </summary>
        private void JwButton_CreativeMaterialMode_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButton t = sender as JwButton;
                if (t == null || t.Tag == null)
                {
                    return;
                }
                var data = t.Tag as IdeaGridItem;
                if (data == null)
                {
                    return;
                }
                // AccountId stays 0 until SetAccount runs, so without it the user gets a prompt
                // instead of the editor.
                if (this.AccountId <= 0)
                {
                    JwMessageBox.Show("请先选择广告账户数据", "提示");
                    return;
                }
                ModelIdeaStyle style = new ModelIdeaStyle();

                // Pro mode starts the editor in POLYMERIZE material mode; otherwise the style
                // keeps its default.
                if (this.isPro)
                {
                    style._CreativeMaterialMode = ECreativeMaterialMode.POLYMERIZE;
                }

                ModuleIdeaContent idea = new ModuleIdeaContent();
                idea.Width = 800;
                idea.UnionVideoType = _List.UnionVideoType;

                // The style choices are one '#'-separated string. Type 1 offers six entries and
                // type 2 offers five; any other value keeps the editor's own list.
                if (_List.UnionVideoType == 1)//穿山甲组件
                {
                    idea.JwGroupBox_Style.ItemsText = "单图1:1(图文版)#"
                        + "单图3:2(图文版)#"
                        + "单图16:9(图文版)#"
                        + "3图16:9(图文版)#"
                        + "大图16:9(图文版)#"
                        + "视频(图文版)";
                }
                else if (_List.UnionVideoType == 2)//穿山甲组件
                {
                    idea.JwGroupBox_Style.ItemsText = "单图1:1(视频版)#"
                        + "单图3:2(视频版)#"
                        + "单图16:9(视频版)#"
                        + "3图16:9(视频版)#"
                        + "大图16:9(视频版)";
                }
                if (!IsShowComponent)
                {
                    idea.IsShowComponent = false;
                }

                idea.SetIdeaStyle(style);
                idea._IsSearch = this._IsSearch;
                idea.SetAccount(new List<long>() { AccountId });

                // UnionVideoType is compared with null, so any set value, not only 1 or 2, hides
                // both component group boxes. The title panel stays visible except in pro mode.
                if (isPro || _List.UnionVideoType != null)
                {
                    idea.JwGroupBox_Comonent.Visibility = Visibility.Collapsed;
                    idea.JwGroupBox_ComonentContent.Visibility = Visibility.Collapsed;
                    idea.StackPanel_Title.Visibility = isPro ? Visibility.Collapsed : Visibility.Visible;
                }
                // The editor opens pre-filled with the row's current content.
                idea.SetValue(data.IdeaContent);
                EWindowResult result = ShellWindow.PopupShowDialog("创意", idea, Window.GetWindow(this));
                if (result)
                {
                    // A confirmed dialog with no data returns here, which also skips the GetMType
                    // callback below.
                    if (idea.Result.Data == null)
                    {
                        return;
                    }
                    var info = idea.Result.Data;
                    data.IdeaContent = info;
                    data.Image1Path = info.Image1Path;
                    data.Image2Path = info.Image2Path;
                    data.Image3Path = info.Image3Path;
                    data.Image1Id = info.Image1Id;
                    data.Image2Id = info.Image2Id;
                    data.Image3Id = info.Image3Id;

                    data.Image1 = info.Image1;
                    data.Image2 = info.Image2;
                    data.Image3 = info.Image3;

                    data.VideoId = info.VideoId;
                    data.VideoUri = info.VideoUri;

                    data.Title = info.Title;

                    data.ImageMode = info.ImageMode;
                }
                // This runs after a cancelled dialog too, passing the row's unchanged ImageMode.
                GetMType?.Invoke(data.ImageMode);
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the row may be left partly updated if a copy
                // step throws.
                Log.Error("创建或填写创意时出错", ex);
            }
        }
        /// <summary>
        /// Receives the row's image mode after each edit attempt; it may be left null.
        /// </summary>
        public Action<EMaterialType1> GetMType { get; set; } = null;
    }
}
