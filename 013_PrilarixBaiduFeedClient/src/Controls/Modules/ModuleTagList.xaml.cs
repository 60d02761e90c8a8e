/*
 * Shows tag groups and their tags as rows in JwComboFakeTree_Tags, read from MainDatabase (aliased
 * XiaoLu), and drives adding, editing, deleting and downloading them. Refresh and
 * tagFakeTreeViewItem build the same row set: one row per tag group that passes the eGroup filter,
 * followed by that group's tags, each with image buttons whose Tag holds a TagEditType describing
 * the row. Clicks route through ExEditTag_Lable_OpenWinAddEvent, which configures a ModuleTagEdit
 * dialog and, on success, passes its result to SetRefresh to patch the tree. Deletions call the
 * QuaveNor.Ellanix.V4 tag APIs and then remove the rows, and DateRetrun collects the TagData of
 * the selected rows.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using XiaoLu = Prilarix.Data.V3.MainDatabase;
using Microsoft.Win32;
using CsvHelper.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Contexts;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Prilarix.Baidu.Feed.Client.Controls.Modules
{
    /// <summary>
    /// 标签组与标签列表
    /// </summary>
    public partial class ModuleTagList : UserControl
    {
        /// <summary>
        /// Platform filter for the rows. EGroupType.none shows every group; any other value keeps
        /// only groups whose GroupType JSON array contains it. The constructor's Refresh runs
        /// before a caller can set this field, so a new filter value only shows after a later
        /// Refresh or rebuild.
        /// </summary>
        public EGroupType eGroup;

        // The events ModuleSetTags hooks: this list opens its add/update dialogs and downloads
        // itself; ReturnEvent hands on each DateRetrun selection.
        public event Action<EOperationType, ELabelGroup, object> OpenWinAddEvent;
        public event Action<EOperationType, ELabelGroup, object> OpenWinUpdateEvent;
        public event Action DownloadEvent;
        public event Action<TagRetrunSelectData> ReturnEvent;

        #region 构造函数
        public ModuleTagList()
        {
            // InitializeComponent has to run before Refresh, because Refresh fills
            // JwComboFakeTree_Tags, which the XAML creates.
            InitializeComponent();
            this.Refresh();
            this.Button_addTable.Click += new RoutedEventHandler(Button_addTable_Click);
            this.Button_select.Click += new RoutedEventHandler(Button_select_Click);
        }
        #endregion

        #region 表格操作
        #region 新建标签
        /// <summary>
        /// 新建标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditTag_Group_Click(object sender, RoutedEventArgs e)
        {
            // The sender is one of the row buttons built in Refresh or tagFakeTreeViewItem. Its
            // Tag is the TagEditType of that row, which may be a group row or a tag row.
            JwButtonImage tempevent = sender as JwButtonImage;
            if (tempevent.Tag == null) return;
            // Always opens the dialog in Add mode for a tag, whatever kind of row was clicked. The
            // row's TagEditType goes along as the dialog's tagData.
            ExEditTag_Lable_OpenWinAddEvent(EOperationType.Add, ELabelGroup.Tag, tempevent.Tag);
        }
        #endregion

        #region 编辑标签
        /// <summary>
        /// 编辑标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditTag_Tag_Click(object sender, RoutedEventArgs e)
        {
            JwButtonImage tempevent = sender as JwButtonImage;
            if (tempevent.Tag == null) return;
            // The row's own eLabelGroup decides whether the dialog edits a group or a tag.
            // ExEditTag_Lable_OpenWinAddEvent later reads groupType or tagType from this object to
            // match.
            var tTagEditType = tempevent.Tag as TagEditType;
            ExEditTag_Lable_OpenWinAddEvent(EOperationType.Update, tTagEditType.eLabelGroup, tempevent.Tag);
        }
        #endregion

        #region 新建标签组
        /// <summary>
        /// 新建标签组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Button_addTable_Click(object sender, RoutedEventArgs e)
        {
            // Passes no data, so ExEditTag_Lable_OpenWinAddEvent leaves the dialog's tagData unset
            // for a new group.
            ExEditTag_Lable_OpenWinAddEvent(EOperationType.Add, ELabelGroup.TagGroup, null);
        }
        #endregion 

        /// <summary>
        /// Flattens a tag tree depth-first: each tag is followed by all of its descendants before
        /// its next sibling. For example, A with children B and C, where B has child D, yields A,
        /// B, D, C. Every Children array must be non-null, because the recursion enumerates it
        /// directly.
        /// </summary>
        private List<TagType> ReadTags(TagType[] tagTypes)
        {
            List<TagType> tgs = new List<TagType>();
            foreach (var item in tagTypes)
            {
                tgs.Add(item);
                tgs.AddRange(ReadTags(item.Children));
            }

            return tgs;
        }

        #region 删除标签
        /// <summary>
        /// 删除标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteTag_Tag_Click(object sender, RoutedEventArgs e)
        {
      
            // The button's Tag is the TagEditType of the row. Its eLabelGroup chooses between
            // deleting one tag subtree and deleting a whole group.
            JwButtonImage tempevent = sender as JwButtonImage;
            var tTagEditType = tempevent.Tag as TagEditType;
            var ttag = new TagType();


           // Starts as Cancel, so nothing is deleted unless the user actually answers Yes below.
           MessageBoxResult dialog =   MessageBoxResult.Cancel;
           // True when the item being deleted still has something under it. It only chooses the
           // wording of the confirmation prompt.
           bool ismeshti = false;


            //判断下分组下是否存在数据
            if (tTagEditType.eLabelGroup == ELabelGroup.Tag)
            {
               //分组ID
                var s = QuaveNor.Ellanix.V4.Tag.GetTags(true, MyConvert.ToLong(tTagEditType.tagType.TagGroupId));
                //分组下面没有标签
                if (s.Data.Count < 1) return;
                // Searches every root tag of the group for the row being deleted. Each root's tree
                // is walked one level at a time.
                foreach (var item in s.Data)
                {
                    bool isBreak = true;
                    List<TagType[]> items = new List<TagType[]>();
                    // The level list starts with just the root. Each pass of the while loop turns
                    // it into the list of children arrays for the next level down.
                    items.Add(new TagType[]{item});
                
                    while (isBreak)
                    {
                        List<TagType[]> lt = new List<TagType[]>();
                        foreach (var a in items)
                        {
                            foreach (var b in a)
                            {
                                // A match needs both TagId and ParentId to agree with the clicked
                                // row. The match is kept in ttag.
                                if (b.TagId == tTagEditType.tagType.TagId && b.ParentId == tTagEditType.tagType.ParentId)
                                {
                                    ttag = b;
                                    // This break leaves only the inner foreach. The outer loops
                                    // keep walking the levels that were already collected until no
                                    // children remain.
                                    break;
                                }
                                else
                                {
                                    if (b.Children.Length > 0)
                                    {
                                        lt.Add(b.Children);
                                    }
                                }
                            }
                        }

                        // Moves one level deeper. When no examined tag had children, the list is
                        // empty and the while loop stops.
                        items = lt;
                        if (items.Count == 0)
                        {
                            isBreak = false;
                        }
                    }
                }




                // Uses the tag found by the walk above: it counts as having content when it has
                // children of its own.
                ismeshti = ttag.Children.Length < 1 ? false : true;
            }
            else if(tTagEditType.eLabelGroup == ELabelGroup.TagGroup)
            {
                // A group counts as having content when GetTags returns at least one tag for its
                // TagGroupId.
                ismeshti= QuaveNor.Ellanix.V4.Tag.GetTags(true, MyConvert.ToLong(tTagEditType.groupType.TagGroupId)).Data.Count < 1 ? false : true;
            }
        
          


            // A tag without children, or an empty group, gets the short prompt. Otherwise the
            // prompt warns that all first-level and lower-level tags will be deleted with it.
            if (!ismeshti)
            {
                dialog = JwMessageBox.Show("确认删除该标签吗？", "提示", JwMessageBoxButton.YesNo, "确定", "取消");
            }
            else
            {
                dialog = JwMessageBox.Show("确认删除该标签组吗？\r\n删除标签将影响账户关联标签的变更，当前标签组已关联一级标签，且一级标签下还存在下级标签，将选择所有一级和下级标签一并删除！", "提示", JwMessageBoxButton.YesNo, "确定", "取消");

            }
          

            if (dialog == MessageBoxResult.Yes)
            {
                //标签
                if (tTagEditType.eLabelGroup == ELabelGroup.Tag)
                {
                 
                    // The group's tags are reloaded at confirmation time and flattened with
                    // ReadTags, so the whole subtree can be searched by SearchKey.
                    var ctag = QuaveNor.Ellanix.V4.Tag.GetTags(true, MyConvert.ToLong(tTagEditType.tagType.TagGroupId)).Data;
                   var  vs =ReadTags(ctag.ToArray());

                  TagType tempSourceData   =   vs.Find(a => a.TagId == tTagEditType.tagType.TagId);

                    // Selects every tag whose SearchKey starts with the chosen tag's SearchKey;
                    // the chosen tag itself is always among them.
                    List<TagType> tts =vs.FindAll(a => a.SearchKey.StartsWith(tempSourceData.SearchKey));
                    // Deletes the longest SearchKey first. For example, keys of length 9, 6 and 3
                    // are removed in that order, so descendants go before the tag they hang under.
                    foreach (var tttss in tts.OrderByDescending(t => t.SearchKey.Length))
                    {

                        // TagDelete and the removal from the tree happen only after DeleteTag
                        // reports Success. A tag whose DeleteTag fails stays in the tree.
                        if (QuaveNor.Ellanix.V4.Tag.DeleteTag(tttss.TagId).Status == ResutStatus.Success)
                        {
                            QuaveNor.Ellanix.V4.Tag.TagDelete(new long[]{tttss.TagId});
                            JwComboFakeTree_Tags.DeleteData(new List<string>() { tttss.TagId.ToString() }, true);
                        }
                    }

                }
                else if(tTagEditType.eLabelGroup == ELabelGroup.TagGroup)
                {
                    //标签组

                    long[] longsd = new long[]{tTagEditType.groupType.TagGroupId};

                    // Same order as for tags: DeleteTagGroup must succeed before TagGroupDelete
                    // runs and the group row is removed from the tree.
                    if (QuaveNor.Ellanix.V4.TagGroup.DeleteTagGroup(tTagEditType.groupType.TagGroupId).Status == ResutStatus.Success)
                    {
                     
                        QuaveNor.Ellanix.V4.TagGroup.TagGroupDelete(longsd);
                        JwComboFakeTree_Tags.DeleteData(new List<string>() { tTagEditType.groupType.TagGroupId.ToString() }, true);

                    }
                }
            }

        }
        #endregion
        #endregion

        #region 公共方法

        #region 打开弹框

        /// <summary>
        /// 打开弹框
        /// </summary>
        /// <param name="arg1">增删改查类型</param>
        /// <param name="arg2">标签分组类型</param>
        public void ExEditTag_Lable_OpenWinAddEvent(EOperationType arg1,ELabelGroup arg2, object arg3)
        {
           
                // Builds a new dialog for each call. arg1 and arg2 set its mode, and arg3 is the
                // TagEditType of the clicked row, or null for a new group.
                ModuleTagEdit module_TagEdit = new ModuleTagEdit();
                // Lets the dialog ask for a full reload: Module_TagEdit_OpenRefreshEvent clears
                // the tree and rebuilds it from the database.
                module_TagEdit.OpenRefreshEvent += Module_TagEdit_OpenRefreshEvent;
                module_TagEdit.eOperationType = arg1;
                module_TagEdit.LabelGroup = arg2;
               // These two parts make up the popup title. For example, Add with TagGroup gives
               // "新建标签组", and Update with Tag gives "编辑标签".
               string labelText =arg1==EOperationType.Add?"新建":"编辑";
                string labelTitel =arg2== ELabelGroup.TagGroup?"标签组" : "标签";
              

                if (arg3 != null)
                {
                   
                    module_TagEdit.tagData=arg3;

                }



                if (arg2 == ELabelGroup.TagGroup)
                {
                
                  // Group mode shows the group panel and hides the tag panel. The tag branch below
                  // does the reverse.
                  module_TagEdit.Tag_Type.Visibility = Visibility.Collapsed;
                    module_TagEdit.Tag_GroupType.Visibility = Visibility.Visible;
                    if (arg1 == EOperationType.Update)
                    {
              
                        // In Update mode arg3 must be a TagEditType. Its groupType supplies the id
                        // being edited and the current name and platform types.
                        module_TagEdit.tagId = (arg3 as TagEditType).groupType.TagGroupId;
                        module_TagEdit.SetUpdateNameGroup((arg3 as TagEditType).groupType.TagGroupName, (arg3 as TagEditType).groupType.GroupTypes) ;
                
                    }
                }
                else
                {
                  
                   
                    // Tag mode reuses the shared name label and textbox, so their text is changed
                    // to the tag wording here.
                    module_TagEdit.JwLabel_NameGroup.Content = "标签";
                    module_TagEdit.JwTextBox_NameGroup.Watermark = "请输入需要添加的名称";
                  

                    // Hooks the dialog's own colour handler to its combo box before the colour
                    // items are supplied.
                    module_TagEdit.JwComboBox_Colour.SelectionChanged += module_TagEdit.JwComboBox_Colour_SelectionChanged;
                    // Nine colour choices. Each Tag is a KeyValueItem with Key "1" to "9" and a
                    // hex colour Value; the Value is what is compared with a tag's TagColor below.
                    List<JwComboBoxItem> tempComboBoxSource = new List<JwComboBoxItem>()
                        {
                            new JwComboBoxItem
                            {
                                Content = "灰色",
                                ImageWidth = 22,
                                ImageHeight = 22,
                                Tag = new KeyValueItem { Key = "1", Value = "#7C7C7C" }
                            }
                            , new JwComboBoxItem 
                            { 
                                
                                Content = "红色"
                                , 
                                Tag = new KeyValueItem 
                                { 
                                    Key = "2",   Value = "#D83B30" 
                                }
                            },

                             new JwComboBoxItem { Content = "橙色" ,Tag=new KeyValueItem(){Key="3",Value="#FF932E"} },
                        new JwComboBoxItem 
                        { 
                            Content = "黄色" 
                            ,Tag=new KeyValueItem(){Key="4",Value="#CE9D00"} 
                        }
                        , new JwComboBoxItem 
                        { 
                            Content = "绿色",
                            Tag = new KeyValueItem 
                            {
                                Key = "5",
                                Value = "#52C41A" 
                            } 
                        }
                        
                        ,
                        new JwComboBoxItem { Content = "青色" ,Tag=new KeyValueItem(){Key="6",Value="#3EC6BD"}},
                        new JwComboBoxItem { Content = "蓝色" ,Tag=new KeyValueItem(){Key="7",Value="#2093FE"}},
                        new JwComboBoxItem { Content = "紫色" ,Tag=new KeyValueItem(){Key="8",Value="#A427F2"}},

                        new JwComboBoxItem { Content = "粉色" ,Tag=new KeyValueItem(){Key="9",Value="#FF5169"}}

                        };

                    module_TagEdit.SetColourItems(tempComboBoxSource);



                    // In Update mode the tag's id and current colour are loaded into the dialog.
                    if (arg1 == EOperationType.Update)
                    {
                        module_TagEdit.tagId = (arg3 as TagEditType).tagType.TagId;
                        // A tag without a colour is given "#7C7C7C", the Value of the grey item
                        // with Key "1". The loop below therefore selects that item.
                        if((arg3 as TagEditType).tagType.TagColor==null)
                        {
                            (arg3 as TagEditType).tagType.TagColor = "#7C7C7C";
                            module_TagEdit.colorTag = "#7C7C7C";
                        }

                        // itemIndex ends as the Key number of the matching colour, so it runs from
                        // 1 to 9. It stays 0 when TagColor matches none of the nine; in that case
                        // colorTag keeps whatever value it already had.
                        int itemIndex = 0;
                        foreach (var item in tempComboBoxSource)
                        {
                            if ((arg3 as TagEditType).tagType.TagColor == (item.Tag as KeyValueItem).Value)
                            {
                                itemIndex=MyConvert.ToInt((item.Tag as KeyValueItem).Key);
                                    //选中
                                module_TagEdit.colorTag = (item.Tag as KeyValueItem).Value;
                            }
                        }
                        module_TagEdit.SetUpdateNameTag((arg3 as TagEditType).tagType, itemIndex);
                   
                    }

                    module_TagEdit.Tag_Type.Visibility = Visibility.Visible;
                    module_TagEdit.Tag_GroupType.Visibility  = Visibility.Collapsed;
                }

            // PopupShowDialog shows the dialog modally over this control's window. Its boolean
            // result gates all post-processing.
            if (ShellWindow.PopupShowDialog(labelText+labelTitel, module_TagEdit, Window.GetWindow(this)))
            {
                
                    // Only a successful result that carries data updates the tree, and only
                    // through SetRefresh with the same operation type.
                    if (module_TagEdit.Result.State == ResultState.Success && module_TagEdit.Result.Data != null)
                    {
                        SetRefresh(module_TagEdit.Result.Data, arg1);
                    }
                
            }
        }

        /// <summary>
        /// 标签操作刷新
        /// </summary>
        private void Module_TagEdit_OpenRefreshEvent()
        {
            // Clearing first and then calling Refresh rebuilds every row from the database. Any
            // edit the dialog made becomes visible this way.
            JwComboFakeTree_Tags.ClearDataSource();
            this.Refresh();
        }

        #endregion 打开弹框

        #region 更新刷新方法
       /// <summary>
       /// 加载
       /// </summary>
       /// <param name="isloog"></param>
        public void SetLoog(bool isloog =false)
        {
            // Only changes the caption of Button_select: true shows "获取标签中", false shows "获取标签".
            if (isloog)
            {
                Button_select.Content = "获取标签中";
            }
            else
            {
                Button_select.Content = "获取标签";

            }
        }


        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_select_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                SetLoog(false);
              
                // Queues DownloadResource on ThreadHelper.Pool instead of running it here. Only an
                // exception thrown while queuing reaches the catch below.
                ThreadHelper.Pool(DownloadResource, "");
            }
            catch (Exception ex)
            {
                JwLog.Common.Error("更新标签出错", ex);
            }
            // Runs right after queuing, so it shows the database as it is before the download
            // finishes. DownloadCompleted refreshes again once the download is done.
            this.Refresh();
        }

        /// <summary>
        /// 下载标签
        /// </summary>
        private void DownloadResource()
        {
            ProgressGroup progressGroup = new ProgressGroup("下载标签", Array.Empty<IProgress>());
            // DownloadTag is given the progress group before Run is called, so the download work
            // runs as part of that group.
            QuaveNor.Ellanix.V4.Download.DownloadTag(progressGroup);
            // The completion handler is attached before Run, so the group's completion callback
            // reaches DownloadResource_CompleteCallback.
            progressGroup.CompleteCallback += DownloadResource_CompleteCallback;
            progressGroup.Run();
        }

        /// <summary>
        /// 下载完成
        /// </summary>
        /// <param name="notice"></param>
        private void DownloadResource_CompleteCallback(ProgressNotice notice)
        {
            // InvokeHelper.Invoke runs DownloadCompleted against this control, rather than
            // updating the UI directly from inside the progress callback.
            InvokeHelper.Invoke(this, new Action(DownloadCompleted), "", 0);
        }

        /// <summary>
        /// 下载完成后刷新
        /// </summary>
        private void DownloadCompleted()
        {
            SetLoog(true);
            // Reloads the rows so that tags stored by the download show up.
            this.Refresh();
        }


        /// <summary>
        /// 刷新标签
        /// </summary>
        public void Refresh()
        {

            // Reads every tag group with its name, type name, id, GroupType JSON, creation time
            // and Type. The rows are then built group by group in the order the reader returns
            // them.
            IEnumerable<DataReaderItem> data= XiaoLu.TagGroup
                                    .Select(XiaoLu.TagGroup.TagGroupName, XiaoLu.TagGroup.TypeName, XiaoLu.TagGroup.TagGroupId, XiaoLu.TagGroup.GroupType, XiaoLu.TagGroup.CTime, XiaoLu.TagGroup.Type)
                                    .ExecuteDataReader(XiaoLu.GetDBIndex()).Read();

            List<JwTreeViewItemV2> jwItems = new List<JwTreeViewItemV2>();

            foreach (DataReaderItem item in data)
            {
                // GroupType is stored as a JSON array of EGroupType. Here it is used only to
                // decide whether the group passes the eGroup filter.
                EGroupType[] g =  MyJson.Deserialize<EGroupType[]>((string)item[XiaoLu.TagGroup.GroupType]);

                if (this.eGroup != EGroupType.none)
                {
                    bool isadd = false;

                    foreach (var gTyep in g)
                    {

                        if (gTyep == this.eGroup)
                        {
                            isadd = true;
                        }

               
                    }

                    if (!isadd)
                    {
                        // Skipping a group here also skips all of its tags, because the tag query
                        // for a group runs further down in the same iteration.
                        continue;
                    }
                }
        

                StackPanel tailMenu = new StackPanel() { Orientation = System.Windows.Controls.Orientation.Horizontal };
             

                // Describes the group row for its buttons and for the edit dialog. Its groupType
                // object is also shared by every tag row of this group.
                TagEditType tagEditType = new TagEditType();
                tagEditType.eLabelGroup = ELabelGroup.TagGroup;
                List<MGroupType> mGroupTypes = new List<MGroupType>();
                foreach (var a in MyJson.Deserialize<EGroupType[]>((string)item[XiaoLu.TagGroup.GroupType]))
                {
                    // Each platform value gets a display name: baidu becomes "百度", _360 becomes
                    // "360", smb becomes "SMB", and any other value becomes "全部".
                    mGroupTypes.Add(new MGroupType()
                    {
                        GroupType = a,
                        TypeName = a == EGroupType.baidu ? "百度" : a == EGroupType._360 ? "360" : a == EGroupType.smb ? "SMB" :"全部"
                    });
                }
                   

                tagEditType.groupType = new TagGroupType()
                {
                    TagGroupId = (long)item[XiaoLu.TagGroup.TagGroupId],
                    TagGroupName = (string)item[XiaoLu.TagGroup.TagGroupName],
                    CTime=(DateTime)item[XiaoLu.TagGroup.CTime],
                    GroupTypes= mGroupTypes.ToArray()
                };






                // Only groups whose Type is 0 get the three buttons (add tag, edit, delete).
                // Groups of any other Type are shown with no action buttons.
                if ((int)item[XiaoLu.TagGroup.Type] == 0)
                {
                    JwButtonImage jwButtonImage1 = new JwButtonImage();

                    jwButtonImage1.Click += btnEditTag_Group_Click;
                    jwButtonImage1.Width = 30;
                    jwButtonImage1.Height = 30;
                    jwButtonImage1.Image = this.FindResource("Image_6.png") as BitmapImage;
                    jwButtonImage1.Tag = tagEditType;
                    tailMenu.Children.Add(jwButtonImage1);

                    JwButtonImage jwButtonImage2 = new JwButtonImage();

                    jwButtonImage2.Click += btnEditTag_Tag_Click;
                    jwButtonImage2.Width = 30;
                    jwButtonImage2.Height = 30;
                    jwButtonImage2.Image = this.FindResource("Image_10.png") as BitmapImage;
                    jwButtonImage2.Tag = tagEditType;
                    tailMenu.Children.Add(jwButtonImage2);


                    JwButtonImage jwButtonImage3 = new JwButtonImage();

                    jwButtonImage3.Click += btnDeleteTag_Tag_Click;
                    jwButtonImage3.Width = 30;
                    jwButtonImage3.Height = 30;
                    jwButtonImage3.Image = this.FindResource("Image_18.png") as BitmapImage;

                    jwButtonImage3.Tag = tagEditType;
                    tailMenu.Children.Add(jwButtonImage3);
                    
                }


                // The length used for truncation is the byte count in Encoding.Default, not the
                // character count. Names longer than 20 bytes are shortened.
                int itemStrLength = System.Text.Encoding.Default.GetByteCount((string)item[XiaoLu.TagGroup.TagGroupName]);


                string tstr = "";
                // Keeps characters while the running byte total stays below 20, then appends "..."
                // and stops. For example, a 25-letter ASCII name keeps its first 19 letters: the
                // 20th letter brings the total to 20, so "..." is appended instead.
                if (itemStrLength>20)
                {
                    int lentg = 0;
                    foreach (var texr in item[XiaoLu.TagGroup.TagGroupName].ToString())
                    {
                        lentg += System.Text.Encoding.Default.GetByteCount(texr.ToString());

                        if (lentg < 20)
                        {
                            tstr += texr.ToString();
                        }
                        else
                        {

                            tstr += "...";
                            break;
                        }
                       
                    }

                }

           



                // The group row's key is its TagGroupId and its parent key is null, so it sits at
                // the top of the tree. The display text is the shortened name when the name is
                // over 20 bytes.
                JwTreeViewItemV2 jwTreeViewItem = new JwTreeViewItemV2(new KeyValueUnionItem(item[XiaoLu.TagGroup.TagGroupId].Value.ToString(), itemStrLength > 20?tstr: (string)item[XiaoLu.TagGroup.TagGroupName], null, null));
                // Type 1 and Type 2 each add their own head image. The third head image is added
                // to every group row.
                if ((int)item[XiaoLu.TagGroup.Type] == 1)
                {

                    jwTreeViewItem.HeadImage1 = new JwTreeViewItemImage() { ImageNormal = this.FindResource("Image_7.png") as BitmapImage };
                }
                if ((int)item[XiaoLu.TagGroup.Type] == 2)
                {

                    jwTreeViewItem.HeadImage2 = new JwTreeViewItemImage() { ImageNormal = this.FindResource("Image_11.png") as BitmapImage };
                }
                jwTreeViewItem.HeadImage3 = new JwTreeViewItemImage() { ImageNormal = this.FindResource("Image_13.png") as BitmapImage };


                jwTreeViewItem.TailControl = tailMenu;
                jwItems.Add(jwTreeViewItem);


              // Loads the tags of this group only, with one query per group. Their rows follow the
              // group row in jwItems.
              Command commandTag = XiaoLu.Tag.Select(XiaoLu.Tag.ParentId, XiaoLu.Tag.TagId, XiaoLu.Tag.TagName, XiaoLu.Tag.TagGroupId, XiaoLu.Tag.TagColor);
              commandTag.WhereBuilder = XiaoLu.Tag.TagGroupId == (string)item[XiaoLu.TagGroup.TagGroupId];
              IEnumerable<DataReaderItem> datatag = commandTag.ExecuteDataReader(XiaoLu.GetDBIndex()).Read();


                if (datatag != null)
                {
                    foreach (var itemtag in datatag)
                    {
                        // Tag names are shortened by the same 20-byte rule as group names.
                        int itemTag = System.Text.Encoding.Default.GetByteCount(itemtag[XiaoLu.Tag.TagName].ToString());


                        string tstrTag = "";
                        if (itemTag > 20)
                        {
                            int lentg = 0;
                            foreach (var texr in itemtag[XiaoLu.Tag.TagName].ToString())
                            {
                                lentg += System.Text.Encoding.Default.GetByteCount(texr.ToString());

                                if (lentg < 20)
                                {
                                    tstrTag += texr.ToString();
                                }
                                else
                                {

                                    tstrTag += "...";
                                    break;
                                }

                            }

                        }



                        // The tag row's key is its TagId and its parent key is its ParentId, which
                        // is how the tree nests tags under their parents.
                        JwTreeViewItemV2 jwTreeViewItemTag = new JwTreeViewItemV2(new KeyValueUnionItem(itemtag[XiaoLu.Tag.TagId].Value.ToString(), itemTag > 20 ? tstrTag : (string)itemtag[XiaoLu.Tag.TagName], itemtag[XiaoLu.Tag.ParentId].Value.ToString(), null));

                        // This TagData is what DateRetrun returns for a selected row. Its
                        // TagGroupId comes from the enclosing group row.
                        jwTreeViewItemTag.Tag = new TagData() { 
                            ParentId = (long)itemtag[XiaoLu.Tag.ParentId],
                            TagName = (string)itemtag[XiaoLu.Tag.TagName],
                            TagGroupId = (long)item[XiaoLu.TagGroup.TagGroupId],
                            TagId  =(long)itemtag[XiaoLu.Tag.TagId],
                            TagColor=(string)itemtag[XiaoLu.Tag.TagColor]
                        };

                        StackPanel tailMenuTag = new StackPanel() { Orientation = System.Windows.Controls.Orientation.Horizontal };
                        TagEditType tagtag = new TagEditType();
                        tagtag.tagType = new TagType()
                        {
                            TagColor = (string)itemtag[XiaoLu.Tag.TagColor],
                            ParentId = (long)itemtag[XiaoLu.Tag.ParentId],
                            TagId = (long)itemtag[XiaoLu.Tag.TagId],
                            TagName = (string)itemtag[XiaoLu.Tag.TagName],
                            TagGroupId = (long)itemtag[XiaoLu.Tag.TagGroupId],
                        };


                        // Gives the tag row the same TagGroupType instance as its group. The
                        // delete handler reads the tag's own TagGroupId from tagType instead.
                        tagtag.groupType = tagEditType.groupType;

                        tagtag.eLabelGroup = ELabelGroup.Tag;



                        // Tag rows get buttons only when their group's Type is 0, the same rule as
                        // for group rows.
                        if ((int)item[XiaoLu.TagGroup.Type] == 0)
                        {
                            JwButtonImage jwButtonImage1 = new JwButtonImage();

                            jwButtonImage1.Click += btnEditTag_Group_Click;
                            jwButtonImage1.Width = 30;
                            jwButtonImage1.Height = 30;
                            jwButtonImage1.Image = this.FindResource("Image_6.png") as BitmapImage;
                            jwButtonImage1.Tag = tagtag;
                            tailMenuTag.Children.Add(jwButtonImage1);

                            JwButtonImage jwButtonImage2 = new JwButtonImage();

                            jwButtonImage2.Click += btnEditTag_Tag_Click;
                            jwButtonImage2.Width = 30;
                            jwButtonImage2.Height = 30;
                            jwButtonImage2.Image = this.FindResource("Image_10.png") as BitmapImage;
                            jwButtonImage2.Tag = tagtag;
                            tailMenuTag.Children.Add(jwButtonImage2);


                            JwButtonImage jwButtonImage3 = new JwButtonImage();

                            jwButtonImage3.Click += btnDeleteTag_Tag_Click;
                            jwButtonImage3.Width = 30;
                            jwButtonImage3.Height = 30;
                            jwButtonImage3.Image = this.FindResource("Image_18.png") as BitmapImage;
                            jwButtonImage3.Tag = tagtag;
                            tailMenuTag.Children.Add(jwButtonImage3);
                        }

                        jwTreeViewItemTag.TailControl = tailMenuTag;

                        jwItems.Add(jwTreeViewItemTag);
                    }
                }
            }

            // Replaces the whole item list with the rows built above.
            JwComboFakeTree_Tags.ItemsSource = jwItems;


            var tempkeysTags = JwComboFakeTree_Tags.GetSelectedKeys().Select(a => MyConvert.ToLong(a)).ToList();


            
            var tempselectedValuesTags = JwComboFakeTree_Tags.GetSelectedDatas();

       
        }

        /// <summary>
        /// 设置标签刷新
        /// </summary>
        /// <param name="tagEditType"></param>
        /// <param name="eOperation"></param>
        public void SetRefresh(TagEditType tagEditType,EOperationType eOperation)
        {
            // Add rebuilds the full row list but keeps the items already held by the tree. Update
            // replaces only the one item with the edited id.
            if (eOperation == EOperationType.Add)
            {
                if (tagEditType.eLabelGroup == ELabelGroup.Tag)
                {
                
                    // The list is rebuilt from the database, so it already includes the row the
                    // dialog just added.
                    List<JwTreeViewItemV2> ttemV2 = tagFakeTreeViewItem(tagEditType);
                    
                    // The current items are captured before ClearDataSource so they can be written
                    // back over the new source below.
                    var ltem1 = JwComboFakeTree_Tags.GetAllDataSource();


                    JwComboFakeTree_Tags.ClearDataSource();
                    JwComboFakeTree_Tags.SetDataSource(ttemV2);


                    // Each captured item is written back under its key through SetDataItem. After
                    // that, Refresh redraws the tree.
                    foreach (var itemdata in ltem1)
                    {
                        JwComboFakeTree_Tags.SetDataItem(itemdata.Key, itemdata);
                    }


                    JwComboFakeTree_Tags.Refresh();


                }


                else if (tagEditType.eLabelGroup == ELabelGroup.TagGroup)
                {

                    // The group branch does exactly the same as the tag branch: rebuild, capture,
                    // clear, set the new source, write back the old items, and refresh.
                    List<JwTreeViewItemV2> ttemV2 = tagFakeTreeViewItem(tagEditType);
                    var ltem1 = JwComboFakeTree_Tags.GetAllDataSource();


                    JwComboFakeTree_Tags.ClearDataSource();
                    JwComboFakeTree_Tags.SetDataSource(ttemV2);


                    foreach (var itemdata in ltem1)
                    {
                        JwComboFakeTree_Tags.SetDataItem(itemdata.Key, itemdata);
                    }


                    JwComboFakeTree_Tags.Refresh();

                }

            }

            else if (eOperation == EOperationType.Update)
            {
                if (tagEditType.eLabelGroup == ELabelGroup.Tag)
                {
                    // Rebuilds all rows and uses only the one whose Key equals the edited TagId.
                    // First throws if no rebuilt row has that key.
                    JwComboFakeTree_Tags.SetValue(tagEditType?.tagType?.TagId.ToString(),  tagFakeTreeViewItem(tagEditType).First(sa => sa.Key == tagEditType.tagType.TagId.ToString()));

                }


                else if (tagEditType.eLabelGroup == ELabelGroup.TagGroup)
                {
                    // Same as the tag update, but matched on TagGroupId, so only the edited
                    // group's row is replaced.
                    JwComboFakeTree_Tags.SetValue(tagEditType?.groupType?.TagGroupId.ToString(), tagFakeTreeViewItem(tagEditType).First(sa => sa.Key == tagEditType.groupType.TagGroupId.ToString()));



                }
            }

        }



        /// <summary>
        /// 重新读取标签数据，生成JwComboFakeTree的项
        /// </summary>
        /// <param name="tagEditType"></param>
        /// <returns></returns>
        private List<JwTreeViewItemV2> tagFakeTreeViewItem(TagEditType tagEditType)
        {
            // Builds the same rows as Refresh, with the same eGroup filter, 20-byte truncation and
            // Type rules, but returns them instead of assigning ItemsSource. SetRefresh is its
            // caller.
            List<JwTreeViewItemV2> jwItems = new List<JwTreeViewItemV2>();

 
            IEnumerable<DataReaderItem> data = XiaoLu.TagGroup
                                    .Select(XiaoLu.TagGroup.TagGroupName, XiaoLu.TagGroup.TypeName, XiaoLu.TagGroup.TagGroupId, XiaoLu.TagGroup.GroupType, XiaoLu.TagGroup.CTime, XiaoLu.TagGroup.Type)
                                    .ExecuteDataReader(XiaoLu.GetDBIndex()).Read();



            // Iterates over the groups as the reader returns them. Each group's rows come before
            // the next group's.
            foreach (DataReaderItem item in data)
            {

                // Same platform filter as in Refresh: with any eGroup other than none, a group is
                // kept only when its GroupType array contains eGroup.
                EGroupType[] g = MyJson.Deserialize<EGroupType[]>((string)item[XiaoLu.TagGroup.GroupType]);
                if (this.eGroup != EGroupType.none)
                {
                    bool isadd = false;

                    foreach (var gTyep in g)
                    {

                        if (gTyep == this.eGroup)
                        {
                            isadd = true;
                        }


                    }

                    if (!isadd)
                    {
                        continue;
                    }
                }
              

                StackPanel tailMenu = new StackPanel() { Orientation = System.Windows.Controls.Orientation.Horizontal };

                // The group row's button data, built the same way as in Refresh. Each of its tags
                // shares its groupType below.
                TagEditType tagEditType1 = new TagEditType();
                tagEditType1.eLabelGroup = ELabelGroup.TagGroup;


                List<MGroupType> mGroupTypes = new List<MGroupType>();
                foreach (var a in MyJson.Deserialize<EGroupType[]>((string)item[XiaoLu.TagGroup.GroupType]))
                {
                    mGroupTypes.Add(new MGroupType()
                    {
                        GroupType = a,
                        TypeName = a == EGroupType.baidu ? "百度" : a == EGroupType._360 ? "360" : a == EGroupType.smb ? "SMB" : "全部"
                    });
                }

                tagEditType1.groupType = new TagGroupType()
                {
                    TagGroupId = (long)item[XiaoLu.TagGroup.TagGroupId],
                    TagGroupName = (string)item[XiaoLu.TagGroup.TagGroupName],
                    CTime = (DateTime)item[XiaoLu.TagGroup.CTime],
                    GroupTypes = mGroupTypes.ToArray()
                };
                // As in Refresh, only Type 0 groups get the add, edit and delete buttons.
                if ((int)item[XiaoLu.TagGroup.Type] == 0)
                {
                    JwButtonImage jwButtonImage1 = new JwButtonImage();

                    jwButtonImage1.Click += btnEditTag_Group_Click;
                    jwButtonImage1.Width = 30;
                    jwButtonImage1.Height = 30;
                    jwButtonImage1.Image = this.FindResource("Image_6.png") as BitmapImage;
                    jwButtonImage1.Tag = tagEditType1;
                    tailMenu.Children.Add(jwButtonImage1);

                    JwButtonImage jwButtonImage2 = new JwButtonImage();

                    jwButtonImage2.Click += btnEditTag_Tag_Click;
                    jwButtonImage2.Width = 30;
                    jwButtonImage2.Height = 30;
                    jwButtonImage2.Image = this.FindResource("Image_10.png") as BitmapImage;
                    jwButtonImage2.Tag = tagEditType1;
                    tailMenu.Children.Add(jwButtonImage2);


                    JwButtonImage jwButtonImage3 = new JwButtonImage();

                    jwButtonImage3.Click += btnDeleteTag_Tag_Click;
                    jwButtonImage3.Width = 30;
                    jwButtonImage3.Height = 30;
                    jwButtonImage3.Image = this.FindResource("Image_18.png") as BitmapImage;
                    jwButtonImage3.Tag = tagEditType1;
                    tailMenu.Children.Add(jwButtonImage3);
                }


                int itemStrLength = System.Text.Encoding.Default.GetByteCount((string)item[XiaoLu.TagGroup.TagGroupName]);


                string tstr = "";
                // Same truncation as in Refresh: keep characters while the byte total stays under
                // 20, then append "...".
                if (itemStrLength > 20)
                {
                    int lentg = 0;
                    foreach (var texr in item[XiaoLu.TagGroup.TagGroupName].ToString())
                    {
                        lentg += System.Text.Encoding.Default.GetByteCount(texr.ToString());

                        if (lentg < 20)
                        {
                            tstr += texr.ToString();
                        }
                        else
                        {

                            tstr += "...";
                            break;
                        }

                    }

                }


                // The group row's key is TagGroupId with a null parent key. SetRefresh's Update
                // path looks rows up by this key.
                JwTreeViewItemV2 jwTreeViewItem = new JwTreeViewItemV2(new KeyValueUnionItem(item[XiaoLu.TagGroup.TagGroupId].Value.ToString(), itemStrLength > 20 ? tstr : (string)item[XiaoLu.TagGroup.TagGroupName], null, null));
                if ((int)item[XiaoLu.TagGroup.Type] == 1)
                {

                    jwTreeViewItem.HeadImage1 = new JwTreeViewItemImage() { ImageNormal = this.FindResource("Image_7.png") as BitmapImage };
                }
                if ((int)item[XiaoLu.TagGroup.Type] == 2)
                {

                    jwTreeViewItem.HeadImage2 = new JwTreeViewItemImage() { ImageNormal = this.FindResource("Image_11.png") as BitmapImage };
                }
                jwTreeViewItem.HeadImage3 = new JwTreeViewItemImage() { ImageNormal = this.FindResource("Image_13.png") as BitmapImage };


                jwTreeViewItem.TailControl = tailMenu;


                jwItems.Add(jwTreeViewItem);


                // Runs one tag query per group, limited to that group's TagGroupId.
                Command commandTag = XiaoLu.Tag
                                      .Select(XiaoLu.Tag.ParentId, XiaoLu.Tag.TagId, XiaoLu.Tag.TagName, XiaoLu.Tag.TagGroupId, XiaoLu.Tag.TagColor);
                commandTag.WhereBuilder = XiaoLu.Tag.TagGroupId == (string)item[XiaoLu.TagGroup.TagGroupId];
                IEnumerable<DataReaderItem> datatag = commandTag.ExecuteDataReader(XiaoLu.GetDBIndex()).Read();


                if (datatag != null)
                {
                    foreach (var itemtag in datatag)
                    {
                        int itemTag = System.Text.Encoding.Default.GetByteCount(itemtag[XiaoLu.Tag.TagName].ToString());


                        string tstrTag = "";
                        // Tag names over 20 bytes are shortened the same way as group names.
                        if (itemTag > 20)
                        {
                            int lentg = 0;
                            foreach (var texr in itemtag[XiaoLu.Tag.TagName].ToString())
                            {
                                lentg += System.Text.Encoding.Default.GetByteCount(texr.ToString());

                                if (lentg < 20)
                                {
                                    tstrTag += texr.ToString();
                                }
                                else
                                {

                                    tstrTag += "...";
                                    break;
                                }

                            }

                        }



                        // The key is TagId and the parent key is ParentId. SetRefresh's Update
                        // path finds the edited tag by this key.
                        JwTreeViewItemV2 jwTreeViewItemTag = new JwTreeViewItemV2(new KeyValueUnionItem(itemtag[XiaoLu.Tag.TagId].Value.ToString(), itemTag > 20 ? tstrTag : (string)itemtag[XiaoLu.Tag.TagName], itemtag[XiaoLu.Tag.ParentId].Value.ToString(), null));

           
                        // The TagData that DateRetrun hands out for this row when it is selected.
                        jwTreeViewItemTag.Tag = new TagData()
                        {
                            ParentId = (long)itemtag[XiaoLu.Tag.ParentId],
                            TagName = (string)itemtag[XiaoLu.Tag.TagName],
                            TagGroupId = (long)item[XiaoLu.TagGroup.TagGroupId],
                            TagId = (long)itemtag[XiaoLu.Tag.TagId],
                            TagColor = (string)itemtag[XiaoLu.Tag.TagColor]
                        };

                        StackPanel tailMenuTag = new StackPanel() { Orientation = System.Windows.Controls.Orientation.Horizontal };
                        TagEditType tagtag = new TagEditType();
                        tagtag.tagType = new TagType()
                        {
                            TagColor = (string)itemtag[XiaoLu.Tag.TagColor],
                            ParentId = (long)itemtag[XiaoLu.Tag.ParentId],
                            TagId = (long)itemtag[XiaoLu.Tag.TagId],
                            TagName = (string)itemtag[XiaoLu.Tag.TagName],
                            TagGroupId = (long)itemtag[XiaoLu.Tag.TagGroupId],
                        };


                        // The tag row shares the group's TagGroupType object, as in Refresh.
                        tagtag.groupType = tagEditType1.groupType;

                        tagtag.eLabelGroup = ELabelGroup.Tag;



                        // Buttons appear only under Type 0 groups; their Tag carries this tag's
                        // TagEditType.
                        if ((int)item[XiaoLu.TagGroup.Type] == 0)
                        {
                            JwButtonImage jwButtonImage1 = new JwButtonImage();

                            jwButtonImage1.Click += btnEditTag_Group_Click;
                            jwButtonImage1.Width = 30;
                            jwButtonImage1.Height = 30;
                            jwButtonImage1.Image = this.FindResource("Image_6.png") as BitmapImage;
                            jwButtonImage1.Tag = tagtag;
                            tailMenuTag.Children.Add(jwButtonImage1);

                            JwButtonImage jwButtonImage2 = new JwButtonImage();

                            jwButtonImage2.Click += btnEditTag_Tag_Click;
                            jwButtonImage2.Width = 30;
                            jwButtonImage2.Height = 30;
                            jwButtonImage2.Image = this.FindResource("Image_10.png") as BitmapImage;
                            jwButtonImage2.Tag = tagtag;
                            tailMenuTag.Children.Add(jwButtonImage2);


                            JwButtonImage jwButtonImage3 = new JwButtonImage();

                            jwButtonImage3.Click += btnDeleteTag_Tag_Click;
                            jwButtonImage3.Width = 30;
                            jwButtonImage3.Height = 30;
                            jwButtonImage3.Image = this.FindResource("Image_18.png") as BitmapImage;
                            jwButtonImage3.Tag = tagtag;
                            tailMenuTag.Children.Add(jwButtonImage3);
                        }

                        jwTreeViewItemTag.TailControl = tailMenuTag;
 
                        jwItems.Add(jwTreeViewItemTag);
                    }
                }
            }


            return jwItems;
        }

        /// <summary>
        /// 获取标签信息
        /// </summary>
        /// <returns></returns>
        public TagRetrunSelectData DateRetrun()
        {


            // Takes the currently selected items of the tree. Each one's Tag is cast to TagData.
            var tempselectedValuesTags = JwComboFakeTree_Tags.GetSelectedDatas();

            // The list starts empty, so with nothing selected an empty list is both raised and
            // returned.
            TagRetrunSelectData tagRetrunSelectData = new TagRetrunSelectData()
            {
                tagDatas = new List<TagData>()
            };


        

            foreach (var item in tempselectedValuesTags)
            {
                tagRetrunSelectData.tagDatas.Add(item.Tag as TagData);
            }

            // Subscribers get the same object that is returned to the caller.
            ReturnEvent?.Invoke(tagRetrunSelectData);

            return tagRetrunSelectData;

        }

        #endregion

        #endregion
    }
}
