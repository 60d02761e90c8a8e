/*
 * Wraps a word-edit control in a popup and, on submit, runs a background "合成文件" job over the
 * user's current selection. Each constructor picks one selection style: a dictionary of keys, or a
 * model built from grid data and search indices. It stores the matching per-edit-type action table
 * and subscribes the matching submit handler. That handler copies the edited model, then inside a
 * progress job fetches the selection and passes everything, plus the refresh callback, to
 * WordEditManager.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Manager;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;
using Prilarix.LanmeNia.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

// The HuiChuan client's word-edit popup: its callers (the senior and component screens) and its sibling
// ModuleURLEdit name it in Prilarix.HuiChuan.Client.Controls.SeniorEditor, with that client's popup base,
// progress, data sources and word-edit manager; nothing names it under Prilarix.LanmeNia.Client.
namespace Prilarix.HuiChuan.Client.Controls.SeniorEditor
{
    /// <summary>
    /// ModuleWordEdit.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleWordEdit : UserControlPopup, IResultFilter<WordEditModel>
    {
        /// <summary>
        /// Material type: it picks the editor settings and the full-screen and auto-effect flags,
        /// and is passed on to WordEditManager.
        /// </summary>
        ELocalMateriayType eType;
        /// <summary>
        /// Called only inside the submit job, so the selection is read when the job runs, not when
        /// the popup opens; null gives a null key set.
        /// </summary>
        public Func<Dictionary<long, List<long>>> GetSelectedKey;
        public Func<ExGridData, SearchIndex[], GetExSelectedModel> GetExSelectedModel;
        public Action mRefresh;
        private ExGridData ExGridData;
        private SearchIndex[] SearchIndices;
        /// <summary>
        /// Per-edit-type actions used by the dictionary-key path; only the first constructor sets
        /// this, while dicEventNew stays null, and the second constructor does the reverse.
        /// </summary>
        private Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> dicEvent;
        private Dictionary<EWordEditType, Action<Progress, long, GetExSelectedModel, object>> dicEventNew;
        /// <summary>
        /// Becomes the progress total (TotalValue) for the job.
        /// </summary>
        int maxCount;
        /// <summary>
        /// Optional starting content for the editor; null is passed straight to InitControl.
        /// </summary>
        WordEditModel WordEditModel;
        /// <summary>
        /// Handed back by both submit handlers; they never fill it, so a failure there shows only
        /// in the log.
        /// </summary>
        public Result<WordEditModel> Result { get; private set; } = new Result<WordEditModel>();

        public ModuleWordEdit(ELocalMateriayType aType,
            int aMaxCount,
            Func<Dictionary<long, List<long>>> aGetSelectedKey,
            Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> aDic,
            Action aRefrsh = null,
            WordEditModel aWordEditModel = null)
        {
            // InitializeComponent must run before InitWordEditControlOld, which uses the WordEdit
            // element it creates.
            this.InitializeComponent();
            this.eType = aType;
            this.GetSelectedKey = aGetSelectedKey;
            this.mRefresh = aRefrsh;
            this.dicEvent = aDic;
            this.maxCount = aMaxCount;
            this.WordEditModel = aWordEditModel;
            this.InitWordEditControlOld();
        }

        /// <summary>
        /// 搜索列表里的数据
        /// </summary>
        public ModuleWordEdit(ELocalMateriayType aType,
            int aMaxCount,
            Func<ExGridData, SearchIndex[], GetExSelectedModel> aGetSelectedKey,
            ExGridData exGridData,
            SearchIndex[] searches,
            Dictionary<EWordEditType, Action<Progress, long, GetExSelectedModel, object>> aDic,
            Action aRefrsh = null,
            WordEditModel aWordEditModel = null)
        {
            // The grid data and search indices are kept so the submit job can pass them to
            // GetExSelectedModel later.
            this.InitializeComponent();
            this.ExGridData = exGridData;
            this.SearchIndices = searches;
            this.eType = aType;
            this.GetExSelectedModel = aGetSelectedKey;
            this.mRefresh = aRefrsh;
            this.dicEventNew = aDic;
            this.maxCount = aMaxCount;
            this.WordEditModel = aWordEditModel;
            this.InitWordEditControlNew();
        }

        private void InitWordEditControlOld()
        {
            // Only PosterX opens the editor full screen.
            bool fullScreen = false;
            if (this.eType == ELocalMateriayType.PosterX)
            {
                fullScreen = true;
            }

            // Banner and GifBanner turn automatic effect setting off; every other type leaves it
            // on.
            bool isSetEffectAuto = true;
            if (this.eType == ELocalMateriayType.Banner || this.eType == ELocalMateriayType.GifBanner)
            {
                isSetEffectAuto = false;
            }

            this.WordEdit.InitControl(CommonDataSource.GetEExWordEditSettings(this.eType), fullScreen, isSetEffectAuto, this.WordEditModel);
            // Binds the dictionary-key handler; the other init method binds the grid/search one,
            // so a popup has exactly one of the two.
            ClickSubmit += this.ExWordEdit_ClickSubmit;
        }

        private void InitWordEditControlNew()
        {
            bool fullScreen = false;
            if (this.eType == ELocalMateriayType.PosterX)
            {
                fullScreen = true;
            }

            bool isSetEffectAuto = true;
            if (this.eType == ELocalMateriayType.Banner || this.eType == ELocalMateriayType.GifBanner)
            {
                isSetEffectAuto = false;
            }

            this.WordEdit.InitControl(CommonDataSource.GetEExWordEditSettings(this.eType), fullScreen, isSetEffectAuto, this.WordEditModel);
            // Binds the handler that works on GetExSelectedModel output and dicEventNew.
            ClickSubmit += this.ExWordEdit_ClickSubmit_New;
        }
        IResult ExWordEdit_ClickSubmit(UserControlPopup.ButtonType a, UserControlPopup b)
        {
            try
            {
                // The model is read from the control before the work is queued, so the background
                // lambda only uses this captured copy.
                WordEditModel _Model = WordEdit.GetDataModel();
                ThreadPoolHelper.Work(() =>
                {
                    string names = "合成文件";
                    Progress _Progress = new Progress(names, null);
                    _Progress.Asyn(names, "请稍后......", (CustomProgress customProgress) =>
                    {
                        int _MaxCount = this.maxCount;

                        Dictionary<long, List<long>> keys = this.GetSelectedKey?.Invoke();
                        // The progress is reset to 0 of maxCount, e.g. 0/20 when maxCount is 20,
                        // before WordEditManager moves it forward.
                        customProgress.ReportProgress(0, _MaxCount);

                        _Progress.TotalValue = _MaxCount;
                        _Progress.SetValue(0);
                        WordEditManager.WordEdit(this.eType, _Progress, keys, _Model, this.dicEvent, mRefresh);
                        // A cancelled job returns early without calling Finish.
                        if (_Progress.IsCancel) return;
                        customProgress.Finish();
                    });
                });

                // The tracking label is the fixed text plus the material type's attached binder
                // data.
                TrackingManager.ClickAsync(ETrackCode.ResCreat, 1010001L, MainModel.UserInfo, "图文编辑点击完成" + this.eType.GetAttachBinderData());
                return this.Result;
            }
            catch(Exception ex)
            {
                // Any exception while reading the model or queuing the job is logged here, and the
                // popup still gets the unfilled Result.
                Log.log.Logger.Error("图文编辑点击完成", ex);
                return this.Result;
            }
        }

        /// <summary>
        /// Same flow as ExWordEdit_ClickSubmit, but the selection comes from grid data and search
        /// indices and goes to WordEditManager.WordEdit_New.
        /// </summary>
        IResult ExWordEdit_ClickSubmit_New(UserControlPopup.ButtonType a, UserControlPopup b)
        {
            try
            {
                WordEditModel _Model = WordEdit.GetDataModel();
                ThreadPoolHelper.Work(() =>
                {
                    string names = "合成文件";
                    Progress _Progress = new Progress(names, null);
                    _Progress.Asyn(names, "请稍后......", (CustomProgress customProgress) =>
                    {
                        int _MaxCount = this.maxCount;

                        // Uses the grid data and search indices stored by the second constructor.
                        GetExSelectedModel keys = this.GetExSelectedModel?.Invoke(this.ExGridData, this.SearchIndices);
                        customProgress.ReportProgress(0, _MaxCount);

                        _Progress.TotalValue = _MaxCount;
                        _Progress.SetValue(0);
                        WordEditManager.WordEdit_New(this.eType, _Progress, keys, _Model, this.dicEventNew, mRefresh);
                        if (_Progress.IsCancel) return;
                        customProgress.Finish();
                    });
                });

                TrackingManager.ClickAsync(ETrackCode.ResCreat, 1010001L, MainModel.UserInfo, "图文编辑点击完成" + this.eType.GetAttachBinderData());
                return this.Result;
            }
            catch (Exception ex)
            {
                Log.log.Logger.Error("图文编辑点击完成", ex);
                return this.Result;
            }
        }

        /// <summary>
        /// Gives the popup whatever the editor holds now, as a success result.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<WordEditModel> GetValue()
        {
            // Builds a success Result from the editor's current model on every call, apart from
            // the Result property.
            return Result.Success(WordEdit.GetDataModel());
        }
        public void SetValue(WordEditModel data)
        {

        }
    }
}
