/*
 * Rescales marked double animation values in the control's visual state storyboards so they follow
 * the control's current size. On the first resize with both dimensions positive, it scans each
 * visual state's storyboard for DoubleAnimation To and From values and for key-frame values whose
 * fractional part marks width or height. It caches one step object per marked value, each holding
 * a ratio. On that resize and every later one, each step writes its ratio times the matching
 * dimension back into its animation. Then the storyboard of each group's current state is
 * restarted so the new values take effect.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Prilarix.Control
{
    /// <summary>
    /// Animation values can be marked with a fractional part of .1 (width) or .2 (height). The
    /// whole-number part is a percentage of the control's current size. On every resize those
    /// values are rewritten and the current state storyboards are restarted. Example: To="50.1" on a
    /// 300-wide control becomes 150.
    /// </summary>
    public class JwContentControlRelativeAnimating : System.Windows.Controls.ContentControl
    {
        /// <summary>
        /// Last positive size seen. Both fields stay 0 until the first qualifying resize, and
        /// UpdateAnimations does nothing while either one is 0.
        /// </summary>
        private double _initialWidth;
        private double _initialHeight;
        /// <summary>
        /// Cache of marked values, null until the first UpdateAnimations run. It is built only once
        /// because scaling overwrites the marked values, so they could not be detected again. Later
        /// resizes use the ratio kept in each step.
        /// </summary>
        private List<AnimationStep> _动画列表;
        public JwContentControlRelativeAnimating()
        {

            // 绑定尺寸改变事件
            this.SizeChanged += OnSizeChanged;
        }

        /// <summary>
        /// Sizes with a zero width or height are ignored, so collapsing the control keeps the last
        /// scaled values instead of driving them to 0.
        /// </summary>
        private void OnSizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            if (e != null)
            {
                if (e.NewSize.Height > 0)
                {
                    if (e.NewSize.Width > 0)
                    {
                        _initialWidth = e.NewSize.Width;
                        _initialHeight = e.NewSize.Height;
                        UpdateAnimations();
                    }
                }
            }

        }


        private void UpdateAnimations()
        {
            if (_initialWidth > 0 && _initialHeight > 0)
            {
                // Only direct children of each storyboard are scanned. After the first build the
                // list is non-null, so groups or states added later are never scanned.
                if (_动画列表 == null)
                {
                    _动画列表 = new List<AnimationStep>();
                    foreach (System.Windows.VisualStateGroup visualStates in System.Windows.VisualStateManager.GetVisualStateGroups(this))
                    {
                        if (visualStates != null)
                        {
                            foreach (System.Windows.VisualState visualState in visualStates.States)
                            {
                                if (visualState != null)
                                {
                                    Storyboard storyboard = visualState.Storyboard;
                                    if (storyboard != null)
                                    {
                                        foreach (var timeline in storyboard.Children)
                                        {
                                            // Timelines of any other type match neither cast and
                                            // are skipped.
                                            DoubleAnimation doubleAnimation = timeline as DoubleAnimation;
                                            DoubleAnimationUsingKeyFrames doubleAnimationUsingKeyFrames = timeline as DoubleAnimationUsingKeyFrames;
                                            if (doubleAnimation != null)
                                            {
                                                _获取动画变化属性(doubleAnimation);
                                            }
                                            else if (doubleAnimationUsingKeyFrames != null)
                                            {
                                                _获取动画关键帧变化属性(doubleAnimationUsingKeyFrames);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                // Scaling runs before the restart so the restarted storyboards use values for the
                // new size.
                _响应动画变化尺寸();
                // Only the storyboard of each group's current state is restarted.
                foreach (System.Windows.VisualStateGroup visualStates in System.Windows.VisualStateManager.GetVisualStateGroups(this))
                {
                    if (visualStates != null)
                    {
                        foreach (System.Windows.VisualState visualState in visualStates.States)
                        {
                            if (visualState != null)
                            {
                                Storyboard storyboard = visualState.Storyboard;
                                if (storyboard != null && visualState == visualStates.CurrentState)
                                {
                                    // Begin restarts the storyboard from its start with this
                                    // control as the containing object, so a state whose
                                    // transition already finished replays it at the new size.
                                    storyboard.Begin(this);
                                }
                            }
                        }
                    }
                }
            }




        }

        private void _响应动画变化尺寸()
        {
            foreach (var item in _动画列表)
            {
                item.Scale(_initialWidth, _initialHeight);
            }
        }

        /// <summary>
        /// Each key frame is tested on its own, so one animation may mix marked and literal frames.
        /// Unmarked frames keep their values across resizes.
        /// </summary>
        private void _获取动画关键帧变化属性(DoubleAnimationUsingKeyFrames doubleAnimationUsingKeyFrames)
        {
            foreach (DoubleKeyFrame doubleKeyFrame in doubleAnimationUsingKeyFrames.KeyFrames)
            {
                if (TypedAnimationStep<DoubleKeyFrame>.DetectDimension(doubleKeyFrame.Value) is AnimatedDimension dimension)
                {
                    _动画列表.Add(new KeyFrameStep(dimension, doubleKeyFrame));
                }
            }
        }

        /// <summary>
        /// To and From are tested independently, so an animation with both marked gives two steps.
        /// A null To or From is skipped.
        /// </summary>
        private void _获取动画变化属性(DoubleAnimation doubleAnimation)
        {
            if (doubleAnimation.To is double _to)
            {
                if (TypedAnimationStep<DoubleAnimation>.DetectDimension(_to) is AnimatedDimension dimension)
                {
                    _动画列表.Add(new ToValueStep(dimension, doubleAnimation));
                }
            }
            if (doubleAnimation.From is double _from)
            {
                if (TypedAnimationStep<DoubleAnimation>.DetectDimension(_from) is AnimatedDimension dimension)
                {
                    _动画列表.Add(new FromValueStep(dimension, doubleAnimation));
                }
            }
        }


        /// <summary>
        /// Base of one cached marked value, remembering whether it follows width or height.
        /// </summary>
        private abstract class AnimationStep
        {
            private double _percentage;
            private AnimatedDimension _dimension;
            public AnimationStep(AnimatedDimension dimension)
            {
                _dimension = dimension;

            }
            public AnimatedDimension GetDimension()
            {
                return _dimension;
            }
            protected double GetBaseValue()
            {
                return _percentage;
            }
            protected void SetBaseValue(double value)
            {
                _percentage = value;
            }
            public abstract void Scale(double _width, double _height);
        }
        /// <summary>
        /// Each step reads the marked value once in its constructor through GetValue. This works
        /// because SetTarget runs first, so the subclass getter already has its target.
        /// </summary>
        private abstract class TypedAnimationStep<T> : AnimationStep
        {
            private T _target;
            private double _ratio;
            protected double 百分比 { get; private set; }
            public TypedAnimationStep(AnimatedDimension dimension, T target) : base(dimension)
            {
                SetTarget(target);
                // Strips the marker fraction. For width, 50.1 becomes about 50, so _ratio is 0.5.
                // For height, 25.2 becomes about 25, so _ratio is 0.25.
                百分比 = AdjustForDimension(GetValue());
                _ratio = 百分比 / 100;

            }
            protected T GetTarget()
            {
                return _target;
            }
            protected void SetTarget(T target)
            {
                _target = target;
            }
            protected abstract double GetValue();

            protected abstract void SetValue(double value);
            /// <summary>
            /// Subtraction leaves a tiny floating-point error, and that error carries into the
            /// ratio.
            /// </summary>
            public double AdjustForDimension(double value)
            {
                if (GetDimension() == AnimatedDimension.Height)
                {
                    return value - 0.2;
                }
                else
                {
                    return value - 0.1;
                }
            }
            /// <summary>
            /// Floor is used, so for negatives the fraction is measured above the next lower
            /// integer. For example, -50.9 has fraction 0.1 and reads as width, while -50.1 has
            /// fraction 0.9 and matches nothing.
            /// </summary>
            public static AnimatedDimension? DetectDimension(double value)
            {
                double integerPart = Math.Floor(value);
                double decimalPart = value - integerPart;
                // A tolerance is needed because value minus its floor is not exact in binary. For
                // example, 50.1 - 50 gives slightly more than 0.1.
                double precision = 0.000009; // 设置容忍的精度范围
                double widthRatio = 0.1;
                double heightRatio = 0.2;
                if (decimalPart >= widthRatio - precision && decimalPart <= widthRatio + precision)
                {
                    return AnimatedDimension.Width;
                }
                else if (decimalPart >= heightRatio - precision && decimalPart <= heightRatio + precision)
                {
                    return AnimatedDimension.Height;
                }
                return null;
            }
            /// <summary>
            /// Example: with _ratio 0.5 for width on a 300x200 control, the value written is 300 ×
            /// 0.5 = 150. For height with _ratio 0.25, it is 200 × 0.25 = 50.
            /// </summary>
            public override void Scale(double _width, double _height)
            {
                double _wh = GetDimension() == AnimatedDimension.Width ? _width : _height;
                double _v = _wh * _ratio;
                SetValue(_v);
            }
        }
        private class ToValueStep : TypedAnimationStep<DoubleAnimation>
        {
            protected override double GetValue()
            {
                // Called only from the base constructor after To was found non-null, and not again
                // afterwards.
                return GetTarget().To.Value;
            }

            protected override void SetValue(double value)
            {
                GetTarget().To = value;
            }

            public ToValueStep(AnimatedDimension dimension, DoubleAnimation animation) : base(dimension, animation)
            {
            }
        }
        private class FromValueStep : TypedAnimationStep<DoubleAnimation>
        {
            protected override double GetValue()
            {
                // Called only from the base constructor after From was found non-null.
                return GetTarget().From.Value;
            }

            protected override void SetValue(double value)
            {
                GetTarget().From = value;
            }

            public FromValueStep(AnimatedDimension dimension, DoubleAnimation animation) : base(dimension, animation)
            {
            }
        }
        private class KeyFrameStep : TypedAnimationStep<DoubleKeyFrame>
        {
            /// <summary>
            /// Reads the key frame's value, which detection has already matched as marked.
            /// </summary>
            protected override double GetValue()
            {
                return GetTarget().Value;
            }

            protected override void SetValue(double value)
            {
                GetTarget().Value = value;
            }

            public KeyFrameStep(AnimatedDimension dimension, DoubleKeyFrame keyFrame) : base(dimension, keyFrame)
            {
            }
        }
        /// <summary>
        /// Selects which size a marked value follows: a .1 marker maps to Width, a .2 marker to
        /// Height.
        /// </summary>
        private enum AnimatedDimension
        {
            Width = 0,
            Height = 1
        }


    }

}
