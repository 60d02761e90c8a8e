/*
 * A WPF control for choosing a logo for a highlights component and writing the choice to a batch
 * of selected entries. Constructors set the account, which also fills AccName, then fill the logo
 * combo box and hook up the refresh button and selection handler. The host supplies state through
 * the setter methods and public fields. A user's logo selection is ignored until both ready flags
 * are set and at least one key is supplied. After that, a selection looks up the logo's URL and ID
 * and writes each to every selected entry through amEditMethod in parallel, then calls
 * aRefreshGrid.
 */
using Material = QuaveNor.Feed.Lanmenia.Material;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// NewHighLightsItem.xaml 的交互逻辑
    /// </summary>
    public partial class NewHighLightsItem : UserControl
    {
        /// <summary>
        /// 保存更改之后刷新列表
        /// </summary>
        public Action aRefreshGrid;

        /// <summary>
        /// Only the batch constructor sets this. When true, Init clears the combo selection instead
        /// of preselecting the stored ImageID.
        /// </summary>
        private bool isShowEditorSome = false;
        /// <summary>
        /// 根据选择返回个数
        /// </summary>
        public int? aGetSelectedCount;
        /// <summary>
        /// 根据选择返回列表
        /// </summary>
        public List<SelectedIndex<long>> aGetSelectedKey;
        /// <summary>
        ///  批量编辑方法
        /// </summary>
        public Func<long, List<long>, Column, object, Prilarix.Common.Progress, int> amEditMethod;

        /// <summary>
        /// 设置是否已经加载完成数据,
        /// 数据加载完成 + 上传凭证加载完成
        /// </summary>
        public void SetLoadDone(bool loadDone)
        {
            // IsLoadDataDone needs this flag, isInitDone and a non-empty selectedKeys list before
            // a logo selection starts any edit.
            this.isLoadDone = loadDone;
        }

        /// <summary>
        /// 设置初始化是否完成，
        /// 控件加载完成 + 调用了CheckLoad方法
        /// </summary>
        public void SetInitDone(bool initDone)
        {
            this.isInitDone = initDone;
        }

        /// <summary>
        /// 传递选择的键值 用于验证要保存的凭证是否有可以显示的数据
        /// </summary>
        public void SetSelectedKeys(List<string> keys)
        {
            // A null or empty list keeps IsLoadDataDone false, so logo selections do nothing.
            this.selectedKeys = keys;
        }

        /// <summary>
        /// 根据选择返回个数
        /// </summary>
        public void GetSelectedCount(int? aSelectedCount)
        {
            // Despite the name, this stores the count that EditSelectedChange reads as the
            // progress bar maximum.
            this.aGetSelectedCount = aSelectedCount;
        }

        /// <summary>
        /// 根据选择返回列表
        /// </summary>
        public void GetSelectedKey(List<SelectedIndex<long>> _aGetSelectedKey)
        {
            // Stores the list that EditSelectedChange iterates. Each entry passes its account id
            // and keys to amEditMethod.
            this.aGetSelectedKey = _aGetSelectedKey;
        }

        private bool isLoadDone = false;
        private bool isInitDone = false;
        private List<string> selectedKeys = new List<string>();

        /// <summary>
        /// Single-account mode: Init runs with bol true, so the logo list is loaded but nothing is
        /// preselected.
        /// </summary>
        public NewHighLightsItem(long accid)
        {
            InitializeComponent();
            // The Accid setter also resolves AccName from AppConfig.AccountList.
            Accid = accid;
            Init(accid, true);


            RefreshLogoData.Click += LoadData;
            LogoSource.SelectionChanged += LogoSource_OnSelectionChanged;


        }

        /// <summary>
        /// This field is static, so every instance shares it and the latest batch construction
        /// replaces its value.
        /// </summary>
        public static DataReaderItem? aMSingleModel = null;


        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="accid"></param>
        public NewHighLightsItem(long accid, DataReaderItem? comPonentData, bool isHiderButton, bool isShowEditorSome = false)
        {
            InitializeComponent();
            Accid = accid;
            // Assigned before Init, because Init reads ImageID from this model unless
            // isShowEditorSome is true.
            aMSingleModel = comPonentData;
            this.isShowEditorSome = isShowEditorSome;
            Init(accid, false);


            RefreshLogoData.Click += LoadData;
            LogoSource.SelectionChanged += LogoSource_OnSelectionChanged;

            // Collapsing the button removes the only path to LoadData that the constructors wire
            // up.
            if (isHiderButton)
            {
                RefreshLogoData.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 批量添加--当选择选值的时候--关联修改图片Url和Id值--更多样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LogoSource_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                bool? aIsLoadDataDone = IsLoadDataDone();
                if (aIsLoadDataDone == false) return;

                // The handler only reacts while the pointer is over the combo box. Selections made
                // from code, such as SetSelectedByKey in Init or a data source reload, therefore
                // start no batch edit.
                if (!LogoSource.IsMouseOver)
                {
                    return;
                }
                if (e.AddedItems.Count > 0)
                {
                    JwComboBoxItem aComboBoxItem = e.AddedItems[0] as JwComboBoxItem;
                    string key = e.AddedItems.Count == 0 ? "" : aComboBoxItem.Key;

                    // ComponentBindings holds a JSON array of ids. Its first id and the chosen
                    // item's key together identify the logo record.
                    McLogo logo = Bll.BIdea.GetIdeaLogoDatas(MyJson.Deserialize<long[]>((string)aMSingleModel.Value[Prilarix.Data.V3.HuiChuan.ComponentHighlightsEditor.ComponentBindings])[0], MyConvert.ToLong(key));
                    string imageUrl = logo.LogoUrl == "" ? "" : logo.LogoUrl;
                    long? logoId = logo.LogoId == 0 ? 0 : logo.LogoId;

                    if (string.IsNullOrEmpty(imageUrl)) return;
                    if (aMSingleModel != null)
                    {
                        // If the logo URL equals the stored one, nothing is edited.
                        if (imageUrl == (string)aMSingleModel.Value[Data.V3.HuiChuan.ComponentHighlightsEditor.ImageUrl]) return;
                    }

                    if (aMSingleModel != null)
                    {
                        // Likewise, if the logo ID already matches the stored ImageID, the edit is
                        // skipped.
                        if (logoId == (long?)aMSingleModel.Value[Data.V3.HuiChuan.ComponentHighlightsEditor.ImageID]) return;
                    }

                    // These are two separate batch runs. The first writes the URL to every
                    // selected entry and the second writes the ID; each has its own progress
                    // dialog and grid refresh.
                    EditSelectedChange(Data.V3.HuiChuan.ComponentHighlightsEditor.ImageUrl, imageUrl);
                    EditSelectedChange(Data.V3.HuiChuan.ComponentHighlightsEditor.ImageID, logoId);
                }
            }
            catch (Exception ex)
            {
                C.Log.Error(Prilarix.Data.Resource.ServiceReturn.ErrorCode.P40502_未知的错误, ex);
            }
        }

        /// <summary>
        /// Returns true only when both flags are set and at least one key is selected. Any
        /// exception is logged and yields false, so the nullable result is never null.
        /// </summary>
        private bool? IsLoadDataDone()
        {
            try
            {
                if (isLoadDone && isInitDone && selectedKeys != null && selectedKeys.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                C.Log.Error(ex);
                return false;
            }
        }



        /// <summary>
        /// 批量添加-（右侧添加修改默认值，整一个右侧复制，用于右侧的设置默认值）
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="isImage"></param>
        /// <param name="imageSource"></param>
        private void EditSelectedChange(Column aColumn, object aValue, bool isImage = false, object imageSource = null)
        {
            try
            {
                // This local string is the lock object guarding the shared _Count total across the
                // parallel workers.
                string _lock = "_editSelectedChange";
                int _Count = 0;
                int? _MaxCount = aGetSelectedCount;
                Progress _Progress = new Progress("批量编辑组件中", null);
                List<SelectedIndex<long>> _Indexs = null;
                _Progress.StartNoML(_Progress.Title, "编辑中...", new Action<CustomProgress>(customprogress =>
                {
                    customprogress.ReportProgress(0, _MaxCount.Value);
                    // 开始
                    _Indexs = this.aGetSelectedKey;
                    if (_Indexs == null || _Indexs.Count == 0) return;

                    // Each selected entry is edited on a thread pool worker, so the order of the
                    // amEditMethod calls is not fixed.
                    System.Threading.Tasks.Parallel.ForEach(_Indexs, item =>
                    {
                        // Cancelling skips the entries that have not started yet; entries already
                        // in progress still finish.
                        if (_Progress.IsCancel) return;

                        object itemValue = aValue;
                        // With isImage, each entry's value comes from imageSource by account id,
                        // and aValue is kept when no key matches. For example, accId 5 with
                        // imageSource {5: "a.png"} writes "a.png".
                        if (isImage)
                        {
                            var urlAccid = item.accId;
                            foreach (var keys in imageSource as Dictionary<long, string>)
                            {
                                if (urlAccid == MyConvert.ToLong(keys.Key))
                                {
                                    itemValue = keys.Value;
                                    break;
                                }
                            }
                        }

                        // If amEditMethod is unset, count is null and adds 0 to the total.
                        int? count = this.amEditMethod?.Invoke(item.accId, item.keys, aColumn, itemValue, _Progress); //编辑的主要方法

                        // The += on _Count is a read-modify-write, so the lock keeps concurrent
                        // workers from losing updates.
                        lock (_lock)
                            _Count += count == null ? 0 : count.Value;
                    });


                    if (_Progress.IsCancel) return;
                    customprogress.EndProgress();

                }));

                // 显示结果
                if (_Progress.IsCancel)
                {
                    return;
                }
                // The grid is not refreshed when there was nothing to edit.
                if (_Indexs == null || _Indexs.Count == 0)
                {
                    return;
                }
                // 修改后刷新数据列表

                if (aRefreshGrid != null) aRefreshGrid();
            }
            catch (Exception ex)
            {
                C.Log.Error("aDoSelected", ex);
            }
        }

        /// <summary>
        /// With bol true, only the data source is set; otherwise a selection is applied according
        /// to isShowEditorSome.
        /// </summary>
        private void Init(long accid, bool bol = false)
        {
            LogoSource.SetDataSource(Client.Common.CommonDataSource.GetLogosDataSource(accid));

            if (bol) return;
            if (isShowEditorSome==false)
            {
                // Preselects the item whose key equals the stored ImageID read as a string.
                LogoSource.SetSelectedByKey(new string[] { (string)aMSingleModel.Value[Prilarix.Data.V3.HuiChuan.ComponentHighlightsEditor.ImageID] });
            }
            else
            {
                LogoSource.SetSelectedByKey(new string[] { });
            }
        }

        /// <summary>
        /// Rebuilds the combo items from Material.LogoList for the current account. A null result
        /// sets an empty list, which clears the combo.
        /// </summary>
        private void LoadData(object sender, RoutedEventArgs e)
        {
            List<JwComboBoxItem> list = new List<JwComboBoxItem>();
            var images = Material.LogoList(Accid);

            if (images != null)
            {
                foreach (var logo in images.Datas)
                {
                    var bi = new BitmapImage();
                    bi.BeginInit();
                    // Decoding straight to 20×20 keeps each item icon's bitmap small.
                    bi.DecodePixelWidth = 20;
                    bi.DecodePixelHeight = 20;
                    // The Uri(string) constructor throws for relative or malformed strings, so
                    // FullFile must be an absolute URI.
                    bi.UriSource = new Uri(logo.FullFile);
                    bi.EndInit();
                    JwComboBoxItem jItem = new JwComboBoxItem
                    {
                        Content = logo.Name,
                        Key = logo.Id.ToString(),
                        Image = bi
                    };
                    list.Add(jItem);
                }

            }

            LogoSource.SetDataSource(list);
        }

        #region Bind ---------------
        /// <summary>
        /// A dependency property, so XAML can bind the account name; its default is the empty
        /// string.
        /// </summary>
        public static readonly DependencyProperty AccNameProperty =
            DependencyProperty.Register("AccName", typeof(string), typeof(NewHighLightsItem), new PropertyMetadata(string.Empty));
        public string AccName
        {
            get
            {
                return (string)GetValue(AccNameProperty);
            }
            set
            {
                SetValue(AccNameProperty, value);
            }
        }

        private long _accid;
        public long Accid
        {
            get
            {
                return _accid;
            }
            set
            {
                _accid = value;
                // A zero or negative id, or an id not found in AccountList, leaves AccName
                // unchanged.
                if (_accid > 0)
                {
                    var accItem = AppConfig.AccountList.Find(w => w.Aid == _accid);
                    if (accItem != null)
                        AccName = accItem.AName;
                }
            }
        }
        #endregion


    }
}
