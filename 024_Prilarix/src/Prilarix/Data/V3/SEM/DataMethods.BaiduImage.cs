/*
 * Turns SDK image records into rows of the Sem.Image table and writes them with one batch insert
 * on the database chosen by GetDbIndex(auth). ListEvent maps each record through
 * BuildBaiduImageParameters and then issues a single Insert over all the rows.
 */
using QuaveNor;
using QuaveNor.v3;
using QuaveNor.SEM;
using System.Collections.Generic;
using System.Web;
using System.Linq;

namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// 批量添加
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public int ListEvent(Auth auth, params SDK.SEM.Baidu.ImageInfo[] datas)
        {
            List<Parameters> pr = new List<Parameters>();
            int result;
            foreach (var item in datas)
            {
                pr.Add(BuildBaiduImageParameters(item));
            }
            result = Sem.Image.Insert(pr.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            // A batch that affects no rows is reported as -1, so callers get either a positive row
            // count or -1, never 0.
            if (result > 0)
            {
                return result;
            }
            else
                return -1;
        }

        Parameters BuildBaiduImageParameters(SDK.SEM.Baidu.ImageInfo o)
        {
            ParameterArray pr = new ParameterArray();
            pr.Add(Sem.Image.AccountId, o.AccountId);
            pr.Add(Sem.Image.AddTime, o.AddTime);
            pr.Add(Sem.Image.ImageId, o.ImageId);
            pr.Add(Sem.Image.ImageName, o.ImageName);
            pr.Add(Sem.Image.Format, o.Format);
            pr.Add(Sem.Image.Height, o.Height);
            pr.Add(Sem.Image.IsCollected, o.IsCollect);
            pr.Add(Sem.Image.ModTime, o.ModTime);
            // Repeat is not read from the record; it is derived from ImageName alone through
            // GetRepeatTag.
            pr.Add(Sem.Image.Repeat, Common.MyMD5.GetRepeatTag(o.ImageName));
            pr.Add(Sem.Image.Width, o.Width);
            pr.Add(Sem.Image.Url, o.Url);
            pr.Add(Sem.Image.SourceType, o.SourceType);
            pr.Add(Sem.Image.Signature, o.Signature);
            pr.Add(Sem.Image.Size, o.Size);
            pr.Add(Sem.Image.SourceType, o.SourceType);
            pr.Add(Sem.Image.ImageLocalpath, o.ImageLocalpath);
            return pr;
        }
    }
}
