/*
 * Provides a popup control for choosing which of the 168 hours in a week are selected, plus the
 * schedule model it reads and writes. A group-box choice decides whether the hour grid is shown,
 * and its ItemsText is forwarded from this control's own dependency property. SetValue turns a
 * ScheduleModel into a 7x24 grid of points and selects the grid option. GetValue does the reverse,
 * and ResultFilter returns GetValue's result. ScheduleModel.Copy makes a deep copy, so edits to
 * the copy leave the source arrays untouched.
 */
using Prilarix.Common;
using QuaveNor.Model;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using NumberSelPoint = Prilarix.Editor.BaiduSEM.Client.Controls.Scheduled;


namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ModuleSchedule.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSchedule : UserControlPopup, IResultFilter<ScheduleModel>
    {
        /// <summary>
        /// Each change to ItemsText runs ItemsText_PropertyChanged, which pushes the text into the
        /// schedule-type group box; the default is an empty string.
        /// </summary>
        public static readonly DependencyProperty ItemsTextProperty = DependencyProperty.Register(nameof(ItemsText),
            typeof(string), typeof(ModuleSchedule), new PropertyMetadata(string.Empty, ItemsText_PropertyChanged));

        /// <summary>
        /// One Result instance is created per control and handed back by every GetValue call
        /// through the Result property.
        /// </summary>
        private readonly Result<ScheduleModel> result = new Result<ScheduleModel>();
        public ModuleSchedule()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent because the named child controls
            // exist only once the XAML has loaded.
            _EventHandler();
        }

        private static void ItemsText_PropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ModuleSchedule oControl = d as ModuleSchedule;
            // The callback does nothing when it is raised for a DependencyObject that is not a
            // ModuleSchedule.
            if (null == oControl) { return; }

            oControl._SetProperty_For_ItemsText();
        }

        public string ItemsText
        {
            get { return (string)GetValue(ItemsTextProperty); }
            set { SetValue(ItemsTextProperty, value); }
        }
        private void _SetProperty_For_ItemsText()
        {
            JwGroupBox_ScheduleType.ItemsText = ItemsText;
        }

        private void _EventHandler()
        {
            JwGroupBox_ScheduleType.Selected += JwGroupBox_ScheduleType_Selected;

            Button_ReSet.Click += Button_ReSet_Click;
            Button_WeekEnd.Click += Button_WeekEnd_Click;
            Button_WorkDay.Click += Button_WorkDay_Click;
        }

        #region--------------------内部事件处理-Handler---------------------------
        private void JwGroupBox_ScheduleType_Selected(KeyValueItem item)
        {
            // Key "0" collapses the hour grid and any other key shows it.
            if (item.EqualsKey("0"))
            {
                Panel_Content.Visibility = Visibility.Collapsed;
            }
            else
            {
                Panel_Content.Visibility = Visibility.Visible;
            }
        }

        private void Button_WorkDay_Click(object sender, RoutedEventArgs e)
        {
            Schedule_Selector.SelectWeekDay();
        }

        private void Button_WeekEnd_Click(object sender, RoutedEventArgs e)
        {
            Schedule_Selector.SelectWeekEnd();
        }
        private void Button_ReSet_Click(object sender, RoutedEventArgs e)
        {
            Schedule_Selector.Reset();
        }

        private void Button_SelectAll_Click(object sender, RoutedEventArgs e)
        {
            Schedule_Selector.SelectAll();
        }
        #endregion

        #region--------------------实例方法---------------

        public void SetShow(int curNum)
        {
            // The 168 is 7 days times 24 hours; for example, curNum 30 gives a description ending
            // in "30/168)".
            SetDesc("投放时间点(已选" + curNum.ToString() + "/168)");
        }

        public Result<ScheduleModel> Result => result;

        public Result<ScheduleModel> GetValue()
        {
            var scheduleModel = new ScheduleModel();
            bool isAll = true;
            PlanSchedule[] arrSchedule = new PlanSchedule[7];
            // Only key "1" reads the grid; with any other key, every hour of all seven week
            // entries is set to 1.
            if ("1".Equals(JwGroupBox_ScheduleType.GetSelectedKey().ToString()))
            {
                for (int i = 0; i < 7; i++)
                {
                    // Week is 1-based, so grid row i = 0 becomes Week 1. Hour gets 1 for a
                    // selected cell and 0 otherwise.
                    var xx = new PlanSchedule() { Hour = new int[24], Week = i + 1 };
                    for (int j = 0; j < 24; j++)
                    {
                        xx.Hour[j] = Schedule_Selector.GetSelectedNumberSelPoints()[i, j].Value == true ? 1 : 0;
                        if (isAll) //如果其中有1个是非选中的。那么不为全部
                        {
                            isAll = Schedule_Selector.GetSelectedNumberSelPoints()[i, j].Value == true;
                        }
                    }
                    arrSchedule[i] = xx;
                }
            }
            else
            {
                isAll = true;
                for (int i = 0; i < 7; i++)
                {
                    var xx = new PlanSchedule() { Hour = new int[24], Week = i + 1 };
                    for (int j = 0; j < 24; j++)
                    {
                        xx.Hour[j] = 1;
                    }
                    arrSchedule[i] = xx;
                }
            }

            scheduleModel.Schedules = arrSchedule;
            return this.Result.Success(scheduleModel);
        }

        public void SetValue(ScheduleModel data)
        {
            // A null model is replaced by an empty one, so it ends up in the no-schedules branch
            // below.
            if (data == null) { data = new ScheduleModel(); }
            var arr = data.Schedules;
            if (null == arr || 0 == arr.Length)
            {
                // With no entries, key "0" is selected, which hides the grid; the grid's points
                // are not changed here.
                JwGroupBox_ScheduleType.SetSelectedByKey("0");
                return;
            }
            else
            {
                var list = arr.ToList();
                NumberSelPoint[,] numberSelPoints = new NumberSelPoint[7, 24];
                for (int i = 0; i < 7; i++)
                {
                    // Entries are matched by their Week value, not by array position. When two
                    // entries share a Week, Find returns the first one, and Week values outside 1
                    // to 7 are never read.
                    var xx = list.Find(x => x.Week == (i + 1));
                    if (null == xx)
                    {
                        // A week missing from the data gets 24 unselected points.
                        for (int j = 0; j < 24; j++)
                        {
                            numberSelPoints[i, j] = new NumberSelPoint() { Week = i, Hour = j, Value = false };
                        }
                        continue;
                    }

                    for (int j = 0; j < 24; j++)
                    {
                        // Only a stored value of exactly 1 counts as selected, and the matched
                        // entry's Hour array must have at least 24 elements. The point's Week is
                        // the zero-based row, so Week 3 in the data becomes Week 2 here.
                        numberSelPoints[i, j] = new NumberSelPoint() { Week = i, Hour = j, Value = (1 == xx.Hour[j]) };
                    }
                }

                // The grid option is selected first, and then the built points are handed to the
                // selector.
                JwGroupBox_ScheduleType.SetSelectedByKey("1");
                Schedule_Selector.SetSelectNumberSelPoints(numberSelPoints);
            }
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        #endregion
    }

    public class ScheduleModel
    {
        private int type;
        private PlanSchedule[] schedules;

        public int vType { get => type; set => type = value; }
        public PlanSchedule[] Schedules { get => schedules; set => schedules = value; }

        /// <summary>
        /// vType and the schedules are copied; the Copy of a model with null Schedules also has
        /// null Schedules.
        /// </summary>
        public ScheduleModel Copy()
        {
            return new ScheduleModel
            {
                vType = this.vType,
                Schedules = this.CopySchedule(this.Schedules)
            };
        }

        /// <summary>
        /// Each PlanSchedule and each Hour array is newly allocated, and null Hour arrays stay
        /// null. For example, setting copy.Schedules[0].Hour[3] = 0 leaves the source's Hour[3]
        /// unchanged.
        /// </summary>
        private PlanSchedule[] CopySchedule(PlanSchedule[] array)
        {
            if (array == null)
            {
                return null;
            }

            PlanSchedule[] data = new PlanSchedule[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                data[i] = new PlanSchedule();
                data[i].Week = array[i].Week;
                if (array[i].Hour == null)
                {
                    data[i].Hour = null;
                }
                else
                {
                    data[i].Hour = new int[array[i].Hour.Length];
                    for (int j = 0; j < array[i].Hour.Length; j++)
                    {
                        data[i].Hour[j] = array[i].Hour[j];
                    }
                }
            }

            return data;
        }
    }
}
