/*
 * A popup for choosing a placement platform turns the choice into a `PlatformType`. The choices
 * are unlimited, Android or iOS, with a minimum OS version for the last two. When the user picks a
 * platform, the matching version group is shown and the platform is broadcast through
 * `TargetEvent.PlatChanged`. Incoming `ConditionChangedEvent`s work the other way: they store the
 * platform and, for APP plans, narrow the visible choices. Two flags keep these paths from echoing
 * each other: `m_selfSet` ignores events raised during its own broadcast, and `m_publicSet` stops
 * broadcasting while the selection is being changed from code.
 */
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;

namespace Prilarix.KuaiShou.Client.Controls;

public partial class ModuleHostingPlatform : UserControlPopup, IResultFilter<PlatformType>
{
    /// <summary>
    /// The last platform set by the user's selection or an incoming event; only the broadcast in
    /// the `Selected` handler reads it.
    /// </summary>
    private EPlatType m_platType;
    /// <summary>
    /// True when a selection change should be broadcast; `SetValue` and the condition handler clear
    /// it around the selections they make from code.
    /// </summary>
    private bool m_publicSet = true;
    /// <summary>
    /// True only while this control's own `PlatChanged` call is running.
    /// </summary>
    private bool m_selfSet;
    private readonly Result<PlatformType> m_ret = new();

    public Result<PlatformType> Result => m_ret;

    public ModuleHostingPlatform()
    {
        InitializeComponent();
        JwGroupBox_AndroidOS.Visibility = Visibility.Collapsed;
        JwGroupBox_IOSOS.Visibility = Visibility.Collapsed;

        JwGroupBox_PlatformType.Selected += value =>
        {
            // Only "unlimit" and "android" are matched; any other key is treated as iOS.
            if (value.EqualsKey("unlimit"))
            {
                SetPlatType(EPlatType.DEFAULT);

                JwGroupBox_AndroidOS.Visibility = Visibility.Collapsed;
                JwGroupBox_IOSOS.Visibility = Visibility.Collapsed;
            }
            else if (value.EqualsKey("android"))
            {
                SetPlatType(EPlatType.CLIENT);

                JwGroupBox_AndroidOS.Visibility = Visibility.Visible;
                JwGroupBox_IOSOS.Visibility = Visibility.Collapsed;
            }
            else
            {
                SetPlatType(EPlatType.IOS);

                JwGroupBox_AndroidOS.Visibility = Visibility.Collapsed;
                JwGroupBox_IOSOS.Visibility = Visibility.Visible;
            }

            if (m_publicSet)
            {
                m_selfSet = true;
                TargetEvent.PlatChanged(GetPlatType());
                m_selfSet = false;
            }
        };

        // Only the plan type (second argument) and the platform type (fourth argument) are used.
        TargetEvent.ConditionChangedEvent += (_, planType, _, platType, _, _) =>
        {
            if (m_selfSet) return;

            SetPlatType(platType);
            // Broadcasting is paused so that any `Selected` raised by the `IsSelected` changes
            // below is not sent back out.
            m_publicSet = false;

            // All three items are shown first and then hidden case by case. An APP plan with
            // CLIENT leaves only Android, and with IOS only iOS. An APP plan with any other
            // platform keeps all three and the current selection. A non-APP plan falls back to
            // Unlimit.
            JwGroupBoxItem_Unlimit.Visibility = Visibility.Visible;
            JwGroupBoxItem_Android.Visibility = Visibility.Visible;
            JwGroupBoxItem_IOS.Visibility = Visibility.Visible;

            if (planType == EPlanType.APP)
            {
                switch (platType)
                {
                    case EPlatType.CLIENT:
                        JwGroupBoxItem_Unlimit.Visibility = Visibility.Collapsed;
                        JwGroupBoxItem_IOS.Visibility = Visibility.Collapsed;

                        JwGroupBoxItem_Android.IsSelected = true;
                        JwGroupBoxItem_Android.Visibility = Visibility.Visible;
                        break;
                    case EPlatType.IOS:
                        JwGroupBoxItem_Unlimit.Visibility = Visibility.Collapsed;
                        JwGroupBoxItem_Android.Visibility = Visibility.Collapsed;

                        JwGroupBoxItem_IOS.IsSelected = true;
                        JwGroupBoxItem_IOS.Visibility = Visibility.Visible;
                        break;
                }
            }
            else
            {
                JwGroupBoxItem_Unlimit.IsSelected = true;
            }

            m_publicSet = true;
        };
    }

    public Result<PlatformType> GetValue()
    {
        var platformType = new PlatformType();

        // Here the group is read by numeric key: 1 means Android, 2 means iOS, and any other value
        // leaves both null, which stands for unlimited.
        var selectedKey = JwGroupBox_PlatformType.GetSelectedKey<int>();
        if (selectedKey == 1)
        {
            platformType.Android = new PlatformMinVersion
            {
                Min = JwGroupBox_AndroidOS.GetSelectedKey<double>()
            };
        }
        else if (selectedKey == 2)
        {
            platformType.Ios = new PlatformMinVersion
            {
                Min = JwGroupBox_IOSOS.GetSelectedKey<double>()
            };
        }

        return Result.Success(platformType);
    }

    public override IResult ResultFilter()
    {
        return GetValue();
    }

    public void SetValue(PlatformType data)
    {
        if (data == null) return;

        // The platform selection made here is not broadcast; `m_publicSet` is restored before the
        // version groups are set.
        m_publicSet = false;
        // Neither set gives 0, Android unset gives 2 (iOS), and otherwise 1; for example Android
        // null with Ios present gives 2.
        var key = data.Android == null && data.Ios == null ? 0 : data.Android == null ? 2 : 1;
        JwGroupBox_PlatformType.SetSelectedByKey(key);
        m_publicSet = true;

        // Android wins if both are present.
        if (data.Android != null)
        {
            JwGroupBox_AndroidOS.SetSelectedByKey(data.Android.Min);
        }
        else if (data.Ios != null)
        {
            JwGroupBox_IOSOS.SetSelectedByKey(data.Ios.Min);
        }
    }

    private EPlatType GetPlatType()
    {
        return m_platType;
    }

    private void SetPlatType(EPlatType platType)
    {
        m_platType = platType;
    }
}
