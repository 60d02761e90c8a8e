/*
 * A dialog that lets the user reorder column definitions by dragging them in a list box and saves
 * the order into one of four column configurations chosen by Type. On submit, the list order
 * becomes each column's OriIndex, the configuration selected by Type is rebuilt from that list and
 * saved, and CallAction receives the list. Cancel instead replaces that configuration with a new
 * empty one, reloads the list from UserConfig_Instance.GetColumnList(Type), and passes that list
 * to CallAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.ObjectModel;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Chooses which stored column configuration the dialog edits; in each if/else chain here, any
    /// value other than the first three falls to SelfColumn.
    /// </summary>
    public enum ColumnConfigEnum
    {
        Campaign,
        Adgroup,
        Creative,
        SelfColumn
    }

    /// <summary>
    /// ColumnConfigWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ColumnConfigWindow : JwWindowBase
    {
        /// <summary>
        /// Maps each exposure mode's description text to the resource path of its icon image.
        /// </summary>
        Dictionary<string, string> imageDic = new Dictionary<string, string>() {
            { ExposureMode.Recommend.ToDesc(), "Prilarix.HuiChuan.Client.Image.column_show.png" },
            { ExposureMode.UnShow.ToDesc(), "Prilarix.HuiChuan.Client.Image.column_hidden.png" },
            { ExposureMode.Fixed.ToDesc(), "Prilarix.HuiChuan.Client.Image.column_fixed.png" }
        };

        /// <summary>
        /// Called with the resulting column list after a submit or a cancel-reset, so the caller
        /// can refresh its columns.
        /// </summary>
        public Action<List<ColumnConfigModel>> CallAction;

        public ColumnConfigEnum Type { get; set; }

        /// <summary>
        /// Set by Reset and not cleared anywhere in this class, so it stays true for the rest of
        /// the window's life.
        /// </summary>
        public bool IsReset { get; set; } = false;

        List<long> Delete_Ids = new List<long>();

        /// <summary>
        /// 是否为线索模式
        /// </summary>
        public bool IsClueMode { get; set; } = false;

        public ColumnConfigWindow()
        {
            InitializeComponent();
            // Init runs after InitializeComponent because it uses lstbox and the button bar.
            Init();
        }

        #region 事件相关

        private void Init()
        {
            this.ShowMaxBox = false;
            this.ShowMinBox = false;
            this.ShowTitleBar = true;
            this.ShowButtonBar = true;

            // These three shared handlers provide the drag-to-reorder behaviour whose resulting
            // order is saved on submit.
            lstbox.MouseMove += ListboxDragBehavior.ListBox_MouseMove;
            lstbox.DragOver += ListboxDragBehavior.ListBox_DragOver;
            lstbox.Drop += ListboxDragBehavior.ListBox_Drop;
            this.ResizeMode = ResizeMode.NoResize;
            this.ButtonSubmit.Content = "保存";
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            // Reset swaps in a new ColumnInfo but does not call Save itself; the change is written
            // to disk only by a later submit.
            IsReset = true;
            // The values are sequential (0, 1, 2, 3), not flags, so each branch compares for equality.
            if (Type == ColumnConfigEnum.Campaign)
            {
                UserConfig_CampaignSearch.ColumnInfo = new UserConfigModel_ColumnInfo();
            }
            else if (Type == ColumnConfigEnum.Adgroup)
            {
                UserConfig_AdGroupSearch.ColumnInfo = new UserConfigModel_ColumnInfo();
            }
            else if (Type == ColumnConfigEnum.Creative)
            {
                UserConfig_CreativbrilaVia.ColumnInfo = new UserConfigModel_ColumnInfo();
            }
            else
            {
                UserConfig_SelfColumn.ColumnInfo = new UserConfigModel_ColumnInfo();
            }
        }

        /// <summary>
        /// ButtonBar 关闭
        /// </summary>
        protected override void OnButtonSubmitClick()
        {
            // The `as` cast yields null when ItemsSource is not an ObservableCollection of
            // ColumnConfigModel, and ToList then throws, so the list must be populated that way
            // before submit.
            var temp = (lstbox.ItemsSource as ObservableCollection<ColumnConfigModel>).ToList();
            for (int i = 0; i < temp.Count; i++)
            {
                // OriIndex records the position after dragging; a column moved from third place to
                // the top gets 0.
                temp[i].OriIndex = i;
            }
            // Both branches rebuild the selected configuration from the same reordered list.
            if (IsReset)
            {
                if (Type == ColumnConfigEnum.Campaign)
                {
                    UserConfig_CampaignSearch.ColumnInfo.InitFrom(temp);
                }
                else if (Type == ColumnConfigEnum.Adgroup)
                {
                    UserConfig_AdGroupSearch.ColumnInfo.InitFrom(temp);
                }
                else if (Type == ColumnConfigEnum.Creative)
                {
                    UserConfig_CreativbrilaVia.ColumnInfo.InitFrom(temp);
                }
                else
                {
                    UserConfig_SelfColumn.ColumnInfo.InitFrom(temp);
                }
            }
            else
            {
                if (Type == ColumnConfigEnum.Campaign)
                {
                    UserConfig_CampaignSearch.ColumnInfo.InitFrom(temp);
                }
                else if (Type == ColumnConfigEnum.Adgroup)
                {
                    UserConfig_AdGroupSearch.ColumnInfo.InitFrom(temp);
                }
                else if (Type == ColumnConfigEnum.Creative)
                {
                    UserConfig_CreativbrilaVia.ColumnInfo.InitFrom(temp);
                }
                else
                {
                    UserConfig_SelfColumn.ColumnInfo.InitFrom(temp);
                }
            }

            //更新配置文件
            UserConfigManager.Instance.Save();
            // The callback gets the same list objects whose OriIndex was just rewritten.
            CallAction?.Invoke(temp);
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.ClickClosed, 2003001, "columnConfigWindow_confirm", "自定义列");
        }

        /// <summary>
        /// 重置
        /// </summary>
        protected override void OnButtonCancelClick()
        {
            Reset();
            // GetColumnList is called after Reset, so it reads the new ColumnInfo, not the user's
            // earlier order.
            var temp = UserConfig_Instance.GetColumnList(Type);
            // Wrapping the list in a new ObservableCollection keeps the cast in
            // OnButtonSubmitClick valid for a later save.
            lstbox.ItemsSource = new ObservableCollection<ColumnConfigModel>(temp);
            CallAction?.Invoke(temp);
        }
        #endregion
    }
}
