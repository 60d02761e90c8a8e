/*
 * Deletes rows matching a list of idea ids from 37 HuiChuan tables, using one delete statement per
 * table and filtering each on its IdeaId column. DeleteIdeaEvent builds every statement's
 * condition from the same id list. It runs each statement through ExecuteNonQuery with a scope
 * obtained from GetScope for the given auth, and adds up the integer each call returns. The
 * statements run strictly in the written order: SEMIdea and Idea first, then the editor tables,
 * then the SEMSenior tables. Nothing is kept between calls; the running total is a local variable.
 */
using QuaveNor;
using QuaveNor.v3;
using System;
using System.Linq;
using System.Runtime.CompilerServices;


namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 数据层相关的方法
    /// </summary>
    public partial class DataMethods
    {
        #region 删除  

        #region 精选创意_删除
        /// <summary>
        /// 精选创意_删除
        /// </summary>
        /// <param name="auth">授权对象</param>
        /// <param name="datas">需要删除的数据</param>
        /// <returns>返回删除的行数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteIdeaEvent(Auth auth, params Int64[] datas)
        {
            // Running total of the counts reported by every statement. With ids {5, 9}, if SEMIdea
            // reports 1, Idea reports 2 and every other table reports 0, the method returns 3.
            int result = 0;
            // The ternary picks a null WhereBuilder when no ids are passed, and otherwise an
            // IdeaId comparison against the ids converted one by one to Value. The cast on null
            // gives both branches the same type. If a caller passes null for datas itself, rather
            // than no arguments, datas.Length throws before any statement runs. Duplicate ids are
            // passed through unchanged.
            result += HuiChuan.SEMIdea.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMIdea.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            // GetScope(auth) is called again for every statement rather than once for the method,
            // so each ExecuteNonQuery receives whatever that call returns at that moment. The
            // id-to-Value array is likewise rebuilt for each table.
            result += HuiChuan.Idea.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.Idea.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            // The editor tables from here to the IdeaVerVideoEditor line repeat the same IdeaId
            // filter pattern. Adding a table means adding one more line of this shape, so that its
            // count is included in the total.
            result += HuiChuan.IdeaBigPicEditor.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.IdeaBigPicEditor.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.IdeaSmallPicEditor.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.IdeaSmallPicEditor.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.IdeaThreePicEditor.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.IdeaThreePicEditor.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.IdeaVerPicEditor.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.IdeaVerPicEditor.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.IdeaTopViewVerVideoEditor.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.IdeaTopViewVerVideoEditor.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.IdeaHorVideoEditor.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.IdeaHorVideoEditor.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.IdeaVerVideoEditor.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.IdeaVerVideoEditor.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            // From here on, the SEMSenior tables are handled the same way. None of these
            // statements depends on another one's result, only on the id list and the auth.
            result += HuiChuan.SEMSeniorHunter.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorHunter.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMTagAbstract.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMTagAbstract.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorSubChain.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorSubChain.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorAndroidDetail.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorAndroidDetail.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorImgLink.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorImgLink.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorGoldenzone.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorGoldenzone.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSenitorLabeltext.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSenitorLabeltext.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorPopularBooth.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorPopularBooth.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorPTMixed.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorPTMixed.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorNebulaBanner.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorNebulaBanner.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            // SEMSeniorNebulaBanner and SEMSeniorNebulaBannerEditor are separate tables, each with
            // its own statement and its own count added to the total.
            result += HuiChuan.SEMSeniorNebulaBannerEditor.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorWindow.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorWindow.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorIndustrySenior.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorIndustrySenior.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorProductDetails.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorProductDetails.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorPanorama.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorPanorama.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorGoodsHologram.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorGoodsHologram.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorAtlas.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorAtlas.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorTitleAtlas.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorTitleAtlas.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorNavigationSupreme.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorNavigationSupreme.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorArticleDetails.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorArticleDetails.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorCard.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorCard.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorHotspot.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorHotspot.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorServerBook.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorServerBook.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorCardSubChain.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorCardSubChain.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorSupreme.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorSupreme.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorIosDetail.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorIosDetail.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += HuiChuan.SEMSeniorIosApp.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorIosApp.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            // Nothing here catches exceptions. A failure in any statement, this last one included,
            // ends the method without returning a count. The statements before it have already
            // been executed, and the ones after it never run; whether the executed ones keep their
            // effect depends on the scope they ran in.
            result += HuiChuan.SEMSeniorAndroid.Delete(datas.Length == 0 ? (WhereBuilder)null : HuiChuan.SEMSeniorAndroid.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            // The result is the plain sum of the counts from all 37 statements, so it can exceed
            // the number of ids passed. It does not tell how many of the given ids matched a row
            // in any particular table.
            return result;
        }
        #endregion

        #endregion
    }
}
