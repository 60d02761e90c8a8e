using Prilarix.Common;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using Prilarix.HuiChuan.Client.Manager;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls.Upload
{
    /// <summary>
    /// One account's row in UploadWindow: runs the account's pre-upload check and hands the ids
    /// that passed back through CheckComplate.
    /// </summary>
    public partial class UploadItem : UserControl
    {
        private long id;
        private UploadCheckManager checkManager;

        /// <summary>
        /// 检测完成的回调
        /// </summary>
        public Action<long, Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>>> CheckComplate;

        public UploadItem()
        {
            InitializeComponent();
        }

        public void Start(ProgressGroup aProgress, List<long> value, ELocalMateriayType mType, bool mIsChildren)
        {
            id = MyConvert.ToLong(aProgress.Tag, 0L);
            TextBlock_Name.Text = aProgress.Name;
            aProgress.ProgressCallback += a => InvokeHelper.BeginInvoke(() => Progress_StepValue.Value = MyConvert.ToInt(a.ProgressValue, 0));
            aProgress.CompleteCallback += CompleteAction;
            checkManager = new UploadCheckManager(aProgress);
            checkManager.Check(value, mType, mIsChildren);
        }

        /// <summary>
        /// Copies the manager's concurrent result into plain dictionaries for the window.
        /// </summary>
        private void CompleteAction(ProgressNotice progress)
        {
            var result = new Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>>();
            foreach (var type in checkManager.GetResult())
            {
                result[type.Key] = new Dictionary<ETagType, List<long>>();
                foreach (var tag in type.Value)
                {
                    result[type.Key][tag.Key] = new List<long>(tag.Value);
                }
            }
            CheckComplate?.Invoke(id, result);
        }
    }
}
