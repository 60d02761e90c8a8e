/*
 * Popup control that lets the user pick delivery platforms for a plan and hands the choice back as
 * text through a Result. A static condition-changed event drives the platform group box. For the
 * AppInstall and LeadGeneration objective types it fixes the box to a preset category and disables
 * it. For any other type it restores the text from Global and enables the box. ResultFilter
 * delegates to GetValue, which validates the box's binary text.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Model;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModulePlatform.xaml 的交互逻辑
    /// </summary>
    public partial class ModulePlatform : UserControlPopup, IResultFilter<string>
    {
        int _CurNum = 0;

        #region IResultFilter
        /// <summary>
        /// One Result instance is kept for the control's lifetime; each GetValue call marks it as
        /// success or failure and returns that same object.
        /// </summary>
        Result<string> _Result = new Result<string>();
        public Result<string> Result { get => _Result; private set => _Result = value; }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        #endregion

        public ModulePlatform()
        {
            InitializeComponent();
            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
        }

        private void TargetEvent_ConditionChangedEvent(long arg1, QuaveNor.Feed.Lanmenia.EOptTarget arg2, QuaveNor.Feed.Lanmenia.EObjectiveType arg3)
        {
            // The objective type arrives as the third argument; the first two arguments are not
            // used here.
            if (arg3 == QuaveNor.Feed.Lanmenia.EObjectiveType.AppInstall) // APP推广
            {
                JwGroupBox_Plaform.ItemsText = KeyWordSpecialCetagory.CETAG_DOUYIN.ToDescription();
                JwGroupBox_Plaform.IsEnabled = false;
            } else if (arg3 == QuaveNor.Feed.Lanmenia.EObjectiveType.LeadGeneration) // 线索推广
            {
                JwGroupBox_Plaform.ItemsText = KeyWordSpecialCetagory.CETAG_DY_KUAISHOU.ToDescription();
                JwGroupBox_Plaform.IsEnabled = false;
            }
            else
            {
                JwGroupBox_Plaform.ItemsText = Global.GetPlatformText();
                JwGroupBox_Plaform.IsEnabled = true;
            }

        }

        public void SetShow(int curNum)
        {
            this._CurNum = curNum;
            SetDesc("当前计划" + curNum.ToString() + "个");
        }

        #region 获取数据和设置数据
        public Result<string> GetValue()
        {
            try
            {
                string cBText = this.JwGroupBox_Plaform.GetBinaryText();
                // An empty selection, or one equal to the "全部" text, counts as no real choice and
                // fails with a prompt message.
                if (string.IsNullOrEmpty(cBText) || string.Compare("全部", cBText) == 0)
                {
                    return this.Result.Fail("请选择计划投放的平台");
                }

                return this.Result.Success(this.JwGroupBox_Plaform.GetBinaryText());
            }
            catch (Exception ex)
            {
                // Any exception thrown while reading the box is logged and turned into a failed
                // Result rather than propagating to the caller.
                FileLogger.Error("ModulePlatform fail", ex);
                return this.Result.Fail("系统出错");
            }
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(string data)
        {
            this.JwGroupBox_Plaform.SetBinaryText(data);
        }

        #endregion

        /// <summary>
        /// Does the same as SetValue and writes the data into the group box's binary text.
        /// </summary>
        public void SetValuePlatformKeyWord(string data)
        {
            this.JwGroupBox_Plaform.SetBinaryText(data);
        }
    }
}
