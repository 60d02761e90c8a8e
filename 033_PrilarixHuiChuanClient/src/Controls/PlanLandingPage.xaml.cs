/*
 * Hosts a popup editor for up to five landing-page address rows, shown in a list view bound to one
 * observable collection of row items. The constructor seeds a single blank row, and the Add and
 * Delete button handlers grow or shrink that collection while keeping each row's Add and Delete
 * visibility flags consistent. SetValue reloads the rows from a string list, and GetValue and
 * ResultFilter turn the rows back into a list of addresses with a scheme prefix added. Every
 * public operation catches its exceptions and logs them.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// PlanLandingPage.xaml 的交互逻辑
    /// </summary>
    public partial class PlanLandingPage : UserControlPopup, IResultFilter<List<string>>
    {
        /// <summary>
        /// The one collection every method edits, so rows added or removed appear in the bound list
        /// view without rebinding.
        /// </summary>
        ObservableCollection<LandignPageItem> list = new ObservableCollection<LandignPageItem>();

        
        /// <summary>
        /// GetValue builds its return value through this instance's Success and Fail calls.
        /// </summary>
        public Result<List<string>> Result { get; private set; } = new Result<List<string>>();
        

        public PlanLandingPage()
        {
            InitializeComponent();

            // Runs after InitializeComponent because the list view it binds only exists once the
            // XAML is loaded.
            Init();
        }

        private void Init()
        {
            try
            {
                // The starting row shows Add but hides Delete, so the only row cannot be removed.
                list.Add(NewItem("", true, false));
                JwListView_LadingPage.ItemsSource = list;
            }
            catch (Exception ex)
            {
                Log.Error(StringResource.CampaignBaseInfo_LandingPageinit, ex);
            }
        }

        private void Delete(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButtonImage button = sender as JwButtonImage;
                if (button == null)
                {
                    return;
                }

                // The row is taken from the clicked button's Tag; if either cast fails the click
                // is ignored.
                LandignPageItem curItem = button.Tag as LandignPageItem;
                if (curItem == null)
                {
                    return;
                }

                list.Remove(curItem);

                // After removal every row gets both buttons back, except that a lone remaining row
                // loses Delete.
                SetButtonVisibleState();
            }
            catch (Exception ex)
            {
                Log.Error(StringResource.CampaignBaseInfo_LandingPageDeleteclick, ex);
            }
        }

        private void Add(object sender, RoutedEventArgs e)
        {
            try
            {
                // Five rows is the cap, so further clicks do nothing.
                if (list.Count == 5)
                {
                    return;
                }

                // showAdd uses the count before adding: with 3 rows, 3 < 4 gives the fourth row an
                // Add button, while with 4 rows the fifth row gets none.
                list.Add(NewItem("", list.Count < 4));

                // When the list goes from one row to two, the first row, whose Delete was hidden,
                // gets it back.
                if (list.Count == 2 && list[0].ShowDelete == false)
                {
                    list[0].ShowDelete = true;
                }
            }
            catch (Exception ex)
            {
                Log.Error(StringResource.CampaignBaseInfo_LandingPageAddclick, ex);
            }
        }

        public Result<List<string>> GetValue()
        {
            try
            {
                List<string> result = new List<string>();

                foreach (var item in list)
                {
                    var text = item.Text;
                    if (!text.StartsWith("http://") && !text.StartsWith("https://"))
                    {
                        text = "http://" + text;
                    }
                    result.Add(text);
                }

                return Result.Success(result);
            }
            catch (Exception ex)
            {
                Log.Error(StringResource.CampaignBaseInfo_LandingPageGetValue, ex);
                // A failure comes back as a failed result carrying the exception message rather
                // than as a thrown exception.
                return Result.Fail(ex.Message);
            }
        }

        public void SetValue(List<string> data, EDeliveryMode eDeliveryMode = EDeliveryMode.Dynamic)
        {
            try
            {
                list.Clear();
                // A null or empty list still leaves one blank row with Delete hidden. Add shows
                // only in Dynamic mode.
                if (data == null || data.Count == 0)
                {
                    list.Add(NewItem("", eDeliveryMode == EDeliveryMode.Dynamic, false));
                    return;
                }

                if (data.Count == 1)
                {
                    list.Add(NewItem(data[0], eDeliveryMode == EDeliveryMode.Dynamic, false));
                    return;
                }

                for (int i = 0; i < data.Count; i++)
                {
                    // Only the first five entries are loaded.
                    if (i >= 5)
                    {
                        return;
                    }
                    // With several entries, only indices 0 to 2 show Add and every row shows
                    // Delete.
                    list.Add(NewItem(data[i], i < 3));
                }

                JwListView_LadingPage.ItemsSource = list;
            }
            catch (Exception ex)
            {
                Log.Error(StringResource.CampaignBaseInfo_LandingPageSetValue, ex);
            }
        }
        /// <summary>
        /// A call with only a list binds to this overload, because C# prefers a candidate that
        /// needs no default arguments.
        /// </summary>
        public void SetValue(List<string> data)
        {
            try
            {
                list.Clear();
                if (data == null || data.Count == 0)
                {
                    list.Add(NewItem("", true, false));
                    return;
                }

                for (int i = 0; i < data.Count; i++)
                {
                    if( i >= 5)
                    {
                        return;
                    }
                    // Indices 0 to 3 show Add, and Delete shows only when there is more than one
                    // entry.
                    list.Add(NewItem(data[i], i < 4, data.Count > 1));
                }

                JwListView_LadingPage.ItemsSource = list;
            }
            catch (Exception ex)
            {
                Log.Error(StringResource.CampaignBaseInfo_LandingPageSetValue, ex);
            }
        }

        /// <summary>
        /// Both buttons are visible unless the caller says otherwise.
        /// </summary>
        private LandignPageItem NewItem(string text, bool showAdd = true, bool showDelete = true)
        {
            return new LandignPageItem()
            {
                Text = text,
                ShowAdd = showAdd,
                ShowDelete = showDelete
            };
        }
        private void SetButtonVisibleState()
        {
            foreach (var item in list)
            {
                item.ShowAdd = true;
                item.ShowDelete = true;
            }

            if (list.Count == 1)
            {
                list[0].ShowDelete = false;
            }
        }

        public void ClearControl()
        {
            try
            {
                if (list == null || list.Count == 0)
                {
                    return;
                }

                // Only the texts are blanked; the row count and button flags stay as they were.
                foreach (var item in list)
                {
                    item.Text = "";
                }
            }
            catch (Exception ex)
            {
                Log.Error(StringResource.CampaignBaseInfo_LandingPageClearData, ex);
            }
        }

        public override IResult ResultFilter()
        {
            // Returns whatever GetValue returns, success or failure.
            return this.GetValue();
        }
    }

    /// <summary>
    /// View model for one row. Each setter raises PropertyChanged with the property's name so that
    /// the bound row refreshes.
    /// </summary>
    public class LandignPageItem : INotifyPropertyChanged
    {
        private string text;
        private bool showAdd;
        private bool showDelete;
        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                NotifyPropertyChanged("Text");
            }
        }

        public bool ShowAdd
        {
            get { return showAdd; }
            set
            {
                showAdd = value;
                NotifyPropertyChanged("ShowAdd");
            }
        }
        
        public bool ShowDelete
        {
            get { return showDelete; }
            set
            {
                showDelete = value;
                NotifyPropertyChanged("ShowDelete");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string info)
        {
            // With no subscribers attached, nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
