/*
 * Lets the user pick tags from an embedded tag list and choose whether they are added alongside
 * existing tags or replace them. The tag list's add and update requests open a ModuleTagEdit
 * dialog, and a saved result is pushed back into the list. Its refresh request reloads tags on a
 * pool thread, then refreshes the list on the UI thread and raises RefreshDataEvent. The selection
 * reported through ReturnEvent is kept in Data; GetValue, reached through ResultFilter, stamps the
 * chosen add mode onto it and returns it.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using QuaveNor.Ellanix.V4;
using QuaveNor;
using Prilarix.Control;
using QuaveNor.V3;
using Prilarix.Data.V3;
using EResultState = Prilarix.Baidu.Feed.Client.Controls.ResultState;

namespace Prilarix.Baidu.Feed.Client.Controls.Modules
{
    public partial class ModuleSetTags : UserControlPopup
    {
        /// <summary>
        /// Starts as an empty instance, so GetValue has an object to write to even when the list
        /// never reported a selection.
        /// </summary>
        TagRetrunSelectData Data = new TagRetrunSelectData();

        /// <summary>
        /// Defaults to 共存 to match the unchecked replacement box; only the checkbox click changes
        /// it.
        /// </summary>
        private ETagAddType TagAddType = ETagAddType.共存;

        public EGroupType eGroup;
        /// <summary>
        /// Raised on the UI thread after a tag reload finishes and the list has been refreshed.
        /// </summary>
        public event Action RefreshDataEvent;

        public ModuleSetTags()
        {
            InitializeComponent();
           
            Load();
        }

        private void Load()
        {
            ExEditTag_Lable.OpenWinAddEvent += ExEditTag_Lable_OpenWinAddEvent;
            ExEditTag_Lable.DownloadEvent += ExEditTag_Lable_DownloadEvent;
            // Update requests share the add handler, which branches on the EOperationType it
            // receives.
            ExEditTag_Lable.OpenWinUpdateEvent += ExEditTag_Lable_OpenWinAddEvent;

            ExEditTag_Lable.ReturnEvent += ExEditTag_Lable_ReturnEvent;

            JwCheckBox_Replacement.Click += JwCheckBox_Replacement_Click;
        }

        /// <summary>
        /// Hands the group type straight to the tag list, then refreshes the list for that group.
        /// </summary>
        public void SetGroupType(EGroupType eGroup)
        {

            this.ExEditTag_Lable.eGroup = eGroup;
            this.ExEditTag_Lable.Refresh();
        }





        private void JwCheckBox_Replacement_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so only an explicit true selects 替换; false or null
            // falls back to 共存.
            if (JwCheckBox_Replacement.IsChecked == true)
            {
                TagAddType = ETagAddType.替换;
            }
            else
            {
                TagAddType = ETagAddType.共存;
            }
        }


        private void ExEditTag_Lable_ReturnEvent(TagRetrunSelectData obj)
        {
            // Replaces the previous selection outright rather than merging with it.
            Data = obj;
        }

        /// <summary>
        /// 打开添加标签窗体
        /// </summary>
        public void ExEditTag_Lable_OpenWinAddEvent(EOperationType arg1, ELabelGroup arg2, object arg3)
        {
            // arg1 picks create or update, arg2 picks group or single tag, and arg3 carries the
            // item being edited, read as a TagEditType on updates.
            ModuleTagEdit moduleTagEdit = new ModuleTagEdit();
            // Lets the editor trigger a full tag reload through Get_Download.
            moduleTagEdit.OpenRefreshEvent += Get_Download;
            moduleTagEdit.eOperationType = arg1;
            moduleTagEdit.LabelGroup = arg2;

            // For example, 新增 with 标签组 gives the dialog title "新建标签组"; anything other than 新增
            // reads as "更新".
            string title0 = (arg1 == EOperationType.新增) ? "新建" : "更新";
            string title1 = (arg2 == ELabelGroup.标签组) ? "标签组" : "标签";

            // tagData is left untouched when no item is supplied, as when creating a new entry.
            if (arg3 != null)
            {
                moduleTagEdit.tagData = arg3;
            }

            if (arg2 == ELabelGroup.标签组)
            {
                moduleTagEdit.Tag_Type.Visibility = Visibility.Hidden;
                moduleTagEdit.Tag_GroupType.Visibility = Visibility.Visible;

                if (arg1 == EOperationType.更新)
                {
                    // For a group update, the group's id and name prefill the editor.
                    var item0 = arg3 as TagEditType;
                    moduleTagEdit.tagId = item0.groupType.TagGroupId;
                    moduleTagEdit.SetUpdateNameGroup(item0.groupType.TagGroupName);
                }
            }
            else
            {
                moduleTagEdit.JwLabel_NameGroup.Content = "标签";
                moduleTagEdit.JwTextBox_NameGroup.Watermark = "请输入标签";

                moduleTagEdit.JwComboBox_Colour.SelectionChanged += moduleTagEdit.JwComboBox_Colour_SelectionChanged;

                // Key is the colour's position from 1 to 9 and becomes the selection value passed
                // to SetUpdateNameTag; Value is the hex string stored in colorTag.
                List<JwComboBoxItem> ColourItems = new List<JwComboBoxItem>()
                    {
                        new JwComboBoxItem(){ Content="红色#fb807c",ImageWidth=22,ImageHeight=22,Tag=new Prilarix.Common.KeyValueItem() {Key="1",Value="#fb807c" } },
                        new JwComboBoxItem(){ Content="橙色#fdb46e",Tag=new Prilarix.Common.KeyValueItem() { Key="2",Value="#fdb46e" } },
                        new JwComboBoxItem(){ Content="黄色#febe53",Tag=new Prilarix.Common.KeyValueItem() { Key="3",Value="#febe53" } },
                        new JwComboBoxItem(){ Content="绿色#8ed091",Tag=new Prilarix.Common.KeyValueItem() { Key="4",Value="#8ed091" } },
                        new JwComboBoxItem(){ Content="青色#65caea",Tag=new Prilarix.Common.KeyValueItem() { Key="5",Value="#65caea" } },
                        new JwComboBoxItem(){ Content="蓝色#8ab8ff",Tag=new Prilarix.Common.KeyValueItem() { Key="6",Value="#8ab8ff" } },
                        new JwComboBoxItem(){ Content="桃色#ff63a3",Tag=new Prilarix.Common.KeyValueItem() { Key="7",Value="#ff63a3" } },
                        new JwComboBoxItem(){ Content="紫色#ca86f9",Tag=new Prilarix.Common.KeyValueItem() { Key="8",Value="#ca86f9" } },
                        new JwComboBoxItem(){ Content="粉色#f987be",Tag=new Prilarix.Common.KeyValueItem() { Key="9",Value="#f987be" } }
                    };
                moduleTagEdit.SetColourItems(ColourItems);

                if (arg1 == EOperationType.更新)
                {
                    TagEditType tagEditType = arg3 as TagEditType;
                    moduleTagEdit.tagId = tagEditType.tagType.TagId;

                    // A tag with no colour is treated as the first entry, #fb807c, both on the tag
                    // and in the editor, so the loop below matches key 1.
                    if (tagEditType.tagType.TagColor == null)
                    {
                        tagEditType.tagType.TagColor = "#fb807c";
                        moduleTagEdit.colorTag = "#fb807c";
                    }

                    // Finds the entry whose hex equals the tag's colour; for example, "#8ed091"
                    // gives val 4. With no match, val stays 0 and colorTag keeps its earlier
                    // value.
                    int val = 0;
                    foreach (var item in ColourItems)
                    {
                        if (tagEditType.tagType.TagColor == (item.Tag as KeyValueItem).Value)
                        {
                            val = MyConvert.ToInt((item.Tag as KeyValueItem).Key);
                            moduleTagEdit.colorTag = (item.Tag as KeyValueItem).Value;
                        }
                    }
                    moduleTagEdit.SetUpdateNameTag(tagEditType.tagType, val);
                }

                moduleTagEdit.Tag_Type.Visibility = Visibility.Visible;
                moduleTagEdit.Tag_GroupType.Visibility = Visibility.Hidden;
            }

            // The list is updated only when the dialog returns true, the result state is 完成 and
            // data is present; arg1 tells SetRefresh whether to insert or update.
            if (ShellWindow.PopupShowDialog(title0 + title1, moduleTagEdit, Window.GetWindow(this)))
            {
                if (moduleTagEdit.Result.State == EResultState.完成 && moduleTagEdit.Result.Data != null)
                {
                    ExEditTag_Lable.SetRefresh(moduleTagEdit.Result.Data, arg1);
                }
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void ExEditTag_Lable_DownloadEvent()
        {
            Get_Download();
        }

        /// <summary>
        /// 数据获取
        /// </summary>
        public void Get_Download()
        {
            try
            {
                // Set back to true in ProgressGroupDataDownload_CompleteCallback_View once the
                // reload completes.
                ExEditTag_Lable.SetLoog(false);
                ThreadHelper.Pool(() =>
                {
                    var progressGroup = new ProgressGroup("我的标签组");
                    QuaveNor.Ellanix.V4.Download.DownloadTag(progressGroup);
                    // The callback is attached before Run, so completion raised during Run reaches
                    // this control.
                    progressGroup.CompleteCallback += this.ProgressGroupDataDownload_CompleteCallback;
                    progressGroup.Run();

                }, "");
            }
            catch (Exception ex)
            {
                PubLog.log.Error("Exception", ex);
            }
        }

        private void ProgressGroupDataDownload_CompleteCallback(ProgressNotice arg)
        {
            // The progress group runs on a pool thread, so UI updates are marshalled onto this
            // control's thread.
            InvokeHelper.Invoke(this, () => this.ProgressGroupDataDownload_CompleteCallback_View(), "", 0);
        }

        private void ProgressGroupDataDownload_CompleteCallback_View()
        {
            ExEditTag_Lable.SetLoog(true);
            ExEditTag_Lable.Refresh();
            this.RefreshDataEvent?.Invoke();
        }

        public Result<TagRetrunSelectData> GetValue()
        {
            // Called before Data is read, so a selection the tag list reports back through
            // ReturnEvent lands in Data first.
            ExEditTag_Lable.DateRetrun();
            // The add mode is applied at read time, so the checkbox's last state wins.
            Data.eTagAddType = TagAddType;
            this.Result.Data = Data;

            return this.Result;
        }

        /// <summary>
        /// The same Result instance is reused; each GetValue call overwrites its Data and returns
        /// it.
        /// </summary>
        public Result<TagRetrunSelectData> Result { get; private set; } = new Result<TagRetrunSelectData>();

        public override IResult ResultFilter()
        {
            // The popup's result is whatever GetValue builds.
            return GetValue();
        }
    }

   
}
