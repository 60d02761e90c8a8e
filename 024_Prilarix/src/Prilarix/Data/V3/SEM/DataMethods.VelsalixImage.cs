/*
 * Saves images of the SDK Velsalix ImageInfo type as rows of Sem.PictureVelsalix. ListEvent maps
 * each image through BuildVelsalixImageParameters and writes all rows with one insert on the
 * database chosen by GetDbIndex(auth).
 */
using QuaveNor;
using QuaveNor.v3;
using QuaveNor.SEM;
using System.Collections.Generic;
using System.Web;
using System.Linq;
using System.Security.Cryptography;
using QuaveNor.SEM.Velsalix;
using QuaveNor.SEM.Velsalix.Model;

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
        public int ListEvent(Auth auth, params SDK.SEM.Velsalix.Model.ImageInfo[] datas)
        {
            // All images are sent to PictureVelsalix in a single batch insert.
            List<Parameters> pr = new List<Parameters>();
            int result;
            // An empty call builds no rows and still issues the insert, with an empty array.
            foreach (var item in datas)
            {
                pr.Add(BuildVelsalixImageParameters(item));
            }
            // The database index comes from auth, so the rows go to whichever database GetDbIndex
            // selects for that caller.
            result = Sem.PictureVelsalix.Insert(pr.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            // As in the other ListEvent overloads, an insert affecting no rows becomes -1, so the
            // caller never sees 0.
            if (result > 0)
            {
                return result;
            }
            else
                return -1;
        }

        /// <summary>
        /// Maps one image onto the PictureVelsalix columns one to one; no value is derived.
        /// </summary>
        Parameters BuildVelsalixImageParameters(SDK.SEM.Velsalix.Model.ImageInfo o)
        {
            ParameterArray pr = new ParameterArray();
            // Unlike the Sem.Image mapping, no Repeat column is filled here.
            pr.Add(Sem.PictureVelsalix.UserId, o.UserId);
            pr.Add(Sem.PictureVelsalix.AuditState, o.AuditState);
            pr.Add(Sem.PictureVelsalix.PicId, o.PicId);
            pr.Add(Sem.PictureVelsalix.Height, o.Height);
            pr.Add(Sem.PictureVelsalix.Width, o.Width);
            pr.Add(Sem.PictureVelsalix.Url, o.Url);
            pr.Add(Sem.PictureVelsalix.ImageLocalpath, o.ImageLocalpath);
            pr.Add(Sem.PictureVelsalix.Hot, o.Hot);
            pr.Add(Sem.PictureVelsalix.HotRadio, o.HotRadio);
            pr.Add(Sem.PictureVelsalix.CreateTime, o.CreateTime);
            pr.Add(Sem.PictureVelsalix.RefuseReason, o.RefuseReason);
            pr.Add(Sem.PictureVelsalix.StyleTypes, o.StyleTypes);
            pr.Add(Sem.PictureVelsalix.TemplateId, o.TemplateId);
            return pr;
        }
    }
}
