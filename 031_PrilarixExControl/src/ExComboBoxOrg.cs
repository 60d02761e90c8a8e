/*
 * Organization drop-down tree whose head template holds a refresh button and a PART_TbAddOrg text
 * block. OnApplyTemplate applies the head's template, then looks up both parts by name and hooks
 * their events. The button raises RefreshOrg, and a mouse press on the text block calls the base
 * SetCurrentSelectedAll. SetStartRefresh and SetEndRefresh toggle the button's IsEnabled and do
 * nothing when the part is absent.
 */
using Prilarix.Control;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 组织列表
    /// </summary>
    public class ExComboBoxOrg : JwComboTree
    {
        /// <summary>
        /// Defaults to false through a shared boxed value.
        /// </summary>
        public static readonly DependencyProperty IsCertifiedProperty = DependencyProperty.Register("IsCertified", typeof(bool), typeof(ExComboBoxOrg), new PropertyMetadata(ValueBoxes.False));

        public bool IsCertified
        {
            get
            {
                return (bool)GetValue(IsCertifiedProperty);
            }
            set
            {
                SetValue(IsCertifiedProperty, value);
            }
        }

        public static readonly DependencyProperty OrgNameProperty = DependencyProperty.Register("OrgName", typeof(string), typeof(ExComboBoxOrg), new PropertyMetadata(ValueBoxes.String_数据为空));

        public string OrgName
        {
            get
            {
                return (string)GetValue(OrgNameProperty);
            }
            set
            {
                SetValue(OrgNameProperty, value);
            }
        }

        public ExComboBoxOrg()
        {
        }

        private JwButtonImage BtnRefresh
        {
            get;
            set;
        }

        private JwTextBlock TbAddOrg
        {
            get;
            set;
        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (base.HeadControl != null)
            {
                ContentControl contentControl = (ContentControl)base.HeadControl;
                // Applied first so both FindName lookups can see the template parts; a missing
                // part leaves its property null.
                contentControl.ApplyTemplate();
                BtnRefresh = (contentControl.Template.FindName("PART_BtnRefresh", contentControl) as JwButtonImage);
                TbAddOrg = (contentControl.Template.FindName("PART_TbAddOrg", contentControl) as JwTextBlock);
            }
            if (BtnRefresh != null)
            {
                BtnRefresh.Click += new RoutedEventHandler(BtnRefresh_Click);
            }

            if (TbAddOrg != null)
            {
                // Any mouse button press on the text block triggers the handler.
                TbAddOrg.MouseDown += new MouseButtonEventHandler(this.TbAddOrg_MouseDown);
            }
        }

        private void TbAddOrg_MouseDown(object c, MouseButtonEventArgs e)
        {
            // Defers entirely to the base class's SetCurrentSelectedAll.
            this.SetCurrentSelectedAll();
        }

        private void BtnRefresh_Click(object o, RoutedEventArgs e)
        {
            // Raised with no arguments; nothing happens when no handler is attached.
            this.RefreshOrg?.Invoke();
        }

        /// <summary>
        /// 设置刷新开始
        /// </summary>
        public void SetStartRefresh()
        {
            // Disables the button until SetEndRefresh runs, so it cannot raise RefreshOrg again in
            // between.
            InvokeHelper.BeginInvokeOnCheck(this, delegate
            {
                if (BtnRefresh != null)
                {
                    BtnRefresh.IsEnabled = false;
                }
            }, "");
        }

        /// <summary>
        /// 设置刷新结束
        /// </summary>
        public void SetEndRefresh()
        {
            InvokeHelper.BeginInvokeOnCheck(this, delegate
            {
                if (BtnRefresh != null)
                {
                    BtnRefresh.IsEnabled = true;
                }
            }, "");
        }

        /// <summary>
        /// 刷新组织列表
        /// </summary>
        public event Action RefreshOrg;
    }
}
