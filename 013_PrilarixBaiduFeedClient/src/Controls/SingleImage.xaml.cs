/*
 * Shows one image from a file path and hands deletion to its owner. SetPath loads the image and
 * remembers the path, and a click on the delete button passes that path to DeleteAction, if one is
 * set.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// SingleImage.xaml 的交互逻辑
    /// </summary>
    public partial class SingleImage : UserControl
    {
        /// <summary>
        /// Set only by SetPath and null until then, so a delete click before any path is set passes
        /// null.
        /// </summary>
        private string mPath;

        /// <summary>
        /// 删除事件
        /// </summary>
        public Action<string> DeleteAction;

        /// <summary>
        /// 获取尺寸信息
        /// </summary>
        public Func<List<Size>> GetSize;

        /// <summary>
        /// 是否是图片
        /// </summary>
        public Func<bool> IsImage;

        /// <summary>
        /// 当前账户ID
        /// </summary>
        public long m_AccountId = 0;


        public SingleImage()
        {
            InitializeComponent();
            this.JwButton_Delete.Click += JwButton_Delete_Click;
            this.JwButton_ImgSelect.Click += BtnSelectImg_Click;
        }

        private void BtnSelectImg_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// 绑定当前图片
        /// </summary>
        /// <param name="aPath"></param>
        public void SetPath(string aPath)
        {
            mPath = aPath;
            // new Uri needs an absolute path or URI; a relative string throws UriFormatException.
            Image.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(aPath));
            JwButton_Delete.Tag = aPath;
        }

        /// <summary>
        /// 绑定当前账户
        /// </summary>
        /// <param name="aAccId"></param>
        public void SetAccount(long aAccId)
        {
            // Stores the account id only; nothing else in this control reads it.
            this.m_AccountId = aAccId;
        }

        /// <summary>
        /// 删除选取的图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            DeleteAction?.Invoke(mPath);
        }
    }
}
