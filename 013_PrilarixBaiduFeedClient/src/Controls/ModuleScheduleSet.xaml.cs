/*
 * A popup editor for a weekly schedule that converts between a 7-by-24 grid of on/off cells and a
 * ScheduleModel holding one PlanSchedule per day. SetValue loads a model into the grid and picks
 * the type key, and GetValue reads the grid back according to that key. A result of empty
 * Schedules is paired with the Part key in both directions: SetValue selects Part for an empty
 * model, and GetValue returns empty Schedules for any key other than All. The host gets the value
 * through ResultFilter, and ScheduleModel.Copy gives callers a deep copy.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor.Model;
using System;
namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleScheduleSet : UserControlPopup, IResultFilter<ScheduleModel>
    {
        public static readonly System.Windows.DependencyProperty ItemsTextProperty;

        static ModuleScheduleSet()
        {
            // Registered once per type with an empty-string default, so ItemsText never starts as
            // null unless set so.
            ItemsTextProperty = System.Windows.DependencyProperty.Register(nameof(ItemsText), typeof(string),
                typeof(ModuleScheduleSet), new System.Windows.PropertyMetadata(string.Empty, OnItemsTextPropertyChanged));
        }

        public ModuleScheduleSet()
        {
            Result = new Result<ScheduleModel>();
            InitializeComponent();
            // Runs after InitializeComponent because it subscribes to named controls that exist
            // only once the XAML is loaded.
            InitListener();
        }

        private static void OnItemsTextPropertyChanged(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            // The callback is static and shared, so it casts to reach the instance and ignores any
            // other owner.
            ModuleScheduleSet ctl = d as ModuleScheduleSet;
            if (ctl == null)
            {
                return;
            }
            ctl.OnItemsTextPropertyChanged();
        }

        public string ItemsText
        {
            get => (string)GetValue(ItemsTextProperty);
            set => SetValue(ItemsTextProperty, value);
        }

        private void OnItemsTextPropertyChanged()
        {
            // Forwards the text to the type group box, so binding ItemsText on this control fills
            // that box's items.
            JwGroupBox_ScheduleType.ItemsText = ItemsText;
        }

        private void InitListener()
        {
            JwGroupBox_ScheduleType.Selected += JwGroupBox_ScheduleType_Selected;
            Button_ReSet.Click += Button_ReSet_Click;
        }

        private void JwGroupBox_ScheduleType_Selected(KeyValueItem selectedItem)
        {
            // Choosing the Part key hides the grid panel with Hidden, which keeps its layout
            // space; every other key shows it.
            if (selectedItem.EqualsKey(nameof(ScheduleType.Part)))
            {
                Panel_Content.Visibility = System.Windows.Visibility.Hidden;
                return;
            }
            Panel_Content.Visibility = System.Windows.Visibility.Visible;
        }

        private void Button_ReSet_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Clears only the grid and leaves the selected type key unchanged.
            ScheduleSelector_Schedule.Clear();
        }

        public void SetShow(int curNum)
        {
            // curNum is concatenated into a fixed description shown by SetDesc.
            SetDesc("已购 " + curNum + "  当前方案暂停");
        }

        /// <summary>
        /// Created in the constructor before InitializeComponent and reused by every GetValue call.
        /// </summary>
        public Result<ScheduleModel> Result { get; }

        public Result<ScheduleModel> GetValue()
        {
            ScheduleModel data = new ScheduleModel();
            bool isPlan = true;
            PlanSchedule[] schedules = new PlanSchedule[7];
            var mSchedule = ScheduleSelector_Schedule.ScheduleSource;
            // In All mode, isPlan stays true only while every cell so far equals 1. For example,
            // one 0 at day 3, hour 5 makes it false for good, and the grid is returned.
            if (nameof(ScheduleType.All).Equals(JwGroupBox_ScheduleType.GetSelectedKey().ToString()))
            {
                for (int i = 0; i < 7; i++)
                {
                    PlanSchedule plan = new PlanSchedule
                    {
                        Hour = new int[24],
                        Week = i + 1
                    };
                    for (int j = 0; j < 24; j++)
                    {
                        // Any cell value other than 1 is stored as 0, so Hour holds only 0 or 1.
                        plan.Hour[j] = ScheduleSelector_Schedule.ScheduleSource[i,j].Value == 1 ? 1 : 0;
                        if (isPlan)
                        {
                            isPlan = ScheduleSelector_Schedule.ScheduleSource[i, j].Value == 1;
                        }
                    }
                    schedules[i] = plan;
                }
            }
            else
            {
                // For any key other than All, isPlan is true, so the all-ones days built below end
                // as an empty Schedules array.
                isPlan = true;
                for (int i = 0; i < 7; i++)
                {
                    PlanSchedule plan = new PlanSchedule
                    {
                        Hour = new int[24],
                        Week = i + 1
                    };
                    for (int j = 0; j < 24; j++)
                    {
                        plan.Hour[j] =  1;
                    }
                    schedules[i] = plan;
                }
            }
            // An empty array stands for "every hour on", which is the case for either a fully set
            // grid or a non-All key.
            if (isPlan)
            {
                data.Schedules = new PlanSchedule[0];
            }
            else
            {
                data.Schedules = schedules;
            }
            return Result.Success(data);

        }

        public void SetValue(ScheduleModel data)
        {
            // A null model or null Schedules leaves the grid and key untouched.
            if (data == null || data.Schedules == null)
            {
                return;
            }
            var schedules = data.Schedules;
            if (schedules == null || schedules.Length == 0)
            {
                JwGroupBox_ScheduleType.SetSelectedByKey(nameof(ScheduleType.Part));
                return;
            }
            // Cells that no plan supplies stay null. More than 7 plans, or more than 24 hours in
            // one plan, would index past the grid and throw.
            MScheduleValue[,] mSchedules = new MScheduleValue[7, 24];
            int i = 0;
            int j = 0;
            // Plans fill rows in array order, and their Week values are not read. A plan whose
            // Hour is null leaves its row empty but still moves to the next row.
            foreach (var plan in schedules)
            {
                if (plan.Hour != null)
                {
                    foreach (int hour in plan.Hour)
                    {
                        mSchedules[i, j] = new MScheduleValue
                        {
                            Value = hour
                        };
                        j++;
                    }
                }
                i++;
                j = 0;
            }
            // The key is set before the grid source, which raises the Selected handler and shows
            // the panel before the cells are filled.
            JwGroupBox_ScheduleType.SetSelectedByKey(nameof(ScheduleType.All));
            ScheduleSelector_Schedule.ScheduleSource = mSchedules;
        }

        public override IResult ResultFilter()
        {
            // Always reports success, since GetValue has no failing path.
            return GetValue();
        }
         
    }

    public class ScheduleModel
    {
        public int vType { get; set; } = 0;
        public PlanSchedule[] Schedules { get; set; } = null;

        /// <summary>
        /// Deep copy: new Schedules and Hour arrays, so editing the copy leaves the original
        /// unchanged. vType is copied as is.
        /// </summary>
        public ScheduleModel Copy()
        {
            return new ScheduleModel
            {
                vType = this.vType,
                Schedules = this.CopyCore(this.Schedules)
            };
        }

        private PlanSchedule[] CopyCore(PlanSchedule[] source)
        {
            if (source == null)
            {
                // A null array stays null rather than becoming empty, keeping the Part/empty
                // distinction SetValue relies on.
                return null;
            }
            PlanSchedule[] target = new PlanSchedule[source.Length];
            for (int i = 0; i < source.Length; i++)
            {
                target[i] = new PlanSchedule();
                // A null element in source would throw here, since Week is read without a check.
                target[i].Week = source[i].Week;
                if (source[i].Hour == null)
                {
                    target[i].Hour = null;
                }
                else
                {
                    target[i].Hour = new int[source[i].Hour.Length];
                    for (int j = 0; j < source[i].Hour.Length; j++)
                    {
                        target[i].Hour[j] = source[i].Hour[j];
                    }
                }

            }
            return target;
        }
    }
}
