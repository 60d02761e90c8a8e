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
            // Rows removed from all tables below are summed into result, so the returned count is
            // the total across tables and not the number of ids. For example, two ids that each
            // have one row in SEMIdea, one in Idea and one editor row give 6.
            int result = 0;
            // An empty datas array turns the filter into a null WhereBuilder, so the delete has no
            // id filter. Calling with no ids clears every table in this method. The filter is
            // rebuilt for each table because each condition is tied to that table's own IdeaId
            // column.
            result += SEMIdea.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMIdea.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += Idea.Delete(datas.Length == 0 ? (WhereBuilder)null : Idea.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            // Each editor table holds one kind of creative layout and is matched by IdeaId. It is
            // deleted separately because no single statement here covers more than one table.
            result += IdeaBigPicEditor.Delete(datas.Length == 0 ? (WhereBuilder)null : IdeaBigPicEditor.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += IdeaSmallPicEditor.Delete(datas.Length == 0 ? (WhereBuilder)null : IdeaSmallPicEditor.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += IdeaThreePicEditor.Delete(datas.Length == 0 ? (WhereBuilder)null : IdeaThreePicEditor.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += IdeaVerPicEditor.Delete(datas.Length == 0 ? (WhereBuilder)null : IdeaVerPicEditor.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += IdeaTopViewVerVideoEditor.Delete(datas.Length == 0 ? (WhereBuilder)null : IdeaTopViewVerVideoEditor.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += IdeaHorVideoEditor.Delete(datas.Length == 0 ? (WhereBuilder)null : IdeaHorVideoEditor.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += IdeaVerVideoEditor.Delete(datas.Length == 0 ? (WhereBuilder)null : IdeaVerVideoEditor.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            // The SEM advanced-component tables below are each filtered by the same IdeaId set.
            // When a new component table is added, it needs its own line here, or its rows stay
            // behind after the creative is deleted.
            result += SEMSeniorHunter.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorHunter.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMTagAbstract.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMTagAbstract.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorSubChain.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorSubChain.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorAndroidDetail.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorAndroidDetail.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorImgLink.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorImgLink.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorGoldenzone.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorGoldenzone.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            // SEMSenitorLabeltext is the class name exactly as it is defined and is used with that
            // spelling.
            result += SEMSenitorLabeltext.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSenitorLabeltext.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorPopularBooth.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorPopularBooth.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorPTMixed.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorPTMixed.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorNebulaBanner.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorNebulaBanner.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            // SEMSeniorNebulaBanner and SEMSeniorNebulaBannerEditor are separate tables, and each
            // one needs its own delete.
            result += SEMSeniorNebulaBannerEditor.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorNebulaBannerEditor.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorWindow.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorWindow.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorIndustrySenior.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorIndustrySenior.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorProductDetails.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorProductDetails.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorPanorama.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorPanorama.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorGoodsHologram.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorGoodsHologram.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorAtlas.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorAtlas.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorTitleAtlas.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorTitleAtlas.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorNavigationSupreme.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorNavigationSupreme.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorArticleDetails.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorArticleDetails.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorCard.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorCard.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorHotspot.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorHotspot.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorServerBook.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorServerBook.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorCardSubChain.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorCardSubChain.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorSupreme.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorSupreme.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorIosDetail.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorIosDetail.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorIosApp.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorIosApp.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            result += SEMSeniorAndroid.Delete(datas.Length == 0 ? (WhereBuilder)null : SEMSeniorAndroid.IdeaId == datas.Select(m => (Value)m).ToArray()).ExecuteNonQuery(GetScope(auth));
            return result;
        }
        #endregion

        #endregion
    }
}
