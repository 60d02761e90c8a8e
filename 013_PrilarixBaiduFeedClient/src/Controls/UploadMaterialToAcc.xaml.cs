/*
 * Shows a grid of materials being uploaded to accounts, runs each upload through the
 * ToUploadMaterial delegate inside Task.Run, and tags each material whose upload succeeds.
 * ToUpload loads the grid and starts one task per item, while the reload button and WholeUpdate
 * re-run items that failed. Each item's Status is the shared state: 1 marks success, 2 marks
 * failure, and retries reset it to 0, which the counts treat as still uploading.
 * UploadMaterialview turns these statuses into the summary labels, and row and label changes
 * happen inside InvokeHelper.Invoke callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Control;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix.V4;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// UploadMaterialToAcc.xaml 的交互逻辑
    /// </summary>
    public partial class UploadMaterialToAcc : UserControl
    {
        /// <summary>
        /// 标签
        /// </summary>
        public List<TagData> Tags { get; set; }

        /// <summary>
        /// 0图片1视频
        /// </summary>
        public int Type { get; set; }

        public UploadMaterialToAcc()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Retries one row, whose item travels in the button's Tag; the button stays disabled until
        /// the retry finishes, whatever its result, so repeated clicks don't start another retry
        /// while one runs.
        /// </summary>
        private void Button_Reload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = sender as JwButton;
                if (btn == null) { return; }
                var _MaterialItem = btn.Tag as MUploadMaterialToAccItem;
                if (_MaterialItem == null) { return; }
                btn.IsEnabled = false;
                // Resetting to 0 before the task starts makes the first recount show this item as
                // uploading rather than failed.
                _MaterialItem.Status = 0;
                Task.Run(() =>
                {
                    // Counts are refreshed before and after the upload so the labels show the item
                    // in progress and then its outcome.
                    UploadMaterialview();
                    GetMaterialUploadItem(_MaterialItem);
                    UploadMaterialview();

                    InvokeHelper.Invoke(() => {
                        btn.IsEnabled = true;
                    }, this, true, DispatcherPriority.Normal);
                }).ConfigureAwait(false);
            }
            catch (Exception err)
            {
                Log.Create().Error("UploadMaterialToAcc_Button_Reload_Click_Error", err);
            }
        }

        /// <summary>
        /// Performs the actual upload for one item; while it is null every item fails with a fixed
        /// message instead.
        /// </summary>
        public Func<MUploadMaterialToAccItem, Result<object>> ToUploadMaterial { get; set; }
        private void GetMaterialUploadItem(MUploadMaterialToAccItem aMaterialItem)
        {
            try
            {
                // Starts as a failure so that only a successful delegate call leads to tagging.
                Result<object> _Result = new Result<object>
                {
                    State = ResultState.Fail,
                };
                if (ToUploadMaterial != null)
                {
                    _Result = ToUploadMaterial(aMaterialItem);
                }
                else 
                { 
                    _Result.Fail("没有上传图片的方法");
                }
                // The result is applied to the row the grid holds for this item's key; an item not
                // found in the grid, for example after ToUpload cleared it, gets no status change.
                var _DataItem = ExGridMem_Material.GetData<MUploadMaterialToAccItem>(aMaterialItem.GetKey());
                if (_DataItem == null)
                { return; }

                InvokeHelper.Invoke(() =>
                {
                    if (_Result.State == ResultState.Success)
                    {
                        _DataItem.Status = 1;
                        List<long> _IDs = new List<long>();
                        // Type 0 looks up image IDs and 1 video IDs by the material's MD5 within
                        // the item's account; any other Type leaves the ID list empty, so no tag
                        // values are built.
                        if (Type == 0)
                        {
                            _IDs = QuaveNor.Baidu.Feed.Image
                                    .ImageListByMd5(aMaterialItem.AccItem.Aid, new List<string> { aMaterialItem.MaterialItem.MaterialMd5 })
                                    .Datas
                                    .Select(a => Prilarix.Common.MyConvert.ToLong(a.ImageId, 0L))
                                    .ToList();
                        }
                        else if (Type == 1)
                        {
                            _IDs = QuaveNor.Baidu.Feed.Video.VideoList(aMaterialItem.AccItem.Aid, EGetMaterialColumnType.Md5,
                                new List<object> { aMaterialItem.MaterialItem.MaterialMd5 })
                                .Datas
                                .Select(a => a.VideoId)
                                .ToList();
                        }
                        // Builds every pairing of a tag with a found ID: with 2 tags and 3 IDs, 6
                        // tag values are produced, each tying one tag to one material ID of the
                        // account.
                        List<TagValueType> _TagValue = new List<TagValueType>();
                        foreach (TagData item in Tags)
                        {
                            foreach (var itemId in _IDs)
                            {
                                _TagValue.Add(new TagValueType
                                {
                                    TagGroupId = item.TagGroupId,
                                    TagId = item.TagId,
                                    TagName = item.TagName,
                                    TagType = Type == 0 ? ETagType.Image : ETagType.Video,
                                    PlatformId = 9,
                                    AccountKey = aMaterialItem.AccItem.Aid.ToString(),
                                    TagValue = itemId.ToString()
                                });
                            }
                        }
                        // TagValueAdd runs only when AddTagValue reports success, and receives the
                        // same values.
                        if (TagValue.AddTagValue(_TagValue.ToArray()).Status == ResutStatus.Success)
                            TagValue.TagValueAdd(_TagValue.ToArray());
                    }
                    else
                    {
                        // On failure the row shows the message of the first failure in the result.
                        _DataItem.Status = 2;
                        _DataItem.Error = _Result.Fails[0].Message;
                    }

                }, this, true, DispatcherPriority.Normal);
            }
            catch (Exception err)
            {
                Log.Create().Error("UploadMaterialToAcc_GetMaterialUploadItem_Error", err);
            }
        }
        /// <summary>
        /// Recounts the whole grid rather than one item, so each concurrent task publishes a
        /// complete picture; the counting runs on the calling thread and only the label writes go
        /// through InvokeHelper.
        /// </summary>
        private void UploadMaterialview()
        {
            try
            {
                var scount = 0;
                var ecount = 0;
                var Items = ExGridMem_Material.ItemsSource;
                int sumcount = Items.Count();
                foreach (MUploadMaterialToAccItem item in Items)
                {
                    if (item.Status == 1)
                    { scount++; }
                    else if (item.Status == 2)
                    { ecount++; }
                }
                InvokeHelper.Invoke(() =>
                {
                    StackPanel_Left.Visibility = Visibility.Visible;
                    JwLabel_Sum.Content = sumcount;
                    JwLabel_Yes.Content = scount;
                    JwLabel_Lose.Content = ecount;
                    // Items that are neither successful nor failed count as uploading: 5 rows with
                    // 2 successes and 1 failure show 2 uploading.
                    JwLabel_Uploading.Content = (sumcount - scount - ecount);
                    // The right panel appears only while at least one item has failed.
                    if (ecount == 0)
                    {
                        StackPanel_Right.Visibility = Visibility.Collapsed;
                    }
                    else { StackPanel_Right.Visibility = Visibility.Visible; }
                });
            }
            catch (Exception err)
            {
                Log.Create().Error("UploadMaterialToAcc_UploadMaterialview_Error", err);
            }
        }
        /// <summary>
        /// Fills the grid and uploads every item in parallel; each successful item is tagged in
        /// GetMaterialUploadItem. Task.WaitAll blocks the calling thread until every upload has
        /// returned.
        /// </summary>
        public void ToUpload(List<MUploadMaterialToAccItem> aUploadList)
        {
            try
            {
                // The grid is cleared even for a null or empty list, which leaves nothing shown
                // and nothing uploaded.
                ExGridMem_Material.ClearDataSource();
                if (aUploadList != null && aUploadList.Count > 0)
                {
                    ExGridMem_Material.SetDataSource(aUploadList, JwDataGridConditionType.Arithmetic);
                    List<Task> tasks = new List<Task>();
                    foreach (var item in aUploadList)
                    {
                        // Each task uploads its item and then recounts, so the labels change as
                        // each upload finishes.
                        tasks.Add(Task.Run(() =>
                        {
                            GetMaterialUploadItem(item);
                            UploadMaterialview();
                        }));
                    }
                    Task.WaitAll(tasks.ToArray());
                }
            }
            catch (Exception err)
            {
                Log.Create().Error("UploadMaterialToAcc_ToUpload_Error", err);
            }
        }

        /// <summary>
        /// Restarts every item with Status 2 in the background without waiting for it. A retried
        /// item that succeeds is tagged in GetMaterialUploadItem.
        /// </summary>
        public void WholeUpdate(List<MUploadMaterialToAccItem> mUploadMaterialToAccItems)
        {
            try
            {
                // Only the items passed in are considered, and only those with Status 2 are
                // retried; the tasks are not awaited, so exceptions thrown inside them would not
                // reach this catch.
                foreach (var item in mUploadMaterialToAccItems)
                {
                    if (item.Status == 2)
                    {
                        Task.Run(() =>
                        {
                            // Status is reset before the first recount so the retried item is
                            // counted as uploading.
                            item.Status = 0;
                            UploadMaterialview();
                            GetMaterialUploadItem(item);
                            UploadMaterialview();
                        }).ConfigureAwait(false);
                    }
                }
            }
            catch (Exception err)
            {
                Log.Create().Error("UploadMaterialToAcc_WholeUpdate_Error", err);
            }
        }
    }
}
