/*
 * Handles selection changes on the root tab control. The root tab index decides which nested tab
 * control's selected index is stored and whose selected header goes to TrackingManager.ClickAsync.
 * ChangeSelectedTabItem then passes the stored tree filters to the refresh method for that root
 * tab. currentRootTabIndex and currentTabIndex are shared state that ChangeSelectedTabItem and the
 * tab refresh methods read, so they are set before that call. The file also maps the main tab's
 * header text to a material type, runs the background download handler for the upload queue, and
 * shows or hides the loading image.
 */
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using ELocalMateriayType = Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType;

namespace Prilarix.Editor.BaiduSEM.Client.Controls {
    public partial class MainControl {

        static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(MainControl));

        /// <summary>
        /// Only currentReportIndex has an explicit initializer, and the other two start at the int
        /// default of 0, so before any selection change ChangeSelectedTabItem routes to root tab 0.
        /// </summary>
        int currentRootTabIndex, currentTabIndex, currentReportIndex = 0;
        bool isLoaddedMain = false;
        /// <summary>
        /// Every root tab change that gets past the source check passes this same list to the
        /// refresh path, and being internal it is reachable from the rest of the assembly.
        /// </summary>
        internal List<MLeftTreeFilter> currentTreeFilters = new List<MLeftTreeFilter>();

        private void TabControl_Root_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Stored first because ChangeSelectedTabItem at the end of this handler reads it to
            // choose the refresh method.
            currentRootTabIndex = TabControl_Root.SelectedIndex;
            switch (currentRootTabIndex) {
                case 0: {

                    // Selection changes bubbling up from nested tab controls or grids also reach
                    // this handler; only events raised by a TabControl (JwTabControl included) go
                    // on, others (grids, combo boxes) are marked handled and ignored.
                    if (!(e.Source is TabControl)) {
                        e.Handled = true;
                        return;
                    }
                    currentTabIndex = TabControl_Main.SelectedIndex;


                    // All four root cases report with the same fixed category and code and differ
                    // only in the header text of the selected nested tab.
                    TrackingManager.ClickAsync(ETrackCode.Bussiness, 1001000, "账户结构", (TabControl_Main.SelectedItem as JwTabControlItem).Header.ToString());
                    break;
                }
                case 1: {

                    if (!(e.Source is TabControl)) {
                        e.Handled = true;
                        return;
                    }
                    currentTabIndex = TabControl_Assets.SelectedIndex;

                    TrackingManager.ClickAsync(ETrackCode.Bussiness, 1001000, "账户结构", (TabControl_Assets.SelectedItem as JwTabControlItem).Header.ToString());

                    break;
                }
                case 2: {

                    if (!(e.Source is TabControl)) {
                        e.Handled = true;
                        return;
                    }
                    // TabControl_RecommendItem_MainTreeSelectionChanged uses this index to pick
                    // which recommend tab item is refreshed.
                    currentTabIndex = TabControl_RecommendMain.SelectedIndex;


                    TrackingManager.ClickAsync(ETrackCode.Bussiness, 1001000, "账户结构", (TabControl_RecommendMain.SelectedItem as JwTabControlItem).Header.ToString());
                    break;

                }
                case 3: {

                    if (!(e.Source is TabControl)) {
                        e.Handled = true;
                        return;
                    }
                    currentTabIndex = TabControl_RecommendMain.SelectedIndex;
                    // Only the report root also records the selected report tab, in
                    // currentReportIndex.
                    currentReportIndex = TabControl_Report.SelectedIndex;

                    TrackingManager.ClickAsync(ETrackCode.Bussiness, 1001000, "账户结构", (TabControl_Report.SelectedItem as JwTabControlItem).Header.ToString());


                    break;
                }

            }


            // Reached for any root index, including values outside 0 to 3, for which
            // ChangeSelectedTabItem does nothing. It is skipped only when a non-TabControl source
            // returned early.
            ChangeSelectedTabItem(currentTreeFilters);

        }


        /// <summary>
        /// Maps the main tab's selected header to a material type by exact string match. No
        /// selection, a header that is not a string (the as cast gives null, which falls to
        /// default), an unlisted header, or any exception all yield Account.
        /// </summary>
        private ELocalMateriayType GetType() {

            var types = ELocalMateriayType.Account;

            try {

                var titem = TabControl_Main.SelectedItem as JwTabControlItem;

                if (titem == null) {
                    return ELocalMateriayType.Account;
                }

                switch (titem.Header as string) {
                    case "账户": {
                            types = ELocalMateriayType.Account;
                            break;
                        }
                    case "计划": {
                            types = ELocalMateriayType.Plan;
                            break;
                        }
                    case "单元": {
                            types = ELocalMateriayType.Groupt;
                            break;
                        }
                    case "关键词": {
                            types = ELocalMateriayType.KeyWord;
                            break;
                        }
                    case "推广创意": {
                            types = ELocalMateriayType.Idea;
                            break;
                        }
                    case "附加创意": {
                            types = ELocalMateriayType.Extension;
                            break;
                        }
                    case "资源": {
                            types = ELocalMateriayType.Ocpc;
                            break;
                        }
                    default: {
                            types = ELocalMateriayType.Account;
                            break;
                        }
                }

            } catch (Exception ex) {
                // The exception is logged with an empty message and Account is returned instead of
                // rethrowing.
                log.Error("", ex);
                types = ELocalMateriayType.Account;
            }

            return types;
        }

        /// <summary>
        /// Reuses the download button's click handler with a null sender and null arguments, so
        /// that handler must not rely on either. Exceptions are logged and swallowed.
        /// </summary>
        private void UploadQueueEvent() {

            try {
                Button_BackDownload_Click(null, null);
            } catch (Exception ex) {
                log.Error("", ex);
            }

        }


        /// <summary>
        /// 切换选中的tabItem
        /// </summary>
        /// <param name="item"></param>
        private void ChangeSelectedTabItem(List<MLeftTreeFilter> item) {
            // Indexes other than 0 to 3 match no case, so no content is refreshed.
            switch (currentRootTabIndex) {
                case 0: {
                        TabControl_MainItem_MainTreeSelectionChanged(item);
                        break;
                    }
                case 1: {
                        TabControl_AssetsItem_MainTreeSelectionChanged(item);
                        break;
                    }
                case 2: {
                        TabControl_RecommendItem_MainTreeSelectionChanged(item);
                        break;
                    }
                case 3: {
                        TabControl_ReportItem_MainTreeSelectionChanged(item);
                        break;
                    }
            }
        }

        /// <summary>
        /// 加载中状态
        /// </summary>
        /// <param name="isLoading"></param>
        private void LoadingAccountTree(bool isLoading) {


            // The change is queued through InvokeHelper.BeginInvoke at DispatcherPriority.Normal
            // rather than set directly. True shows Image_Loading, and false collapses it so it
            // takes no layout space.
            InvokeHelper.BeginInvoke(() => {

                Image_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed;

            }, Image_Loading, true, DispatcherPriority.Normal);

        }
    }
}
