using System.Collections.Generic;
using QuaveNor.Models;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// 请求文件参数
    /// </summary>
    public class mPara
    {
        /// <summary>
        /// Plain holder of copy request settings; no checks are made here, so callers must fill the
        /// lists and dictionary before use, since every collection starts as null.
        /// </summary>
        private int copyNum;
        /// <summary>
        /// 复制数量
        /// </summary>
        public int CopyNum { get => copyNum; set => copyNum = value; }

        /// <summary>
        /// 复制至账户ID
        /// 平台+,+账户ID
        /// </summary>
        private List<long> accountTarget;
        /// <summary>
        /// 复制至账户ID
        /// 平台+,+账户ID
        /// </summary>
        public List<long> AccountTarget { get => accountTarget; set => accountTarget = value; }




        /// <summary>
        /// true复制至原账户
        /// </summary>
        private bool copyToBelong;
        /// <summary>
        /// true复制至原账户
        /// </summary>
        public bool CopyToBelong { get => copyToBelong; set => copyToBelong = value; }



        /// <summary>
        /// 复制至账户ID
        /// </summary>
        private List<SelectedIndex<long>> selectTarget;
        /// <summary>
        /// 复制至账户ID
        /// </summary>
        public List<SelectedIndex<long>> SelectTarget { get => selectTarget; set => selectTarget = value; }


        /// <summary>
        /// 账户计划ID key:拓展字段 value:新建ID
        /// </summary>
        private Dictionary<long, long> groupPlanDic;
        /// <summary>
        /// 账户计划ID key:拓展字段 value:新建ID
        /// </summary>
        public Dictionary<long, long> GroupPlanDic { get => groupPlanDic; set => groupPlanDic = value; }

    }
}
