/*
 * Lists the images of the accounts picked in the left tree in a data grid and lets the user
 * rename, tag, untag, delete, download and upload them. The constructor registers the control with
 * ControlManager and wires the buttons and the grid's tracking events. It also installs a custom
 * filter and sort for the tag column. JwDataGrid_Image_LoadDataSource builds rows from
 * SelectTreeItems by fetching each account's image list and joining it with cached tag values, and
 * RefreshData calls the grid's ToRefreshData. Batch rename and batch tagging re-read the grid's
 * selected rows, group them by account and hand chunks of remote calls to Extensions.Flow as
 * Progress items. Download completion from this control's own ProgressGroup or from the shared
 * DownMaterialPool ends in RefreshData.
 */
using Prilarix.ExControl;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Baidu.Feed.Client.Controls.Materials.Image.Models;
using Prilarix.Baidu.Feed.Client.Controls.Modules;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;
// The tag tables are the main database's (as ModuleTagEdit names them).
using EllaNix = Prilarix.Data.V3.MainDatabase;
using ImageEdit = QuaveNor.Baidu.Feed.Model.ImageEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ImageControl.xaml 的交互逻辑
    /// </summary>
    public partial class ImageControl : MainControlContent
    {
        /// <summary>
        /// Progress key prefix for image downloads, computed once. ImageDownCallbackEvent compares
        /// every pooled progress's Key against it with StartsWith, so only image download
        /// progresses make this grid refresh.
        /// </summary>
        private static string downMaterialKey = SDKTools.GetProgressKey(EPlatform.百度, EProgressKeyFlag.Image, 0);

        public ImageControl()
        {
            // Publishes this instance through ControlManager.ImageControl before the XAML is
            // loaded, so other code can reach the control through that property.
            Client.Common.ControlManager.ImageControl = this;
            // Starts with an empty list rather than null, so the loader returns an empty array
            // before any tree selection and the download handler can enumerate it without a null
            // check.
            this.SelectTreeItems = new List<Model.MLeftTreeFilter>();
            // The named XAML elements used below (the grid, buttons and columns) exist only after
            // InitializeComponent, so the wiring must come after this call.
            this.InitializeComponent();
            //注册事件
            AppConfig.DownMaterialPool.AddCallbackEvent += ImageDownCallbackEvent;

            // Type plus string concatenates the type's full name with "304", giving
            // "Prilarix.Baidu.Feed.Client.Controls.ImageControl304".
            this.JwDataGrid_Image.SearchUnique = typeof(ImageControl) + 304.ToString();
            //列表绑定事件
            this.JwDataGrid_Image.LoadDataSource = JwDataGrid_Image_LoadDataSource;
            //附件库上传
            this.JwButtonBoxItem_UploadAcc.Click += JwButton_Add_Click;
            //上传到附件库
            this.JwButtonBoxItem_UploadLibrary.Click += JwButtonBoxItem_UploadLibrary_Click;
            //删除
            this.JwButton_Delete.Click += JwButton_Delete_Click;
            //下载
            this.JwButton_Download.Click += JwButton_Download_Click;
            //编辑素材区域
            this.JwButton_EditImage.Click += JwButton_EditImage_Click;
            //标签设置
            this.JwButtonImage_TagSet.Click += btn_Tag_Click;


            // These three handlers only send usage tracking through TrackingManager; they do not
            // change the grid's data or view.
            this.JwDataGrid_Image.TrackingTextSearchEvent += TrackingJwDataGrid_ImageTextSearch;
            this.JwDataGrid_Image.TrackingSortChangedEvent += TrackingJwDataGrid_ImageSortChanged;
            this.JwDataGrid_Image.TrackingFilterEvent += TrackingJwDataGrid_ImageFiltering;


            // Each Text is the exact label the loader writes to SourceType, and each Value is one
            // of the raw codes behind that label. The loader also maps code 1 to the first label
            // and codes 4–8, 14 and 16 to the second.
            this.ColumnImageSource.FilterEnumSource = new List<MEnumFilterItem>
            {
                new MEnumFilterItem { Text = "网络图片", Value = 0 },
                new MEnumFilterItem { Text = "本地上传", Value = 3},
                new MEnumFilterItem { Text = "全部附件库上传扣费", Value = 9 },
                new MEnumFilterItem { Text = "营销闭环", Value = 10 },
                new MEnumFilterItem { Text = "回圈工具", Value = 11},
            };

            // param is the row's tag list and s carries the column's filter state; the delegate
            // returns true when the row passes. The matching depends on s.FilterItem.FilterSign,
            // checked against every tag name and every text in TextList.
            this.MTagsColumn.CustomFilterDelegate = (param, s) =>
            {
                var s1 = param as List<Materials.Image.Models.MTag>;

                // Temporary result of the last single comparison; every branch returns from inside
                // its loops, so this value is never read after them.
                var falg = false;
                //如果是等于的话,如果都不包含，则改为Exist
                if (s.FilterItem.FilterSign == EFilterSign.Equal)
                {
                    // Equal passes when the row has at least one tag and every tag name appears in
                    // TextList, while extra filter texts are allowed. Tags {A,B} with texts
                    // {A,B,C}: Except is empty, so the row passes. Tags {A,D}: Except leaves {D},
                    // so it fails. No tags: it fails.
                    if (s1.Count != 0)
                    {
                        if (s1.Select(p => p.TagName).ToList().Except(s.FilterItem.TextList).ToList().Count == 0)
                        {
                            //相等
                            return true;
                        }
                    }
                    return false;
                }
                //如果为不包含
                else if (s.FilterItem.FilterSign == EFilterSign.NotContain)
                {
                    // NotContain rejects the row on the first tag name that contains any filter
                    // text as a substring. Tag "夏季新品" with text "新品" fails. A row with no tags
                    // passes.
                    foreach (var item in s1)
                    {
                        foreach (var tip in s.FilterItem.TextList)
                        {
                            falg = item.TagName.Contains(tip);
                            if (falg)
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
                else if (s.FilterItem.FilterSign == EFilterSign.StartsWith || s.FilterItem.FilterSign == EFilterSign.EndsWith)
                {
                    // StartsWith and EndsWith pass on the first tag name that starts or ends with
                    // any filter text. A row with no tags fails.
                    foreach (var item in s1)
                    {
                        foreach (var tip in s.FilterItem.TextList)
                        {
                            if (s.FilterItem.FilterSign == EFilterSign.StartsWith)
                            {
                                falg = item.TagName.StartsWith(tip);
                            }
                            else
                            {
                                falg = item.TagName.EndsWith(tip);
                            }
                            if (falg)
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }
                else
                {
                    //如果其他都要全部包含
                    foreach (var item in s1)
                    {
                        foreach (var tip in s.FilterItem.TextList)
                        {
                            falg = item.TagName.Contains(tip);
                            if (falg)
                            {
                                return true;
                            }
                        }
                    }
                    // Reached only when no tag name contains any text. So every other sign passes
                    // on a single substring hit: tags {红色} with texts {红, 蓝} pass.
                    return false;
                }
            };

            // Orders rows by how many tags they carry, with a null MTags counting as zero and
            // equal counts returning 0. A row with 3 tags against one with none returns 1, so it
            // sorts after it in ascending order.
            this.MTagsColumn.CustomSortDelegate = (x, y) =>
            {
                var xcount = (x as MImageGridItem).MTags == null ? 0 : (x as MImageGridItem).MTags.Count;
                var ycount = (y as MImageGridItem).MTags == null ? 0 : (y as MImageGridItem).MTags.Count;
                if (xcount != ycount)
                {
                    return xcount > ycount ? 1 : -1;
                }
                return 0;
            };
        }

        #region 操作行为
        /// <summary>
        /// 素材编辑
        /// </summary>
        private void JwButton_EditImage_Click(object sender, RoutedEventArgs e)
        {
            // Works on the rows selected now. The submit handler reads the selection again from
            // the grid when the user confirms.
            var list = this.JwDataGrid_Image.GetSelectedDataList<MImageGridItem>();
            if (list.Count == 0)
            {
                JwMessageBox.Show("未选中任何数据");
                return;
            }

            var module = new ModuleNameBatch(200, list.Count, false, 2);

            // The renaming itself happens in PopupModule_ClickSubmit when the dialog is submitted;
            // this method only prepares the dialog and refreshes afterwards.
            module.ClickSubmit += PopupModule_ClickSubmit;

            // The target range is set twice, and Grid_Bribevik is collapsed twice, with identical
            // values. The second pass only reapplies the same state.
            module.SetTargetRangeItems(0, new List<JwComboBoxItem>
            {
                new JwComboBoxItem
                {
                    Content = "网盟图片库",
                    Tag = new KeyValueItem
                    {
                        Key = "123",
                        Value ="网盟图片库"
                    },
                }
            });
            module.Grid_Bribevik.Visibility = Visibility.Collapsed;
            module.JwTextBox_Name.Watermark = "用于大家查找素材时使用，可不填";
            module.SetTargetRangeItems(0, new List<JwComboBoxItem>
            {
                new JwComboBoxItem
                {
                    Content = "网盟图片库",
                    Tag = new KeyValueItem
                    {
                        Key = "123",
                        Value ="网盟图片库"
                    },
                }
            });
            module.Grid_Bribevik.Visibility = Visibility.Collapsed;
            module.JwLabel_BatchItem.Content = $"已选中{list.Count}个图片";
            //修改
            if (list.Count == 1)
            {
                module.JwPlanBox_EditType.ItemsText = "修改当前账户下面的素材";
                module.JwTextBox_Name.Text = list[0].Name;
            }
            else
            {
                module.JwPlanBox_EditType.ItemsText = "修改附件库中的素材";
            }

            // The title switches between single and batch wording, and the grid reloads only when
            // PopupShowDialog returns true.
            if (ShellWindow.PopupShowDialog(list.Count == 1 ? "修改素材区域" : "批量修改素材区域", module, Window.GetWindow(this)))
            {
                RefreshData();
            }
        }

        /// <summary>
        /// 修改图片名称
        /// </summary>
        private void Btn_LookJH_ClickItem(object sender, RoutedEventArgs e)
        {
            try
            {
                // The row comes from the button's Tag, so a button without an MImageGridItem there
                // does nothing.
                var btn = sender as JwButtonImage;
                if (btn == null)
                {
                    return;
                }
                var item = btn.Tag as MImageGridItem;
                if (item == null)
                {
                    return;
                }
                var module = new ModuleName();
                module.JwCheckBox_url.Visibility = Visibility.Collapsed;
                module.SetTipName("网盟图片库", 50, false);
                // Cuts the name from the last ".jpg" onward before showing it: "banner.jpg"
                // becomes "banner" and "a.jpg.jpg" becomes "a.jpg". Names with other extensions
                // are shown as they are. The cut is written into item.Name, the row's own value.
                if (item.Name.Contains(".jpg"))
                {
                    item.Name = item.Name.Remove(item.Name.LastIndexOf(".jpg"));
                }
                module.SetValue(item.Name);
                if (ShellWindow.PopupShowDialog("修改名称", module, Window.GetWindow(this)))
                {
                    // The typed name is stored on the row and sent as a single ImageEdit for this
                    // row's account and image id. The grid then reloads from the server.
                    item.Name = module.GetValue().Data;
                    QuaveNor.Baidu.Feed.Image.Edit(item.AccId, new QuaveNor.Baidu.Feed.Model.ImageEdit[]
                    {
                        new QuaveNor.Baidu.Feed.Model.ImageEdit
                        {
                            ImageName = item.Name,
                            ImageId = item.Id.ToString(),
                        }
                    });
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the dialog or the Edit call are only logged; the user sees no
                // message.
                LogHelper.Log.Error("修改图片", ex);
            }
        }

        /// <summary>
        /// popup弹窗
        /// </summary>
        /// <returns></returns>
        private IResult PopupModule_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup module)
        {
            var m = (ModuleNameBatch)module;
            var BatchItem = m.Result.Data;
            // list and setlist.ImageIts come from the same selection in the same order, so index i
            // pairs list[i] with ImageIts[i]. BatchItem.Items[i] is also read by that index.
            var list = this.JwDataGrid_Image.GetSelectedDataList<MImageGridItem>();
            IResult result = null;
            try
            {
                // Going by how the items are used below, Key holds the account id, Value holds the
                // image id and Tag holds the name, which is replaced by the new one.
                var setlist = new
                {
                    ImageIts = list.Select(o => new KeyValueItem(o.AccId, o.Id.ToString(), o.Name)).ToArray()
                };

                //每一条都需要判断
                var imageAllList = this.JwDataGrid_Image.ItemsSource;

                //从列表找出同名
                for (int i = 0; i < setlist.ImageIts.Length; i++)
                {
                    // Only entries whose Key parses to a positive long get a new name; others keep
                    // the current one. Type 2 runs a find-and-replace on the current name, so a
                    // pattern matching "旧" with ReplaceString "新" turns "旧图1" into "新图1". Any
                    // other Type takes the i-th typed name from Items.
                    if (MyConvert.ToLong(setlist.ImageIts[i].Key, 0) > 0)
                    {
                        setlist.ImageIts[i].Tag = BatchItem.Type == 2 ? Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.GetWordEditRegex(BatchItem.FindString, BatchItem.IsCaps).Replace(setlist.ImageIts[i].Tag.ToString(), BatchItem.ReplaceString) : BatchItem.Items[i];
                    }
                    // A single empty name stops the loop and fails the whole batch, so nothing is
                    // sent.
                    if (string.IsNullOrEmpty(setlist.ImageIts[i].Tag.ToString()))
                    {
                        result = new Result<string>().Fail(" 名称填写内容为空");
                        break;
                    }
                    else if (imageAllList.Exist(p => !((p as MImageGridItem).Id == list[i].Id && (p as MImageGridItem).AccId == list[i].AccId) && (p as MImageGridItem).Name.Equals(setlist.ImageIts[i].Tag.ToString())))
                    {
                        // Reached when another row in the whole grid source, from any loaded
                        // account, already has this name; the row itself is excluded by matching
                        // both Id and AccId. The message depends on mode and count: the third of
                        // five typed names clashing gives "第3个名称已存在，换一个名称".
                        if (BatchItem.Type == 2)
                        {
                            result = new Result<string>().Fail($"替换后存在重复的名称，替换失败");
                        }
                        else if (setlist.ImageIts.Length == 1)
                        {
                            result = new Result<string>().Fail($"名称已存在，换一个名称");
                        }
                        else
                        {
                            result = new Result<string>().Fail($"第{i + 1}个名称已存在，换一个名称");
                        }
                        break;
                    }
                }
                // Remote work starts only when every entry passed both checks; the first failure
                // leaves result set and nothing is sent.
                if (result == null)
                {
                    // Flow receives a factory for the groups, a function that turns one group into
                    // progress items, and a title. Here a single group holds all entries, and
                    // Flow's result goes back to the popup.
                    result = Extensions.Flow(() => new List<QuaveNor.Ellanix.SelectedIndex<Prilarix.Common.KeyValueItem>>
                    {
                        new QuaveNor.Ellanix.SelectedIndex<Prilarix.Common.KeyValueItem>(10,-1, new List<Prilarix.Common.KeyValueItem>(setlist.ImageIts))
                    }, item =>
                    {
                        var progressList = new List<Prilarix.Common.IProgress>();
                        // Groups the edits by account id, each item holding the image id and the
                        // new name. Entries from accounts 5, 5 and 7 give {5: two items, 7: one
                        // item}. A Key that does not parse lands under 0.
                        var imgDir = new Dictionary<long, List<KeyValueItem>>();
                        foreach (var img in item.keys)
                        {
                            if (imgDir.TryGetValue(MyConvert.ToLong(img.Key, 0), out var lst1))
                            {
                                lst1.Add(new KeyValueItem { Key = img.Value, Value = img.Tag.ToString() });
                            }
                            else
                            {
                                imgDir.Add(MyConvert.ToLong(img.Key, 0), new List<KeyValueItem>
                                {
                                    new KeyValueItem
                                    {
                                        Key=img.Value,
                                        Value=img.Tag.ToString()
                                    }
                                });
                            }
                        }

                        foreach (var image in imgDir)
                        {
                            // Each account's edits are split into chunks of at most 10, with one
                            // Progress and one Edit call per chunk. 23 images of one account give
                            // chunks of 10, 10 and 3.
                            foreach (var lists in ListSplitHelper<KeyValueItem>.SplitByCount(image.Value, 10))
                            {
                                var progress = new Prilarix.Common.Progress();
                                progress.StartRunFunction = (Prilarix.Common.Progress task, Prilarix.Common.IProgress parent) =>
                                 {
                                     // Log row columns are the platform description, the account
                                     // id and an empty slot. The Edit error's code and message are
                                     // appended on failure.
                                     var writeLog = new string[] { EPlatform.百度.ToDesc(), image.Key.ToString(), string.Empty };
                                     var editList = lists.Select(o => new ImageEdit
                                     {
                                         ImageId = MyConvert.ToLong(o.Key, 0).ToString(),
                                         ImageName = o.Value
                                     }).ToList();
                                     var edit = QuaveNor.Baidu.Feed.Image.Edit(image.Key, editList.ToArray());
                                     // A failed Edit is only written to this chunk's log. The
                                     // chunk still reports 成功, so the other chunks keep running.
                                     if (edit.Status != SDK.EStatus.成功)
                                     {
                                         progress.WriteLog(new string[] { writeLog[0], writeLog[1], writeLog[2], edit.Code.ToString(), edit.Message.ToString() });
                                     }
                                     return Prilarix.Common.ProgressState.成功;
                                 };
                                progressList.Add(progress);
                            }
                        }
                        return progressList;
                    }, Extensions.ProgressGroupTitle.修改);
                }
            }
            catch (Exception ex)
            {
                // Any exception during checking or setup is logged and turned into a failure
                // result built from the popup's own Result.
                LogHelper.Log.Error("批量素材区域修改", ex);
                result = m.Result.Fail("批量修改失败，请稍后重试");
            }
            return result;
        }
        #endregion

        #region DataGrid事件
        /// <summary>
        /// 加载图片列表
        /// </summary>
        private MImageGridItem[] JwDataGrid_Image_LoadDataSource()
        {
            // Returns null only while SelectTreeItems is null; an empty selection yields an empty
            // array.
            if (this.SelectTreeItems == null)
            {
                return null;
            }
            List<MImageGridItem> images = new List<MImageGridItem>();
            foreach (var _TreeItem in this.SelectTreeItems)
            {
                // Makes one ImageListFile call per selected account with an empty id list.
                // Accounts whose call fails, returns null or returns no images add no rows.
                var accnt = QuaveNor.Baidu.Feed.Image.ImageListFile(_TreeItem.accId, new List<long> { });
                if (accnt != null && accnt.Status == SDK.EStatus.成功 && accnt.Datas != null && accnt.Datas.Length > 0)
                {
                    //获取图片标签
                    var imgtags = TagCacheHelper.GetTagValues(2);
                    // Find returns null when the account is not in AccountList, and the name is
                    // then left null.
                    var _Name = AppConfig.AccountList.Find(c => c.Aid == _TreeItem.accId)?.AName;
                    // Within an account the newest ModTime comes first. Accounts are appended in
                    // SelectTreeItems order.
                    foreach (var _ImageItem in accnt.Datas.OrderByDescending(p => p.ModTime))
                    {
                        var itemImage = new MImageGridItem();
                        itemImage.AccId = _TreeItem.accId;
                        itemImage.AccName = _Name;
                        // An image id that does not parse becomes 0.
                        itemImage.Id = MyConvert.ToLong(_ImageItem.ImageId, 0);
                        // A null name becomes empty, because later code calls Name.Contains and
                        // Name.Equals on these rows.
                        itemImage.Name = _ImageItem.ImageName == null ? string.Empty : _ImageItem.ImageName;
                        // Width 640 and height 480 give "640×480".
                        itemImage.WidthHeight = string.Format("{0}×{1}", _ImageItem.Width, _ImageItem.Height);
                        itemImage.FilePath = _ImageItem.FullFile;
                        //设置显示的图片来源
                        if (_ImageItem.SourceType == 0 || _ImageItem.SourceType == 1)//网络图片
                        {
                            itemImage.SourceType = "网络图片";
                        }
                        else if (_ImageItem.SourceType == 3 || _ImageItem.SourceType == 4 || _ImageItem.SourceType == 5 || _ImageItem.SourceType == 6 || _ImageItem.SourceType == 7 || _ImageItem.SourceType == 8 || _ImageItem.SourceType == 14 || _ImageItem.SourceType == 16)//本地上传
                        {
                            itemImage.SourceType = "本地上传";
                        }
                        else if (_ImageItem.SourceType == 9)//批量上传
                        {
                            itemImage.SourceType = "全部附件库上传扣费";
                        }
                        else if (_ImageItem.SourceType == 10)//营销闭环
                        {
                            itemImage.SourceType = "营销闭环";
                        }
                        else if (_ImageItem.SourceType == 11)//回圈
                        {
                            itemImage.SourceType = "回圈工具";
                        }
                        else
                        {
                            itemImage.SourceType = string.Empty;
                        }

                        itemImage.sourceTypeId = _ImageItem.SourceType;
                        //查询图片标签
                        if (imgtags.ContainsKey(MyConvert.ToLong(_ImageItem.ImageId, 0)))
                        {
                            // Keeps the cached tags whose TagId is in this image's tag-id set and
                            // copies each one's id, color and name into an MTag for the tag
                            // column.
                            var tags = TagCacheHelper.GetTags(0).FindAll(p => imgtags[MyConvert.ToLong(_ImageItem.ImageId, 0)].Contains(p.TagId));
                            var imgTags = new List<Materials.Image.Models.MTag>();
                            foreach (var tag in tags)
                            {
                                imgTags.Add(new Materials.Image.Models.MTag
                                {
                                    TagId = tag.TagId,
                                    TagColor = tag.TagColor,
                                    TagName = tag.TagName,
                                });
                            }
                            itemImage.MTags = imgTags;
                        }
                        images.Add(itemImage);
                    }
                }

            }
            return images.ToArray();
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            this.JwDataGrid_Image.ToRefreshData();
        }
        /// <summary>
        /// 根据ids的都有哪些标签
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public HashSet<long> GetImageTag(long[] ids)
        {
            // The HashSet drops repeats, so a tag shared by several of the ids is returned once.
            HashSet<long> arr = new HashSet<long>();
            var cmd = EllaNix.TagValue.Select(EllaNix.TagValue.TagId);
            // The condition is built with the query library's overloaded == and & operators:
            // CTagValue against the given ids, combined with TagType 2.
            cmd.WhereBuilder = EllaNix.TagValue.CTagValue == ids & EllaNix.TagValue.TagType == 2;
            var data = cmd.ExecuteDataReader(EllaNix.GetDBIndex()).Read();
            foreach (var item in data)
            {
                arr.Add((long)item[EllaNix.TagValue.TagId]);
            }
            return arr;
        }
        /// <summary>
        /// 列表筛选
        /// </summary>
        private void TrackingJwDataGrid_ImageFiltering(object param)
        {
            try
            {
                // When param is null or not a grid column, nothing is tracked.
                var column = param as ExGridDataColumn;
                if (column == null)
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.列表操作, 2002001, "筛选【" + column.ColumnName + "】", Prilarix.SDKV3.Ellanix.New.Ver.New_105121.Function);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("图片列表筛选", ex);
            }
        }
        /// <summary>
        /// 列表排序
        /// </summary>
        private void TrackingJwDataGrid_ImageSortChanged(object param)
        {
            try
            {
                // When param is not a JwDataGridColumnSort, the tracked text is "排序【】".
                var sortName = string.Empty;
                var sort = param as JwDataGridColumnSort;
                if (sort != null)
                {
                    sortName = sort.ColumnSortName;
                }
                TrackingManager.ClickAsync(ETrackCode.列表操作, 2003001, "排序【" + sortName + "】", Prilarix.SDKV3.Ellanix.New.Ver.New_105121.Function);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("图片列表排序", ex);
            }
        }
        /// <summary>
        /// 列表搜索
        /// </summary>
        private void TrackingJwDataGrid_ImageTextSearch(object param)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.列表操作, 2001001, "文本搜索", Prilarix.SDKV3.Ellanix.New.Ver.New_105121.Function);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("图片列表搜索", ex);
            }
        }
        #endregion

        #region 附件库上传按钮
        /// <summary>
        /// 附件库上传按钮
        /// </summary>
        private void JwButton_Add_Click(object sender, RoutedEventArgs e)
        {
            // Tracking is sent before the dialog opens, and the grid reloads after it closes
            // whatever the dialog's result.
            TrackingManager.ClickAsync(ETrackCode.上传素材, 1015000, "附件库上传按钮", Prilarix.SDKV3.Ellanix.New.Ver.New_105121.Function);
            var module = new UploadImageToAcc();
            ShellWindow.PopupShowDialog("报入图片到附件库", module, Window.GetWindow(this));
            RefreshData();
        }
        /// <summary>
        /// 上传图片到附件库
        /// </summary>
        private void JwButtonBoxItem_UploadLibrary_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Unlike the button above, this dialog is not followed by a reload.
                var module = new UploadImageToLibrary();
                ShellWindow.PopupShowDialog("报入图片到附件库", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("附件库上传图片失败", ex);
            }
        }
        #endregion

        #region 批量修改标签
        /// <summary>
        /// 批量修改标签
        /// </summary>
        private void btn_Tag_Click(object sender, RoutedEventArgs e)
        {
            // With nothing selected, the dialog is not opened. After the dialog closes, the grid
            // reloads whatever the outcome.
            if (this.JwDataGrid_Image.GetSelectedDataList<MImageGridItem>().Count == 0)
            {
                JwMessageBox.Show("未选中任何数据");
                return;
            }
            var module = new ModuleSetTags();
            module.ClickSubmit += module_ClickSubmitTag;
            module.SetGroupType(EGroupType.Image);
            ShellWindow.PopupShowDialog("选择标签", module, Window.GetWindow(this));
            RefreshData();
        }
        IResult module_ClickSubmitTag(UserControlPopup.ButtonType type, UserControlPopup module)
        {
            // itemAdd carries the chosen mode (eTagAddType) and the tags to add (tagDatas); the
            // rows are read again from the grid selection.
            var m = (ModuleSetTags)module;
            var itemAdd = m.Result.Data;
            var imageList = this.JwDataGrid_Image.GetSelectedDataList<MImageGridItem>();

            //按账户分组
            var accIds = new HashSet<long>();
            foreach (var image in imageList)
            {
                accIds.Add(image.AccId);
            }
            var selectedIndices = accIds.Select(accId => new QuaveNor.Ellanix.SelectedIndex<MImageGridItem>(9, accId, imageList.FindAll(p => p.AccId == accId).ToList())).ToList();

            var result = Extensions.Flow(() => selectedIndices, item =>
            {
                var progressList = new List<Prilarix.Common.IProgress>();
                // Each account's rows are split into chunks of at most 1000, with one Progress per
                // chunk.
                foreach (var its in ListSplitHelper<MImageGridItem>.SplitByCount(item.keys.ToList(), 1000))
                {
                    var sp = new Prilarix.Common.Progress();

                    sp.StartRunFunction = (p, parent) =>
                     {
                         // Collects every tag currently on any image in the chunk, so Replace
                         // clears all of them. Images A{1,2} and B{2,3} give tags {1,2,3}, leading
                         // to three delete calls, each listing both A and B.
                         var tagIds = new HashSet<long>();
                         var imageIds = new HashSet<long>();
                         foreach (var image in its)
                         {
                             if (image.MTags != null)
                             {
                                 foreach (var tag in image.MTags)
                                 {
                                     tagIds.Add(tag.TagId);
                                 }
                             }
                             imageIds.Add(image.Id);
                         }

                         //替换时先删除原有标签
                         if (itemAdd.eTagAddType == ETagAddType.替换)
                         {
                             foreach (var tagId in tagIds)
                             {
                                 // TagValueDel runs only after DeleteTagValue reports 请求成功. On
                                 // failure the error is logged, the second call is skipped and the
                                 // loop moves on to the next tag.
                                 var tagDel = QuaveNor.Ellanix.V4.TagValue.DeleteTagValue(new QuaveNor.Ellanix.V4.TagValue.DeleteModel
                                 {
                                     TagId = tagId,
                                     TagType = ETagType.衍生创意,
                                     TagValues = imageIds.Select(o => o.ToString()).ToArray(),
                                 });
                                 if (tagDel.Status != ResutStatus.请求成功)
                                 {
                                     sp.WriteLog(new string[] { EPlatform.百度.ToDesc(), string.Empty, string.Empty,
                                         tagDel.Header.Code.ToString(), tagDel.Header.Msg });
                                 }
                                 else
                                 {
                                     QuaveNor.Ellanix.V4.TagValue.TagValueDel(new QuaveNor.Ellanix.V4.TagValue.DeleteModel[]
                                     {
                                         new QuaveNor.Ellanix.V4.TagValue.DeleteModel
                                         {
                                             TagId = tagId,
                                             TagType = ETagType.衍生创意,
                                             TagValues = imageIds.Select(o => o.ToString()).ToArray(),
                                         }
                                     });
                                 }
                             }
                         }

                         // When no tags were chosen, nothing is added. Replace with an empty
                         // choice therefore only removes tags.
                         if (itemAdd.tagDatas != null && itemAdd.tagDatas.Any())
                         {
                             // Builds one entry per tag and image pair, all sent in one
                             // AddTagValue call: 2 tags and 3 images give 6 entries. TagValueAdd
                             // follows only on success.
                             var list = new List<TagValueType>();

                             foreach (var tagData in itemAdd.tagDatas)
                             {
                                 foreach (var image in its)
                                 {
                                     list.Add(new TagValueType
                                     {
                                         TagGroupId = tagData.TagGroupId,
                                         TagId = tagData.TagId,
                                         TagName = tagData.TagName,
                                         TagType = ETagType.衍生创意,
                                         PlatformId = (int)EPlatform.百度,
                                         AccountKey = image.AccId.ToString(),
                                         TagValue = image.Id.ToString(),
                                     });
                                 }
                             }
                             var tagAdd = QuaveNor.Ellanix.V4.TagValue.AddTagValue(list.ToArray());
                             if (tagAdd.Status != ResutStatus.请求成功)
                             {
                                 sp.WriteLog(new string[] { EPlatform.百度.ToDesc(), string.Empty, string.Empty,
                                     tagAdd.Header.Code.ToString(), tagAdd.Header.Msg });
                             }
                             else
                             {
                                 QuaveNor.Ellanix.V4.TagValue.TagValueAdd(list.ToArray());
                             }

                         }
                         // The chunk reports 成功 even after logged failures, so the rest of the
                         // flow continues.
                         return Prilarix.Common.ProgressState.成功;
                     };

                    progressList.Add(sp);
                }
                return progressList;
            }, Extensions.ProgressGroupTitle.修改);
            return result;
        }
        /// <summary>
        /// 删除单个标签
        /// </summary>
        private void Btn_RemoveTag_Click(object sender, RoutedEventArgs e)
        {
            // Uses the row whose × was clicked. If no such row is found, nothing is removed.
            var item = Prilarix.Baidu.Client.Controls.Utils.FindVisualDataContext<MImageGridItem>(sender as DependencyObject);
            // Uses the row whose × was clicked. If no such row is found, nothing is removed.
            if (item == null)
            {
                return;
            }
            // The button's Tag holds the tag id; a value that does not parse becomes 0.
            var tagId = MyConvert.ToLong((sender as Button).Tag, 0);
            var model = new QuaveNor.Ellanix.V4.TagValue.DeleteModel
            {
                TagId = tagId,
                TagType = ETagType.衍生创意,
                TagValues = new string[] { item.Id.ToString() },
            };
            // The second call runs only when the first succeeds, and the grid reloads in both
            // cases.
            if (QuaveNor.Ellanix.V4.TagValue.DeleteTagValue(model).Status == ResutStatus.请求成功)
            {
                QuaveNor.Ellanix.V4.TagValue.TagValueDel(new QuaveNor.Ellanix.V4.TagValue.DeleteModel[]
                {
                    new QuaveNor.Ellanix.V4.TagValue.DeleteModel
                    {
                        TagId = tagId,
                        TagType = ETagType.衍生创意,
                        TagValues = new string[] { item.Id.ToString() },
                    }
                });
            }
            RefreshData();
        }
        #endregion

        #region 删除按钮
        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //删除日志
                TrackingManager.ClickAsync(ETrackCode.上传素材, 1008000, "附件库删除", Prilarix.SDKV3.Ellanix.New.Ver.New_105121.Function);
                //按钮加载状态
                this.JwButton_Delete.IsLoading = true;
                ThreadPoolHelper.Work(() =>
                {
                    var state = false;
                    foreach (var item in this.JwDataGrid_Image.GetSelectedDataFlow<MImageGridItem>())
                    {
                        // One Delete call per selected image, with results not inspected. state
                        // turns true once at least one row was enumerated.
                        QuaveNor.Baidu.Feed.Image.Delete(item.AccId, new long[] { item.Id });
                        state = true;
                    }
                    //删除日志
                    TrackingManager.ClickAsync(ETrackCode.上传素材, 1008001, "附件库成功删除", Prilarix.SDKV3.Ellanix.New.Ver.New_105121.Function);

                    // The grid reloads only if some row was selected, but the button is reset
                    // either way.
                    if (state)
                    {
                        RefreshData();
                    }
                    InvokeHelper.Invoke(() =>
                    {
                        this.JwButton_Delete.IsLoading = false;
                    }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
                }, string.Empty);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("图片删除", ex);
            }
        }
        #endregion

        #region 下载
        private void JwButton_Download_Click(object sender, RoutedEventArgs e)
        {
            // The account picker is offered every account in the tree selection, as strings.
            var accIds = new List<string>();
            foreach (var item in SelectTreeItems)
            {
                accIds.Add(item.accId.ToString());
            }
            var module = new ModuleSelectAccount();
            module.SetAccList(accIds);
            module.SetTitle("选择下载账户");
            module.SetDesc("请选择需要下载图片素材的账户");
            ShellWindow.PopupShowDialog("下载图片素材", module, Window.GetWindow(this));
            // Goes on only when the picker succeeded with at least one account. Each item is cast
            // to AccItem, and its Aid becomes the id passed on.
            if (module.Result.State == ResultState.成功 && module.Result.Data != null && module.Result.Data.Count > 0)
            {
                var ids = new List<long>();
                foreach (QuaveNor.Ellanix.Account.AccItem acc in module.Result.Data)
                {
                    ids.Add(acc.Aid);
                }
                DownMaterial(ids);
            }
        }

        private void DownMaterial(List<long> imgAllIds)
        {
            try
            {
                this.JwButton_Download.IsLoading = true;
                this.JwButton_Download.Content = "文件下载中";
                // The group starts empty and is handed to DownloadImage along with the account
                // ids. Both callbacks are attached before RunAsync so no notice is missed.
                Prilarix.Common.ProgressGroup pm = new Prilarix.Common.ProgressGroup("下载", Array.Empty<Prilarix.Common.IProgress>());
                pm.ProgressCallback += Sp_ProgressCallback;
                pm.CompleteCallback += Sp_CompleteCallback;
                QuaveNor.Baidu.Feed.Download.DownloadImage(imgAllIds.ToArray(), pm);
                pm.RunAsync();
            }
            catch (Exception ex) { LogHelper.Log.Error("下载图片异常", ex); }
        }
        private void Sp_CompleteCallback(Prilarix.Common.ProgressNotice progress)
        {
            try
            {
                // Waits 1.5 s on the thread raising the callback, then shows "文件素材下载" and reloads
                // the grid. After another 0.5 s it restores "下载" and clears the busy state.
                System.Threading.Thread.Sleep(1500);
                InvokeHelper.Invoke(() =>
                {
                    this.JwButton_Download.Content = "文件素材下载";
                    RefreshData();
                }, this, true, System.Windows.Threading.DispatcherPriority.Normal);
                System.Threading.Thread.Sleep(500);
                InvokeHelper.Invoke(() =>
                {
                    this.JwButton_Download.Content = "下载";

                    this.JwButton_Download.IsLoading = false;
                }, this, true, System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception ex) { LogHelper.Log.Error("主页图片异常", ex); }
        }

        private void Sp_ProgressCallback(Prilarix.Common.ProgressNotice progress)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    // Shows the current value on the button, for example "下载中 45" when
                    // ProgressValue is 45.
                    this.JwButton_Download.Content = string.Format("下载中 {0}", progress.ProgressValue);
                }, this, true, System.Windows.Threading.DispatcherPriority.Normal);
            }
            catch (Exception ex) { LogHelper.Log.Error("素材下载异常", ex); }
        }
        /// <summary>
        /// 图片下载完成后调用
        /// </summary>
        private void ImageDownCallbackEvent(Prilarix.Common.IProgress progress = null)
        {
            try
            {
                // Called by DownMaterialPool for every added progress. Null progresses and keys
                // without the image prefix are ignored.
                if (progress != null)
                {
                    if (progress.Key.StartsWith(downMaterialKey))
                    {
                        // Each matching progress gets its own handler, so every image download
                        // that completes triggers one reload.
                        progress.CompleteCallback += Progress_CompleteCallback;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("图片广告位", ex);
            }
        }
        private void Progress_CompleteCallback(Prilarix.Common.ProgressNotice progress)
        {
            RefreshData();
        }
        #endregion
    }
}
