/*
 * A popup for bulk-editing the creative text of selected materials. It is built the same way as
 * the URL editor. The constructor configures the WordEdit control from the material type and an
 * optional existing model. On submit it reads the control's model and hands it, together with the
 * selection and refresh action, to WordEditManager.WordEdit on a thread pool thread under a
 * progress dialog. The progress total comes from a count callback or a fixed count.
 */
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.SeniorEditor
{
    /// <summary>
    /// 创意编辑
    /// </summary>
    public partial class ModuleWordEdit : UserControlPopup, IResultFilter<WordEditModel>
    {
        /// <summary>
        /// 刷新
        /// </summary>
        public Action RefreshGrid;
        /// <summary>
        /// Selects the data source and the two control flags, and is passed to WordEditManager.
        /// </summary>
        private ELocalMateriayType _MaterialType;

        private WordEditModel _wordEditModel;
        private int _count;
        /// <summary>
        /// Used instead of _count whenever it returns a non-zero value.
        /// </summary>
        private Func<int> _countFunc;

        /// <summary>
        /// 选中的参数
        /// </summary>
        public Func<GetExSelectedModel> GetSelectedKey;

        public Result<WordEditModel> Result { get; private set; } = new Result<WordEditModel>();

        /// <summary>
        /// With a fixed count, _countFunc stays null, so this value is always the total. A null
        /// model leaves the control unfilled.
        /// </summary>
        public ModuleWordEdit(ELocalMateriayType aType, Func<GetExSelectedModel> aGetSelectedKey, Action mRefresh, int _Count, WordEditModel mwordEditModel = null)
        {
            InitializeComponent();
            _MaterialType = aType;
            this._count = _Count;
            this.GetSelectedKey = aGetSelectedKey;
            RefreshGrid = mRefresh;
            _wordEditModel = mwordEditModel;
            CallDataSource();
        }
        /// <summary>
        /// With a count callback, _count stays 0, so a callback result of 0 reports a total of 0.
        /// </summary>
        public ModuleWordEdit(ELocalMateriayType aType, Func<GetExSelectedModel> aGetSelectedKey, Action mRefresh, Func<int> _Count, WordEditModel mwordEditModel = null)
        {
            InitializeComponent();
            _MaterialType = aType;
            this._countFunc = _Count;
            this.GetSelectedKey = aGetSelectedKey;
            RefreshGrid = mRefresh;
            _wordEditModel = mwordEditModel;
            CallDataSource();
        }
        /// <summary>
        /// 调用数据
        /// </summary>
        private void CallDataSource()
        {
            // isCombine is true only for symbiosis_addint.
            bool isCombine = false;
            if (_MaterialType == ELocalMateriayType.symbiosis_addint)
            {
                isCombine = true;
            }
            bool isDesc = true;
            // isDesc is false only for keyword and word_sitelink; every other type passes true.
            if (_MaterialType == ELocalMateriayType.keyword || _MaterialType == ELocalMateriayType.word_sitelink)
            {
                isDesc = false;
            }
            // Unlike the URL editor, the existing model goes straight into InitControl instead of
            // being replayed by operation. The submit handler is attached only after the control
            // is set up.
            WordEdit.InitControl(CommonDataSource.WDataSource(_MaterialType), isCombine, isDesc, _wordEditModel);
            ClickSubmit += ButtonExportSubmit_Click;
        }
        private IResult ButtonExportSubmit_Click(UserControlPopup.ButtonType a, UserControlPopup b)
        {
            try
            {
                // The model is taken from the control before the thread pool work starts, so the
                // lambda uses only this local.
                WordEditModel _Model = WordEdit.GetDataModel();
                ThreadPoolHelper.Work(() =>
                {
                    Prilarix.Common.Progress progress = new Prilarix.Common.Progress("创意编辑", null);
                    progress.RunProgress("创意编辑", "创意编辑", customProgress =>
                        {
                            GetExSelectedModel keyValues = this.GetSelectedKey?.Invoke();
                            // An empty selection counts as valid only in except-selected mode;
                            // otherwise the dialog completes without editing.
                            if (keyValues == null || (keyValues.GetDic.Count == 0 && !keyValues.IsExceptSelected))
                            {
                                customProgress.Complete();
                                return;
                            }
                            int? funcCount = this._countFunc?.Invoke();
                            // Example: a callback returning 40 gives 40, and a callback returning
                            // 0 falls back to _count.
                            int count = funcCount.GetValueOrDefault() == 0 ? this._count : funcCount.Value;
                            customProgress.ReportProgress(0, count);
                            progress.SetValue(0);
                            WordEditManager.WordEdit(this._MaterialType, progress, keyValues, _Model, this.RefreshGrid);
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
                Log.Error("素材编辑错误", excep);
            }
            // The handler returns before WordEdit runs, and errors thrown inside the lambda are
            // not caught here.
            return this.Result;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<WordEditModel> GetValue()
        {
            // Reports the control's current model as a success without running the edit.
            return Result.Success(WordEdit.GetDataModel());
        }

        public void SetValue(WordEditModel data)
        {
        }
    }
}
