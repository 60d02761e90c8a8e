/*
 * A popup form for setting, appending to, adding parameters to or deleting the URLs of the
 * selected local materials. Each constructor stores the material type, a selection provider, a
 * refresh callback, a count source and an optional preset model, and then calls CallDataSource.
 * CallDataSource fills the URL editor and hooks the submit handler. On submit, the editor's model
 * is read and handed to a thread-pool job. That job opens a progress dialog, fetches the
 * selection, works out the item count and passes everything to UrlEditManager.UrlEdit.
 */
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
// The operation URLEditModel.URLOpt holds (ExControl's, the model ModuleURL gives).
using EURLEditOpt = Prilarix.ExControl.EURLEditOpt;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.SeniorEditor
{
    /// <summary>
    /// 网址&amp;广告
    /// </summary>
    public partial class ModuleURLEdit : UserControlPopup, IResultFilter<URLEditModel>
    {
        private ELocalMateriayType _MaterialType;

        /// <summary>
        /// 数据刷新
        /// </summary>
        public Action mRefresh;
        private URLEditModel _URLEditModel;
        /// <summary>
        /// Fixed item count, used when _countFunc is null or returns 0.
        /// </summary>
        private int _count;
        /// <summary>
        /// Count read at submit time. A nonzero result overrides _count. For example, 5 gives 5,
        /// while 0 or a null func falls back to _count. In the func constructor _count stays 0.
        /// </summary>
        private Func<int> _countFunc;

        /// <summary>
        /// 选中的参数
        /// </summary>
        public Func<GetExSelectedModel> GetSelectedKey;

        /// <summary>
        /// Returned by the submit handler and used by GetValue to wrap the editor's current model.
        /// </summary>
        public Result<URLEditModel> Result { get; private set; } = new Result<URLEditModel>();

        public ModuleURLEdit(ELocalMateriayType aType, Func<GetExSelectedModel> aGetSelectedKey, Action aRefrsh, int _count, URLEditModel uRLEditModel)
        {
            InitializeComponent();
            _MaterialType = aType;
            GetSelectedKey = aGetSelectedKey;
            this._count = _count;
            mRefresh = aRefrsh;
            _URLEditModel = uRLEditModel;
            // Has to run after the fields are set, because CallDataSource reads _MaterialType and
            // _URLEditModel.
            this.CallDataSource();
        }

        public ModuleURLEdit(ELocalMateriayType aType, Func<GetExSelectedModel> aGetSelectedKey, Action aRefrsh, Func<int> aGetCount, URLEditModel uRLEditModel)
        {
            InitializeComponent();
            _MaterialType = aType;
            GetSelectedKey = aGetSelectedKey;
            this._countFunc = aGetCount;
            mRefresh = aRefrsh;
            _URLEditModel = uRLEditModel;
            // Has to run after the fields are set, because CallDataSource reads _MaterialType and
            // _URLEditModel.
            this.CallDataSource();
        }
        /// <summary>
        /// IndustryUrlControl's form: the grid's selected rows (account id, the row's own id as the last key
        /// column) as the selection model, and their count read at submit time.
        /// </summary>
        public ModuleURLEdit(ELocalMateriayType aType, Func<List<Prilarix.Data.V3.SearchKey>> aGetSearchKeys, Action aRefrsh)
            : this(aType, () => new GetExSelectedModel
            {
                GetDic = (aGetSearchKeys?.Invoke() ?? new List<Prilarix.Data.V3.SearchKey>())
                    .GroupBy(k => k.DBIndex.ID)
                    .ToDictionary(g => g.Key, g => g.Select(k => (long)k.Key[k.Key.Length - 1]).ToList())
            }, aRefrsh, () => aGetSearchKeys?.Invoke()?.Count ?? 0, null)
        {
        }

        private void CallDataSource()
        {
            // The editor gets the URL data source for this material type before any preset is
            // applied, since the preset calls below fill that initialised control.
            URLEdit.InitControl(CommonDataSource.URlDataSource(_MaterialType), null);
            ClickSubmit += ButtonExportSubmit_Click;
            // With no preset model, for example from the search-key constructor, the editor keeps
            // its default state.
            if (_URLEditModel != null)
            {
                // Each operation maps to the editor call that preselects it with the model's text,
                // skip-null flag and key. Any other value leaves the editor unset.
                switch (_URLEditModel.URLOpt)
                {
                    case EURLEditOpt.URLSet:

                        URLEdit.TextBoxURL(_URLEditModel.Str, _URLEditModel.IsSkipNull, _URLEditModel.Key);
                        break;
                    case EURLEditOpt.URLAppend:
                        URLEdit.TextBoxAppend(_URLEditModel.Str, _URLEditModel.IsSkipNull, _URLEditModel.Key);
                        break;
                    case EURLEditOpt.URLParameter:
                        URLEdit.TextBoxParameter(_URLEditModel.Str, _URLEditModel.IsSkipNull, _URLEditModel.Key);
                        break;
                    case EURLEditOpt.URLDelete:
                        URLEdit.RadioButtonDelete(_URLEditModel.IsSkipNull, _URLEditModel.Key);
                        break;
                }
            }
        }
        private IResult ButtonExportSubmit_Click(UserControlPopup.ButtonType a, UserControlPopup b)
        {
            try
            {
                // The model is read once, before the thread-pool job starts, so the edit uses the
                // values shown when Submit was pressed.
                URLEditModel _Model = URLEdit.GetDataModel();
                ThreadPoolHelper.Work(() =>
                {
                    Prilarix.Common.Progress progress = new Prilarix.Common.Progress("素材编辑", null);
                    progress.RunProgress("素材编辑", "素材编辑", customProgress =>
                        {
                            // The selection is fetched inside the progress run, at edit time
                            // rather than at construction.
                            GetExSelectedModel keyValues = this.GetSelectedKey?.Invoke();
                            // With no selection model, or an empty selection and IsExceptSelected
                            // unset, the dialog completes without editing. An empty dictionary
                            // still proceeds when IsExceptSelected is true.
                            if (keyValues == null || (keyValues.GetDic.Count == 0 && !keyValues.IsExceptSelected))
                            {
                                customProgress.Complete();
                                return;
                            }
                            int? funcCount = this._countFunc?.Invoke();
                            // Sets the progress range from the resolved count before the edit
                            // starts.
                            int count = funcCount.GetValueOrDefault() == 0 ? this._count : funcCount.Value;
                            customProgress.ReportProgress(0, count);
                            progress.SetValue(0);
                            // UrlEditManager receives the progress object, so it can report and be
                            // cancelled, and the refresh callback for updating the data
                            // afterwards.
                            UrlEditManager.UrlEdit(this._MaterialType, progress, keyValues, _Model, this.mRefresh);
                            // A cancelled run returns without calling Complete.
                            if (progress.IsCancel)
                            {
                                return;
                            }
                            customProgress.Complete();
                        },null,0);
                }, "");
            }
            catch (Exception excep)
            {
                // Errors caught here are logged and do not stop the submit handler from returning
                // Result.
                Log.Error("素材编辑错误",excep);
            }
            return this.Result;
        }

        public override IResult ResultFilter()
        {
            // The popup's result is the editor's current model, wrapped as a success by GetValue.
            return GetValue();
        }

        public Result<URLEditModel> GetValue()
        {
            return Result.Success(URLEdit.GetDataModel());
        }

        public void SetValue(URLEditModel data)
        {
        }
    }
}
