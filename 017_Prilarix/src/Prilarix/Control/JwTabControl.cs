/*
 * A tab control that carries extra dependency properties and swaps its Style when the SetStyle tag
 * changes. A change to SetStyle runs a static property-changed callback, which calls Init on that
 * instance. Init picks a Style by the tag: an empty Style for Level1, or a named style from
 * ResourceHelper for Level2 and Border. This class stores the other properties but never reads
 * them, so any effect they have comes from whatever binds to them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Resources;
using Logging;

namespace Prilarix.Control
{
    public class JwTabControl : TabControl
    {
        /// <summary>
        /// Defaults to Level1. WPF raises the callback only when the value actually changes, so a
        /// control left at the default never runs Init, and setting Level1 on a fresh control does
        /// nothing either. The layout flags make any change remeasure and rearrange both this
        /// control and its parent.
        /// </summary>
        public static readonly DependencyProperty SetStyleProperty = DependencyProperty.Register(nameof(SetStyle), typeof(JwTabControlStyleTag), typeof(JwTabControl), new FrameworkPropertyMetadata(JwTabControlStyleTag.Level1, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange, OnPropertyChanged));

        public JwTabControlStyleTag SetStyle
        {
            get { return (JwTabControlStyleTag)GetValue(SetStyleProperty); }
            set { SetValue(SetStyleProperty, value); }
        }

        /// <summary>
        /// One static callback serves every instance. It gets the instance from sender and ignores
        /// any other DependencyObject type.
        /// </summary>
        static void OnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
			if (!(sender is JwTabControl this0)) return;
            this0.Init();
        }

        /// <summary>
        /// Unlike SetStyle, this property has no change callback, so changing the size tag only
        /// invalidates layout and never touches Style.
        /// </summary>
        public static readonly DependencyProperty SetSizeProperty = DependencyProperty.Register(nameof(SetSize), typeof(JwTabControlSizeTag), typeof(JwTabControl), new FrameworkPropertyMetadata(JwTabControlSizeTag.Default, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange, null));

        public JwTabControlSizeTag SetSize
        {
            get { return (JwTabControlSizeTag)GetValue(SetSizeProperty); }
            set { SetValue(SetSizeProperty, value); }
        }

        /// <summary>
        /// The head, title and tail slots hold arbitrary elements and are null by default. This
        /// class never places them itself.
        /// </summary>
        public static readonly DependencyProperty HeadControlProperty = DependencyProperty.Register(nameof(HeadControl), typeof(FrameworkElement), typeof(JwTabControl), new PropertyMetadata(null));

        public FrameworkElement HeadControl
        {
            get { return (FrameworkElement)GetValue(HeadControlProperty); }
            set { SetValue(HeadControlProperty, value); }
        }

        public static readonly DependencyProperty TitleControlProperty = DependencyProperty.Register(nameof(TitleControl), typeof(FrameworkElement), typeof(JwTabControl), new PropertyMetadata(null));

        public FrameworkElement TitleControl
        {
            get { return (FrameworkElement)GetValue(TitleControlProperty); }
            set { SetValue(TitleControlProperty, value); }
        }

        public static readonly DependencyProperty TailControlProperty = DependencyProperty.Register(nameof(TailControl), typeof(FrameworkElement), typeof(JwTabControl), new PropertyMetadata(null));

        public FrameworkElement TailControl
        {
            get { return (FrameworkElement)GetValue(TailControlProperty); }
            set { SetValue(TailControlProperty, value); }
        }

        /// <summary>
        /// The margins default to zero thickness and the two backgrounds to transparent, so an
        /// unset panel adds neither spacing nor fill.
        /// </summary>
        public static readonly DependencyProperty TabPanelMarginProperty = DependencyProperty.Register(nameof(TabPanelMargin), typeof(Thickness), typeof(JwTabControl), new PropertyMetadata(new Thickness(0)));

        public Thickness TabPanelMargin
        {
            get { return (Thickness)GetValue(TabPanelMarginProperty); }
            set { SetValue(TabPanelMarginProperty, value); }
        }

        public static readonly DependencyProperty TabPanelBackgroundProperty = DependencyProperty.Register(nameof(TabPanelBackground), typeof(Brush), typeof(JwTabControl), new PropertyMetadata(Brushes.Transparent));

        public Brush TabPanelBackground
        {
            get { return (Brush)GetValue(TabPanelBackgroundProperty); }
            set { SetValue(TabPanelBackgroundProperty, value); }
        }

        public static readonly DependencyProperty ContentPanelMarginProperty = DependencyProperty.Register(nameof(ContentPanelMargin), typeof(Thickness), typeof(JwTabControl), new PropertyMetadata(new Thickness(0)));

        public Thickness ContentPanelMargin
        {
            get { return (Thickness)GetValue(ContentPanelMarginProperty); }
            set { SetValue(ContentPanelMarginProperty, value); }
        }

        public static readonly DependencyProperty ContentPanelBackgroundProperty = DependencyProperty.Register(nameof(ContentPanelBackground), typeof(Brush), typeof(JwTabControl), new PropertyMetadata(Brushes.Transparent));

        public Brush ContentPanelBackground
        {
            get { return (Brush)GetValue(ContentPanelBackgroundProperty); }
            set { SetValue(ContentPanelBackgroundProperty, value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static JwTabControl()
        {
            // Points the default style key at this type, so WPF looks up the theme style keyed by
            // JwTabControl instead of the one for TabControl.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTabControl), new FrameworkPropertyMetadata(typeof(JwTabControl)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwTabControl()
        {

        }

        /// <summary>
        /// Replaces Style by tag. For example, Border loads the resource named JwTabControl_Border
        /// and Level2 loads the one named JwTabControl2. A tag other than these three leaves Style
        /// unchanged. Any exception is logged, and the previous Style stays in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Init()
        {
            try
            {
				// Level1 gets an empty Style with no setters. This clears a style loaded earlier
				// for Level2 or Border, while the theme style from the default style key still
				// applies.
				if(SetStyle==JwTabControlStyleTag.Level1) Style = new Style() { TargetType = typeof(JwTabControl) };
				if(SetStyle==JwTabControlStyleTag.Level2) Style=ResourceHelper.GetStyle(nameof(JwTabControl) + "2");
				if(SetStyle==JwTabControlStyleTag.Border) Style=ResourceHelper.GetStyle(nameof(JwTabControl) + "_Border");
			}
			catch (Exception ex)
			{
				LogRegistry.Control.Error(nameof(JwTabControl), ex);
			}
        }
    }
}
