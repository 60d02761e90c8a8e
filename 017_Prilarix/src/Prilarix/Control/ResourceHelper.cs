/*
 * Fetches WPF resources from the running application's resource tree and returns them as typed
 * values, and also declares string constants that name style resources. Each key-based lookup goes
 * through Application.Current.TryFindResource, and then a type pattern match. A missing key and a
 * resource of some other type therefore both come back as null or default, so callers must check
 * the result. The path-based overload works differently: it loads a separate resource dictionary
 * from a relative URI and casts the entry directly. The nested constant classes group style key
 * strings by control family, and each constant's value equals its own name.
 */
using System;
using System.Windows;
using System.Windows.Markup;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace Prilarix.Control
{
    public partial class ResourceHelper
    {
        /// <summary>
        /// Every lookup method here carries NoInlining, so the JIT keeps each one as a separate
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T GetResource<T>(string key)
        {
            // Needs a running WPF Application, because Application.Current is dereferenced
            // directly. TryFindResource searches application resources and system themes and
            // yields null when nothing matches, so the pattern fails in that case.
            if (Application.Current.TryFindResource(key) is T resource)
            {
                return resource;
            }

            // For value types, default is not null. For example, GetResource<double>("absentKey")
            // returns 0.0, which cannot be told apart from a stored resource whose value is 0.0.
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SolidColorBrush GetBrush(string key)
        {
            // Only a SolidColorBrush passes the match. A LinearGradientBrush stored under the same
            // key also returns null, exactly like a missing key.
            if (Application.Current.TryFindResource(key) is SolidColorBrush resource)
            {
                return resource;
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Style GetStyle(Type aType)
        {
            // Looking up by Type finds implicit styles, whose resource key is their TargetType.
            // For example, GetStyle(typeof(Button)) returns the keyless Button style when one is
            // in scope.
            if (Application.Current.TryFindResource(aType) is Style resource)
            {
                return resource;
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Style GetStyle(string key)
        {
            // The same check as the Type overload, but for styles declared with an explicit string
            // key, such as the constants in StyleKeys below.
            if (Application.Current.TryFindResource(key) is Style resource)
            {
                return resource;
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Style GetStyle(string aResourcePath, string key)
        {
            // Each call builds and loads a fresh dictionary from the relative path, and nothing is
            // cached, so repeated calls parse the XAML again. This overload does not consult
            // Application.Current's resources at all.
            ResourceDictionary resources = new ResourceDictionary
            {
                Source = new Uri(aResourcePath, UriKind.Relative)
            };

            // Unlike the other lookups, this one uses a direct cast. A missing key makes the
            // indexer return null, which the cast passes through, but an entry that is not a Style
            // throws InvalidCastException instead of returning null.
            return (Style)resources[key];
        }
    }
}

namespace ControlStyles
{
    /// <summary>
    /// Nested static-style holders of key strings, one class per control family. Because each value
    /// equals its identifier, a constant and the literal key name are interchangeable wherever a
    /// string key is accepted.
    /// </summary>
    internal class StyleKeys
    {
        internal class ButtonStyleKeys
        {
            /// <summary>
            /// Nine button variants, with no default entry. Any key not listed here has to be
            /// spelled out by the caller.
            /// </summary>
            internal const string Style_JwButton_Cancel = "Style_JwButton_Cancel";
            internal const string Style_JwButton_HighlightBorder = "Style_JwButton_HighlightBorder";
            internal const string Style_JwButton_Label = "Style_JwButton_Label";
            internal const string Style_JwButton_LabelHighlight = "Style_JwButton_LabelHighlight";
            internal const string Style_JwButton_Light = "Style_JwButton_Light";
            internal const string Style_JwButton_LightNoBorder = "Style_JwButton_LightNoBorder";
            internal const string Style_JwButton_Link = "Style_JwButton_Link";
            internal const string Style_JwButton_Link_NoUnderLine = "Style_JwButton_Link_NoUnderLine";
            internal const string Style_JwButton_Submit = "Style_JwButton_Submit";
        }

        internal class ToggleButtonStyleKeys
        {
            /// <summary>
            /// The toggle keys reuse three suffixes from the button group (HighlightBorder, Label,
            /// Light) under a separate JwButtonToggle prefix, so the two sets never collide.
            /// </summary>
            internal const string Style_JwButtonToggle_HighlightBorder = "Style_JwButtonToggle_HighlightBorder";
            internal const string Style_JwButtonToggle_Label = "Style_JwButtonToggle_Label";
            internal const string Style_JwButtonToggle_Light = "Style_JwButtonToggle_Light";
        }

        internal class ButtonImageStyleKeys
        {
            /// <summary>
            /// Two of these keys differ only by TextHorizontal versus TextVertical, giving a pair
            /// of orientation variants for the same image button.
            /// </summary>
            internal const string Style_JwButtonImage_Link = "Style_JwButtonImage_Link";
            internal const string Style_JwButtonImage_TextHorizontal = "Style_JwButtonImage_TextHorizontal";
            internal const string Style_JwButtonImage_TextVertical = "Style_JwButtonImage_TextVertical";
        }

        internal class CheckBoxStyleKeys
        {
            internal const string Style_JwCheckBox_Dark = "Style_JwCheckBox_Dark";
        }

        internal class ButtonBoxStyleKeys
        {
            /// <summary>
            /// The three TextHorizontal keys add a second suffix (NoBorder, Dark, HighlightBorder),
            /// while TextVertical has no further variant.
            /// </summary>
            internal const string Style_JwButtonBox_TextVertical = "Style_JwButtonBox_TextVertical";
            internal const string Style_JwButtonBox_TextHorizontal_NoBorder = "Style_JwButtonBox_TextHorizontal_NoBorder";
            internal const string Style_JwButtonBox_TextHorizontal_Dark = "Style_JwButtonBox_TextHorizontal_Dark";
            internal const string Style_JwButtonBox_TextHorizontal_HighlightBorder = "Style_JwButtonBox_TextHorizontal_HighlightBorder";
        }

        internal class GroupBoxItemStyleKeys
        {
            /// <summary>
            /// Each key ends in _Group and differs only by the inner control kind: Button,
            /// CheckBox, RadioButton or Text.
            /// </summary>
            internal const string Style_JwGroupBoxItem_Button_Group = "Style_JwGroupBoxItem_Button_Group";
            internal const string Style_JwGroupBoxItem_CheckBox_Group = "Style_JwGroupBoxItem_CheckBox_Group";
            internal const string Style_JwGroupBoxItem_RadioButton_Group = "Style_JwGroupBoxItem_RadioButton_Group";
            internal const string Style_JwGroupBoxItem_Text_Group = "Style_JwGroupBoxItem_Text_Group";
        }

        internal class LabelCountStyleKeys
        {
            internal const string Style_JwLabelCount_OnlyTotal = "Style_JwLabelCount_OnlyTotal";
        }

        internal class ProgressBarStyleKeys
        {
            /// <summary>
            /// Three progress bar keys: Line, Slim and Text.
            /// </summary>
            internal const string Style_JwProgressBar_Line = "Style_JwProgressBar_Line";
            internal const string Style_JwProgressBar_Slim = "Style_JwProgressBar_Slim";
            internal const string Style_JwProgressBar_Text = "Style_JwProgressBar_Text";
        }

        internal class RadioButtonStyleKeys
        {
            internal const string Style_JwRadioButton_Dark = "Style_JwRadioButton_Dark";
            internal const string Style_JwRadioButton_Label = "Style_JwRadioButton_Label";
        }

        internal class SelectBoxItemStyleKeys
        {
            /// <summary>
            /// The SelectBoxItem keys mirror the ComboBoxItem set further down for CheckBox,
            /// RadioButton and Text, and add a Selected variant.
            /// </summary>
            internal const string Style_JwSelectBoxItem_CheckBox = "Style_JwSelectBoxItem_CheckBox";
            internal const string Style_JwSelectBoxItem_RadioButton = "Style_JwSelectBoxItem_RadioButton";
            internal const string Style_JwSelectBoxItem_Selected = "Style_JwSelectBoxItem_Selected";
            internal const string Style_JwSelectBoxItem_Text = "Style_JwSelectBoxItem_Text";
        }

        internal class UnionBoxListStyleKeys
        {
            /// <summary>
            /// CheckBox_LastLevel is a separate key from CheckBox, so the two can be styled apart.
            /// </summary>
            internal const string Style_JwUnionBoxList_CheckBox = "Style_JwUnionBoxList_CheckBox";
            internal const string Style_JwUnionBoxList_CheckBox_LastLevel = "Style_JwUnionBoxList_CheckBox_LastLevel";
            internal const string Style_JwUnionBoxList_Text = "Style_JwUnionBoxList_Text";
        }

        internal class ComboBoxStyleKeys
        {
            internal const string Style_JwComboBox_TwoContent = "Style_JwComboBox_TwoContent";
        }

        internal class ComboBoxItemStyleKeys
        {
            /// <summary>
            /// Text_TwoContent extends the Text key and shares its TwoContent suffix with the
            /// ComboBox style key above.
            /// </summary>
            internal const string Style_JwComboBoxItem_CheckBox = "Style_JwComboBoxItem_CheckBox";
            internal const string Style_JwComboBoxItem_RadioButton = "Style_JwComboBoxItem_RadioButton";
            internal const string Style_JwComboBoxItem_Text = "Style_JwComboBoxItem_Text";
            internal const string Style_JwComboBoxItem_Text_TwoContent = "Style_JwComboBoxItem_Text_TwoContent";
        }

        internal class WindowStyleKeys
        {
            /// <summary>
            /// Two main-window keys (Platform, Standalone) and two popup keys (Custom,
            /// Transparent).
            /// </summary>
            internal const string Style_JwWindowMain_Platform = "Style_JwWindowMain_Platform";
            internal const string Style_JwWindowMain_Standalone = "Style_JwWindowMain_Standalone";
            internal const string Style_JwWindowPopup_Custom = "Style_JwWindowPopup_Custom";
            internal const string Style_JwWindowPopup_Transparent = "Style_JwWindowPopup_Transparent";
        }

        internal class DataGridColumnHeaderStyleKeys
        {
            /// <summary>
            /// Four keys combine the base header with optional Filter and Center suffixes, in that
            /// order: plain, Center, Filter, Filter_Center.
            /// </summary>
            internal const string Style_JwDataGridColumnHeader = "Style_JwDataGridColumnHeader";
            internal const string Style_JwDataGridColumnHeader_Center = "Style_JwDataGridColumnHeader_Center";
            internal const string Style_JwDataGridColumnHeader_Filter = "Style_JwDataGridColumnHeader_Filter";
            internal const string Style_JwDataGridColumnHeader_Filter_Center = "Style_JwDataGridColumnHeader_Filter_Center";
        }

        internal class ContentControlStyleKeys
        {
            internal const string Style_JwContentControlTransitioning_Vertical = "Style_JwContentControlTransitioning_Vertical";
        }

        internal class TabControlStyleKeys
        {
            /// <summary>
            /// The Level2 and Border tab control keys share their middle segments with the item
            /// keys below, which also add a Level1 variant.
            /// </summary>
            internal const string Style_JwTabControl_Level2 = "Style_JwTabControl_Level2";
            internal const string Style_JwTabControl_Border = "Style_JwTabControl_Border";
        }

        internal class TabControlItemStyleKeys
        {
            /// <summary>
            /// Six keys cross three variants (Level1, Level2, Border) with two sizes (Default,
            /// Small), so 3 × 2 = 6 item styles.
            /// </summary>
            internal const string Style_JwTabControlItem_Level1_Default = "Style_JwTabControlItem_Level1_Default";
            internal const string Style_JwTabControlItem_Level2_Default = "Style_JwTabControlItem_Level2_Default";
            internal const string Style_JwTabControlItem_Border_Default = "Style_JwTabControlItem_Border_Default";
            internal const string Style_JwTabControlItem_Level1_Small = "Style_JwTabControlItem_Level1_Small";
            internal const string Style_JwTabControlItem_Level2_Small = "Style_JwTabControlItem_Level2_Small";
            internal const string Style_JwTabControlItem_Border_Small = "Style_JwTabControlItem_Border_Small";
        }
    }
}
