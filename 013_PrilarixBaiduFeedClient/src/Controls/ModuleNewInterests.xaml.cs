/*
 * Popup for picking interest tags from a tree. On Loaded, the flat interest entries from
 * BaiduFeedEnumManager are grouped by parent id and linked into a tree up to three levels deep.
 * That tree fills LeftTree_Source through the SelectedItems collection, while TreeView_Selected is
 * bound to ChoosedItems. The group box key decides whether the tree area is shown and what
 * GetValue returns. NewInterestsModel is the bindable node type, and it raises change
 * notifications so the tree views follow property updates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.ExControl;
using Prilarix.Baidu.Feed.Client.Common;
using QuaveNor.Feed.Baidu;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedClassifyEnum = QuaveNor.BaiduFeedClassifyEnum;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleNewInterests.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNewInterests : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// Each bound collection is created once, here, so that replacing it never breaks a
        /// binding. SelectedItems holds the root nodes of the source tree.
        /// </summary>
        List<NewInterestsModel> newInterestsChooseList = new List<NewInterestsModel>();
        ObservableCollection<NewInterestsModel> SelectedItems = new ObservableCollection<NewInterestsModel>();
        ObservableCollection<NewInterestsModel> ChoosedItems = new ObservableCollection<NewInterestsModel>();
        public ModuleNewInterests()
        {
            InitializeComponent();
            IniLoad();
            // Subscribed after InitializeComponent so that the group box already exists.
            JwGroupBox_Interest.SelectionChanged += JwGroupBox_Interest_SelectionChanged;
        }

        private void JwGroupBox_Interest_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key 0 hides the tree grid, and any other key shows it.
            if (JwGroupBox_Interest.GetSelectedKey<int>() == 0)
            {
                Grid_Content.Visibility = Visibility.Collapsed;
            }
            else
            {
                Grid_Content.Visibility = Visibility.Visible;
            }
        }

        private void IniLoad()
        {
            Loaded += ModuleNewInterests_Loaded;
     
        }

        /// <summary>
        /// Binding happens before the data is loaded, so roots appear in the tree as they are added
        /// to the ObservableCollection.
        /// </summary>
        private void ModuleNewInterests_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                LeftTree_Source.ItemsSource = SelectedItems;
                TreeView_Selected.ItemsSource = ChoosedItems;

                var res = BaiduFeedEnumManager.GetSource(BaiduFeedClassifyEnum.Interest);
                // Maps a parent id to its direct children, which turns the flat list into
                // adjacency lists. For example, entries (1, pid 0), (5, pid 1) and (9, pid 5) give
                // {0:[1], 1:[5], 5:[9]}.
                Dictionary<long, List<NewInterestsModel>> FirstSource = new Dictionary<long, List<NewInterestsModel>>();

                foreach (var item in res.Values)
                {
                    var model = new NewInterestsModel();
                    model.ID = item.id;
                    model.Name = item.desc;
                    model.PID = item.pId;
                    // The first child seen for a parent creates that parent's list. Later children
                    // append to it, keeping the order they had in the source.
                    if (!FirstSource.ContainsKey(model.PID))
                    {
                        FirstSource[model.PID] = new List<NewInterestsModel>();
                    }
                    FirstSource[model.PID].Add(model);
                }
                int count = res.Values.Count();
                // Entries whose parent id is 0 are the roots. If no entry has parent 0, this
                // indexer throws KeyNotFoundException, the catch below logs it, and the tree stays
                // empty.
                foreach (var item in FirstSource[0])
                {
                    item.Children = new ObservableCollection<NewInterestsModel>();
                    if (FirstSource.ContainsKey(item.ID))
                    {
                        foreach (var item2 in FirstSource[item.ID])
                        {
                            // Only three levels are linked, root, child and grandchild, as in 1 >
                            // 5 > 9 above. A grandchild's Children stays null, and entries nested
                            // deeper are never attached.
                            item2.Children = new ObservableCollection<NewInterestsModel>();
                            if (FirstSource.ContainsKey(item2.ID))
                            {
                                foreach (var item3 in FirstSource[item2.ID])
                                {
                                    item2.Children.Add(item3);
                                }
                            }
                            item.Children.Add(item2);
                        }
                    }
                    // Roots start expanded, so their second level shows at once.
                    item.IsExpanded = true;
                    SelectedItems.Add(item);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("兴趣标签初始化出错", ex);
            }
        }

        private void Button_Clear_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        public void SetShow(int curNum)
        {
            SetDesc("【" + curNum + "】批量编辑网络加速");
        }

        /// <summary>
        /// IResult<string>接口
        /// </summary>
        public Result<string> Result { get; } = new Result<string>();

        public Result<string> GetValue()
        {
            var index = JwGroupBox_Interest.GetSelectedKey<int>();
            // Key 0 succeeds with a null value. Any other key makes the result a failure.
            if (index == 0)
            {
                return Result.Success(null);
            }
            else
            {
                return Result.Fail("");
            }
        }

        public void SetValue(string data)
        {
           
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }

    /// <summary>
    /// Tree node for one interest tag. Each setter stores the value and then raises PropertyChanged
    /// with that property's name, even when the value is the same as before.
    /// </summary>
    public class NewInterestsModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 属性改变事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 属性改变通知
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            // When no handler is attached, the event is null and no notification is sent.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        private long id;
        public long ID
        {
            get { return id; }
            set { id = value; NotifyPropertyChanged("ID"); }
        }
        private long pId;
        public long PID
        {
            get { return pId; }
            set { pId = value; NotifyPropertyChanged("PID"); }
        }

        /// <summary>
        /// Nullable, so besides true and false it can hold null. It starts unchecked.
        /// </summary>
        private bool? isChecked = false;
        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value; 
                NotifyPropertyChanged("IsChecked");
            }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; NotifyPropertyChanged("Name"); }
        }

        private ObservableCollection<NewInterestsModel> children;
        public ObservableCollection<NewInterestsModel> Children
        {
            get { return children; }
            set { children = value; NotifyPropertyChanged("Children"); }
        }

        private bool isExpanded;
        public bool IsExpanded
        {
            get { return isExpanded; }
            set { isExpanded = value; NotifyPropertyChanged("IsExpanded"); }
        }

        private bool isSelected;
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value; NotifyPropertyChanged("IsSelected");
            }
        }

     
    }
}
