/*
 * A popup for choosing placement scenes returns them as an int array. The "default" type yields
 * the fixed pair {1, 10}. Otherwise it returns the keys checked in the scene group, and fails with
 * a prompt message when none are checked. `SetValue` does the reverse and treats an array starting
 * with 1 as the default.
 */
using System.Collections.Generic;
using System.Windows;
using Prilarix.Control;

namespace Prilarix.KuaiShou.Client.Controls;

public partial class ModuleHostingScene : UserControlPopup, IResultFilter<int[]>
{
    private readonly Result<int[]> m_ret = new();

    public Result<int[]> Result => m_ret;

    public ModuleHostingScene()
    {
        InitializeComponent();

        // The scene list stays hidden until "autoSet" is chosen.
        JwGroupBox_Scene.Visibility = Visibility.Collapsed;

        JwGroupBox_Type.Selected += value =>
        {
            if (value.EqualsKey("autoSet"))
            {
                JwGroupBox_Scene.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_Scene.Visibility = Visibility.Collapsed;
            }
        };
    }

    public Result<int[]> GetValue()
    {
        var list = new List<int>();

        if ("default".Equals(JwGroupBox_Type.GetSelectedKey()))
        {
            list.Add(1);
            list.Add(10);
        }
        else
        {
            list = JwGroupBox_Scene.GetSelectedKeys<int>();
            if (list.Count == 0)
            {
                return Result.Fail("请选择投放场景");
            }
        }

        return Result.Success(list.ToArray());
    }

    public override IResult ResultFilter()
    {
        return GetValue();
    }

    public void SetValue(int[] data)
    {
        // Null, empty, or a first element of 1 leaves the type group as it is. So {1, 10} changes
        // nothing, while {6} switches to "autoSet".
        if (data is { Length: > 0 } && data[0] != 1)
        {
            JwGroupBox_Type.SetSelectedByKey("autoSet");

            // For one value, 6 checks Slide and clears Alliance, and any other value does the
            // reverse. The full array is still applied to the group afterwards.
            if (data.Length == 1)
            {
                if (data[0] == 6)
                {
                    JwGroupBoxItem_Slide.IsSelected = true;
                    JwGroupBoxItem_Alliance.IsSelected = false;
                }
                else
                {
                    JwGroupBoxItem_Slide.IsSelected = false;
                    JwGroupBoxItem_Alliance.IsSelected = true;
                }
            }

            JwGroupBox_Scene.SetSelectedByKey(data);
        }
    }
}
