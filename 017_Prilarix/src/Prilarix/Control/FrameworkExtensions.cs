/*
 * Rotation, flipping and adorner helpers for WPF elements. BeginSpin and SetFlipOrientation both
 * ensure the element's RenderTransform is a TransformGroup centred at its middle, then reuse or
 * add a rotate or scale transform. BeginSpin parks its running storyboard in the element's
 * resources under a shared key, where StopSpin later finds and removes it. Changing the attached
 * IsEnable property looks up or creates a JwAdornerEnabled on the element's adorner layer and
 * passes it the new value.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Prilarix.Control;

public static class FrameworkExtensions
{
    private static readonly string StoryboardResourceKey;
    public static readonly DependencyProperty IsEnableProperty;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void BeginSpin<T>(this T control, double aSpinDuration) where T : FrameworkElement
    {
        TransformGroup transformGroup = control.RenderTransform as TransformGroup ?? new TransformGroup();
        RotateTransform rotateTransform = transformGroup.Children.OfType<RotateTransform>().FirstOrDefault();
        if (rotateTransform != null)
        {
            rotateTransform.Angle = 0.0;
        }
        else
        {
            // Centring the origin at (0.5, 0.5) makes the element spin around its middle, not its
            // top-left corner.
            transformGroup.Children.Add(new RotateTransform(0.0));
            control.RenderTransform = transformGroup;
            control.RenderTransformOrigin = new Point(0.5, 0.5);
        }

        // One turn of 360 degrees takes aSpinDuration seconds and repeats until StopSpin; for
        // example, 2.0 gives one turn every two seconds.
        Storyboard storyboard = new Storyboard();
        DoubleAnimation doubleAnimation = new DoubleAnimation
        {
            From = 0.0,
            To = 360.0,
            AutoReverse = false,
            RepeatBehavior = RepeatBehavior.Forever,
            Duration = new Duration(TimeSpan.FromSeconds(aSpinDuration))
        };
        storyboard.Children.Add(doubleAnimation);
        Storyboard.SetTarget(doubleAnimation, control);
        // The path goes through the RotateTransform's index in the group's children, so the
        // animation drives the rotation angle wherever it sits.
        int rotateIndex = transformGroup.Children.IndexOf(transformGroup.Children.OfType<RotateTransform>().First());
        Storyboard.SetTargetProperty(doubleAnimation, new PropertyPath($"(0).(1)[{rotateIndex}].(2)", UIElement.RenderTransformProperty, TransformGroup.ChildrenProperty, RotateTransform.AngleProperty));
        storyboard.Begin();
        // ResourceDictionary.Add throws on an existing key, so StopSpin must run before a second
        // BeginSpin on the same element.
        control.Resources.Add(StoryboardResourceKey, storyboard);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StopSpin<T>(this T control) where T : FrameworkElement
    {
        // A missing key gives null here, so calling StopSpin on an element that is not spinning
        // does nothing.
        if (!(control.Resources[StoryboardResourceKey] is Storyboard storyboard))
        {
            return;
        }

        storyboard.Stop();
        control.Resources.Remove(StoryboardResourceKey);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetFlipOrientation<T>(this T control, FlipOrientation aOrientation) where T : FrameworkElement
    {
        TransformGroup transformGroup = control.RenderTransform as TransformGroup ?? new TransformGroup();
        // Normal gives (1, 1), Vertical (1, -1), Horizontal (-1, 1), and any other value (-1, -1);
        // -1 mirrors that axis.
        int x = ((aOrientation == FlipOrientation.Normal || aOrientation == FlipOrientation.Vertical) ? 1 : (-1));
        int y = ((aOrientation == FlipOrientation.Normal || aOrientation == FlipOrientation.Horizontal) ? 1 : (-1));
        ScaleTransform scaleTransform = transformGroup.Children.OfType<ScaleTransform>().FirstOrDefault();
        if (scaleTransform != null)
        {
            scaleTransform.ScaleX = x;
            scaleTransform.ScaleY = y;
        }
        else
        {
            transformGroup.Children.Add(new ScaleTransform(x, y));
            control.RenderTransform = transformGroup;
            control.RenderTransformOrigin = new Point(0.5, 0.5);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool GetIsEnable(DependencyObject obj)
    {
        return (bool)obj.GetValue(IsEnableProperty);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void SetIsEnable(DependencyObject obj, bool value)
    {
        obj.SetValue(IsEnableProperty, value);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void OnIsEnableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is UIElement uIElement)
        {
            (uIElement.GetOrAddAdorner(typeof(JwAdornerEnabled)) as JwAdornerEnabled)?.SetEnable((bool)e.NewValue);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Adorner GetOrAddAdorner(this UIElement uIElement, Type type)
    {
        // GetAdornerLayer returns null when no ancestor provides an adorner layer, for example
        // before the element is in a visual tree.
        AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(uIElement);
        if (adornerLayer == null)
        {
            return null;
        }

        // Matches the exact runtime type only, so subclasses of the requested type are not
        // returned.
        Adorner adorner = adornerLayer.GetAdorners(uIElement)?.FirstOrDefault((Adorner x) => x?.GetType() == type);
        if (adorner != null)
        {
            return adorner;
        }

        lock (uIElement)
        {
            if (adorner == null)
            {
                // The type needs a public constructor that takes the adorned element as its single
                // argument.
                adorner = (Adorner)Activator.CreateInstance(type, uIElement);
                adornerLayer.Add(adorner);
            }
        }

        return adorner;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Adorner GetAdorner(this UIElement uIElement, Type type)
    {
        AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(uIElement);
        if (adornerLayer == null)
        {
            return null;
        }

        return adornerLayer.GetAdorners(uIElement)?.FirstOrDefault((Adorner x) => x?.GetType() == type);
    }

    static FrameworkExtensions()
    {
        StoryboardResourceKey = $"{typeof(FrameworkExtensions).Name}_BeginSpin";
        // The default is true and the callback runs only on changes, so no adorner is created
        // until the value first becomes false.
        IsEnableProperty = DependencyProperty.RegisterAttached("IsEnable", typeof(bool), typeof(FrameworkExtensions), new PropertyMetadata(true, OnIsEnableChanged));
    }
}
