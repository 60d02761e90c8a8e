/*
 * Hosts a URL editing control in a popup and, on submit, runs a URL edit over the selected rows
 * inside a progress dialog. The two parameterised constructors differ in how the selection is
 * obtained: one uses a dictionary of Int64 keys, the other a GetExSelectedModel built from grid
 * data and search indices. Each constructor stores its delegates and then subscribes one matching
 * submit handler. Both handlers read the edit model from the control and pass it to
 * UrlEditManager.UrlEdit together with the selection, the edit delegate and the refresh callback.
 * Afterwards they record a tracking click.
 */
using Prilarix.LanmeNia;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Client.Controls.SeniorEditor
{
    /// <summary>
    /// ModuleURLEdit.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleURLEdit : UserControlPopup, IResultFilter<Prilarix.ExControl.URLEditModel>
    {
        /// <summary>
        /// Chooses the platform library models for the control and supplies the type label in the
        /// tracking call.
        /// </summary>
        private Prilarix.HuiChuan.Model.ELocalMateriayType Type;
        /// <summary>
        /// 获取选中信息
        /// </summary>
        public Func<Dictionary<Int64, List<Int64>>> GetSelectedKey = null;
        /// <summary>
        /// 刷新数据列表
        /// </summary>
        public Action mRefresh = null;
        /// <summary>
        /// 委托执行
        /// </summary>
        private Action<Prilarix.Common.Progress, Int64, List<Int64>, Prilarix.ExControl.URLEditModel> EditAction = null;
        /// <summary>
        /// 委托执行（本土化新委托类）
        /// </summary>
        private Action<Prilarix.Common.Progress, Int64, Prilarix.Editor.SogouSEM.Model.GetExSelectedModel, Prilarix.ExControl.URLEditModel> ExEditAction = null;

        /// <summary>
        /// 获取选中的数据（本土化新委托类）
        /// </summary>
        public Func<Prilarix.ExControl.ExGridData, Prilarix.Data.V3.SearchIndex[], Prilarix.Editor.SogouSEM.Model.GetExSelectedModel> GetExSelectedModel = null;
        /// <summary>
        /// Set only by the second constructor, and passed to GetExSelectedModel when the form is
        /// submitted.
        /// </summary>
        private Prilarix.ExControl.ExGridData exGridData;
        private Prilarix.Data.V3.SearchIndex[] searchIndices;
        /// <summary>
        /// Serves as the upper bound of the progress range; a value of zero stops the edit.
        /// </summary>
        private int MaxCount = 0;

        /// <summary>
        /// Initial model handed to URLEdit.InitControl; it is null when the optional argument is
        /// omitted.
        /// </summary>
        private Prilarix.ExControl.URLEditModel model;
        /// <summary>
        /// URL编辑构造函数
        /// </summary>
        public ModuleURLEdit(Prilarix.HuiChuan.Model.ELocalMateriayType aType, int aMaxCount,  Func<Dictionary<Int64, List<Int64>>> aGetSelectedKey, Action<Prilarix.Common.Progress, Int64, List<Int64>, Prilarix.ExControl.URLEditModel> aEditAction, Action aRefrsh, Prilarix.ExControl.URLEditModel aURLEditModel =null)
        {
            InitializeComponent();

            this.Type = aType;
            this.MaxCount = aMaxCount;
            this.GetSelectedKey = aGetSelectedKey;
            this.mRefresh = aRefrsh;
            this.EditAction = aEditAction;
            this.model = aURLEditModel;
            // Init runs last because it reads Type and model, which must already be assigned.
            this.Init();
        }


        /// <summary>
        ///本土新三十机型构造
        /// </summary>
        public ModuleURLEdit(Prilarix.HuiChuan.Model.ELocalMateriayType aType, int aMaxCount, Func<Prilarix.ExControl.ExGridData, Prilarix.Data.V3.SearchIndex[], Prilarix.Editor.SogouSEM.Model.GetExSelectedModel> aGetSelectedKey, Prilarix.ExControl.ExGridData exGridData, Prilarix.Data.V3.SearchIndex[] searchIndices, Action<Prilarix.Common.Progress, Int64, Prilarix.Editor.SogouSEM.Model.GetExSelectedModel, Prilarix.ExControl.URLEditModel> aEditAction, Action aRefrsh, Prilarix.ExControl.URLEditModel aURLEditModel = null)
        {
            InitializeComponent();

            this.Type = aType;
            this.MaxCount = aMaxCount;
            this.GetExSelectedModel = aGetSelectedKey;
            this.mRefresh = aRefrsh;
            this.ExEditAction = aEditAction;
            this.model = aURLEditModel;
            this.exGridData = exGridData;
            this.searchIndices = searchIndices;
            // Exinit subscribes ModuleURLEdit_Btnclick instead, so an instance built this way
            // never uses EditAction or GetSelectedKey.
            this.Exinit();
        }


        private void Init()
        {
            this.URLEdit.InitControl(CommonDataSource.GetLibraryModelsPlatform(Type), this.model);
            // Init is called only from the first constructor, so each instance subscribes exactly
            // one of the two submit handlers.
            base.ClickSubmit += ModuleURLEdit_ClickSubmit;

        }


        /// <summary>
        /// 重载方法
        /// </summary>
        private void Exinit()
        {
            this.URLEdit.InitControl(CommonDataSource.GetLibraryModelsPlatform(Type), this.model);
            base.ClickSubmit += ModuleURLEdit_Btnclick;

        }
        /// <summary>
        /// URL编辑执行事件
        /// </summary>
        IResult ModuleURLEdit_ClickSubmit(ButtonType a, UserControlPopup b)
        {
            try
            {
                // The model is read here, in the click handler, and captured by the closure, so
                // the edit uses the values present at submit time.
                var _Model = this.URLEdit.GetDataModel();
                ThreadPoolHelper.Work(() =>
                {
                    // The same key names both the Progress and the dialog, which ties the two
                    // together.
                    string key = "URLEdit";
                    Progress _Progress = new Progress(key);
                    CustomProgressDialog.Start(_Progress, key, "URL编辑", new Action<CustomProgress>((customProgress) =>
                    {
                        // The check runs on the progress worker, so with a MaxCount of zero the
                        // dialog is closed and nothing is edited.
                        if (this.MaxCount == 0)
                        {
                            customProgress.Close();
                            return;
                        }
                        // Yields null when no selection delegate was given, and that null is
                        // passed on to UrlEdit.
                        var selectkey = this.GetSelectedKey?.Invoke();
                        // Sets the bar range from 0 to MaxCount, then resets the shared Progress
                        // to zero before the edit starts.
                        customProgress.ReportProgress(0, this.MaxCount);
                        _Progress.SetValue(0);
                        Prilarix.HuiChuan.Client.Manager.UrlEditManager.UrlEdit(_Progress, selectkey, _Model, this.EditAction, this.mRefresh);
                        // On cancel the closure returns without calling Close on the dialog.
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        customProgress.Close();
                    }));
                });


                // Tracking runs right after the work is handed off, whether or not the edit later
                // succeeds.
                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.ModuleURLEdit, 1010000/*代表功能代码*/, "点击省市编辑", "类型:" + Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this.Type));
                return this.Result;
            }
            catch (Exception e)
            {
                // A failure while reading the model or starting the work is logged, and the same
                // Result is returned as on success.
                Log.Grasp.Error(LogDescritionDefine.iGangkouKangLog.WebModule.Web_URLEdit_ExecuteError, e);
                return this.Result;
            }
        }
        /// <summary>
        /// 本土化访问三十 拿到选中值 执行方法
        /// </summary>
        IResult ModuleURLEdit_Btnclick(ButtonType a, UserControlPopup b)
        {
            try
            {
                var _Model = this.URLEdit.GetDataModel();
                ThreadPoolHelper.Work(() =>
                {
                    string key = "URLEdit";
                    Progress _Progress = new Progress(key);
                    CustomProgressDialog.Start(_Progress, key, "URL编辑", new Action<CustomProgress>((customProgress) =>
                    {
                        if (this.MaxCount == 0)
                        {
                            customProgress.Close();
                            return;
                        }
                        // The selection is computed from the grid data and search indices stored
                        // by the second constructor.
                        var selectkey = this.GetExSelectedModel?.Invoke(this.exGridData, this.searchIndices);
                        customProgress.ReportProgress(0, this.MaxCount);
                        _Progress.SetValue(0);
                        // Runs the same manager call as the first handler, but with ExEditAction
                        // and the GetExSelectedModel selection.
                        Prilarix.HuiChuan.Client.Manager.UrlEditManager.UrlEdit(_Progress, selectkey, _Model, this.ExEditAction, this.mRefresh);
                        if (_Progress.IsCancel)
                        {
                            return;
                        }
                        customProgress.Close();
                    }));
                });


                Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(ETrackCode.ModuleURLEdit, 1010000/*代表功能代码*/, "点击省市编辑", "类型:" + Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(this.Type));
                return this.Result;
            }
            catch (Exception e)
            {
                Log.Grasp.Error(LogDescritionDefine.iGangkouKangLog.WebModule.Web_URLEdit_ExecuteError, e);
                return this.Result;
            }
        }

        /// <summary>
        /// Only builds the UI; with no InitControl call and no submit handler, submitting does
        /// nothing here.
        /// </summary>
        public ModuleURLEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A single Result instance is kept for the life of the popup, and both submit handlers
        /// return it.
        /// </summary>
        public Result<Prilarix.ExControl.URLEditModel> Result { get; private set; } = new Result<Prilarix.ExControl.URLEditModel>();

        public Result<Prilarix.ExControl.URLEditModel> GetValue()
        {
            // Reads the control's current model at call time, so the value reflects any edits made
            // after submit.
            return this.Result.Success(this.URLEdit.GetDataModel());
        }

        public void SetValue(Prilarix.ExControl.URLEditModel data)
        {
            
        }

        /// <summary>
        /// Delegates to GetValue, so the filtered result wraps the control's current URL model.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

    }
}
