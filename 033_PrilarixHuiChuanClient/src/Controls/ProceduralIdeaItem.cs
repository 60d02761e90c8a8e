/*
 * Wraps one row of the procedural-creative grid, turning raw column values from the base indexer
 * into typed or display-ready properties. IDs read from empty cells fall back to 0, names fall
 * back to an empty string, counts are shown as labelled strings, and the JSON columns for titles
 * and local status are parsed into readable text.
 */
using System.Collections.Generic;
using System.Text;
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using QuaveNor;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 模块-创意生成器-GDIitem
    /// </summary>
    public class ProceduralIdeaItem : ExControl.ExGridDataItem
    {
        /// <summary>行主键：账户ID与计划ID</summary>
        public override string GetKey ()
        {
            // Account 123 with plan 456 gives the key "123_456", which makes a row unique per
            // account and plan.
            return accountid.ToString () + "_" + planid.ToString ();
        }

        public int platid => DBIndex.RealPlat;
        /// <summary>账户ID</summary>
        public long accountid => DBIndex.ID;

        /// <summary>账户名称</summary>
        public string accountname
        {
            get
            {
                var obj = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                // An empty cell becomes "" instead of a null name.
                return obj.Value != null ? obj.ToString () : "";
            }
        }

        /// <summary>计划ID</summary>
        public long planid => MyConvert.ToLong (Key[0], 0L);

        /// <summary>计划名称</summary>
        public string planname
        {
            get
            {
                var obj = this[PlanList.PlanName];
                return obj.Value != null ? obj.ToString () : "";
            }
        }

        /// <summary>单元ID</summary>
        public long groupid
        {
            get
            {
                var obj = this[GroupEditor.GroupId];
                return obj.Value != null ? MyConvert.ToLong (obj, 0L) : 0;
            }
        }

        /// <summary>单元名称</summary>
        public string groupname
        {
            get
            {
                var obj = this[GroupEditor.GroupName];
                return obj.Value != null ? obj.ToString () : "";
            }
        }

        /// <summary>是否推广</summary>
        public string pause => SDK.CommonTypeManager.GetPauseDesc (this[ProceduralIdeaEditor.Pause]);


        /// <summary>是否推广-值</summary>
        public bool vpause => MyConvert.ToInt (this[ProceduralIdeaEditor.Pause], 0) == 1;

        /// <summary>小图片数量</summary>
        public string picscount
        {
            get
            {
                int length = (int)this[ProceduralIdeaEditor.PicsCount];
                // A count of 3 shows as "小图片(3)"; the other two count columns follow the same
                // pattern.
                return $"小图片({length})";
            }
        }

        /// <summary>组图图片数量</summary>
        public string threepicscount
        {
            get
            {
                int length = (int)this[ProceduralIdeaEditor.ThreePicsCount];
                return $"组图图片({length})";
            }
        }

        /// <summary>视频数量</summary>
        public string videoscount
        {
            get
            {
                int length = (int)this[ProceduralIdeaEditor.VideosCount];
                return $"视频({length})";
            }
        }

        /// <summary>标题
        /// 数据 , JsonTest分割
        /// </summary>
        public string titles
        {
            get
            {
                var str = (string)this[ProceduralIdeaEditor.TitleContent];
                // A stored value of ["a","b"] shows as "a,b"; a null or empty list shows as an
                // empty string.
                var list = MyJson.Deserialize<List<string>> (str);
                return list == null || list.Count == 0 ? "" : string.Join (",", list);
            }
        }

        /// <summary>本地状态</summary>
        public string localstatus
        {
            get
            {
                StringBuilder stringBuilder = new StringBuilder ();
                // Each status entry becomes one line, the error message looked up for its
                // ErrorCode on the Huichuan platform; no entries give an empty string.
                var status = MyJson.Deserialize<List<LocalStatusModel>> ((string)this[ProceduralIdeaEditor.LocalStatus]);
                if (status != null && status.Count > 0)
                {
                    for (int i = 0; i < status.Count; i++)
                    {
                        stringBuilder.AppendLine (ErrorManager.GetErrorMessage (Prilarix.Common.EPlatform.Huichuan, status[i].ErrorCode, ""));
                    }
                }
                return stringBuilder.ToString ();
            }
        }

        /// <summary>创意标记</summary>
        public int editortag => (int)this[ProceduralIdeaEditor.EditorTag];

        /// <summary>点击监测地址</summary>
        public string clickmonitorurl => (string)this[ProceduralIdeaEditor.ClickMonitorUrl];

        #region 处理一些共用方法

        private string ToPercent(object value)
        {
            // The value is not multiplied by 100, so 0.5 gives "0.50%"; an unconvertible value
            // becomes 0 and gives "0.00%".
            return MyConvert.ToDouble(value, 0d).ToString("0.00")+"%";
        }
        #endregion
    }
}
