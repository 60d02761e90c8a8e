/*
 * Wraps the generic tree view so callers work with ExTreeMaterialItem records instead of raw tree
 * nodes. Each record becomes a JwTreeViewItemV2 whose icons, font styling and click handlers
 * depend on its Level and Status, and the record itself is kept in the node's Tag. A second index,
 * caches, maps each record's composite key to its node key, so lookups by platform, account, level
 * and id can reach the node. AsyncSetDataSource stamps a token and queues a full load: the account
 * hook fills the top level, then each account's children load in parallel, and the run stops once
 * a newer token appears. The reload methods swap a subtree and then re-check the previously
 * checked records by their composite keys.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Ellanix;
using log4net;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 素材列表
    /// </summary>
    public class ExTreeMaterial : JwTreeViewV2
    {
        #region 变量
        /// <summary>
        /// 日志
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(ExTreeMaterial));
        /// <summary>
        /// 线程队列
        /// </summary>
        private LIFOTaskQueueAutoQuit asyncDataQueue;
        /// <summary>
        /// 素材关联字典
        /// </summary>
        private Dictionary<string, string> caches;
        /// <summary>
        /// 图片缓存
        /// </summary>
        private Dictionary<string, BitmapImage> caches_Img;
        /// <summary>
        /// 任务标识
        /// </summary>
        private int asyncToken;
        /// <summary>
        /// 异步加载账户数据
        /// </summary>
        private Func<List<ExTreeMaterialItem>> _asyncLoadAcc;
        /// <summary>
        /// 异步加载账户下的素材数据
        /// </summary>
        private Func<ExTreeMaterialItem, List<ExTreeMaterialItem>> _asyncLoadMaterial;
        /// <summary>
        /// 开始加载账户
        /// </summary>
        private Action _startLoadAccData;
        /// <summary>
        /// 结束加载账户
        /// </summary>
        private Action _finishLoadAccData;
        #endregion

        #region 033 LeftGuideTree's view: the search box's names there, handing on to the tree's own
        /// <summary> The search box's placeholder: SearchWatermark. </summary>
        public string SearchPlaceholderText { get => SearchWatermark; set => SearchWatermark = value; }

        /// <summary> Whether searches are recorded: SearchRecord. </summary>
        public bool EnableEarchRecord { get => SearchRecord; set => SearchRecord = value; }

        /// <summary> The tree level the search runs on: SearchLevel. </summary>
        public string SearchTreeLevel { get => SearchLevel; set => SearchLevel = value; }

        /// <summary> Whether the wheel at the bottom of the list moves on: the view sets it; the tree has no such behaviour to hand it to. </summary>
        public bool BottomMouseWheelChange { get; set; }
        #endregion

        /// <summary>
        /// Creates the key index and the image cache, turns on the search box and the select-all
        /// row, and subscribes to the base tree's selection and count events so the select-all
        /// caption can track the checked count.
        /// </summary>
        public ExTreeMaterial()
        {
            // Maps the composite key from ExTreeMaterialItem.GetKey to the tree node key. Every
            // add, replace and set path writes to it, and the clear and delete paths remove from
            // it, so it must stay in step with the base tree's nodes.
            caches = new Dictionary<string, string>();
            // Maps an image path to its loaded bitmap, shared by all nodes. LoadImgHelper locks it
            // because nodes are also built inside the per-account tasks of an async load.
            caches_Img = new Dictionary<string, BitmapImage>();

            this.ShowSearch = true;
            this.ShowSelectAll = true;

            // Starts at zero of zero. SelectAllCounter rewrites it with the real checked and total
            // counts after the first selection or view-count change.
            this.SelectAllText = "全部选择(0/0)";

            this.SelectedChanged += ExTreeMaterial_SelectedChanged;
            this.TotalCountChanged += ExTreeMaterial_TotalCountChanged;
            // The selection and view-count handlers recompute the caption the same way.
            // TotalCountChanged is subscribed, but its handler does nothing.
            this.ViewCountChanged += ExTreeMaterial_ViewCountChanged;

            // Every async load request goes through this queue, whose callback is
            // OnAsyncDataQueue. The only parameter passed is the token, in TaskParam[0].
            this.asyncDataQueue = new LIFOTaskQueueAutoQuit(
                this.OnAsyncDataQueue
            );
        }

        #region 异步加载
        /// <summary>
        /// 异步数据队列
        /// </summary>
        /// <param name="c"></param>
        private void OnAsyncDataQueue(TaskQueueState c)
        {
            // Queue callback: it unpacks the token and runs one load. Exceptions stop here and are
            // logged, not rethrown to the queue.
            try
            {
                // A missing state, an empty parameter array or a cancelled task ends the run
                // without touching the tree.
                if (c == null || c.TaskParam == null || c.TaskCancel || c.TaskParam.Length == 0)
                {
                    return;
                }
                // This is the token AsyncSetDataSource placed in the array. A value that cannot be
                // converted becomes 0, and 0 never matches asyncToken once any request has
                // incremented it, so such a run stops at its first check.
                int currentToken = MyConvert.ToInt(c.TaskParam[0], 0);

                // 执行异步数据加载逻辑
                this._AsyncSetDataSource(currentToken);
            }
            catch (Exception ex)
            {

                logger.Error("异步设置树形菜单数据异常：", ex);
            }
        }

        /// <summary>
        /// 异步设置树形菜单数据
        /// </summary>
        private void _AsyncSetDataSource(int currentToken)
        {
            // Runs one full load for the given token and re-checks the token after each step that
            // can take time. If AsyncSetDataSource has incremented asyncToken since, this run
            // returns and leaves the tree to the newer run. Example: requests with tokens 3 and 4
            // arrive; the run for 3 sees asyncToken 4 at its next check and stops.
            try
            {
                // The start hook is called before the first token check, and the finally block
                // calls the finish hook on every exit, including early returns and exceptions. So
                // each run that reaches this method invokes both hooks once.
                _startLoadAccData?.Invoke();
                if (this.asyncToken != currentToken)
                {
                    return;
                }

                // Clears the node index and the base tree before loading. A run that then finds no
                // accounts leaves the tree empty rather than showing the previous data.
                this.ClearDataSource();
                if (this.asyncToken != currentToken)
                {
                    return;
                }

                this.ClearTextWithoutSearch();
                // The account hook may be unset. A null hook, a null result or an empty list ends
                // the run here, with the tree already cleared.
                List<ExTreeMaterialItem> all = _asyncLoadAcc?.Invoke();
                if (all == null || all.Count == 0)
                {
                    return;
                }

                // Accounts go in first as the top level, so each child batch inserted below has a
                // parent node to be placed under.
                this.SetDataSource(all);

                // Without a child hook, the tree shows only the accounts.
                if (_asyncLoadMaterial != null)
                {
                    List<Task> tasks = new List<Task>();
                    foreach (ExTreeMaterialItem _AccItem in all)
                    {
                        // Checked before each account's task is started, so a stale run stops
                        // queuing new work. Returning here also skips the WaitAll below.
                        if (this.asyncToken != currentToken)
                        {
                            return;
                        }
                        // Starts one task per account, so children of different accounts are
                        // loaded and inserted concurrently and their order of arrival across
                        // accounts is not fixed. The closure captures the foreach variable, which
                        // C# makes a fresh variable for each iteration.
                        Task task = Task.Run(() =>
                        {
                            if (this.asyncToken != currentToken)
                            {
                                return;
                            }
                            // The child hook can be slow, so the token is checked on both sides of
                            // it. A result that arrives after a newer request is dropped.
                            List<ExTreeMaterialItem> _MaterialItemList = _asyncLoadMaterial?.Invoke(_AccItem);
                            if (this.asyncToken != currentToken)
                            {
                                return;
                            }

                            if (_MaterialItemList != null && _MaterialItemList.Count > 0)
                            {
                                // Only non-empty results are inserted. A null or empty result
                                // leaves the account with no children.
                                this.SetMaterialDataSource(_AccItem, _MaterialItemList);
                            }
                            DoEventHelper.DoEvent();
                        });

                        tasks.Add(task);
                    }
                    // When the loop completes, this blocks until every task has finished or
                    // returned early. The finish hook therefore runs after all children of a
                    // current run are inserted. An exception inside a task surfaces here as an
                    // AggregateException and is logged by the catch below.
                    Task.WaitAll(tasks.ToArray());
                }
            }
            catch (Exception ex)
            {
                logger.Error("异步设置树形菜单数据异常：", ex);
            }
            finally
            {
                _finishLoadAccData?.Invoke();
            }
        }
        /// <summary>
        /// 异步设置子节点数据
        /// </summary>
        /// <param name="aAccItem">账户</param>
        /// <param name="aMaterialList">计划 -> 组 -> 广告 -> 创意</param>
        private void SetMaterialDataSource(ExTreeMaterialItem aAccItem, List<ExTreeMaterialItem> aMaterialList)
        {
            try
            {
                // Groups the flat child list by each item's Parent.Key, so each parent's children
                // are replaced in one call. Example: items A and B under plan P1 and item C under
                // P2 give {P1: [A, B], P2: [C]} and two ReplaceData calls. Every item needs a
                // Parent.
                Dictionary<string, List<ExTreeMaterialItem>> classifyData = new Dictionary<string, List<ExTreeMaterialItem>>();
                foreach (ExTreeMaterialItem materialItem in aMaterialList)
                {
                    if (!classifyData.ContainsKey(materialItem.Parent.Key))
                    {
                        classifyData[materialItem.Parent.Key] = new List<ExTreeMaterialItem>();
                    }
                    classifyData[materialItem.Parent.Key].Add(materialItem);
                }
                foreach (KeyValuePair<string, List<ExTreeMaterialItem>> kvp in classifyData)
                {
                    // Passing false skips the base tree's refresh for each batch.
                    this.ReplaceData(kvp.Key, kvp.Value, false);
                    DoEventHelper.DoEvent();
                }
            }
            catch (Exception e)
            {
                logger.Error("异步设置子节点数据异常：", e);
            }
        }
        #endregion
        #region 内部函数
        /// <summary>
        /// 转化为界面使用数据
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
        private ExTreeMaterialItem TranslateToItem(JwTreeViewItemV2 aItem)
        {
            // Returns the record stored in the node's Tag, the same object and not a copy, after
            // writing the node's current checked state into it. Changes made to the returned
            // record change the record the node holds.
            if (aItem == null || aItem.Tag == null)
            {
                return null;
            }
            ExTreeMaterialItem item = aItem.Tag as ExTreeMaterialItem;
            item.IsChecked = aItem.IsChecked;
            return item;
        }
        /// <summary>
        /// 将ITreeMaterialItem数据转换为JwTreeViewItemV2数据
        /// </summary>
        /// <param name="aMaterialList">素材数据</param>
        private List<JwTreeViewItemV2> TranslateFromMaterialItem(List<ExTreeMaterialItem> aMaterialList)
        {
            try
            {
                // Converts records to nodes one for one, in input order. Any exception drops the
                // whole batch and returns null.
                List<JwTreeViewItemV2> lJwData = new List<JwTreeViewItemV2>();

                foreach (ExTreeMaterialItem CollectionItem in aMaterialList)
                {
                    JwTreeViewItemV2 item = new JwTreeViewItemV2();
                    item.Key = CollectionItem.Key;
                    item.Value = CollectionItem.Name;
                    // The record's own font settings are copied first, and SetStatus may then
                    // override them, so a Status of 1 to 3 wins over the record's styling.
                    item.TextFontStyle = CollectionItem.TextFontStyle;
                    item.TextFontWeight = CollectionItem.TextFontWeight;
                    item.TextDecorations = CollectionItem.TextDecorations;
                    this.SetStatus(ref item, CollectionItem);
                    if (CollectionItem.Parent != null)
                    {
                        // The node's Parent is set to the parent record's Key, which is how the
                        // base tree places the node. A record without a Parent leaves the node's
                        // Parent at its default.
                        item.Parent = CollectionItem.Parent.Key;
                    }

                    // Level picks the decoration: 0 gets the account icons and tail actions, 1
                    // gets the plan icons, and any other value, including a negative one, gets the
                    // remaining branch.
                    switch (CollectionItem.Level)
                    {
                        case 0:
                            SetAccItem(ref item, CollectionItem);
                            break;
                        case 1:
                            SetPlanItem(ref item, CollectionItem);
                            break;
                        default:
                            SetMaterialItem(ref item, CollectionItem);
                            break;
                    }

                    // The record is stored on the node here, and TranslateToItem and every GetData
                    // read it back from the Tag.
                    item.Tag = CollectionItem;

                    lJwData.Add(item);
                }


                return lJwData;
            }
            catch (Exception e)
            {
                logger.Error("TranslateFromMaterialItem异常：", e);
                return null;
            }
        }
        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="aItem"></param>
        /// <param name="collectionItem"></param>
        private void SetStatus(ref JwTreeViewItemV2 aItem, ExTreeMaterialItem collectionItem)
        {
            // Example: Status 1 gives light italic text, 2 gives bold, and 3 gives italic with
            // strikethrough; any other value keeps the styling copied from the record. Each case
            // sets only some fields, so with Status 2 the record's own font style and decorations
            // stay.
            switch (collectionItem.Status)
            {
                case 1:
                    aItem.TextFontWeight = FontWeights.Light;
                    aItem.TextFontStyle = FontStyles.Italic;
                    break;
                case 2:
                    aItem.TextFontWeight = FontWeights.Bold;
                    break;
                case 3:
                    aItem.TextFontStyle = FontStyles.Italic;
                    aItem.TextDecorations = TextDecorations.Strikethrough;
                    break;
                default: break;
            }
        }

        /// <summary>
        /// 已勾选总数
        /// </summary>
        /// <param name="c"></param>
        private void ExTreeMaterial_ViewCountChanged(int c)
        {
            // 动态显示已勾选/总数
            SelectAllCounter();
        }

        /// <summary>
        /// 列表总数
        /// </summary>
        /// <param name="c"></param>
        private void ExTreeMaterial_TotalCountChanged(int c)
        {
        }

        /// <summary>
        /// 选中了一条
        /// </summary>
        private void ExTreeMaterial_SelectedChanged()
        {
            // 动态显示已勾选/总数
            SelectAllCounter();
        }

        /// <summary>
        /// Rewrites the select-all caption as checked over total, counting only Level 0 nodes in
        /// the list GetAllDataView(true) returns. Example: 5 accounts with 2 checked give
        /// 全部选择(2/5); checked children do not change the numbers.
        /// </summary>
        private void SelectAllCounter()
        {
            List<JwTreeViewItemV2> data = GetAllDataView(true);
            // With no view data, the caption stays as it was.
            if (data == null)
            {
                return;
            }
            this.SelectAllText = $"全部选择({data.FindAll((x) => { return x.Level == 0 && x.IsChecked == true; }).Count}/{data.FindAll((x) => { return x.Level == 0; }).Count})";
        }
        /// <summary>
        /// 添加下载文件事件
        /// </summary>
        /// <param name="c"></param>
        private void AddDownloadEvent(object c)
        {
            // Click callback for the download tail icon. The clicked node arrives as an object,
            // and the record in its Tag is passed to that record's own DownloadClick. A non-node
            // argument, a node without a Tag or a record without a handler is ignored.
            try
            {
                if (c == null)
                {
                    return;
                }
                JwTreeViewItemV2 itemV2 = c as JwTreeViewItemV2;
                if (itemV2 == null || itemV2.Tag == null)
                {
                    return;
                }
                ExTreeMaterialItem item = itemV2.Tag as ExTreeMaterialItem;

                if (item != null && item.DownloadClick != null)
                {
                    item.DownloadClick(item);
                }

            }
            catch (Exception e)
            {
                logger.Error("AddDownloadEvent异常：", e);
            }
        }
        /// <summary>
        /// 账户置顶
        /// </summary>
        /// <param name="c"></param>
        private void PinToTop(object c)
        {
            // Click callback for the pin tail icon. The record's PinToTopClick runs only after
            // User.AccTop reports Success, so the caller's handler runs after the pin call has
            // succeeded. Any other status drops the click without notice.
            try
            {
                if (c == null)
                {
                    return;
                }
                JwTreeViewItemV2 itemV2 = c as JwTreeViewItemV2;
                if (itemV2 == null || itemV2.Tag == null)
                {
                    return;
                }
                ExTreeMaterialItem item = itemV2.Tag as ExTreeMaterialItem;

                if (item != null && item.PinToTopClick != null)
                {
                    // A Platform of 0 is sent as 9, and any other value is passed unchanged. The
                    // third argument is true for this action.
                    var topResult = User.AccTop((EPlatform)(item.Platform == 0 ? 9 : item.Platform), item.AccId, true);
                    if (topResult.status == ResutStatus.Success)
                    {
                        item.PinToTopClick(item);
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("PinToTop异常：", e);
            }
        }

        /// <summary>
        /// 添加问号点击事件
        /// </summary>
        /// <param name="c"></param>
        private void AddErrorEvent(object c)
        {
            // Click callback for the error icon. It forwards the record to its ErrorClick and
            // returns silently for a missing node, Tag or handler, the same way the download
            // callback does.
            try
            {
                if (c == null)
                {
                    return;
                }
                JwTreeViewItemV2 itemV2 = c as JwTreeViewItemV2;
                if (itemV2 == null || itemV2.Tag == null)
                {
                    return;
                }
                ExTreeMaterialItem item = itemV2.Tag as ExTreeMaterialItem;

                if (item != null && item.ErrorClick != null)
                {
                    item.ErrorClick(item);
                }

            }
            catch (Exception e)
            {
                logger.Error("AddErrorEvent异常：", e);
            }
        }
        /// <summary>
        /// 素材
        /// </summary>
        /// <param name="c"></param>
        /// <param name="item"></param>
        private void SetMaterialItem(ref JwTreeViewItemV2 c, ExTreeMaterialItem item)
        {
            // Decorates nodes below Level 1: the head icon uses the ImageSetting.Account pair,
            // error text adds a center icon with that text as its tooltip, and Pause adds the
            // pause icon. The node is passed by ref, but only its properties change.
            try
            {
                c.HeadImage1 = new JwTreeViewItemImage();
                c.HeadImage1.ImageNormal = LoadImgHelper(ImageSetting.Account);
                c.HeadImage1.ImageSelected = LoadImgHelper(ImageSetting.AccountSelected);

                // No ClickCallback is attached at this level, so the error icon here only shows
                // its tooltip.
                if (string.IsNullOrEmpty(item.Error) == false)
                {
                    c.CenterImage1 = new JwTreeViewItemImage();
                    c.CenterImage1.ImageNormal = LoadImgHelper(ImageSetting.Error);
                    c.CenterImage1.ToolTip = item.Error;
                }

                if (item.Pause)
                {
                    c.CenterImage2 = new JwTreeViewItemImage();
                    c.CenterImage2.ImageNormal = LoadImgHelper(ImageSetting.Pause);
                    c.CenterImage2.ToolTip = "已暂停";
                }

            }
            catch (Exception e)
            {
                logger.Error("SetAccItem异常：", e);
            }
        }

        /// <summary>
        /// 计划
        /// </summary>
        /// <param name="c"></param>
        /// <param name="item"></param>
        private void SetPlanItem(ref JwTreeViewItemV2 c, ExTreeMaterialItem item)
        {
            // Decorates Level 1 nodes with the plan icons. The error icon becomes clickable only
            // when the record supplies an ErrorClick.
            try
            {
                c.HeadImage1 = new JwTreeViewItemImage();
                c.HeadImage1.ImageNormal = LoadImgHelper(ImageSetting.Plan);
                c.HeadImage1.ImageSelected = LoadImgHelper(ImageSetting.PlanSelected);

                if (string.IsNullOrEmpty(item.Error) == false)
                {
                    c.CenterImage1 = new JwTreeViewItemImage();
                    c.CenterImage1.ImageNormal = LoadImgHelper(ImageSetting.Error);
                    c.CenterImage1.ToolTip = item.Error;

                    if (item.ErrorClick != null)
                    {
                        c.CenterImage1.ClickCallback = AddErrorEvent;
                    }
                }

                if (item.Pause)
                {
                    c.CenterImage2 = new JwTreeViewItemImage();
                    c.CenterImage2.ImageNormal = LoadImgHelper(ImageSetting.Pause);
                    c.CenterImage2.ToolTip = "已暂停";
                }
            }
            catch (Exception e)
            {
                logger.Error("SetPlanItem异常：", e);
            }
        }
        /// <summary>
        /// 账户
        /// </summary>
        /// <param name="c"></param>
        /// <param name="item"></param>
        private void SetAccItem(ref JwTreeViewItemV2 c, ExTreeMaterialItem item)
        {
            // Decorates Level 0 nodes. A HeadImage1 supplied on the record is used as it is;
            // otherwise the ImageSetting.Material pair is loaded.
            try
            {
                if (item.HeadImage1 != null)
                {
                    c.HeadImage1 = item.HeadImage1;
                }
                else
                {
                    c.HeadImage1 = new JwTreeViewItemImage();
                    c.HeadImage1.ImageNormal = LoadImgHelper(ImageSetting.Material);
                    c.HeadImage1.ImageSelected = LoadImgHelper(ImageSetting.MaterialSelected);
                }

                // 添加一个下载图标，让用户可以下载(主界面的下载事件)
                if (item.DownloadClick != null)
                {
                    // The download and pin icons appear only when the record carries the matching
                    // handler. These tail icons set only ImageHover, while the other icons set
                    // ImageNormal.
                    c.TailImage1 = new JwTreeViewItemImage();
                    c.TailImage1.ImageHover = LoadImgHelper(ImageSetting.MaterialDownload);
                    c.TailImage1.ToolTip = "下载";
                    c.TailImage1.ClickCallback = AddDownloadEvent;
                    // Both tail icons set the same right margin, so one icon or two give the same
                    // spacing.
                    c.TailImageMargin = new Thickness(0, 0, 10, 0);
                }

                // 添加一个置顶图片
                if (item.PinToTopClick != null)
                {
                    // The click goes through PinToTop, which checks the User.AccTop result before
                    // calling the record's handler.
                    c.TailImage2 = new JwTreeViewItemImage();
                    c.TailImage2.ImageHover = LoadImgHelper(ImageSetting.MaterialPinToTop);
                    c.TailImage2.ToolTip = "置顶到账户列表";
                    c.TailImage2.ClickCallback = PinToTop;
                    c.TailImageMargin = new Thickness(0, 0, 10, 0);
                }
            }
            catch (Exception e)
            {
                logger.Error("SetMaterialItem异常：", e);
            }
        }

        /// <summary>
        /// 加载图片
        /// </summary>
        /// <param name="aPathAndFileName"></param>
        /// <returns></returns>
        private BitmapImage LoadImgHelper(string aPathAndFileName)
        {
            // Loads each resource once and serves later requests from caches_Img under a lock,
            // because nodes are built on several account tasks at once. A null result is cached as
            // well and returned later without a retry. If loading throws, the error is logged,
            // nothing is cached, null is returned, and that icon gets no image.
            try
            {
                BitmapImage img = null;
                lock (caches_Img)
                {
                    if (caches_Img.TryGetValue(aPathAndFileName, out img) == false)
                    {
                        img = ImageHelper.LoadImageResource(aPathAndFileName, true);
                        caches_Img[aPathAndFileName] = img;
                    }
                }
                return img;
            }
            catch (Exception e)
            {
                logger.Error("LoadImgHelper异常：", e);
                return null;
            }
        }

        /// <summary>
        /// 生成主键
        /// </summary>
        /// <returns></returns>
        internal string BuildPrimaryKey(int aPlatform, long aAccId, int aLevel, long aMaterialId)
        {
            // Example: platform 1, account 100, level 0 and id 100 give 1_100_0_100. GetKey and
            // GetData find a node only when the record's own GetKey produced this same string when
            // it was registered.
            return $"{aPlatform}_{aAccId}_{aLevel}_{aMaterialId}";
        }

        /// <summary>
        /// 获取数据的主键
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
        internal string GetItemPrimaryKey(ExTreeMaterialItem aItem)
        {
            // Delegates to the record. This is the same key written into caches on every add.
            return aItem.GetKey();
        }
        #endregion

        #region 外部函数
        /// <summary>
        /// 获取数据对应的key
        /// </summary>
        /// <returns></returns>
        /// <summary>
        /// The form 028's MainControl calls with the account id as text (AccItem.Aid); ids that are no number become 0.
        /// </summary>
        public string GetKey(int aPlatform, string aAccId, int aLevel, string aMaterialId)
        {
            // Example: "12345" becomes 12345, while "abc" or null becomes 0, and the lookup then
            // uses an id of 0.
            long.TryParse(aAccId, out long accId);
            long.TryParse(aMaterialId, out long materialId);
            return GetKey(aPlatform, accId, aLevel, materialId);
        }

        /// <summary>
        /// Maps the four key parts to the tree node key through caches. An unknown combination
        /// returns string.Empty, which the reload methods treat as no longer present and skip.
        /// </summary>
        public string GetKey(int aPlatform, long aAccId, int aLevel, long aMaterialId)
        {
            string primaryKey = BuildPrimaryKey(aPlatform, aAccId, aLevel, aMaterialId);

            if (caches.TryGetValue(primaryKey, out var key))
            {
                return key;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public new void ClearDataSource()
        {
            // Clears the index first and then the nodes. Because new hides the base method rather
            // than overriding it, a call through a JwTreeViewV2 reference runs only the base clear
            // and leaves caches untouched.
            caches.Clear();
            base.ClearDataSource();
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="aSource">数据源</param>
        public new void SetDataSource(List<ExTreeMaterialItem> aSource)
        {
            try
            {
                // A null or empty source clears everything rather than keeping the old tree.
                if (aSource == null || aSource.Count == 0)
                {
                    this.ClearDataSource();
                    return;
                }

                // Rebuilds the index from this source alone. When two records share a composite
                // key, the later record's node key is kept.
                caches.Clear();
                foreach (ExTreeMaterialItem iItem in aSource)
                {
                    string primaryKey = iItem.GetKey();
                    caches[primaryKey] = iItem.Key;
                }

                // Nodes are built only after the index is filled.
                List<JwTreeViewItemV2> lItemList = this.TranslateFromMaterialItem(aSource);
                base.SetDataSource(lItemList);
            }
            catch (Exception e)
            {
                logger.Error("设置数据源异常：", e);
            }
        }
        /// <summary>
        /// 开启异步线程
        /// </summary>
        public void AsyncSetDataSource()
        {
            try
            {
                // Each request increments the token, so any run already queued or running with an
                // older value stops at its next check. The value placed in the task is read from
                // the field after the increment.
                Interlocked.Increment(ref asyncToken);
                this.asyncDataQueue.AddTaskSyn(new object[] { asyncToken });
            }
            catch (Exception e)
            {
                logger.Error("开启异步线程异常：", e);
            }
        }
        /// <summary>
        /// 前面追加一批数据
        /// </summary>
        /// <param name="aMaterialList">新数据-不支持替换</param>
        public new void AddDataHead(List<ExTreeMaterialItem> aMaterialList, bool aRefresh = true)
        {
            // Empty or null batches are ignored here, unlike in SetDataSource. Records are indexed
            // before they are converted and prepended.
            if (aMaterialList == null || aMaterialList.Count == 0)
            {
                return;
            }
            foreach (ExTreeMaterialItem iItem in aMaterialList)
            {
                string primaryKey = iItem.GetKey();
                caches[primaryKey] = iItem.Key;
            }

            List<JwTreeViewItemV2> lItemList = this.TranslateFromMaterialItem(aMaterialList);
            base.AddDataHead(lItemList, aRefresh);
        }
        /// <summary>
        /// 后面追加一批数据
        /// </summary>
        /// <param name="aMaterialList">新数据</param>
        public new void AddDataLast(List<ExTreeMaterialItem> aMaterialList, bool aRefresh = true)
        {
            // Same as AddDataHead, except the converted nodes are appended after the existing
            // ones.
            if (aMaterialList == null || aMaterialList.Count == 0)
            {
                return;
            }

            foreach (ExTreeMaterialItem iItem in aMaterialList)
            {
                string primaryKey = iItem.GetKey();
                caches[primaryKey] = iItem.Key;
            }

            List<JwTreeViewItemV2> lItemList = this.TranslateFromMaterialItem(aMaterialList);
            base.AddDataLast(lItemList, aRefresh);
        }
        /// <summary>
        /// 替换一批数据
        /// </summary>
        /// <param name="aMaterialList">新数据</param>
        public new void ReplaceData(string aParentKey, List<ExTreeMaterialItem> aMaterialList, bool aRefresh = true)
        {
            // A null or empty list still calls the base replace with no nodes, which clears the
            // parent's children.
            if (aMaterialList == null || aMaterialList.Count == 0)
            {
                base.ReplaceData(aParentKey, new List<JwTreeViewItemV2>(), aRefresh);
                return;
            }
            foreach (ExTreeMaterialItem iItem in aMaterialList)
            {
                string primaryKey = iItem.GetKey();
                caches[primaryKey] = iItem.Key;
            }

            List<JwTreeViewItemV2> lItemList = this.TranslateFromMaterialItem(aMaterialList);
            base.ReplaceData(aParentKey, lItemList, aRefresh);
        }
        /// <summary>
        /// 删除多条数据
        /// </summary>
        /// <param name="aKeyList"></param>
        /// <param name="aRefresh"></param>
        public new void DeleteData(List<string> aKeyList, bool aRefresh = true)
        {
            // Index entries are removed before the base delete, because GetData reads the records
            // from nodes that must still exist at that point.
            try
            {
                if (aKeyList == null || aKeyList.Count == 0)
                {
                    return;
                }
                foreach (ExTreeMaterialItem itemV2 in this.GetData(aKeyList))
                {
                    caches.Remove(itemV2.GetKey());
                }

                base.DeleteData(aKeyList, aRefresh);
            }
            catch (Exception e)
            {
                logger.Error("删除数据异常：", e);
            }
        }
        /// <summary>
        /// 删除单条数据
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aRefresh"></param>
        public new void DeleteData(string aKey, bool aRefresh = true)
        {
            try
            {
                if (string.IsNullOrEmpty(aKey))
                {
                    return;
                }
                // The record is read while its node still exists, so its composite key can be
                // removed from the index before the base delete.
                ExTreeMaterialItem itemV2 = this.GetData(aKey);
                if (itemV2 != null)
                {
                    caches.Remove(itemV2.GetKey());
                }

                base.DeleteData(new List<string> { itemV2.Key }, aRefresh);
            }
            catch (Exception e)
            {
                logger.Error("删除数据异常：", e);
            }
        }
        /// <summary>
        /// 获取多条数据
        /// </summary>
        /// <param name="aKeyList"></param>
        /// <returns></returns>
        public List<ExTreeMaterialItem> GetData(List<string> aKeyList)
        {
            // Returns one entry per key in the same order. A key without a node adds null, so the
            // result can contain nulls.
            List<ExTreeMaterialItem> lItems = new List<ExTreeMaterialItem>();
            if (aKeyList == null || aKeyList.Count == 0)
            {
                return lItems;
            }
            foreach (string iKey in aKeyList)
            {
                lItems.Add(this.GetData(iKey));
            }
            return lItems;
        }
        /// <summary>
        /// 获取单条数据
        /// </summary>
        /// <returns></returns>
        public ExTreeMaterialItem GetData(int aPlatform, long aAccId, int aLevel, long aMaterialId)
        {
            // Uses two lookups: the composite key to the node key through caches, then the node
            // key to the record through GetData(string). A miss at either step returns null.
            string primaryKey = BuildPrimaryKey(aPlatform, aAccId, aLevel, aMaterialId);

            if (caches.TryGetValue(primaryKey, out var key))
            {
                return this.GetData(key);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取当前选中的数据
        /// </summary>
        /// <returns></returns>
        public ExTreeMaterialItem GetActiveData()
        {
            // Returns null when nothing is selected, or when the selected item is not a
            // JwTreeViewItemV2 with a Tag.
            if (this.SelectedItem == null)
            {
                return null;
            }
            JwTreeViewItemV2 lItem = this.SelectedItem as JwTreeViewItemV2;
            return TranslateToItem(lItem);
        }
        /// <summary>
        /// 获取单条数据
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        public ExTreeMaterialItem GetData(string aKey)
        {
            // Cache_TryGetValue is the base tree's own lookup by node key, separate from this
            // class's caches. The returned record also carries the node's current checked flag.
            JwTreeViewItemV2 lItem = null;
            if (Cache_TryGetValue(aKey, out lItem))
            {
                return TranslateToItem(lItem);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取父节点的数据
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        public ExTreeMaterialItem GetParentData(string aKey)
        {
            // Finds the node, then returns the record for its Parent key. An unknown key returns
            // null.
            JwTreeViewItemV2 lItem = null;
            if (Cache_TryGetValue(aKey, out lItem))
            {
                return GetData(lItem.Parent);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取所有选择的数据
        /// </summary>
        /// <param name="aWithNull">是否包含没有找到数值，显示为空的子节点</param>
        /// <returns></returns>
        public List<ExTreeMaterialItem> GetSelectedDatas(bool aWithNull = false)
        {
            // Returns the nodes the base tree reports as checked for the current view, each turned
            // back into its record, with aWithNull passed through. A null or empty list gives an
            // empty result, never null.
            List<ExTreeMaterialItem> lItems = new List<ExTreeMaterialItem>();
            List<JwTreeViewItemV2> lList = this.Cache_GetCheckedDataListByView(aWithNull);
            if (lList != null && lList.Count > 0)
            {
                foreach (JwTreeViewItemV2 item in lList)
                {
                    lItems.Add(TranslateToItem(item));
                }
            }
            return lItems;
        }
        /// <summary>
        /// 按层级获取所有选择的数据
        /// </summary>
        /// <param name="aLevel"></param>
        /// <param name="aWithNull">是否包含没有找到数值，显示为空的子节点</param>
        /// <returns></returns>
        public List<ExTreeMaterialItem> GetSelectedDatas(int aLevel, bool aWithNull = false)
        {
            // Same as the overload above, but the base tree limits the checked nodes to one level.
            List<ExTreeMaterialItem> lItems = new List<ExTreeMaterialItem>();
            List<JwTreeViewItemV2> lList = this.Cache_GetCheckedDataListByView(aLevel, aWithNull);
            if (lList != null && lList.Count > 0)
            {
                foreach (JwTreeViewItemV2 item in lList)
                {
                    lItems.Add(TranslateToItem(item));
                }
            }
            return lItems;
        }
        /// <summary>
        /// 设置是否暂停
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aValue">True已暂停</param>
        public void SetDataPause(string aKey, bool aValue)
        {
            // Updates the node's pause icon and the record's Pause together, so a later rebuild
            // from the record shows the same state. An unknown key is ignored.
            JwTreeViewItemV2 c = null;
            try
            {
                if (Cache_TryGetValue(aKey, out c))
                {
                    if (aValue)
                    {
                        // Pausing reuses an existing icon object. Unpausing blanks the icon before
                        // dropping it.
                        if (c.CenterImage2 == null)
                        {
                            c.CenterImage2 = new JwTreeViewItemImage();
                        }
                        c.CenterImage2.ImageNormal = LoadImgHelper(ImageSetting.Pause);
                        c.CenterImage2.ToolTip = "已暂停";
                    }
                    else
                    {
                        if (c.CenterImage2 != null)
                        {
                            c.CenterImage2.ImageNormal = null;
                            c.CenterImage2.ToolTip = null;
                        }
                        c.CenterImage2 = null;
                    }

                    // The record comes from the node's own Tag, so writing Tag again stores the
                    // same object.
                    ExTreeMaterialItem item = TranslateToItem(c);
                    if (item != null)
                    {
                        item.Pause = aValue;
                        c.Tag = item;
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("设置数据异常：", e);
            }
        }
        /// <summary>
        /// 设置数据错误
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aError">数据错误，为空时取消错误</param>
        public void SetDataError(string aKey, string aError)
        {
            // Shows or clears the error icon from aError and stores the text on the record. A null
            // or empty text removes the icon and writes that value into Error. This path attaches
            // the AddErrorEvent callback at every level, while node building attaches it only at
            // Level 1 and only when the record has an ErrorClick.
            JwTreeViewItemV2 c = null;
            try
            {
                if (Cache_TryGetValue(aKey, out c))
                {
                    if (string.IsNullOrEmpty(aError) == false)
                    {
                        if (c.CenterImage1 == null)
                        {
                            c.CenterImage1 = new JwTreeViewItemImage();
                        }
                        c.CenterImage1 = new JwTreeViewItemImage();
                        c.CenterImage1.ImageNormal = LoadImgHelper(ImageSetting.Error);
                        c.CenterImage1.ToolTip = aError;
                        c.CenterImage1.ClickCallback = AddErrorEvent;
                    }
                    else
                    {
                        if (c.CenterImage1 != null)
                        {
                            c.CenterImage1.ImageNormal = null;
                            c.CenterImage1.ToolTip = null;
                        }
                        c.CenterImage1 = null;
                    }

                    ExTreeMaterialItem item = TranslateToItem(c);
                    if (item != null)
                    {
                        item.Error = aError;
                        c.Tag = item;
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("设置数据异常：", e);
            }
        }
        /// <summary>
        /// 设置数据名称
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aName"></param>
        public void SetDataName(string aKey, string aName)
        {
            JwTreeViewItemV2 c = null;
            try
            {
                // Changes the displayed text and the record's Name. The composite key is
                // untouched, so the index needs no update.
                if (Cache_TryGetValue(aKey, out c))
                {
                    c.Value = aName;

                    ExTreeMaterialItem item = TranslateToItem(c);
                    if (item != null)
                    {
                        item.Name = aName;
                        c.Tag = item;
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("设置数据异常：", e);
            }
        }
        /// <summary>
        /// 设置字体
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aFont"></param>
        public void SetDataFontWeight(string aKey, System.Windows.FontWeight aFont)
        {
            JwTreeViewItemV2 c = null;
            try
            {
                // Writes the node first and then the record, so the two agree on the weight.
                if (Cache_TryGetValue(aKey, out c))
                {
                    c.TextFontWeight = aFont;

                    ExTreeMaterialItem item = TranslateToItem(c);
                    if (item != null)
                    {
                        item.TextFontWeight = aFont;
                        c.Tag = item;
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("设置数据异常：", e);
            }
        }

        /// <summary>
        /// 设置删除线
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aDecoration"></param>
        public void SetDataDecorations(string aKey, System.Windows.TextDecorationCollection aDecoration)
        {
            JwTreeViewItemV2 c = null;
            try
            {
                // Writes the decoration collection to the node and to the record. Passing null is
                // stored as it is.
                if (Cache_TryGetValue(aKey, out c))
                {
                    c.TextDecorations = aDecoration;

                    ExTreeMaterialItem item = TranslateToItem(c);
                    if (item != null)
                    {
                        item.TextDecorations = aDecoration;
                        c.Tag = item;
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("设置数据异常：", e);
            }
        }
        /// <summary>
        /// 设置字体
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aFont"></param>
        public void SetDataFontStyle(string aKey, System.Windows.FontStyle aFont)
        {
            JwTreeViewItemV2 c = null;
            try
            {
                // Sets only the style. Weight and decorations keep their current values on both
                // the node and the record.
                if (Cache_TryGetValue(aKey, out c))
                {
                    c.TextFontStyle = aFont;

                    ExTreeMaterialItem item = TranslateToItem(c);
                    if (item != null)
                    {
                        item.TextFontStyle = aFont;
                        c.Tag = item;
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("设置数据异常：", e);
            }
        }
        /// <summary>
        /// 设置字体、删除线、字体
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aFont"></param>
        /// <param name="aFontWeight"></param>
        /// <param name="aTextDecorate"></param>
        public void SetDataFontStyle(string aKey, System.Windows.FontStyle aFont, System.Windows.FontWeight aFontWeight, System.Windows.TextDecorationCollection aTextDecorate)
        {
            JwTreeViewItemV2 c = null;
            try
            {
                // Sets all three text properties with a single lookup instead of three.
                if (Cache_TryGetValue(aKey, out c))
                {
                    c.TextFontStyle = aFont;
                    c.TextFontWeight = aFontWeight;
                    c.TextDecorations = aTextDecorate;

                    ExTreeMaterialItem item = TranslateToItem(c);
                    if (item != null)
                    {
                        item.TextFontStyle = aFont;
                        item.TextFontWeight = aFontWeight;
                        item.TextDecorations = aTextDecorate;
                        c.Tag = item;
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("设置数据异常：", e);
            }
        }
        /// <summary>
        /// 设置是数据id
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aMaterialId"></param>
        public void SetDataMaterialId(string aKey, long aMaterialId)
        {
            JwTreeViewItemV2 c = null;
            try
            {
                // Removes the index entry under the key computed before the change and adds one
                // under the key computed after, so a composite key that includes the id still
                // points at the same node. Example: 1_100_1_5 becomes 1_100_1_6 when the id
                // changes from 5 to 6, assuming the record's GetKey uses BuildPrimaryKey's layout.
                if (Cache_TryGetValue(aKey, out c))
                {
                    ExTreeMaterialItem item = TranslateToItem(c);
                    if (item != null)
                    {
                        caches.Remove(item.GetKey());
                        item.MaterialId = aMaterialId;
                        c.Tag = item;
                        caches[item.GetKey()] = item.Key;
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("设置数据异常：", e);
            }
        }
        /// <summary>
        /// 设置数据状态
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aStatus"></param>
        public void SetDataStatus(string aKey, int aStatus)
        {
            JwTreeViewItemV2 c = null;
            try
            {
                // Re-keys the index around the change in the same way. The node's font and
                // decoration are not restyled here, because SetStatus runs only when nodes are
                // built.
                if (Cache_TryGetValue(aKey, out c))
                {
                    ExTreeMaterialItem item = TranslateToItem(c);
                    if (item != null)
                    {
                        caches.Remove(item.GetKey());
                        item.Status = aStatus;
                        c.Tag = item;
                        caches[item.GetKey()] = item.Key;
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("设置数据异常：", e);
            }
        }

        /// <summary>
        /// Pushes the record's display fields onto its node by calling each single setter with
        /// data.Key, and each setter does its own lookup, so an unknown key makes every call a
        /// no-op. Pause is not included. When data is the record already held in the node's Tag,
        /// this re-syncs the node's appearance from it.
        /// </summary>
        public void SetData(ExTreeMaterialItem data)
        {
            if (data == null) return;

            SetDataError(data.Key, data.Error);
            SetDataName(data.Key, data.Name);
            SetDataFontWeight(data.Key, data.TextFontWeight);
            SetDataFontStyle(data.Key, data.TextFontStyle);
            SetDataDecorations(data.Key, data.TextDecorations);
            SetDataMaterialId(data.Key, data.MaterialId);
            SetDataStatus(data.Key, data.Status);
        }
        #endregion
        #region 外部引用
        /// <summary>
        /// 异步加载账户数据
        /// </summary>
        public Func<List<ExTreeMaterialItem>> AsyncLoadAccData
        {
            // The load run calls the account hook from inside the queue callback. A null value
            // makes each run clear the tree and stop.
            set { _asyncLoadAcc = value; }
            get { return _asyncLoadAcc; }
        }
        /// <summary>
        /// 异步加载账户下的素材
        /// </summary>
        public Func<ExTreeMaterialItem, List<ExTreeMaterialItem>> AsyncLoadMaterialData
        {
            // During async loads, the child hook is called once per account from parallel tasks.
            // ReLoadAccItem and AddAccItem also call it directly on the caller's thread, so it
            // must handle concurrent calls.
            set { _asyncLoadMaterial = value; }
            get { return _asyncLoadMaterial; }
        }
        /// <summary>
        /// 开始加载帐户
        /// </summary>
        public Action StartLoadAccData
        {
            // Called at the start of each load run, from inside the queue callback.
            set { _startLoadAccData = value; }
            get { return _startLoadAccData; }
        }
        /// <summary>
        /// 结束加载账户
        /// </summary>
        public Action FinishLoadAccData
        {
            // Called from a finally block, so it runs even when a run is abandoned, finds nothing
            // or fails.
            set { _finishLoadAccData = value; }
            get { return _finishLoadAccData; }
        }


        #endregion
        #region 高度耦合 left
        /// <summary>
        /// 重新加载账户下的内容
        /// </summary>
        /// <param name="aPlat"></param>
        /// <param name="aAccId"></param>
        public void ReLoadAccItem(int aPlat, long aAccId)
        {
            try
            {
                // Looks up the account node with Level 0 and its own AccId as the material id, the
                // same layout AddAccItem gives new accounts. An unknown account changes nothing.
                ExTreeMaterialItem lStru = GetData(aPlat, aAccId, 0, aAccId);
                if (lStru == null)
                {
                    return;
                }
                //缓存当前选中数据
                List<ExTreeMaterialItem> lCheck = GetSelectedDatas();
                // Checked records are captured before the replace, which builds new nodes for the
                // children. The child hook runs on the calling thread.
                List<ExTreeMaterialItem> lAdPlaces = AsyncLoadMaterialData(lStru);

                //替换原始数据
                ReplaceData(lStru.Key, lAdPlaces);

                //设置原计划选中数据
                if (lCheck != null && lCheck.Count > 0)
                {
                    // Maps each captured record's composite key to a current node key. Records
                    // whose key no longer resolves return string.Empty and are skipped, and the
                    // rest are checked again through SetSelectedKeys. Example: a checked item with
                    // id 7 that the new load still returns is re-checked; one it no longer returns
                    // is not.
                    List<string> checkedKeys = new List<string>();
                    foreach (ExTreeMaterialItem item in lCheck)
                    {
                        var newItemKey = GetKey(item.Platform, item.AccId, item.Level, item.MaterialId);
                        if (!string.IsNullOrEmpty(newItemKey))
                        {
                            checkedKeys.Add(newItemKey);
                        }
                    }
                    if (checkedKeys.Count > 0)
                    {
                        SetSelectedKeys(checkedKeys.ToArray());
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("重新加载账户内素材：", e);
            }
        }
        /// <summary>
        /// 添加一批账户到界面
        /// </summary>
        /// <param name="aAccList"></param>
        public void AddAccItem(List<ExTreeMaterialItem> aAccList)
        {

            try
            {
                // Null or empty input does nothing, not even a refresh.
                if (aAccList == null || aAccList.Count == 0)
                {
                    return;
                }


                foreach (ExTreeMaterialItem item in aAccList)
                {
                    // An account already in the tree only has its children reloaded.
                    ExTreeMaterialItem lStru = GetData(item.Platform, item.AccId, 0, item.AccId);
                    if (lStru != null)
                    {
                        List<ExTreeMaterialItem> lAdPlaces = AsyncLoadMaterialData(lStru);
                        // Passes false so the refresh waits for the single Refresh call after the
                        // loop.
                        ReplaceData(lStru.Key, lAdPlaces, false);
                    }
                    else
                    {
                        // A new account record is built from the incoming one rather than reusing
                        // it. Pause, Error and Tag are reset, MaterialId is set to AccId to match
                        // the Level 0 lookup key, and missing download or error handlers fall back
                        // to this class's own callbacks.
                        List<ExTreeMaterialItem> lAdPlaces = new List<ExTreeMaterialItem>();
                        lStru = new ExTreeMaterialItem(null);
                        lStru.AccId = item.AccId;
                        lStru.MaterialId = item.AccId;
                        lStru.Platform = item.Platform;
                        lStru.Name = item.Name;
                        lStru.Pause = false;
                        lStru.Error = string.Empty;
                        lStru.Tag = null;
                        lStru.Level = 0;
                        lStru.DownloadClick = (item.DownloadClick == null ? AddDownloadEvent : item.DownloadClick);
                        lStru.ErrorClick = (item.ErrorClick == null ? AddErrorEvent : item.ErrorClick);
                        lStru.HeadImage1 = item.HeadImage1;
                        // The account goes first in the batch and its children follow, so a single
                        // AddDataHead adds the parent and its children together.
                        lAdPlaces.Add(lStru);
                        List<ExTreeMaterialItem> lMaterials = AsyncLoadMaterialData(lStru);
                        if (lMaterials != null && lMaterials.Count > 0)
                        {
                            lAdPlaces.AddRange(lMaterials);
                        }
                        AddDataHead(lAdPlaces, false);
                    }

                }

                // One refresh covers all accounts, because every add and replace above passed
                // false.
                Refresh();

            }
            catch (Exception e)
            {
                logger.Error("添加一批账户到界面：", e);
            }
        }
        /// <summary>
        /// 重加计划
        /// </summary>
        /// <param name="aPlat"></param>
        /// <param name="aAccId"></param>
        /// <param name="materialId"></param>
        /// <param name="loadMaterialChild"></param>
        public void ReLoadMaterial(int aPlat, long aAccId, long materialId, Func<ExTreeMaterialItem, List<ExTreeMaterialItem>> loadMaterialChild)
        {
            try
            {
                // Looks up a Level 1 node. If the node or the loader is missing, nothing changes.
                ExTreeMaterialItem activeData = GetData(aPlat, aAccId, 1, materialId);

                if (activeData == null)
                {
                    return;
                }

                if (loadMaterialChild == null)
                {
                    return;
                }

                List<ExTreeMaterialItem> lAdPlaces = loadMaterialChild(activeData);
                // A null result leaves the node untouched, while an empty list still clears its
                // children through ReplaceData.
                if (lAdPlaces == null)
                {
                    return;
                }
                // activeData is the record held in the node's Tag, so this re-applies its current
                // fields to the node before the children are replaced.
                SetData(activeData);
                ReplaceData(activeData.Key, lAdPlaces);

                //设置原计划选中数据
                List<ExTreeMaterialItem> lCheck = GetSelectedDatas();
                // This checked snapshot is taken after the replacement, so it holds what is
                // checked at that point. It is then re-applied by composite key, as in
                // ReLoadAccItem.
                if (lCheck != null && lCheck.Count > 0)
                {
                    List<string> checkedKeys = new List<string>();
                    foreach (ExTreeMaterialItem item in lCheck)
                    {
                        var newItemKey = GetKey(item.Platform, item.AccId, item.Level, item.MaterialId);
                        if (!string.IsNullOrEmpty(newItemKey))
                        {
                            checkedKeys.Add(newItemKey);
                        }
                    }
                    if (checkedKeys.Count > 0)
                    {
                        SetSelectedKeys(checkedKeys.ToArray());
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("重新加载计划素材：", e);
            }
        }
        /// <summary>
        /// 重新加载计划【左侧树型】
        /// </summary>
        /// <param name="materialDic">素材平台+账户ID+素材ID集合</param>
        /// <param name="loadMaterialChild"></param>
        public void ReLoadMaterial(
            Dictionary<int, Dictionary<long, List<long>>> materialDic,//计划Id|组Id|创意Id
            Func<ExTreeMaterialItem, List<ExTreeMaterialItem>> loadMaterialChild)
        {
            try
            {
                // The dictionary runs from platform to account id to a list of Level 1 ids. Ids
                // without a node are skipped, and every replace passes false, so the tree is not
                // refreshed for each item.
                if (loadMaterialChild == null)
                {
                    return;
                }

                //缓存当前选中数据
                List<ExTreeMaterialItem> lCheck = GetSelectedDatas();
                // The checked records were captured before any replacement, unlike in the
                // single-item overload.
                foreach (int platform in materialDic.Keys)
                {
                    foreach (long accontId in materialDic[platform].Keys)
                    {
                        foreach (var materialId in materialDic[platform][accontId])
                        {
                            ExTreeMaterialItem activeData = GetData(platform, accontId, 1, materialId);

                            if (activeData != null)
                            {
                                List<ExTreeMaterialItem> lAdPlaces = loadMaterialChild != null ?
                                    loadMaterialChild(activeData) : null;
                                if (lAdPlaces == null)
                                {
                                    continue;
                                }
                                SetData(activeData);
                                ReplaceData(activeData.Key, lAdPlaces, false);
                            }
                        }
                    }
                }
                //设置原计划选中数据
                if (lCheck != null && lCheck.Count > 0)
                {
                    // Restores the checks once, after all replacements are done.
                    List<string> checkedKeys = new List<string>();
                    foreach (ExTreeMaterialItem item in lCheck)
                    {
                        var newItemKey = GetKey(item.Platform, item.AccId, item.Level, item.MaterialId);
                        if (!string.IsNullOrEmpty(newItemKey))
                        {
                            checkedKeys.Add(newItemKey);
                        }
                    }
                    if (checkedKeys.Count > 0)
                    {
                        SetSelectedKeys(checkedKeys.ToArray());
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error("重新加载计划素材：", e);
            }
        }
        #endregion
    }
}
