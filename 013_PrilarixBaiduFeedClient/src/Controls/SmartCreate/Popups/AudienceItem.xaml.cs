using Prilarix.Common;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups
{
    /// <summary>
    /// 定向人群包：新增时在第二层抽屉打开 AudienceltemAdd（written from SmartCreateMaterialMatch's use; no part holds it）
    /// </summary>
    public partial class AudienceItem : SmartCreateControlPopup
    {
        private readonly List<long> accids;

        public ModelLevel mModelLevel { get; set; }

        /// <summary>
        /// 展开新增编辑框2层
        /// </summary>
        public event Action<SmartCreateControlPopup> Opendrawer2EVent;

        public AudienceItem(List<long> accids)
        {
            this.accids = accids;
            InitializeComponent();
        }

        private void JwButton_Add_Click(object sender, RoutedEventArgs e)
        {
            var pupopAdd = new AudienceltemAdd((int)mModelLevel.SubjectType);
            pupopAdd.GetAccid(accids.FirstOrDefault());
            Opendrawer2EVent?.Invoke(pupopAdd);
        }

        public override IResult ResultFilter()
        {
            return new Result<List<long>>() { State = ResultState.Success, Data = accids };
        }
    }
}
