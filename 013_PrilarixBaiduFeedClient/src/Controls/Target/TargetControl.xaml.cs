/*
 * Hosts two tabs and returns the result of whichever one is active: Control_TargetCreate builds
 * audience attributes, and Control_TargetPackage chooses a saved audience package. The tab handler
 * keeps CurrentControl in step with the selected tab header, and GetValue uses it to pick which
 * child to ask. The account id and subject are stored here and pushed to the children.
 * getAccountId and GetSubject should be called before SetValue, which reads both.
 */
using Prilarix.Baidu.Feed.Client.Controls.Target.Models;
using QuaveNor.Feed.Baidu.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls.Target
{
    /// <summary>
    /// TargetControl.xaml 的交互逻辑
    /// </summary>
    public partial class TargetControl : UserControlPopup, IResultFilter<AudienceContent>
    {
        /// <summary>
        /// Stays 0 until getAccountId is called; SetValue forwards whatever value it holds at that
        /// time.
        /// </summary>
        public long MAccid { get; set; }
        public int mSubject { get; set; }
        /// <summary>
        /// Holds one of the two ControlConst tab names; GetValue dispatches on it.
        /// </summary>
        private string CurrentControl = string.Empty;

        public TargetControl()
        {
            this.InitializeComponent();
            // Starts on the create tab so GetValue has a target before any tab change event.
            CurrentControl = ControlConst.TargetCreateControl;
            MyJwTabControl.SelectionChanged += MyJwTabControl_SelectionChanged;
        }

        private void MyJwTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (e.AddedItems.Count > 0)
                {
                    var item = e.AddedItems[0] as TabItem;
                    if (item != null)
                    {
                        // Matching is by header text, so the XAML tab headers must equal the
                        // ControlConst values; any other header leaves CurrentControl unchanged.
                        var header = item.Header.ToString();
                        switch (header)
                        {
                            case ControlConst.TargetCreateControl:
                                CurrentControl = ControlConst.TargetCreateControl;
                                break;
                            case ControlConst.TargetPackageControl:
                                CurrentControl = ControlConst.TargetPackageControl;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MainTabControl.MyLog.Error("MyJwTabControl_SelectionChanged事件错误:", ex);
            }
        }

        #region 受众包

        /// <summary>
        /// 设置 AudienceEdit 实例传递过来的参数,用于查询受众包和筛选添加
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aPid"></param>
        /// <param name="aSubject"></param>
        /// <param name="aFilterList"></param>
        internal void SetTargetedPackage(long aAccId, int aPid, int aSubject, List<int> aFilterList)
        {
            Control_TargetPackage.SetTargetedPackage(aAccId, aPid, aSubject, aFilterList);
        }

        #endregion

        #region IResultFilter
        /// <summary>
        /// 属性差距回数据
        /// </summary>
        public Prilarix.Baidu.Feed.Client.Controls.Result<AudienceContent> Result { get; private set; } = new Prilarix.Baidu.Feed.Client.Controls.Result<AudienceContent>();
        /// <summary>
        /// base类覆盖打印
        /// </summary>
        /// <returns></returns>
        public override Prilarix.Baidu.Feed.Client.Controls.IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// 获取返回值
        /// </summary>
        /// <returns></returns>
        public Prilarix.Baidu.Feed.Client.Controls.Result<AudienceContent> GetValue()
        {
            // The child's result is also stored in Result, so the last delivered value is
            // remembered.
            switch (CurrentControl)
            {
                case ControlConst.TargetCreateControl:
                    return this.Result = Control_TargetCreate.GetValue();
                case ControlConst.TargetPackageControl:
                    return this.Result = Control_TargetPackage.GetValue();
            }

            // Reached only if CurrentControl holds neither name, returning the previously stored
            // Result.
            return this.Result;
        }


        #endregion

        /// <summary>
        /// Besides storing the id, pushes it to both tabs and to the Media and Interest parts of
        /// the create tab.
        /// </summary>
        public void getAccountId(long accountid)
        {
            this.MAccid = accountid;
            Control_TargetCreate.SetAccount(MAccid);
            Control_TargetPackage.GetAccId(MAccid);
            Control_TargetCreate.Media.SetAccid(MAccid);
            Control_TargetCreate.Interest.SetAccid(MAccid);
        }

        /// <summary>
        /// Only stores the subject; it reaches the create tab later, in SetValue for a new
        /// audience.
        /// </summary>
        public void GetSubject(int sub)
        {
            mSubject = sub;
        }


        public void SetValue(AudienceContent data)
        {
            if (data == null)
            {
                return;
            }

            // Re-sends the stored account id to both tabs before any data is loaded into them.
            Control_TargetCreate.SetAccount(MAccid);
            Control_TargetPackage.GetAccId(MAccid);

            // An id of zero or below means a new audience and opens the attribute tab; for example
            // AudienceId 0 selects index 0, while 12 selects index 1 and loads the saved package.
            if (data.AudienceId <= 0)//新增的,现实受众属性界面
            {
                // Changing SelectedIndex raises SelectionChanged when the index actually changes,
                // which updates CurrentControl so GetValue reads from the tab just shown.
                this.MyJwTabControl.SelectedIndex = 0;
                Control_TargetCreate.Setsubject(mSubject);
                Control_TargetCreate.SetValue(data);//受众包
                return;
            }
            else//修改or只读的,现实使用受众包界面
            {
                this.MyJwTabControl.SelectedIndex = 1;
                Control_TargetPackage.SetValue(data);//受众包
            }
        }

        /// <summary>
        /// Updates only the create tab, leaving MAccid and the package tab untouched.
        /// </summary>
        public void SetTargetCreateAccount(long aAccId)
        {
            Control_TargetCreate.SetAccount(aAccId);
        }

        /// <summary>
        /// 锁定受众属性
        /// </summary>
        /// <param name="filterType">锁定类型</param>
        internal void SetFilterType(int[] filterType)
        {
            // Only the create tab receives the list of locked types.
            Control_TargetCreate.SetFilterType(filterType);
        }
    }

  
}
