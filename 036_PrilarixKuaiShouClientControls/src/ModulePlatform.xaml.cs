/*
 * A popup control for choosing a platform (other, Android or iOS) and, for Android or iOS, an OS
 * option, returned as an MPlatform result. Selecting a platform shows the matching OS box and
 * reports the choice through TargetEvent.PlatChanged unless that report is turned off. Condition
 * changes coming in through TargetEvent.ConditionChangedEvent update the current platform. For
 * new-content plans they also hide the platform items that don't match. The two flags _init and
 * _systemSet stop these two paths from feeding back into each other.
 */
using System;
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModulePlatform.xaml 的交互逻辑
    /// </summary>
    public partial class ModulePlatform : UserControlPopup, IResultFilter<MPlatform>
    {
        /// <summary>
        /// Platform last picked in the box or received from a condition change.
        /// </summary>
        EPlatType curPlatType;
        /// <summary>
        /// When false, selection changes do not call PlatChanged. SetValue and the condition-change
        /// handler clear it while they set the selection themselves, then set it back to true.
        /// </summary>
        bool _init = true;
        /// <summary>
        /// True only while this control's own PlatChanged call runs, so the condition-change
        /// handler ignores any event raised during it.
        /// </summary>
        bool _systemSet = false;
        public ModulePlatform()
        {
            Result = new Result<MPlatform>();
            this.InitializeComponent();

            // Both OS boxes start hidden. The Selected handler then shows at most one of them.
            this.JwGroupBox_AndroidOS.Visibility = System.Windows.Visibility.Collapsed;
            this.JwGroupBox_IOSOS.Visibility = System.Windows.Visibility.Collapsed;

            JwGroupBox_PlatformType.Selected += (item) =>
            {
                // Key "0" maps to Other, "1" to Android, and any other key to iOS. Only the OS box
                // for that platform stays visible.
                if (item.EqualsKey("0"))
                {
                    curPlatType = EPlatType.Other;
                    this.JwGroupBox_AndroidOS.Visibility = System.Windows.Visibility.Collapsed;
                    this.JwGroupBox_IOSOS.Visibility = System.Windows.Visibility.Collapsed;
                }
                else if (item.EqualsKey("1"))
                {
                    curPlatType = EPlatType.Android;
                    this.JwGroupBox_AndroidOS.Visibility = System.Windows.Visibility.Visible;
                    this.JwGroupBox_IOSOS.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    curPlatType = EPlatType.IOS;
                    this.JwGroupBox_AndroidOS.Visibility = System.Windows.Visibility.Collapsed;
                    this.JwGroupBox_IOSOS.Visibility = System.Windows.Visibility.Visible;
                }
                // _systemSet is raised around the call so that a condition change raised from
                // inside PlatChanged is not applied back to this control.
                if (_init)
                {
                    _systemSet = true;
                    TargetEvent.PlatChanged(curPlatType);
                    _systemSet = false;
                }

            };

            TargetEvent.ConditionChangedEvent += (accountId, planType, scope, platType, speed, actionType) =>
            {
                if (_systemSet)
                {
                    return;
                }
                curPlatType = platType;
                // Cleared while items are forced selected below, so that if setting IsSelected
                // fires Selected, PlatChanged is not called again. It is restored to true at the
                // end.
                _init = false;
                this.JwGroupBoxItem_Unlimit.Visibility = System.Windows.Visibility.Visible;
                this.JwGroupBoxItem_Android.Visibility = System.Windows.Visibility.Visible;
                this.JwGroupBoxItem_IOS.Visibility = System.Windows.Visibility.Visible;
                // For new-content plans on Android or iOS, only that platform's item stays visible
                // and is selected. Other plan types, or platform Other, leave all three items
                // visible.
                if (planType == EPlanType.NewContent)
                {
                    if (platType == EPlatType.Android)
                    {
                        this.JwGroupBoxItem_Unlimit.Visibility = System.Windows.Visibility.Collapsed;
                        this.JwGroupBoxItem_IOS.Visibility = System.Windows.Visibility.Collapsed;
                        this.JwGroupBoxItem_Android.Visibility = System.Windows.Visibility.Visible;
                        JwGroupBoxItem_Android.IsSelected = true;
                    }
                    else if (platType == EPlatType.IOS)
                    {
                        this.JwGroupBoxItem_Unlimit.Visibility = System.Windows.Visibility.Collapsed;
                        this.JwGroupBoxItem_Android.Visibility = System.Windows.Visibility.Collapsed;
                        this.JwGroupBoxItem_IOS.Visibility = System.Windows.Visibility.Visible;
                        JwGroupBoxItem_IOS.IsSelected = true;
                    }
                }
                _init = true;
            };

        }

        public Result<MPlatform> Result { get; private set; }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<MPlatform> GetValue()
        {
            try
            {
                MPlatform p = new MPlatform();
                // The selected key is compared with EPlatType values cast to int. Only the OS
                // field for the chosen platform is assigned, so for Other neither OS field is set.
                p.Platform = JwGroupBox_PlatformType.GetSelectedKey<int>();
                if (p.Platform == (int)EPlatType.Android)
                {
                    p.AndroidOs = JwGroupBox_AndroidOS.GetSelectedKey<int>();
                }
                else if (p.Platform == (int)EPlatType.IOS)
                {
                    p.IOSOs = JwGroupBox_IOSOS.GetSelectedKey<int>();
                }
                return Result.Success(p);
            }
            catch (Exception e)
            {
                Logger.Error("投放设备界面错误", e);
                return Result.Fail("界面错误");
            }
        }

        public void SetValue(MPlatform data)
        {
            // The platform is selected with _init off, so restoring a saved value does not call
            // PlatChanged. If AndroidOs has a value, IOSOs is not applied.
            _init = false;
            this.JwGroupBox_PlatformType.SetSelectedByKey(data.Platform.ToString());
            _init = true;
            if (data.AndroidOs.HasValue)
            {
                this.JwGroupBox_AndroidOS.SetSelectedByKey(data.AndroidOs.Value.ToString());
            }
            else if (data.IOSOs.HasValue)
            {
                this.JwGroupBox_IOSOS.SetSelectedByKey(data.IOSOs.Value.ToString());
            }
        }

        public void SetShow(int curNum)
        {
            // The type label in the description is fixed here, unlike ModulePause.SetShow, which
            // takes it as an argument.
            this.SetDesc("当前计划数:" + curNum.ToString() + "  投放类型:其他");
        }
    }
}
