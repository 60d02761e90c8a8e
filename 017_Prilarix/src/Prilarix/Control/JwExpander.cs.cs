/*
 * A WPF content control that exposes an expanded flag, a title string and an optional title
 * element as dependency properties for its template to bind to. Closing marks the control as
 * animating, then clears its content later through the dispatcher, logging any exception the
 * clearing raises.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Logging;

namespace Prilarix.Control;

public class JwExpander : ContentControl
{
	public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register("IsExpanded", typeof(bool), typeof(JwExpander), new PropertyMetadata(ValueBoxes.False));

	/// <summary>
	/// Title defaults to an empty string rather than null.
	/// </summary>
	public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(JwExpander), new PropertyMetadata(string.Empty));

	public static readonly DependencyProperty TitleControlProperty = DependencyProperty.Register("TitleControl", typeof(FrameworkElement), typeof(JwExpander), new PropertyMetadata((object)null));

	private bool animating;

	public bool IsExpanded
	{
		get
		{
			return (bool)GetValue(IsExpandedProperty);
		}
		set
		{
			SetValue(IsExpandedProperty, value);
		}
	}

	public string Title
	{
		get
		{
			return (string)GetValue(TitleProperty);
		}
		set
		{
			SetValue(TitleProperty, value);
		}
	}

	public FrameworkElement TitleControl
	{
		get
		{
			return (FrameworkElement)GetValue(TitleControlProperty);
		}
		set
		{
			SetValue(TitleControlProperty, value);
		}
	}

	private bool Animating
	{
		get
		{
			return animating;
		}
		set
		{
			animating = value;
		}
	}

	static JwExpander()
	{
		// Points default style lookup at this type, so the theme style keyed by JwExpander
		// supplies the template instead of the ContentControl style.
		FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(JwExpander), new FrameworkPropertyMetadata(typeof(JwExpander)));
	}

	/// <summary>
	///     应用模板
	/// </summary>
	public override void OnApplyTemplate()
	{
		base.OnApplyTemplate();
	}

	private void Close()
	{
		Animating = true;
		// ApplicationIdle priority lets pending higher-priority dispatcher work, such as rendering
		// and input, run before the content is removed.
		base.Dispatcher.BeginInvoke(new Action(CloseContent), DispatcherPriority.ApplicationIdle, Array.Empty<object>());
	}

	private void CloseContent()
	{
		try
		{
			base.Content = null;
		}
		catch (Exception ex)
		{
			LogRegistry.Control.Error("JwExpander.CloseContent", ex);
		}
	}
}
