/*
 * Popup control that lets the user pick a show mode from a group box. GetValue returns the choice
 * as an EShowMode result, ResultFilter delegates to GetValue, and SetValue preselects a mode by
 * its integer key.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using QuaveNor;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Feed.Lanmenia;
// FastAdd.ItemClicks's RegionClick, its only caller, sets and reads the client's show modes (Default, Accuracy).
using EShowMode = Prilarix.HuiChuan.Common.EShowMode;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleShowMode : UserControlPopup, IResultFilter<EShowMode>
    {
        public ModuleShowMode()
        {
            Result = new Result<EShowMode>();
            this.InitializeComponent();
        }
        public Result<EShowMode> Result { get; private set; }
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<EShowMode> GetValue()
        {
            try
            {
                // The selected key is read as an int and cast straight to EShowMode; any exception
                // while reading it is logged and returned as a failure carrying the exception
                // message.
                int rTime = this.JwGroupBox_Pause.GetSelectedKey<int>();

                return Result.Success((EShowMode)rTime);
            }
            catch (Exception ex)
            {
                this.log.Error("", ex);
                return this.Result.Fail(ex.Message);
            }
        }

        public void SetValue(EShowMode data)
        {
            this.JwGroupBox_Pause.SetSelectedByKey(new int[] { (int)data });
        }

    }
}
