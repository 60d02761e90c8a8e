/*
 * Shows the video materials of the accounts picked in the tree (SelectTreeItems) in a grid, and
 * runs tagging, sharing, downloading, uploading and deleting on the selected rows. The constructor
 * installs a LoadDataSource delegate, and RefreshData re-runs it through the grid after each
 * action to rebuild every row from the remote video lists and the tag map. The batch actions group
 * the selected rows by account into SelectedIndex items, split each group into chunks, and wrap
 * each chunk in a Progress whose StartRunFunction makes the remote calls and logs failures.
 * ProgressHelper.InvokeForeach then runs these Progress objects. Downloads report back through
 * ProgressGroup callbacks, and through the shared download pool, whose progresses are matched by
 * the _Key prefix.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.Materials.Video.Models;
using Prilarix.Baidu.Feed.Client.Controls.Modules;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.ExControl;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;
// The tag calls answer the V4 result.
using ResutStatus = QuaveNor.Ellanix.V4.ResutStatus;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // The screen's results are the client's (ResultState); its file calls are the common FileHelper's.
    using IResultState = Prilarix.Baidu.Feed.Client.Controls.ResultState;
    using FileHelper = Prilarix.Common.FileHelper;

    /// <summary>
    /// VideoControl.xaml 的交互逻辑
    /// </summary>
    public partial class VideoControl : MainControlContent
    {
        /// <summary>
        /// Prefix for the download pool's progress keys; DownMaterialPool_Event only reacts to
        /// progresses whose Key starts with this value.
        /// </summary>
        private static string _Key = SDKTools.GetProgressKey(EPlatform.BaiduFeed, EProgressKeyFlag.Material, 0);
        #region 加载 

        public VideoControl()
        {
            // Registers this instance as the shared VideoControl in ControlManager; constructing a
            // second instance replaces the first there.
            Client.Common.ControlManager.VideoControl = this;
            //构造函数中不可以进行耗时操作
            SelectTreeItems = new List<MLeftTreeFilter>();
            // The grid, buttons and columns used below are XAML fields, so they are only set after
            // InitializeComponent has run.
            InitializeComponent();

            // Lets downloads started anywhere through the pool refresh this grid when they
            // complete, not only those started by the Download button here.
            AppConfig.DownMaterialPool.AddCallbackEvent += DownMaterialPool_Event;

            JwDataGrid_Video.SearchUnique = "MenuVideo" + 304.ToString();

            // The grid calls this on each ToRefreshData. It returns null when SelectTreeItems is
            // null, otherwise an array that may be empty. Accounts whose list call does not
            // succeed or returns no videos add no rows and show no message.
            JwDataGrid_Video.LoadDataSource = () =>
            {
                if (SelectTreeItems == null)
                {
                    return default;
                }
                List<MVideoGridItem> items = new List<MVideoGridItem>();
                foreach (var _TreeItem in SelectTreeItems)
                {
                    // One remote list call per selected tree item, so the grid's load time grows
                    // with the number of selected accounts.
                    ReturnArray<QuaveNor.Baidu.Feed.Model.VideoFileInfo> _FileList = QuaveNor.Baidu.Feed.Video.VideoList(_TreeItem.accId, QuaveNor.Feed.Baidu.EGetMaterialColumnType.id, null);
                    if (_FileList != null && _FileList.Status == EStatus.Success && _FileList.Datas != null && _FileList.Datas.Length > 0)
                    {
                        // Maps a video id to the tag ids attached to it. It is read again for each
                        // account that has videos, so tags changed between accounts show up in
                        // later rows.
                        Dictionary<long, List<long>> imgtags = TagHelper.GetTagValueMap(3);
                        // Null when the account is not in AppConfig.AccountList; the row then
                        // shows no account name.
                        string _AccName = AppConfig.AccountList.Find((c) => c.Aid == _TreeItem.accId)?.AName;
                        // Newest modification first; this is the row order before the user sorts a
                        // column.
                        var allDatas = _FileList.Datas.OrderByDescending(c => c.ModTime);
                        foreach (var _VideoItem in allDatas)
                        {

                            MVideoGridItem _video = new MVideoGridItem();
                            _video.AccId = _TreeItem.accId;
                            _video.AccName = _AccName;
                            _video.Id = _VideoItem.VideoId;
                            _video.Video = _VideoItem.ThumbnailImagePath;
                            _video.Name = _VideoItem.Name;
                            _video.Format = _VideoItem.VideoFormat.ToDesc();
                            _video.WidthHeight = $"{_VideoItem.Width}x{_VideoItem.Height}";
                            // A locally downloaded copy takes priority, so double-click and the
                            // open commands use the local file when it exists and the remote Url
                            // otherwise.
                            _video.Uri = _VideoItem.IsLocalExist ? _VideoItem.FullFile : _VideoItem.Url;
                            // The double-click command gets the row as its parameter and ignores
                            // anything that is not a MVideoGridItem; CanExecute always returns
                            // true.
                            _video.MouseDoubleClickCommand = new DelegateCommand(
                                (param) =>
                                {
                                    if (param == null) return;
                                    var item = param as MVideoGridItem;
                                    if (item == null) return;
                                    FileHelper.ProcessStart(item.Uri);
                                }, (param) =>
                                {
                                    return true;
                                });
                            // Videos missing from the map leave MTags unset; the tag sort below
                            // counts a null list as zero tags.
                            if (imgtags.ContainsKey(_VideoItem.VideoId))
                            {
                                // Keeps only the tag definitions whose ids are attached to this
                                // video, so tag ids without a definition are dropped and MTags can
                                // be shorter than the map's list.
                                var tagTypes = TagHelper.GetTagTypes(0).FindAll(t => imgtags[_VideoItem.VideoId].Contains(t.TagId));
                                List<Materials.Video.Models.MTag> tagList = new List<Materials.Video.Models.MTag>();
                                foreach (var tagType in tagTypes)
                                {
                                    tagList.Add(new Materials.Video.Models.MTag() { TagId = tagType.TagId, TagColor = tagType.TagColor, TagName = tagType.TagName });
                                }
                                _video.MTags = tagList;
                            }

                            items.Add(_video);
                        }
                    }
                }
                return items.ToArray();
            };
            JwButton_Download.Click += JwButton_Download_Click;
            JwButton_AddToAcc.Click += JwButton_AddToAcc_Click;
            JwButton_AddToLibrary.Click += JwButton_AddToLibrary_Click;
            JwButton_Delete.Click += JwButton_Delete_Click;

            JwDataGrid_Video.TrackingTextSearchEvent += JwDataGrid_Video_TrackingTextSearchEvent;
            JwDataGrid_Video.TrackingSortChangedEvent += JwDataGrid_Video_TrackingSortChangedEvent;
            JwDataGrid_Video.TrackingFilterEvent += JwDataGrid_Video_TrackingFilterEvent;

            JwButton_Share.Click += JwButton_Share_Click;
            JwButton_TagSet.Click += JwButton_TagSet_Click;

            // The format column's filter offers exactly two choices, MP4 and FLV, each keyed by
            // its enum value as a long.
            var enumFilterItems = new List<MEnumFilterItem>();
            enumFilterItems.Add(new MEnumFilterItem() { Text = EVideoFormat.MP4.ToDesc(), Value = (long)EVideoFormat.MP4 });
            enumFilterItems.Add(new MEnumFilterItem() { Text = EVideoFormat.FLV.ToDesc(), Value = (long)EVideoFormat.FLV });

            Column_VideoType.FilterEnumSource = enumFilterItems;

            // Filter for the tag column: param is the row's MTags list and s carries the chosen
            // sign and texts. Each branch below returns whether the row is kept.
            grid_tag.CustomFilterDelegate = (param, s) =>
            {
                List<Materials.Video.Models.MTag> listTag = param as List<Materials.Video.Models.MTag>;
                bool result = false;
                if (s.FilterItem.FilterSign == EFilterSign.NotContain)
                {
                    // Passes only when the row has at least one tag and every tag name equals one
                    // of the texts exactly. For example, tags {A,B} with texts {A,B,C} leave
                    // nothing after Except and pass; tags {A,D} leave D and fail; no tags fails.
                    if (listTag.Count != 0 && listTag.Select(c => c.TagName).ToList().Except(s.FilterItem.TextList).ToList().Count == 0)
                    {
                        return true;
                    }
                    return false;
                }
                else if (s.FilterItem.FilterSign == EFilterSign.Not)
                {
                    //不含-项不同
                    foreach (var item in listTag)
                    {
                        // The row is rejected as soon as any tag name contains any filter text as
                        // a substring. A row with no tags, or with no such match, passes.
                        foreach (var text in s.FilterItem.TextList)
                        {
                            result = item.TagName.Contains(text);//包含
                            if (result)
                            {
                                return false;//不含
                            }
                        }
                    }
                    return true;
                }
                else if (s.FilterItem.FilterSign == EFilterSign.NotStartsWith || s.FilterItem.FilterSign == EFilterSign.NotEndsWith)
                {
                    // Returns true as soon as one tag name starts with one of the texts
                    // (NotStartsWith) or ends with one of them (NotEndsWith); rows without tags or
                    // without a match return false.
                    foreach (var item in listTag)
                    {
                        foreach (var text in s.FilterItem.TextList)
                        {
                            if (s.FilterItem.FilterSign == EFilterSign.NotStartsWith)
                            {
                                result = item.TagName.StartsWith(text);
                            }
                            else
                            {
                                result = item.TagName.EndsWith(text);
                            }
                            if (result)
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }
                // Every other sign ends here: the row passes when any tag name contains any text
                // as a substring, e.g. tag "PromoA" with text "Promo".
                foreach (var item in listTag)
                {
                    foreach (var text in s.FilterItem.TextList)
                    {
                        result = item.TagName.Contains(text);//包含
                        if (result)
                        {
                            return true;
                        }
                    }
                }
                return false;
            };
            // Orders rows by how many tags they carry, with a null list counting as 0. For
            // example, 3 tags against 1 returns 1, so x comes after y in ascending order; equal
            // counts return 0 and leave their order to the grid.
            grid_tag.CustomSortDelegate = (x, y) =>
            {
                int tagX = (x as MVideoGridItem).MTags?.Count ?? 0;
                int tagY = (y as MVideoGridItem).MTags?.Count ?? 0;
                if (tagX != tagY)
                {
                    return tagX > tagY ? 1 : -1;
                }
                return 0;
            };

        }

        /// <summary>
        /// Runs for every progress added to the download pool. Only matching keys get a completion
        /// callback that reloads the grid. Errors are logged, not rethrown, so the pool's event is
        /// not interrupted.
        /// </summary>
        private void DownMaterialPool_Event(IProgress progress = null)
        {
            try
            {
                if (progress != null && progress.Key.StartsWith(_Key))
                {
                    progress.CompleteCallback += (c) =>
                    {
                        RefreshData();
                    };
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("DownMaterialPool_Event", ex);
            }
        }

        private void JwButton_TagSet_Click(object sender, RoutedEventArgs e)
        {
            // Without a selection it shows a message and opens no dialog. The grid reloads only
            // when the dialog reports success, after DownSubmitTags has run as its submit handler.
            var result = JwDataGrid_Video.GetSelectedDataList<MVideoGridItem>();
            if (result.Count == 0)
            {
                JwMessageBox.Show("请选择数据");
                return;
            }
            ModuleSetTags module = new ModuleSetTags();
            module.ClickSubmit += DownSubmitTags;
            module.SetGroupType(EGroupType.Video);
            if (ShellWindow.PopupShowDialog("设置标签", module, Window.GetWindow(this)))
            {
                RefreshData();
            }
        }

        private IResult DownSubmitTags(UserControlPopup.ButtonType type, UserControlPopup popup)
        {
            // Runs as the tag dialog's submit handler. It reads the grid selection again at submit
            // time, so the rows are those selected when the user confirms.
            var module = (ModuleSetTags)popup;
            TagRetrunSelectData itemAdd = module.Result.Data;
            List<MVideoGridItem> ImageList = JwDataGrid_Video.GetSelectedDataList<MVideoGridItem>();
            // The HashSet gives each account one SelectedIndex. For example, rows from accounts 7,
            // 7 and 9 become two entries: 7 with two rows and 9 with one.
            HashSet<long> accIds = new HashSet<long>();
            foreach (var item in ImageList)
            {
                accIds.Add(item.AccId);
            }
            List<QuaveNor.Ellanix.V4.SelectedIndex<MVideoGridItem>> selectedIndices = new List<QuaveNor.Ellanix.V4.SelectedIndex<MVideoGridItem>>();
            foreach (var index in accIds.Select(id => new QuaveNor.Ellanix.V4.SelectedIndex<MVideoGridItem>((int)EPlatform.BaiduFeed, id, ImageList.FindAll(p => p.AccId == id).ToList())).ToList())
            {
                selectedIndices.Add(index);
            }
            IResult result = ProgressHelper.InvokeForeach(() => selectedIndices,
          (item) =>
          {
              List<IProgress> list = new List<IProgress>();
              // Each account's rows are cut into chunks of at most 1000, e.g. 2500 videos give
              // chunks of 1000, 1000 and 500, and each chunk becomes its own Progress.
              foreach (var videoList in ListSplitHelper<MVideoGridItem>.SplitByCount(item.keys, 1000))
              {
                  var sp = new Prilarix.Common.Progress();
                  sp.StartRunFunction = (p, parent) =>
                  {
                      // Collects every tag currently shown on the chunk's rows, as loaded into the
                      // grid; this set is used only in Replace mode.
                      HashSet<long> tagIds = new HashSet<long>();
                      HashSet<long> videoIds = new HashSet<long>();
                      foreach (var video in videoList)
                      {
                          if (video.MTags != null)
                          {
                              foreach (var tag in video.MTags)
                              {
                                  tagIds.Add(tag.TagId);
                              }
                          }
                          videoIds.Add(video.Id);
                      }

                      // Replace first removes each existing tag from all videos in the chunk in
                      // one call per tag. The local TagValueDel runs only after the remote delete
                      // returns Ok, so a failed delete is logged and the local record kept.
                      if (itemAdd.eTagAddType == ETagAddType.Replace)
                      {
                          foreach (var tagId in tagIds)
                          {
                              var delResult = QuaveNor.Ellanix.V4.TagValue.DeleteTagValue(new QuaveNor.Ellanix.V4.TagValue.DeleteModel() { TagId = tagId, TagType = ETagType.Video, TagValues = videoIds.Select(c => c.ToString()).ToArray() });
                              if (delResult.Status != ResutStatus.Ok)
                              {
                                  sp.WriteLog(EPlatform.BaiduFeed.ToDesc(), string.Empty, string.Empty, delResult.Header.Code.ToString(), delResult.Header.Msg);
                              }
                              else
                              {
                                  QuaveNor.Ellanix.V4.TagValue.TagValueDel(new QuaveNor.Ellanix.V4.TagValue.DeleteModel[] { new QuaveNor.Ellanix.V4.TagValue.DeleteModel() { TagId = tagId, TagType = ETagType.Video, TagValues = videoIds.Select(c => c.ToString()).ToArray() } });
                              }
                          }
                      }

                      // Builds one model per tag and video pair, e.g. 3 tags on 4 videos give 12
                      // models sent in a single AddTagValue call. With no tags chosen in Replace
                      // mode, the videos are left with their tags only removed.
                      if (itemAdd.tagDatas != null && itemAdd.tagDatas.Any())
                      {
                          List<TagValueType> models = new List<TagValueType>();
                          foreach (var tg in itemAdd.tagDatas)
                          {
                              foreach (var vg in videoList)
                              {
                                  models.Add(new TagValueType()
                                  {
                                      TagGroupId = tg.TagGroupId,
                                      TagId = tg.TagId,
                                      TagName = tg.TagName,
                                      TagType = ETagType.Video,
                                      PlatformId = (int)EPlatform.BaiduFeed,
                                      AccountKey = vg.AccId.ToString(),
                                      TagValue = vg.Id.ToString()
                                  });
                              }
                          }
                          var addResult = QuaveNor.Ellanix.V4.TagValue.AddTagValue(models.ToArray());
                          if (addResult.Status != ResutStatus.Ok)
                          {
                              sp.WriteLog(EPlatform.BaiduFeed.ToDesc(), string.Empty, string.Empty, addResult.Header.Code.ToString(), addResult.Header.Msg);
                          }
                          else
                          {
                              // The local copy is added only after the remote add returns Ok,
                              // keeping both sides matched.
                              QuaveNor.Ellanix.V4.TagValue.TagValueAdd(models.ToArray());
                          }
                      }
                      // The chunk reports Completed even when a call failed; failures appear only
                      // in the entries written by sp.WriteLog.
                      return ProgressState.Completed;
                  };

                  list.Add(sp);
              }
              return list;
          }, "分配标签");


            return result;
        }

        /// <summary>
        /// 重命名并上传视频
        /// </summary>
        private void JwButtonImage_Upload_Click(object sender, RoutedEventArgs e)
        {
            // Clicked from a row's button, whose Tag holds the row. The user renames the video in
            // a dialog limited to 50 characters, then the file at the row's Uri is uploaded to the
            // row's account.
            try
            {
                string path = string.Empty;
                var button = sender as JwButtonImage;
                if (button == null)
                {
                    return;
                }
                var item = button.Tag as MVideoGridItem;
                QuaveNor.Auth.GetAuth(EPlatform.None, item.AccId, DataOperation.Edit, 0);
                if (item == null)
                {
                    return;
                }
                ModuleName module = new ModuleName();
                module.JwCheckBox_url.Visibility = Visibility.Collapsed;
                module.SetTipName("视频名称", 50, false);
                if (item.Name.Contains("."))
                {
                    // Cuts from the last dot onward, e.g. "clip.v2.mp4" becomes "clip.v2". The
                    // row's Name is changed here even if the dialog is then cancelled.
                    item.Name = item.Name.Remove(item.Name.LastIndexOf("."));
                }
                path = item.Uri.Uri;
                module.SetValue(item.Name);
                if (ShellWindow.PopupShowDialog("上传视频", module, Window.GetWindow(this)))
                {
                    item.Name = module.GetValue().Data;
                    // The upload's return value is not examined; the grid reloads right after the
                    // call.
                    QuaveNor.Baidu.Feed.Video.UploadVideo(item.AccId, path, item.Name);
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("JwButtonImage_Upload_Click", ex);
            }
        }

        /// <summary>
        /// 获取视频的标签
        /// </summary>
        public HashSet<long> GetVideoTag(long[] ids)
        {
            // Reads the distinct tag ids linked to the given ids from the local TagValue table,
            // filtered on CTagValue against ids and on the tag type; the HashSet collapses ids
            // found more than once.
            HashSet<long> tagIds = new HashSet<long>();
            Prilarix.Data.V3.Command command = Prilarix.Data.V3.MainDatabase.TagValue.Select(new Prilarix.Data.V3.SqlColumn[] { Prilarix.Data.V3.MainDatabase.TagValue.TagId });
            command.WhereBuilder = Prilarix.Data.V3.MainDatabase.TagValue.CTagValue == ids & Prilarix.Data.V3.MainDatabase.TagValue.TagType == (Prilarix.Data.V3.Value)3;
            foreach (Prilarix.Data.V3.DataReaderItem reader in command.ExecuteDataReader(Prilarix.Data.V3.MainDatabase.GetDBIndex()).Read())
            {
                tagIds.Add((long)reader[Prilarix.Data.V3.MainDatabase.TagValue.TagId]);
            }
            return tagIds;
        }

        /// <summary>
        /// 分享视频到指定账户
        /// </summary>
        /// <returns></returns>
        private void JwButton_Share_Click(object sender, RoutedEventArgs e)
        {
            // Share flow: the dialog lists the accounts of the selected tree items. Its submit
            // handler groups the selected videos by source account, splits them into chunks, and
            // shares them through the remote asset share call.
            var result = JwDataGrid_Video.GetSelectedDataList<MVideoGridItem>();
            if (result == null || result.Count <= 0)
            {
                JwMessageBox.Show("请选择数据");
                return;
            }
            ModuleSelectAccount module = new ModuleSelectAccount();
            module.SetAccList(SelectTreeItems.Select(c => c.accId.ToString()).ToList());
            module.SetTitle("分享视频");
            module.SetDesc("将视频分享到所属账户下，需确认以下账户，无相关类型选项则表示禁2个账户同属一个百度商号下，可以相互分享2选2");
            // Returns the dialog's own result when the share run succeeds, or the run's result
            // otherwise, which PopupShowDialog then handles.
            module.ClickSubmit += (type , popup) =>
            {
                var mod = (ModuleSelectAccount)popup;
                var accList = mod.Result.Data;
                var selectedVideos = JwDataGrid_Video.GetSelectedDataList<MVideoGridItem>();

                // Keyed by a video's source account, with (target account, video id) pairs as
                // values. For example, video 5 in account 1, with targets 2 and 3 allowed, gives
                // avCache[1] = [(2,5),(3,5)].
                var avCache = new Dictionary<long, List<KeyValuePair<long,long>>>();
                foreach (var video in selectedVideos)
                {
                    // Drops the video's own account and any target that ShareHelper.CanShare
                    // rejects; a video with no allowed target is skipped without a message.
                    var avsList = accList.FindAll((a) => a.Aid != video.AccId && ShareHelper.CanShare(video.AccId, a.Aid, video.Id));

                    if (avsList != null && avsList.Count > 0)
                    {
                        var avs = avsList.Select(c => new KeyValuePair<long, long>(c.Aid, video.Id)).ToList();
                        if (!avCache.TryGetValue(video.AccId, out var keyValueFeedIds))
                        {
                            avCache[video.AccId] = avs;
                        }
                        else
                        {
                            keyValueFeedIds.AddRange(avs);
                        }
                    }
                }
                IResult shareResult = ProgressHelper.InvokeForeach(() => avCache.Select(c => new QuaveNor.Ellanix.V4.SelectedIndex<KeyValuePair<long, long>>((int)EPlatform.BaiduFeed, c.Key, c.Value)).ToList(),
               (item) =>
               {
                   // The chunk size comes from OperManager for this platform and share operation,
                   // so each AddAssetShareFeed call stays within that count.
                   int limit = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.AssetShare, EOperationType.Share);
                   var spLists = ListSplitHelper<KeyValuePair<long, long>>.SplitByCount(item.keys, limit);
                   List<IProgress> list = new List<IProgress>();
                   foreach (var idList in spLists)
                   {
                       var sp = new Prilarix.Common.Progress();
                       sp.StartRunFunction = (p, parent) =>
                       {
                           // Each pair becomes one share item, with the video id as SrcAssetId and
                           // the target account as ToUserId.
                           var outList = idList.Select(c => new QuaveNor.Feed.Baidu.AssetShareFeedItem()
                           {
                               Type = 0,
                               SrcAssetId = c.Value,
                               ToUserId = c.Key
                           }).ToArray();

                           var resultSet = QuaveNor.Feed.Baidu.AssetShareFeed.AddAssetShareFeed(item.accId, outList);
                           if (resultSet.Status != EStatus.Success)
                           {
                               foreach (var fail in resultSet.Fails)
                               {
                                   // GetItem maps each failure back to its pair in this chunk, and
                                   // the log records that pair's video id with the mapped message.
                                   sp.WriteLog(EPlatform.BaiduFeed.ToDesc(), item.accId.ToString(), fail.GetItem<KeyValuePair<long, long>>(idList).Value.ToString(), fail.Code.ToString(), GetErrorMessage(fail.Code, fail.Message));
                               }
                           }

                           return ProgressState.Completed;
                       };
                       list.Add(sp);
                   }
                   return list;
               }, "分享视频");

                if (shareResult.State == IResultState.Success)
                {
                    return mod.Result;
                }
                return shareResult;
            };
            if (ShellWindow.PopupShowDialog("分享视频", module, Window.GetWindow(this)))
            {
                RefreshData();
            }
        }

        /// <summary>
        /// Swaps one specific error code for a fixed message; any other code passes the remote
        /// message through unchanged.
        /// </summary>
        private string GetErrorMessage(long code, string message)
        {
            if (code == 9124012002L)
            {
                return "该素材暂不支持此操作";
            }
            return message;
        }

        /// <summary>
        /// 下载视频
        /// </summary>
        /// <returns></returns>
        private void JwButton_Download_Click(object sender, RoutedEventArgs e)
        {
            List<string> accIds = new List<string>();
            // Reloads AppConfig.AccountList before the dialog; LoadDataSource also reads this list
            // for account names, so the next refresh uses it too.
            AppConfig.AccountList = AccountHelper.GetAccountList(false);
            foreach (var item in SelectTreeItems)
            {
                accIds.Add((item).accId.ToString());
            }



            ModuleSelectAccount module = new ModuleSelectAccount();
            module.SetAccList(accIds);
            module.SetTitle("下载视频");
            module.SetDesc("需要下载所选账户视频资源，请确认以下账户");
            ShellWindow.PopupShowDialog("下载视频", module, Window.GetWindow(this));

            // The choice is read from module.Result after the dialog closes, not from
            // PopupShowDialog's return value; downloading starts only when at least one account
            // was confirmed.
            if (module.Result.State == IResultState.Success)
            {
                if (module.Result.Data != null &&
                       module.Result.Data != null && module.Result.Data.Count > 0)
                {
                    List<long> aids = new List<long>();
                    foreach (var item in module.Result.Data)
                    {
                        aids.Add(item.Aid);
                    }
                    DownLoadVideo(aids);
                }
            }
        }

        /// <summary>
        /// 弹出上传视频到账户
        /// </summary>
        private void JwButton_AddToAcc_Click(object sender, RoutedEventArgs e)
        {
            // Logs a tracking click, shows the upload dialog, and reloads the grid whatever the
            // dialog returned.
            TrackingManager.ClickAsync(ETrackCode.ClickBtn, 1015000, "素材管理：视频列表添加按钮", PageName.Page_Video);
            UploadVideoToAcc module = new UploadVideoToAcc();
            ShellWindow.PopupShowDialog("选择图片", module, Window.GetWindow(this));
            RefreshData();
        }

        /// <summary>
        /// 弹出添加视频
        /// </summary>
        /// <returns></returns>
        private void JwButton_AddToLibrary_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The library upload dialog is followed by no grid reload; errors from building or
                // showing it are logged.
                UploadVideoToLibrary module = new UploadVideoToLibrary();
                ShellWindow.PopupShowDialog("选择图片", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("JwButton_AddToLibrary_Click", ex);
            }
        }

        private void DownLoadVideo(List<long> aids)
        {
            try
            {
                //设置按钮为禁选
                JwButton_Download.IsLoading = true;
                JwButton_Download.Content = "视频下载中";
                var progressGroup = new ProgressGroup("下载视频");
                // Callbacks are attached before the download is queued and started, so early
                // progress and completion events reach them. InvokeHelper.Invoke is used because
                // they change the button.
                progressGroup.ProgressCallback += (c) =>
                {
                    try
                    {
                        InvokeHelper.Invoke(() =>
                        {
                            // Shows the group's percentage, e.g. a ProgressValue of 40 reads "下载视频
                            // 40%".
                            JwButton_Download.Content = $"下载视频 {c.ProgressValue}%";
                        }, this);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("DownLoadVideo.ProgressCallback", ex);
                    }
                };
                progressGroup.CompleteCallback += (c) =>
                {
                    try
                    {
                        // The pauses keep the previous percentage and then the completion text
                        // visible before the button is reset; they block the thread that raised
                        // CompleteCallback.
                        Thread.Sleep(1500);
                        InvokeHelper.Invoke(() =>
                        {
                            JwButton_Download.Content = "视频下载完成";
                            RefreshData();
                        }, this);
                        Thread.Sleep(500);
                        InvokeHelper.Invoke(() =>
                        {
                            JwButton_Download.Content = "下载视频";
                            JwButton_Download.IsLoading = false;
                        }, this);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("DownLoadVideo.CompleteCallback", ex);
                    }
                };
                // DownloadVideo fills the group with work for the chosen accounts, and RunAsync
                // starts it and returns before the downloads end.
                QuaveNor.Baidu.Feed.Download.DownloadVideo(aids.ToArray(), progressGroup);
                progressGroup.RunAsync();
            }
            catch (Exception ex)
            {
                LogHelper.Error("DownLoadVideo", ex);
            }
        }
        /// <summary>
        /// 删除所选视频文件
        /// </summary>
        /// <returns></returns>
        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Groups the selected ids by account and deletes them chunk by chunk through
                // ProgressShowDelVideo. A second tracking event is sent only when the whole run
                // reports Success; the grid reloads either way.
                TrackingManager.ClickAsync(ETrackCode.ClickBtn, 1008000, "素材管理：视频列表删除按钮", PageName.Page_Video);
                var result = JwDataGrid_Video.GetSelectedDataList<MVideoGridItem>();
                if (result.Count <= 0)
                {
                    JwMessageBox.Show("请选择数据");
                    return;
                }
                JwButton_Delete.IsLoading = true;
                // Rows (account 1, id 10), (1, 11) and (2, 20) give {1: [10, 11], 2: [20]}, one
                // SelectedIndex per account.
                Dictionary<long, List<long>> avCache = new Dictionary<long, List<long>>();
                foreach (var item in result)
                {
                    if (!avCache.TryGetValue(item.AccId, out var ids))
                    {
                        avCache[item.AccId] = new List<long> { item.Id };
                    }
                    else
                    {
                        ids.Add(item.Id);
                    }
                }
                if (ProgressHelper.InvokeForeach(() => avCache.Select(c => new QuaveNor.Ellanix.V4.SelectedIndex<long>((int)EPlatform.BaiduFeed, c.Key, c.Value)).ToList(), ProgressShowDelVideo, "删除视频").State == IResultState.Success)
                {
                    TrackingManager.ClickAsync(ETrackCode.ClickBtn, 1008001, "素材管理：视频删除按钮", PageName.Page_Video);
                }
                JwButton_Delete.IsLoading = false;
                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error("JwButton_Delete_Click", ex);
            }
        }

        private List<IProgress> ProgressShowDelVideo(QuaveNor.Ellanix.V4.SelectedIndex<long> item)
        {
            // The chunk size comes from OperManager per platform for deleting videos. For example,
            // with a limit of 100, 250 ids give three Delete calls of 100, 100 and 50.
            int limit = OperManager.GetQuantityLimit((EPlatform)item.plat, QuaveNor.EMaterialType.Video, QuaveNor.EOperationType.Del);
            var spLists = ListSplitHelper<long>.SplitByCount(item.keys, limit);
            List<IProgress> list = new List<IProgress>();
            foreach (var idList in spLists)
            {
                var sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    var result = QuaveNor.Baidu.Feed.Video.Delete(item.accId, idList.ToArray());
                    if (result.Status != EStatus.Success)
                    {
                        foreach (var fail in result.Fails)
                        {
                            // GetItem maps each failure back to its video id in the chunk for the
                            // log entry; the chunk still reports Completed.
                            sp.WriteLog(EPlatform.BaiduFeed.ToDesc(), item.accId.ToString(), fail.GetItem<long>(idList).ToString(), fail.Code.ToString(), GetErrorMessage(fail.Code, fail.Message));
                        }
                    }
                    return ProgressState.Completed;
                };
                list.Add(sp);
            }
            return list;
        }

        /// <summary>
        /// 删除视频上的标签
        /// </summary>
        private void JwButtonImage_DeleteTag_Click(object sender, RoutedEventArgs e)
        {
            // Removes one tag from the row selected in the grid. The tag id comes from the clicked
            // button's Tag, and is 0 when it can't be converted.
            var item = JwDataGrid_Video.GetSelectedData() as MVideoGridItem;
            long tagId = MyConvert.ToLong((sender as Button).Tag, 0);
            var model = new QuaveNor.Ellanix.V4.TagValue.DeleteModel();
            model.TagId = tagId;
            model.TagType = ETagType.Video;
            model.TagValues = new string[] { item.Id.ToString() };
            // The local record is removed only after the remote delete returns Ok; the grid
            // reloads in both cases.
            if (QuaveNor.Ellanix.V4.TagValue.DeleteTagValue(model).Status == ResutStatus.Ok)
            {
                model = new QuaveNor.Ellanix.V4.TagValue.DeleteModel();
                model.TagId = tagId;
                model.TagType = ETagType.Video;
                model.TagValues = new string[] { item.Id.ToString() };
                QuaveNor.Ellanix.V4.TagValue.TagValueDel(new QuaveNor.Ellanix.V4.TagValue.DeleteModel[] { model });
            }
            RefreshData();
        }

        public override void RefreshData()
        {
            // Re-runs LoadDataSource through the grid; the actions above call this to show the
            // rows after they change.
            JwDataGrid_Video.ToRefreshData();
        }
        #endregion

        #region 数据构造 
        /// <summary>
        /// Builds count placeholder rows with ids 0 to count−1, names "视频名称_i" and random sizes
        /// from 0 to 99 on each side, since Next's upper bound is exclusive. For example, a count
        /// of 2 gives ids 0 and 1.
        /// </summary>
        private MVideoGridItem[] ConstructorDataGridData(int count)
        {
            List<MVideoGridItem> items = new List<MVideoGridItem>();
            for (int i = 0; i < count; i++)
            {
                MVideoGridItem item = new MVideoGridItem();
                item.Id = i;
                item.Name = $"视频名称_{i}";
                item.WidthHeight = $"{RandomHelper.ThreadSafeRandom.Next(0, 100)}x{RandomHelper.ThreadSafeRandom.Next(0, 100)}";
                item.Video = null;
                items.Add(item);
            }
            return items.ToArray();
        }
        #endregion

        #region 打开文件夹
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            if (menuItem == null || menuItem.Tag == null) return;
            var item = menuItem.Tag as MVideoGridItem;
            // Opens the file only when the row's Uri names an existing local file; a remote URL or
            // a missing file does nothing.
            if (item == null || string.IsNullOrEmpty(item.Uri) || !System.IO.File.Exists(item.Uri)) return;
            FileHelper.OpenFile(item.Uri);
        }

        private void MenuItemOpenDir_Click(object sender, RoutedEventArgs e)
        {
            var menuItem = sender as MenuItem;
            if (menuItem == null || menuItem.Tag == null) return;
            var item = menuItem.Tag as MVideoGridItem;
            if (item == null || string.IsNullOrEmpty(item.Uri)) return;
            // Opens the folder part of the row's Uri; unlike MenuItem_Click it does not check that
            // the file exists.
            FileHelper.OpenDirectory(Path.GetDirectoryName(item.Uri));
            return;
        }
        #endregion

        #region TextBlock双击

        private void TextBlockVideo_MouseUp(object sender, MouseButtonEventArgs e)
        {
            //获取所有选中的视频 
            var item1 = JwDataGrid_Video.GetSelectedDataList<MVideoGridItem>();
            // Uses the first row of the grid's selection list rather than the sender, and does
            // nothing when nothing is selected.
            if (item1 == null || item1.Count == 0) return;
            FileHelper.ProcessStart(item1[0].Uri);
        }


        #endregion

        #region 埋点：Click
        /// <summary>
        /// 视频DataGrid过滤埋点
        /// </summary>
        /// <param name="param"></param>
        private void JwDataGrid_Video_TrackingFilterEvent(object param)
        {
            try
            {
                // Only a column parameter produces an event, whose text includes the filtered
                // column's name; errors are logged so they don't reach the grid's event.
                ExGridDataColumn dataColumn = param as ExGridDataColumn;
                if (dataColumn == null)
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Filter, 2002001, "素材管理：视频列表过滤" + dataColumn.ColumnName + "列", PageName.Page_Video);
            }
            catch (Exception ex)
            {
                LogHelper.Error("JwDataGrid_Video_TrackingFilterEvent", ex);
            }
        }
        /// <summary>
        /// 视频DataGrid排序埋点
        /// </summary>
        /// <param name="param"></param>
        private void JwDataGrid_Video_TrackingSortChangedEvent(object param)
        {
            try
            {
                // The column name stays empty when the parameter is not a sort description, but
                // the event is still sent.
                string ColumnName = string.Empty;
                var JwDataGridColumnSort = param as JwDataGridColumnSort;
                if (JwDataGridColumnSort != null)
                {
                    ColumnName = JwDataGridColumnSort.ColumnSortName;
                }
                TrackingManager.ClickAsync(ETrackCode.Filter, 2003001, "素材管理：视频列表排序" + ColumnName + "列", PageName.Page_Video);
            }
            catch (Exception ex)
            {
                LogHelper.Error("JwDataGrid_Video_TrackingSortChangedEvent", ex);
            }
        }
        /// <summary>
        /// 文本搜索埋点
        /// </summary>
        /// <param name="param"></param>
        private void JwDataGrid_Video_TrackingTextSearchEvent(object param)
        {
            try
            {
                // The parameter is ignored, so every search sends the same event.
                TrackingManager.ClickAsync(ETrackCode.Filter, 2001001, "素材管理：视频搜索", PageName.Page_Video);
            }
            catch (Exception ex)
            {
                LogHelper.Error("JwDataGrid_Video_TrackingTextSearchEvent", ex);
            }
        }
        #endregion
    }
}
