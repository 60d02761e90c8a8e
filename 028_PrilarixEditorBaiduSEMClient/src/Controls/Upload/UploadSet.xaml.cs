/*
 * Popup panel that lists upload progress as a tree inside a `JwDrawer`. Each constructor stores
 * the drawer and wires the close button. The list overloads then build the tree at once, while the
 * drawer-only constructor leaves it empty until the public `InitProgress()` is called. That method
 * takes the range `AppConfig.UploadPool.ToArray(0, 20)` returns, wraps each entry with path style
 * and cancel shown, and nests one level of children. The private `InitProgress` then appends view
 * items to `DataSource` and binds it to `MTreeView`. Errors while building or closing are logged,
 * not thrown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Upload
{
    /// <summary>
    /// UploadSet.xaml 的交互逻辑
    /// </summary>
    public partial class UploadSet : UserControlPopup
    {
        /// <summary>
        /// The drawer that hosts this popup; it is closed together with the popup.
        /// </summary>
        private JwDrawer _drawer;
        public static Action RefreshGrid;
        public static Action<int, long> RefrshTree;

        public UploadSet(JwDrawer aDrawer)
        {
            InitializeComponent();
            this._drawer = aDrawer;
            this.JwButtonImage_Close.Click += new RoutedEventHandler(this.CancleModify);
        }

        /// <summary>
        /// Closes the drawer first, then the popup with `true`. If either step throws, the error is
        /// only logged.
        /// </summary>
        private void CancleModify(object sender, RoutedEventArgs e)
        {
            try
            {
                this._drawer.Close();
                this.Close(true);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("关闭进度面板失败:", ex);
            }
        }
        /// <summary>
        /// 加入进度项
        /// </summary>
        public void InitProgress()
        {
            try
            {
                List<MProgressData> proSource = new List<MProgressData>();

                // Only the top-level entries get `ShowCancel`. Their sub-items get the path style
                // but no cancel flag, and nesting stops at one level.
                foreach (IProgress item in AppConfig.UploadPool.ToArray(0, 20))
                {
                    MProgressData pa = new MProgressData(item);

                    pa.Style = JwProgressBarStyleTag.Path;
                    pa.ShowCancel = true;
                    pa.Children = new List<MProgressData>();
                    foreach (var subItem in item.ToArray())
                    {
                        MProgressData subpa = new MProgressData(subItem);
                        subpa.Style = JwProgressBarStyleTag.Path;
                        pa.Children.Add(subpa);
                    }
                    proSource.Add(pa);
                }
                InitProgress(proSource);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("初始化进度失败:", ex);
            }
        }

        /// <summary>
        /// Wraps each entry with no style, cancel flag or children set. A null or empty list leaves
        /// the tree empty.
        /// </summary>
        public UploadSet(List<IProgress> aProgressSource, JwDrawer aDrawer)
            : this(aDrawer)
        {
            try
            {
                //给MProgress赋值
                List<MProgressData> proSource = new List<MProgressData>();
                if (aProgressSource != null && aProgressSource.Count > 0)
                {
                    foreach (IProgress item in aProgressSource)
                    {
                        proSource.Add(new MProgressData(item));
                    }
                }

                InitProgress(proSource);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("添加进度信息失败:", ex);
            }
        }


        /// <summary>
        /// This overload has no `try` of its own; the private `InitProgress` catches its own
        /// errors.
        /// </summary>
        public UploadSet(List<MProgressData> aProgressSource, JwDrawer aDrawer)
            : this(aDrawer)
        {
            InitProgress(aProgressSource);
        }

        /// <summary>
        /// `DataSource` is appended to on every call and never cleared, so calling `InitProgress`
        /// again adds the same kind of rows a second time.
        /// </summary>
        public ObservableCollection<MProgressItemView> DataSource = new ObservableCollection<MProgressItemView>();
        private void InitProgress(List<MProgressData> aProgressSource)
        {
            try
            {
                // The early return skips the binding, so an empty source leaves
                // `MTreeView.ItemsSource` as it was.
                if (aProgressSource == null || aProgressSource.Count == 0)
                {
                    return;
                }
                foreach (var item in aProgressSource)
                {
                    DataSource.Add(new MProgressItemView(item));
                }

                // Assigned on every non-empty call, but always with the same collection instance.
                MTreeView.ItemsSource = DataSource;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("添加进度信息失败:", ex);
            }
        }

        /// <summary>
        /// The panel produces no result value when it closes.
        /// </summary>
        public override IResult ResultFilter()
        {
            return null;
        }
    }
}
