/*
 * A three-image WPF carousel that slides each newly chosen image into view while the current one
 * slides out. Initializer pairs images and radio buttons by position and starts a five-second
 * timer. Each tick checks the next button and animates to the next image, wrapping to the first. A
 * button click jumps straight to its image, and oldIndex records which image is on screen between
 * calls.
 */
using Prilarix.Common;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace Prilarix.Login.V4.Xiaolu.Controls
{
    /// <summary>
    /// LoginLeftContainer.xaml 的交互逻辑
    /// </summary>
    public partial class LoginLeftContainer : UserControl
    {
        /// <summary>
        /// Horizontal distance an image travels when sliding in or out.
        /// </summary>
        const double feat_XIndex = 312d;
        DispatcherTimer loginHotImageTimer;
        /// <summary>
        /// Index of the image now shown; starts at 0, so the first image counts as current.
        /// </summary>
        int oldIndex = 0;
        /// <summary>
        /// Indexed the same as jwRadioButtons, so button i shows image i.
        /// </summary>
        UIElement[] loginHotImages;
        Prilarix.Control.JwRadioButton[] jwRadioButtons;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LoginLeftContainer()
        {
            InitializeComponent();
            this.Initializer();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Initializer()
        {
            this.loginHotImages = new UIElement[] { Image_1, Image_2, Image_3 };
            this.jwRadioButtons = new Prilarix.Control.JwRadioButton[] { this.JwRadioButton_1, this.JwRadioButton_2, this.JwRadioButton_3 };
            foreach (var item in this.jwRadioButtons)
            {
                item.Click += ItemRadioButton_Click;
            }
            this.loginHotImageTimer = new DispatcherTimer(new TimeSpan(0, 0, 0, 5), DispatcherPriority.Normal, Timer_Tick, this.Dispatcher);
            this.loginHotImageTimer.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ItemRadioButton_Click(object sender, RoutedEventArgs e)
        {
            // Backward jumps slide rightward because isMove is false; restarting the timer gives a
            // full five seconds before the next automatic advance.
            this.AnimationImage(MyConvert.ToInt((sender as Prilarix.Control.JwRadioButton).Tag, 0), false);
            this.loginHotImageTimer.Stop();
            this.loginHotImageTimer.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Timer_Tick(object sender, EventArgs e)
        {
            var newIndex = this.oldIndex + 1;
            // Wraps after the last item: with oldIndex 2 and three buttons, newIndex is 3, so
            // index 0 is used.
            this.jwRadioButtons[newIndex < this.jwRadioButtons.Length ? newIndex : 0].IsChecked = true;
            this.AnimationImage(newIndex < this.jwRadioButtons.Length ? newIndex : 0);
        }

        /// <summary>
        /// 首页轮播图，滑动切换
        /// </summary>
        /// <param name="bo_index">轮播对象的索引</param>
        /// <param name="bo_isMove">true：始终向左移动；false：索引变小时向右移动</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AnimationImage(int bo_index, bool bo_isMove = true)
        {
            // Re-selecting the current image does nothing, which also leaves oldIndex unchanged.
            if (bo_index == oldIndex)
            {
                return;
            }
            double bo_oldXIndex = feat_XIndex;
            double bo_oldXIndex2 = 0;
            double bo_newXIndex = 0;
            double bo_newXIndex2 = -feat_XIndex;
            // Default: new image enters from +312 to 0 while the old one leaves from 0 to -312. A
            // backward click mirrors this, e.g. going from 2 to 0 slides both rightward.
            if (!bo_isMove && bo_index < oldIndex)
            {
                bo_oldXIndex = -feat_XIndex;
                bo_oldXIndex2 = 0;
                bo_newXIndex = 0;
                bo_newXIndex2 = feat_XIndex;
            }
            this.loginHotImages[bo_index].Visibility = Visibility.Visible;

            Storyboard storyboard = new Storyboard();
            TranslateTransform translateTransformNew = new TranslateTransform();
            DoubleAnimation doubleAnimationNew = new DoubleAnimation(bo_oldXIndex, bo_newXIndex, new TimeSpan(0, 0, 0, 0, 300));
            // A fresh transform for each call makes both animations start from the given offsets.
            this.loginHotImages[bo_index].RenderTransform = translateTransformNew;
            Storyboard.SetTarget(doubleAnimationNew, this.loginHotImages[bo_index]);
            Storyboard.SetTargetProperty(doubleAnimationNew, new PropertyPath("(0).(1)", UIElement.RenderTransformProperty, TranslateTransform.XProperty));
            TranslateTransform translateTransformOld = new TranslateTransform();
            DoubleAnimation doubleAnimationOld = new DoubleAnimation(bo_oldXIndex2, bo_newXIndex2, new TimeSpan(0, 0, 0, 0, 300));
            this.loginHotImages[oldIndex].RenderTransform = translateTransformOld;
            Storyboard.SetTarget(doubleAnimationOld, this.loginHotImages[oldIndex]);
            Storyboard.SetTargetProperty(doubleAnimationOld, new PropertyPath("(0).(1)", UIElement.RenderTransformProperty, TranslateTransform.XProperty));

            storyboard.Children.Add(doubleAnimationNew);
            storyboard.Children.Add(doubleAnimationOld);
            storyboard.Begin(this);

            // Updated only after the storyboard starts, so the old image above is still the one
            // being replaced.
            oldIndex = bo_index;
        }
    }
}
