/*
 * Copies idea data from the idea list and its per-template detail tables into matching editor
 * tables, running one INSERT ... SELECT statement per detail table. Each block builds a fresh
 * query on IdeaList, inner-joins one detail table on IdeaId, and limits it to the passed ids when
 * any are given. It then passes that query to InsertSelect on the editor table, whose column list
 * lines up with the query position by position. Every block writes the constant 0 into EditorTag,
 * and every block after the first also carries IdeaList.TemplateId into StyleType. The 28
 * statements run one after another, and only the last one's ExecuteNonQuery result is returned.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveNor;
namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
	    #region InsertSelectIdeaEditEvent
	    /// <summary>
	    /// Copies the listed ideas, or every idea that has detail rows when no ids are given, into
	    /// all editor tables in a fixed order, with SEMIdea first and SEMSeniorIosApp last.
	    /// NoInlining stops the JIT from inlining this method into its callers. datas must not be
	    /// null: an explicitly passed null array makes the first datas.Length check throw before
	    /// any statement runs. An empty array means no id filter at all.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertSelectIdeaEditEvent(Auth auth, params long[] datas)
        {
			// The select list maps to the editor column list by position, not by name, so its
			// order and length must match the insert list below exactly; both lists hold 13
			// columns. Title is read from IdeaList here, not from SEMIdea. The trailing constant 0
			// lands in EditorTag, the last editor column, while later blocks carry the 0 in ninth
			// place.
			Command c = HuiChuan.IdeaList.Select(
				new SqlColumn[]
				{
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.IdeaList.Title,
					HuiChuan.SEMIdea.Desctext,
					HuiChuan.SEMIdea.Targeturl,
					HuiChuan.SEMIdea.Showurl,
					HuiChuan.SEMIdea.Pause,
					HuiChuan.SEMIdea.State,
					HuiChuan.SEMIdea.Style,
					HuiChuan.SEMIdea.ShowMode, 
					HuiChuan.SEMIdea.ClickMonitorUrl, 
					HuiChuan.SEMIdea.RefuseReason,
					HuiChuan.SEMIdea.Repeat, 
					Column.ToValue(0)
				});
			// Inner join on IdeaId: an idea with no SEMIdea row yields nothing in this block, and
			// an IdeaList row that matches several SEMIdea rows yields one copied row per match.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMIdea,
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMIdea.IdeaId));
			
			// When ids are given, the overloaded == against a Value array builds the IdeaId
			// condition from all of them. For example, datas = {5, 9} restricts the copy to ideas
			// 5 and 9. When datas is empty, no WhereBuilder is set and every joined row is copied.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			
			// Runs the first INSERT ... SELECT at once, using the execution context returned by
			// GetExecuteAuth for this auth. Its return value is discarded, like that of every
			// block except the last. An exception thrown here ends the method, and none of the
			// later editor tables is filled.
			HuiChuan.SEMIdeaEditor.InsertSelect(
				new SqlColumn[]
				{
					HuiChuan.SEMIdeaEditor.IdeaId, 
					HuiChuan.SEMIdeaEditor.Title,
					HuiChuan.SEMIdeaEditor.Desctext,
					HuiChuan.SEMIdeaEditor.Targeturl,
					HuiChuan.SEMIdeaEditor.Showurl,
					HuiChuan.SEMIdeaEditor.Pause,
					HuiChuan.SEMIdeaEditor.State,
					HuiChuan.SEMIdeaEditor.Style,
					HuiChuan.SEMIdeaEditor.ShowMode, 
					HuiChuan.SEMIdeaEditor.ClickMonitorUrl, 
					HuiChuan.SEMIdeaEditor.RefuseReason,
					HuiChuan.SEMIdeaEditor.Repeat,
					HuiChuan.SEMIdeaEditor.EditorTag
				}, c).ExecuteNonQuery(GetExecuteAuth(auth));
			
            // Assigning a new Select to c replaces the previous query together with its join and
            // filter, so each block must add both again. From here on, every select starts with
            // the same head: IdeaId, Pause, State, UpdateTime, the three library relation columns,
            // NegativeReason and the constant 0 in ninth place. The template fields follow, then
            // ShowMode and TemplateId; this select has 16 columns in all.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorHunter.Pause, 
					HuiChuan.SEMSeniorHunter.State, 
					HuiChuan.SEMSeniorHunter.UpdateTime, 
					HuiChuan.SEMSeniorHunter.ImageLibRelations, 
					HuiChuan.SEMSeniorHunter.AppLibRelations, 
					HuiChuan.SEMSeniorHunter.PhoneLibRelation, 
					HuiChuan.SEMSeniorHunter.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorHunter.Title, 
					HuiChuan.SEMSeniorHunter.DescText, 
					HuiChuan.SEMSeniorHunter.H11, 
					HuiChuan.SEMSeniorHunter.ShowUrl, 
					HuiChuan.SEMSeniorHunter.TargetUrl, 
					HuiChuan.SEMSeniorHunter.ShowMode, 
					HuiChuan.IdeaList.TemplateId});
			// Only ideas that have a SEMSeniorHunter row are copied by this block. An id in datas
			// without such a row is skipped silently, with no error raised.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorHunter, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorHunter.IdeaId));
			// The filter is rebuilt from datas because c is a new command. Without this repeat,
			// the block would copy every joined hunter row regardless of the ids requested.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// The ninth editor column, EditorTag, takes the constant 0, and the last one,
			// StyleType, takes IdeaList.TemplateId. If a column is added to one list but not at
			// the same position in the other, every later value shifts into the wrong column.
			HuiChuan.SEMSeniorHunterEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorHunterEditor.IdeaId , 
				HuiChuan.SEMSeniorHunterEditor.Pause , 
				HuiChuan.SEMSeniorHunterEditor.State , 
				HuiChuan.SEMSeniorHunterEditor.UpdateTime , 
				HuiChuan.SEMSeniorHunterEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorHunterEditor.AppLibRelations , 
				HuiChuan.SEMSeniorHunterEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorHunterEditor.NegativeReason , 
				HuiChuan.SEMSeniorHunterEditor.EditorTag , 
				HuiChuan.SEMSeniorHunterEditor.Title , 
				HuiChuan.SEMSeniorHunterEditor.DescText , 
				HuiChuan.SEMSeniorHunterEditor.H11 , 
				HuiChuan.SEMSeniorHunterEditor.ShowUrl , 
				HuiChuan.SEMSeniorHunterEditor.TargetUrl , 
				HuiChuan.SEMSeniorHunterEditor.ShowMode , 
				HuiChuan.SEMSeniorHunterEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Tag abstract query with 21 columns: the common head, then Title, DescText, ShowUrl
            // and TargetUrl. Two tag groups follow, each made of an H1 column, a Text column and a
            // TargetUrl column, and the list ends with ShowMode and TemplateId.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMTagAbstract.Pause, 
					HuiChuan.SEMTagAbstract.State, 
					HuiChuan.SEMTagAbstract.UpdateTime, 
					HuiChuan.SEMTagAbstract.ImageLibRelations, 
					HuiChuan.SEMTagAbstract.AppLibRelations, 
					HuiChuan.SEMTagAbstract.PhoneLibRelation, 
					HuiChuan.SEMTagAbstract.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMTagAbstract.Title, 
					HuiChuan.SEMTagAbstract.DescText, 
					HuiChuan.SEMTagAbstract.ShowUrl, 
					HuiChuan.SEMTagAbstract.TargetUrl, 
					HuiChuan.SEMTagAbstract.Tag1H1, 
					HuiChuan.SEMTagAbstract.Text1, 
					HuiChuan.SEMTagAbstract.TargetUrl1, 
					HuiChuan.SEMTagAbstract.Tag2H1, 
					HuiChuan.SEMTagAbstract.Text2, 
					HuiChuan.SEMTagAbstract.TargetUrl2, 
					HuiChuan.SEMTagAbstract.ShowMode, 
					HuiChuan.IdeaList.TemplateId});
			// Joins SEMTagAbstract on IdeaList.IdeaId. No block checks what earlier blocks copied,
			// so an idea that joins to several detail tables is copied once by each of those
			// blocks.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMTagAbstract, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMTagAbstract.IdeaId));
			// The same ids restrict this block as well. For example, datas = {5, 9} copies only
			// tag abstract rows for ideas 5 and 9, while an empty datas copies every IdeaList row
			// that joins to SEMTagAbstract.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 21 target columns, one for one with the select above. Tag1H1, Text1 and
			// TargetUrl1 come before the second tag group, exactly as they are selected.
			HuiChuan.SEMTagAbstractEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMTagAbstractEditor.IdeaId , 
				HuiChuan.SEMTagAbstractEditor.Pause , 
				HuiChuan.SEMTagAbstractEditor.State , 
				HuiChuan.SEMTagAbstractEditor.UpdateTime , 
				HuiChuan.SEMTagAbstractEditor.ImageLibRelations , 
				HuiChuan.SEMTagAbstractEditor.AppLibRelations , 
				HuiChuan.SEMTagAbstractEditor.PhoneLibRelation , 
				HuiChuan.SEMTagAbstractEditor.NegativeReason , 
				HuiChuan.SEMTagAbstractEditor.EditorTag , 
				HuiChuan.SEMTagAbstractEditor.Title , 
				HuiChuan.SEMTagAbstractEditor.DescText , 
				HuiChuan.SEMTagAbstractEditor.ShowUrl , 
				HuiChuan.SEMTagAbstractEditor.TargetUrl , 
				HuiChuan.SEMTagAbstractEditor.Tag1H1 , 
				HuiChuan.SEMTagAbstractEditor.Text1 , 
				HuiChuan.SEMTagAbstractEditor.TargetUrl1 , 
				HuiChuan.SEMTagAbstractEditor.Tag2H1 , 
				HuiChuan.SEMTagAbstractEditor.Text2 , 
				HuiChuan.SEMTagAbstractEditor.TargetUrl2 , 
				HuiChuan.SEMTagAbstractEditor.ShowMode , 
				HuiChuan.SEMTagAbstractEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Sub chain query with 24 columns: the common head, Title and DescText. Three heading,
            // text and target triples follow (H11/Text1/Target1 through H31/Text3/Target3), then
            // ShowUrl, TargetUrl, ShowMode and TemplateId.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorSubChain.Pause, 
					HuiChuan.SEMSeniorSubChain.State, 
					HuiChuan.SEMSeniorSubChain.UpdateTime, 
					HuiChuan.SEMSeniorSubChain.ImageLibRelations, 
					HuiChuan.SEMSeniorSubChain.AppLibRelations, 
					HuiChuan.SEMSeniorSubChain.PhoneLibRelation, 
					HuiChuan.SEMSeniorSubChain.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorSubChain.Title, 
					HuiChuan.SEMSeniorSubChain.DescText, 
					HuiChuan.SEMSeniorSubChain.H11, 
					HuiChuan.SEMSeniorSubChain.Text1, 
					HuiChuan.SEMSeniorSubChain.Target1, 
					HuiChuan.SEMSeniorSubChain.H21, 
					HuiChuan.SEMSeniorSubChain.Text2, 
					HuiChuan.SEMSeniorSubChain.Target2, 
					HuiChuan.SEMSeniorSubChain.H31, 
					HuiChuan.SEMSeniorSubChain.Text3, 
					HuiChuan.SEMSeniorSubChain.Target3, 
					HuiChuan.SEMSeniorSubChain.ShowUrl, 
					HuiChuan.SEMSeniorSubChain.TargetUrl, 
					HuiChuan.SEMSeniorSubChain.ShowMode, 
					HuiChuan.IdeaList.TemplateId});
			// The inner join keeps only ideas that have a SEMSeniorSubChain row. Ideas without one
			// produce no rows in SEMSeniorSubChainEditor.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorSubChain, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorSubChain.IdeaId));
			// Reapplies the id restriction to the fresh sub chain command. Without it, all sub
			// chain rows would be copied.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes the 24 selected values into SEMSeniorSubChainEditor by position. The three
			// triples keep the same H, Text, Target order as in the select.
			HuiChuan.SEMSeniorSubChainEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorSubChainEditor.IdeaId , 
				HuiChuan.SEMSeniorSubChainEditor.Pause , 
				HuiChuan.SEMSeniorSubChainEditor.State , 
				HuiChuan.SEMSeniorSubChainEditor.UpdateTime , 
				HuiChuan.SEMSeniorSubChainEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorSubChainEditor.AppLibRelations , 
				HuiChuan.SEMSeniorSubChainEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorSubChainEditor.NegativeReason , 
				HuiChuan.SEMSeniorSubChainEditor.EditorTag , 
				HuiChuan.SEMSeniorSubChainEditor.Title , 
				HuiChuan.SEMSeniorSubChainEditor.DescText , 
				HuiChuan.SEMSeniorSubChainEditor.H11 , 
				HuiChuan.SEMSeniorSubChainEditor.Text1 , 
				HuiChuan.SEMSeniorSubChainEditor.Target1 , 
				HuiChuan.SEMSeniorSubChainEditor.H21 , 
				HuiChuan.SEMSeniorSubChainEditor.Text2 , 
				HuiChuan.SEMSeniorSubChainEditor.Target2 , 
				HuiChuan.SEMSeniorSubChainEditor.H31 , 
				HuiChuan.SEMSeniorSubChainEditor.Text3 , 
				HuiChuan.SEMSeniorSubChainEditor.Target3 , 
				HuiChuan.SEMSeniorSubChainEditor.ShowUrl , 
				HuiChuan.SEMSeniorSubChainEditor.TargetUrl , 
				HuiChuan.SEMSeniorSubChainEditor.ShowMode , 
				HuiChuan.SEMSeniorSubChainEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // The widest query, with 35 columns: the common head, Title, Appdesc, Showurl,
            // Targeturl and Pic1img through Pic6img. Then come Apptag1, Apptag2, Applongdesc,
            // Appname, Packagename, Apppic, Appdownloadurl, Appversionname, Appdeveloper,
            // Appprivacy, Apppermission, Appid, Channelid and MaterialLibRelations, and finally
            // ShowMode and TemplateId.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorAndroidDetail.Pause, 
					HuiChuan.SEMSeniorAndroidDetail.State, 
					HuiChuan.SEMSeniorAndroidDetail.UpdateTime, 
					HuiChuan.SEMSeniorAndroidDetail.ImageLibRelations, 
					HuiChuan.SEMSeniorAndroidDetail.AppLibRelations, 
					HuiChuan.SEMSeniorAndroidDetail.PhoneLibRelation, 
					HuiChuan.SEMSeniorAndroidDetail.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorAndroidDetail.Title, 
					HuiChuan.SEMSeniorAndroidDetail.Appdesc, 
					HuiChuan.SEMSeniorAndroidDetail.Showurl, 
					HuiChuan.SEMSeniorAndroidDetail.Targeturl, 
					HuiChuan.SEMSeniorAndroidDetail.Pic1img, 
					HuiChuan.SEMSeniorAndroidDetail.Pic2img, 
					HuiChuan.SEMSeniorAndroidDetail.Pic3img, 
					HuiChuan.SEMSeniorAndroidDetail.Pic4img, 
					HuiChuan.SEMSeniorAndroidDetail.Pic5img, 
					HuiChuan.SEMSeniorAndroidDetail.Pic6img, 
					HuiChuan.SEMSeniorAndroidDetail.Apptag1, 
					HuiChuan.SEMSeniorAndroidDetail.Apptag2, 
					HuiChuan.SEMSeniorAndroidDetail.Applongdesc, 
					HuiChuan.SEMSeniorAndroidDetail.Appname, 
					HuiChuan.SEMSeniorAndroidDetail.Packagename, 
					HuiChuan.SEMSeniorAndroidDetail.Apppic, 
					HuiChuan.SEMSeniorAndroidDetail.Appdownloadurl, 
					HuiChuan.SEMSeniorAndroidDetail.Appversionname, 
					HuiChuan.SEMSeniorAndroidDetail.Appdeveloper, 
					HuiChuan.SEMSeniorAndroidDetail.Appprivacy, 
					HuiChuan.SEMSeniorAndroidDetail.Apppermission, 
					HuiChuan.SEMSeniorAndroidDetail.Appid, 
					HuiChuan.SEMSeniorAndroidDetail.Channelid, 
					HuiChuan.SEMSeniorAndroidDetail.MaterialLibRelations, 
					HuiChuan.SEMSeniorAndroidDetail.ShowMode, 
					HuiChuan.IdeaList.TemplateId});
			// Android detail rows join on IdeaId like every other block. An idea absent from
			// SEMSeniorAndroidDetail is not copied here, even if it was copied by earlier blocks.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorAndroidDetail, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorAndroidDetail.IdeaId));
			// Sets the same id restriction on this new command; an empty datas leaves it
			// unfiltered.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 35 editor columns. MaterialLibRelations appears in only four blocks, all of
			// them app blocks, and here it must stay between Channelid and ShowMode to match the
			// select.
			HuiChuan.SEMSeniorAndroidDetailEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorAndroidDetailEditor.IdeaId , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Pause , 
				HuiChuan.SEMSeniorAndroidDetailEditor.State , 
				HuiChuan.SEMSeniorAndroidDetailEditor.UpdateTime , 
				HuiChuan.SEMSeniorAndroidDetailEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorAndroidDetailEditor.AppLibRelations , 
				HuiChuan.SEMSeniorAndroidDetailEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorAndroidDetailEditor.NegativeReason , 
				HuiChuan.SEMSeniorAndroidDetailEditor.EditorTag , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Title , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Appdesc , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Showurl , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Targeturl , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Pic1img , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Pic2img , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Pic3img , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Pic4img , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Pic5img , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Pic6img , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Apptag1 , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Apptag2 , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Applongdesc , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Appname , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Packagename , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Apppic , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Appdownloadurl , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Appversionname , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Appdeveloper , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Appprivacy , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Apppermission , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Appid , 
				HuiChuan.SEMSeniorAndroidDetailEditor.Channelid , 
				HuiChuan.SEMSeniorAndroidDetailEditor.MaterialLibRelations , 
				HuiChuan.SEMSeniorAndroidDetailEditor.ShowMode , 
				HuiChuan.SEMSeniorAndroidDetailEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

			// Image link query with 20 columns: the common head, Title, Desc, Showurl, Targeturl
			// and Image. Two SubChain/Targeturl pairs follow, then ShowMode and TemplateId.
			c = HuiChuan.IdeaList.Select(
				new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorImgLink.Pause, 
					HuiChuan.SEMSeniorImgLink.State, 
					HuiChuan.SEMSeniorImgLink.UpdateTime, 
					HuiChuan.SEMSeniorImgLink.ImageLibRelations, 
					HuiChuan.SEMSeniorImgLink.AppLibRelations, 
					HuiChuan.SEMSeniorImgLink.PhoneLibRelation, 
					HuiChuan.SEMSeniorImgLink.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorImgLink.Title, 
					HuiChuan.SEMSeniorImgLink.Desc, 
					HuiChuan.SEMSeniorImgLink.Showurl, 
					HuiChuan.SEMSeniorImgLink.Targeturl, 
					HuiChuan.SEMSeniorImgLink.Image, 
					HuiChuan.SEMSeniorImgLink.SubChain1, 
					HuiChuan.SEMSeniorImgLink.Targeturl1, 
					HuiChuan.SEMSeniorImgLink.SubChain2, 
					HuiChuan.SEMSeniorImgLink.Targeturl2, 
					HuiChuan.SEMSeniorImgLink.ShowMode, 
					HuiChuan.IdeaList.TemplateId});
			// The inner join limits this block to ideas that have a SEMSeniorImgLink row.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorImgLink, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorImgLink.IdeaId));
			// Applies a fresh filter to the image link command. When no ids are given, all image
			// link rows are copied.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes twenty editor columns in the same order. SubChain1 pairs with Targeturl1 and
			// SubChain2 with Targeturl2 purely by position.
			HuiChuan.SEMSeniorImgLinkEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorImgLinkEditor.IdeaId , 
				HuiChuan.SEMSeniorImgLinkEditor.Pause , 
				HuiChuan.SEMSeniorImgLinkEditor.State , 
				HuiChuan.SEMSeniorImgLinkEditor.UpdateTime , 
				HuiChuan.SEMSeniorImgLinkEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorImgLinkEditor.AppLibRelations , 
				HuiChuan.SEMSeniorImgLinkEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorImgLinkEditor.NegativeReason , 
				HuiChuan.SEMSeniorImgLinkEditor.EditorTag , 
				HuiChuan.SEMSeniorImgLinkEditor.Title , 
				HuiChuan.SEMSeniorImgLinkEditor.Desc , 
				HuiChuan.SEMSeniorImgLinkEditor.Showurl , 
				HuiChuan.SEMSeniorImgLinkEditor.Targeturl , 
				HuiChuan.SEMSeniorImgLinkEditor.Image , 
				HuiChuan.SEMSeniorImgLinkEditor.SubChain1 , 
				HuiChuan.SEMSeniorImgLinkEditor.Targeturl1 , 
				HuiChuan.SEMSeniorImgLinkEditor.SubChain2 , 
				HuiChuan.SEMSeniorImgLinkEditor.Targeturl2 , 
				HuiChuan.SEMSeniorImgLinkEditor.ShowMode, 
				HuiChuan.SEMSeniorImgLinkEditor.StyleType}, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Golden zone query with 37 columns: the common head, Title, Desctext, Showurl,
            // Targeturl and Picimg. Three groups follow, each an H1_n heading with three
            // Subpathtext/Subpathurl pairs, then ShowMode and TemplateId. For example, group 2 is
            // H1_2 followed by Subpathtext_2_1 through Subpathurl_2_3, which is six values after
            // the heading.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorGoldenzone.Pause, 
					HuiChuan.SEMSeniorGoldenzone.State, 
					HuiChuan.SEMSeniorGoldenzone.UpdateTime, 
					HuiChuan.SEMSeniorGoldenzone.ImageLibRelations, 
					HuiChuan.SEMSeniorGoldenzone.AppLibRelations, 
					HuiChuan.SEMSeniorGoldenzone.PhoneLibRelation, 
					HuiChuan.SEMSeniorGoldenzone.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorGoldenzone.Title, 
					HuiChuan.SEMSeniorGoldenzone.Desctext, 
					HuiChuan.SEMSeniorGoldenzone.Showurl, 
					HuiChuan.SEMSeniorGoldenzone.Targeturl, 
					HuiChuan.SEMSeniorGoldenzone.Picimg, 
					HuiChuan.SEMSeniorGoldenzone.H1_1, 
					HuiChuan.SEMSeniorGoldenzone.Subpathtext_1_1, 
					HuiChuan.SEMSeniorGoldenzone.Subpathurl_1_1, 
					HuiChuan.SEMSeniorGoldenzone.Subpathtext_1_2, 
					HuiChuan.SEMSeniorGoldenzone.Subpathurl_1_2, 
					HuiChuan.SEMSeniorGoldenzone.Subpathtext_1_3, 
					HuiChuan.SEMSeniorGoldenzone.Subpathurl_1_3, 
					HuiChuan.SEMSeniorGoldenzone.H1_2, 
					HuiChuan.SEMSeniorGoldenzone.Subpathtext_2_1, 
					HuiChuan.SEMSeniorGoldenzone.Subpathurl_2_1, 
					HuiChuan.SEMSeniorGoldenzone.Subpathtext_2_2, 
					HuiChuan.SEMSeniorGoldenzone.Subpathurl_2_2, 
					HuiChuan.SEMSeniorGoldenzone.Subpathtext_2_3, 
					HuiChuan.SEMSeniorGoldenzone.Subpathurl_2_3, 
					HuiChuan.SEMSeniorGoldenzone.H1_3, 
					HuiChuan.SEMSeniorGoldenzone.Subpathtext_3_1, 
					HuiChuan.SEMSeniorGoldenzone.Subpathurl_3_1, 
					HuiChuan.SEMSeniorGoldenzone.Subpathtext_3_2, 
					HuiChuan.SEMSeniorGoldenzone.Subpathurl_3_2, 
					HuiChuan.SEMSeniorGoldenzone.Subpathtext_3_3, 
					HuiChuan.SEMSeniorGoldenzone.Subpathurl_3_3, 
					HuiChuan.SEMSeniorGoldenzone.ShowMode, 
					HuiChuan.IdeaList.TemplateId});
			// Joins SEMSeniorGoldenzone on IdeaId. Ideas that lack a golden zone row are left out
			// of this copy.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorGoldenzone, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorGoldenzone.IdeaId));
			// Sets the filter again on the new golden zone command.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 37 editor columns in exactly the select order. In this grouped layout, moving
			// a single entry by one place pairs every following text and URL value with the wrong
			// column.
			HuiChuan.SEMSeniorGoldenzoneEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorGoldenzoneEditor.IdeaId , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Pause , 
				HuiChuan.SEMSeniorGoldenzoneEditor.State , 
				HuiChuan.SEMSeniorGoldenzoneEditor.UpdateTime , 
				HuiChuan.SEMSeniorGoldenzoneEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorGoldenzoneEditor.AppLibRelations , 
				HuiChuan.SEMSeniorGoldenzoneEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorGoldenzoneEditor.NegativeReason , 
				HuiChuan.SEMSeniorGoldenzoneEditor.EditorTag , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Title , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Desctext , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Showurl , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Targeturl , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Picimg , 
				HuiChuan.SEMSeniorGoldenzoneEditor.H1_1 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_1 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_1 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_2 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_2 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_1_3 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_1_3 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.H1_2 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_1 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_1 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_2 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_2 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_2_3 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_2_3 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.H1_3 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_1 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_1 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_2 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_2 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathtext_3_3 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.Subpathurl_3_3 , 
				HuiChuan.SEMSeniorGoldenzoneEditor.ShowMode, 
				HuiChuan.SEMSeniorGoldenzoneEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

			// Label text query with 25 columns read from SEMSenitorLabeltext: the common head,
			// Title and Desctext. Three Tag heading/text/URL triples follow, then Picimg, Showurl,
			// Targeturl, ShowMode and TemplateId.
			c = HuiChuan.IdeaList.Select(
				new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSenitorLabeltext.Pause, 
					HuiChuan.SEMSenitorLabeltext.State, 
					HuiChuan.SEMSenitorLabeltext.UpdateTime, 
					HuiChuan.SEMSenitorLabeltext.ImageLibRelations, 
					HuiChuan.SEMSenitorLabeltext.AppLibRelations, 
					HuiChuan.SEMSenitorLabeltext.PhoneLibRelation, 
					HuiChuan.SEMSenitorLabeltext.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSenitorLabeltext.Title, 
					HuiChuan.SEMSenitorLabeltext.Desctext, 
					HuiChuan.SEMSenitorLabeltext.Tag1h1, 
					HuiChuan.SEMSenitorLabeltext.Subpathtext_1, 
					HuiChuan.SEMSenitorLabeltext.Subpathurl_1, 
					HuiChuan.SEMSenitorLabeltext.Tag2h1, 
					HuiChuan.SEMSenitorLabeltext.Subpathtext_2, 
					HuiChuan.SEMSenitorLabeltext.Subpathurl_2, 
					HuiChuan.SEMSenitorLabeltext.Tag3h1, 
					HuiChuan.SEMSenitorLabeltext.Subpathtext_3, 
					HuiChuan.SEMSenitorLabeltext.Subpathurl_3, 
					HuiChuan.SEMSenitorLabeltext.Picimg, 
					HuiChuan.SEMSenitorLabeltext.Showurl, 
					HuiChuan.SEMSenitorLabeltext.Targeturl, 
					HuiChuan.SEMSenitorLabeltext.ShowMode, 
					HuiChuan.IdeaList.TemplateId});
			// The join, the select and the editor target all use the SEMSenitorLabeltext spelling,
			// so a rename has to cover all three.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSenitorLabeltext, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSenitorLabeltext.IdeaId));
			// Filters by the requested ids again on this command.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 25 editor columns matching the select. Picimg comes after the third triple,
			// not before the tags.
			HuiChuan.SEMSenitorLabeltextEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSenitorLabeltextEditor.IdeaId , 
				HuiChuan.SEMSenitorLabeltextEditor.Pause , 
				HuiChuan.SEMSenitorLabeltextEditor.State , 
				HuiChuan.SEMSenitorLabeltextEditor.UpdateTime , 
				HuiChuan.SEMSenitorLabeltextEditor.ImageLibRelations , 
				HuiChuan.SEMSenitorLabeltextEditor.AppLibRelations , 
				HuiChuan.SEMSenitorLabeltextEditor.PhoneLibRelation , 
				HuiChuan.SEMSenitorLabeltextEditor.NegativeReason , 
				HuiChuan.SEMSenitorLabeltextEditor.EditorTag , 
				HuiChuan.SEMSenitorLabeltextEditor.Title , 
				HuiChuan.SEMSenitorLabeltextEditor.Desctext , 
				HuiChuan.SEMSenitorLabeltextEditor.Tag1h1 , 
				HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_1 , 
				HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_1 , 
				HuiChuan.SEMSenitorLabeltextEditor.Tag2h1 , 
				HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_2 , 
				HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_2 , 
				HuiChuan.SEMSenitorLabeltextEditor.Tag3h1 , 
				HuiChuan.SEMSenitorLabeltextEditor.Subpathtext_3 , 
				HuiChuan.SEMSenitorLabeltextEditor.Subpathurl_3 , 
				HuiChuan.SEMSenitorLabeltextEditor.Picimg , 
				HuiChuan.SEMSenitorLabeltextEditor.Showurl , 
				HuiChuan.SEMSenitorLabeltextEditor.Targeturl , 
				HuiChuan.SEMSenitorLabeltextEditor.ShowMode, 
				HuiChuan.SEMSenitorLabeltextEditor.StyleType}, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Popular booth query with 26 columns: the common head and Title, then three groups of
            // picture, Subpathh1, Subpathtext and Subpathurl. Showurl, Targeturl, ShowMode and
            // TemplateId follow; this template has no description column.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorPopularBooth.Pause, 
					HuiChuan.SEMSeniorPopularBooth.State, 
					HuiChuan.SEMSeniorPopularBooth.UpdateTime, 
					HuiChuan.SEMSeniorPopularBooth.ImageLibRelations, 
					HuiChuan.SEMSeniorPopularBooth.AppLibRelations, 
					HuiChuan.SEMSeniorPopularBooth.PhoneLibRelation, 
					HuiChuan.SEMSeniorPopularBooth.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorPopularBooth.Title, 
					HuiChuan.SEMSeniorPopularBooth.Pic1img, 
					HuiChuan.SEMSeniorPopularBooth.Subpathh1_1, 
					HuiChuan.SEMSeniorPopularBooth.Subpathtext_1, 
					HuiChuan.SEMSeniorPopularBooth.Subpathurl_1, 
					HuiChuan.SEMSeniorPopularBooth.Pic2img, 
					HuiChuan.SEMSeniorPopularBooth.Subpathh1_2, 
					HuiChuan.SEMSeniorPopularBooth.Subpathtext_2, 
					HuiChuan.SEMSeniorPopularBooth.Subpathurl_2, 
					HuiChuan.SEMSeniorPopularBooth.Pic3img, 
					HuiChuan.SEMSeniorPopularBooth.Subpathh1_3, 
					HuiChuan.SEMSeniorPopularBooth.Subpathtext_3, 
					HuiChuan.SEMSeniorPopularBooth.Subpathurl_3, 
					HuiChuan.SEMSeniorPopularBooth.Showurl, 
					HuiChuan.SEMSeniorPopularBooth.Targeturl, 
					HuiChuan.SEMSeniorPopularBooth.ShowMode, 
					HuiChuan.IdeaList.TemplateId});
			// Only ideas that have a SEMSeniorPopularBooth row reach the editor table.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorPopularBooth, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorPopularBooth.IdeaId));
			// Applies the id filter to the popular booth command; an empty datas copies every
			// booth row.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes the 26 values in order. Each PicNimg comes before its Subpathh1_N,
			// Subpathtext_N and Subpathurl_N, just as in the select.
			HuiChuan.SEMSeniorPopularBoothEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorPopularBoothEditor.IdeaId , 
				HuiChuan.SEMSeniorPopularBoothEditor.Pause , 
				HuiChuan.SEMSeniorPopularBoothEditor.State , 
				HuiChuan.SEMSeniorPopularBoothEditor.UpdateTime , 
				HuiChuan.SEMSeniorPopularBoothEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorPopularBoothEditor.AppLibRelations , 
				HuiChuan.SEMSeniorPopularBoothEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorPopularBoothEditor.NegativeReason , 
				HuiChuan.SEMSeniorPopularBoothEditor.EditorTag , 
				HuiChuan.SEMSeniorPopularBoothEditor.Title , 
				HuiChuan.SEMSeniorPopularBoothEditor.Pic1img , 
				HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_1 , 
				HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_1 , 
				HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_1 , 
				HuiChuan.SEMSeniorPopularBoothEditor.Pic2img , 
				HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_2 , 
				HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_2 , 
				HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_2 , 
				HuiChuan.SEMSeniorPopularBoothEditor.Pic3img , 
				HuiChuan.SEMSeniorPopularBoothEditor.Subpathh1_3 , 
				HuiChuan.SEMSeniorPopularBoothEditor.Subpathtext_3 , 
				HuiChuan.SEMSeniorPopularBoothEditor.Subpathurl_3 , 
				HuiChuan.SEMSeniorPopularBoothEditor.Showurl , 
				HuiChuan.SEMSeniorPopularBoothEditor.Targeturl , 
				HuiChuan.SEMSeniorPopularBoothEditor.ShowMode, 
				HuiChuan.SEMSeniorPopularBoothEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Picture-text query with 18 columns: the common head, Title, Desc1text, Desc2text,
            // Desc3text, Picimg, Showurl, Targeturl, ShowMode and TemplateId.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorPTMixed.Pause, 
					HuiChuan.SEMSeniorPTMixed.State, 
					HuiChuan.SEMSeniorPTMixed.UpdateTime, 
					HuiChuan.SEMSeniorPTMixed.ImageLibRelations, 
					HuiChuan.SEMSeniorPTMixed.AppLibRelations, 
					HuiChuan.SEMSeniorPTMixed.PhoneLibRelation, 
					HuiChuan.SEMSeniorPTMixed.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorPTMixed.Title, 
					HuiChuan.SEMSeniorPTMixed.Desc1text, 
					HuiChuan.SEMSeniorPTMixed.Desc2text, 
					HuiChuan.SEMSeniorPTMixed.Desc3text, 
					HuiChuan.SEMSeniorPTMixed.Picimg, 
					HuiChuan.SEMSeniorPTMixed.Showurl, 
					HuiChuan.SEMSeniorPTMixed.Targeturl, 
					HuiChuan.SEMSeniorPTMixed.ShowMode, 
					HuiChuan.IdeaList.TemplateId});
			// The inner join restricts this block to ideas present in SEMSeniorPTMixed.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorPTMixed, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorPTMixed.IdeaId));
			// Resets the filter on the new SEMSeniorPTMixed command, which otherwise would have no
			// WHERE.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 18 editor columns aligned with the select; the three description texts keep
			// their 1, 2, 3 order.
			HuiChuan.SEMSeniorPTMixedEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorPTMixedEditor.IdeaId , 
				HuiChuan.SEMSeniorPTMixedEditor.Pause , 
				HuiChuan.SEMSeniorPTMixedEditor.State , 
				HuiChuan.SEMSeniorPTMixedEditor.UpdateTime , 
				HuiChuan.SEMSeniorPTMixedEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorPTMixedEditor.AppLibRelations , 
				HuiChuan.SEMSeniorPTMixedEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorPTMixedEditor.NegativeReason , 
				HuiChuan.SEMSeniorPTMixedEditor.EditorTag , 
				HuiChuan.SEMSeniorPTMixedEditor.Title , 
				HuiChuan.SEMSeniorPTMixedEditor.Desc1text , 
				HuiChuan.SEMSeniorPTMixedEditor.Desc2text , 
				HuiChuan.SEMSeniorPTMixedEditor.Desc3text , 
				HuiChuan.SEMSeniorPTMixedEditor.Picimg , 
				HuiChuan.SEMSeniorPTMixedEditor.Showurl , 
				HuiChuan.SEMSeniorPTMixedEditor.Targeturl , 
				HuiChuan.SEMSeniorPTMixedEditor.ShowMode, 
				HuiChuan.SEMSeniorPTMixedEditor.StyleType}, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Nebula banner query with 22 columns: the common head and Title, then Showurl and
            // Targeturl placed before Desctext. Three Subpathh1/Subpathurl pairs follow, then
            // Picimg, ShowMode and TemplateId.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorNebulaBanner.Pause, 
					HuiChuan.SEMSeniorNebulaBanner.State, 
					HuiChuan.SEMSeniorNebulaBanner.UpdateTime, 
					HuiChuan.SEMSeniorNebulaBanner.ImageLibRelations, 
					HuiChuan.SEMSeniorNebulaBanner.AppLibRelations, 
					HuiChuan.SEMSeniorNebulaBanner.PhoneLibRelation, 
					HuiChuan.SEMSeniorNebulaBanner.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorNebulaBanner.Title, 
					HuiChuan.SEMSeniorNebulaBanner.Showurl, 
					HuiChuan.SEMSeniorNebulaBanner.Targeturl, 
					HuiChuan.SEMSeniorNebulaBanner.Desctext, 
					HuiChuan.SEMSeniorNebulaBanner.Subpathh1_1, 
					HuiChuan.SEMSeniorNebulaBanner.Subpathurl_1, 
					HuiChuan.SEMSeniorNebulaBanner.Subpathh1_2, 
					HuiChuan.SEMSeniorNebulaBanner.Subpathurl_2, 
					HuiChuan.SEMSeniorNebulaBanner.Subpathh1_3, 
					HuiChuan.SEMSeniorNebulaBanner.Subpathurl_3, 
					HuiChuan.SEMSeniorNebulaBanner.Picimg, 
					HuiChuan.SEMSeniorNebulaBanner.ShowMode, 
					HuiChuan.IdeaList.TemplateId});
			// Joins SEMSeniorNebulaBanner on IdeaId. Ideas without a banner row are skipped here.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorNebulaBanner, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorNebulaBanner.IdeaId));
			// Applies the id filter to the banner command.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 22 editor columns. Here the URLs come before Desctext, unlike most blocks,
			// and the editor list follows the same order, so the two lists must be changed
			// together.
			HuiChuan.SEMSeniorNebulaBannerEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId , 
				HuiChuan.SEMSeniorNebulaBannerEditor.Pause , 
				HuiChuan.SEMSeniorNebulaBannerEditor.State , 
				HuiChuan.SEMSeniorNebulaBannerEditor.UpdateTime , 
				HuiChuan.SEMSeniorNebulaBannerEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorNebulaBannerEditor.AppLibRelations , 
				HuiChuan.SEMSeniorNebulaBannerEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorNebulaBannerEditor.NegativeReason , 
				HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag , 
				HuiChuan.SEMSeniorNebulaBannerEditor.Title , 
				HuiChuan.SEMSeniorNebulaBannerEditor.Showurl , 
				HuiChuan.SEMSeniorNebulaBannerEditor.Targeturl , 
				HuiChuan.SEMSeniorNebulaBannerEditor.Desctext , 
				HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_1 , 
				HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_1 , 
				HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_2 , 
				HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_2 , 
				HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_3 , 
				HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_3 , 
				HuiChuan.SEMSeniorNebulaBannerEditor.Picimg , 
				HuiChuan.SEMSeniorNebulaBannerEditor.ShowMode, 
				HuiChuan.SEMSeniorNebulaBannerEditor.StyleType}, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Window query with 30 columns: the common head, Title and four picture columns. Four
            // Subtitleh1/Subdesch1/Subpathurl triples follow, then Showurl, Targeturl, ShowMode
            // and TemplateId.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorWindow.Pause, 
					HuiChuan.SEMSeniorWindow.State, 
					HuiChuan.SEMSeniorWindow.UpdateTime, 
					HuiChuan.SEMSeniorWindow.ImageLibRelations, 
					HuiChuan.SEMSeniorWindow.AppLibRelations, 
					HuiChuan.SEMSeniorWindow.PhoneLibRelation, 
					HuiChuan.SEMSeniorWindow.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorWindow.Title, 
					HuiChuan.SEMSeniorWindow.Pic1img, 
					HuiChuan.SEMSeniorWindow.Pic2img, 
					HuiChuan.SEMSeniorWindow.Pic3img, 
					HuiChuan.SEMSeniorWindow.Pic4img, 
					HuiChuan.SEMSeniorWindow.Subtitleh1_1, 
					HuiChuan.SEMSeniorWindow.Subdesch1_1, 
					HuiChuan.SEMSeniorWindow.Subpathurl_1, 
					HuiChuan.SEMSeniorWindow.Subtitleh1_2, 
					HuiChuan.SEMSeniorWindow.Subdesch1_2, 
					HuiChuan.SEMSeniorWindow.Subpathurl_2, 
					HuiChuan.SEMSeniorWindow.Subtitleh1_3, 
					HuiChuan.SEMSeniorWindow.Subdesch1_3, 
					HuiChuan.SEMSeniorWindow.Subpathurl_3, 
					HuiChuan.SEMSeniorWindow.Subtitleh1_4, 
					HuiChuan.SEMSeniorWindow.Subdesch1_4, 
					HuiChuan.SEMSeniorWindow.Subpathurl_4, 
					HuiChuan.SEMSeniorWindow.Showurl, 
					HuiChuan.SEMSeniorWindow.Targeturl, 
					HuiChuan.SEMSeniorWindow.ShowMode, 
					HuiChuan.IdeaList.TemplateId});
			// Inner join to SEMSeniorWindow on IdeaId.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorWindow, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorWindow.IdeaId));
			// Sets a fresh filter on the window command, built from the same datas as every other
			// block.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 30 editor columns: nine head values, Title, four pictures and twelve triple
			// values, then the two URLs, ShowMode and StyleType from TemplateId. Nine plus one
			// plus four plus twelve plus four gives 30.
			HuiChuan.SEMSeniorWindowEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorWindowEditor.IdeaId , 
				HuiChuan.SEMSeniorWindowEditor.Pause , 
				HuiChuan.SEMSeniorWindowEditor.State , 
				HuiChuan.SEMSeniorWindowEditor.UpdateTime , 
				HuiChuan.SEMSeniorWindowEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorWindowEditor.AppLibRelations , 
				HuiChuan.SEMSeniorWindowEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorWindowEditor.NegativeReason , 
				HuiChuan.SEMSeniorWindowEditor.EditorTag , 
				HuiChuan.SEMSeniorWindowEditor.Title , 
				HuiChuan.SEMSeniorWindowEditor.Pic1img , 
				HuiChuan.SEMSeniorWindowEditor.Pic2img , 
				HuiChuan.SEMSeniorWindowEditor.Pic3img , 
				HuiChuan.SEMSeniorWindowEditor.Pic4img , 
				HuiChuan.SEMSeniorWindowEditor.Subtitleh1_1 , 
				HuiChuan.SEMSeniorWindowEditor.Subdesch1_1 , 
				HuiChuan.SEMSeniorWindowEditor.Subpathurl_1 , 
				HuiChuan.SEMSeniorWindowEditor.Subtitleh1_2 , 
				HuiChuan.SEMSeniorWindowEditor.Subdesch1_2 , 
				HuiChuan.SEMSeniorWindowEditor.Subpathurl_2 , 
				HuiChuan.SEMSeniorWindowEditor.Subtitleh1_3 , 
				HuiChuan.SEMSeniorWindowEditor.Subdesch1_3 , 
				HuiChuan.SEMSeniorWindowEditor.Subpathurl_3 , 
				HuiChuan.SEMSeniorWindowEditor.Subtitleh1_4 , 
				HuiChuan.SEMSeniorWindowEditor.Subdesch1_4 , 
				HuiChuan.SEMSeniorWindowEditor.Subpathurl_4 , 
				HuiChuan.SEMSeniorWindowEditor.Showurl , 
				HuiChuan.SEMSeniorWindowEditor.Targeturl , 
				HuiChuan.SEMSeniorWindowEditor.ShowMode, 
				HuiChuan.SEMSeniorWindowEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Industry query with 17 columns: the common head, Title, Desctext, Picimg, Telphone,
            // Showurl, Targeturl, ShowMode and TemplateId.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorIndustrySenior.Pause, 
					HuiChuan.SEMSeniorIndustrySenior.State, 
					HuiChuan.SEMSeniorIndustrySenior.UpdateTime, 
					HuiChuan.SEMSeniorIndustrySenior.ImageLibRelations, 
					HuiChuan.SEMSeniorIndustrySenior.AppLibRelations, 
					HuiChuan.SEMSeniorIndustrySenior.PhoneLibRelation, 
					HuiChuan.SEMSeniorIndustrySenior.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorIndustrySenior.Title, 
					HuiChuan.SEMSeniorIndustrySenior.Desctext, 
					HuiChuan.SEMSeniorIndustrySenior.Picimg, 
					HuiChuan.SEMSeniorIndustrySenior.Telphone, 
					HuiChuan.SEMSeniorIndustrySenior.Showurl, 
					HuiChuan.SEMSeniorIndustrySenior.Targeturl, 
					HuiChuan.SEMSeniorIndustrySenior.ShowMode ,
					HuiChuan.IdeaList.TemplateId});
			// Joins SEMSeniorIndustrySenior on IdeaId. Only ideas with such a row are copied.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorIndustrySenior, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorIndustrySenior.IdeaId));
			// Filters on the requested ids when datas is not empty.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 17 editor columns. Telphone sits between Picimg and Showurl in both lists.
			HuiChuan.SEMSeniorIndustrySeniorEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorIndustrySeniorEditor.IdeaId , 
				HuiChuan.SEMSeniorIndustrySeniorEditor.Pause , 
				HuiChuan.SEMSeniorIndustrySeniorEditor.State , 
				HuiChuan.SEMSeniorIndustrySeniorEditor.UpdateTime , 
				HuiChuan.SEMSeniorIndustrySeniorEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorIndustrySeniorEditor.AppLibRelations , 
				HuiChuan.SEMSeniorIndustrySeniorEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorIndustrySeniorEditor.NegativeReason , 
				HuiChuan.SEMSeniorIndustrySeniorEditor.EditorTag , 
				HuiChuan.SEMSeniorIndustrySeniorEditor.Title , 
				HuiChuan.SEMSeniorIndustrySeniorEditor.Desctext , 
				HuiChuan.SEMSeniorIndustrySeniorEditor.Picimg , 
				HuiChuan.SEMSeniorIndustrySeniorEditor.Telphone , 
				HuiChuan.SEMSeniorIndustrySeniorEditor.Showurl , 
				HuiChuan.SEMSeniorIndustrySeniorEditor.Targeturl , 
				HuiChuan.SEMSeniorIndustrySeniorEditor.ShowMode, 
				HuiChuan.SEMSeniorIndustrySeniorEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Product details query with 23 columns: the common head, Title and Desctext, then six
            // Subpathh1_1_x_y columns, one Subpathurl_1 and Picimg_1. Showurl, Targeturl, ShowMode
            // and TemplateId close the list.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorProductDetails.Pause, 
					HuiChuan.SEMSeniorProductDetails.State, 
					HuiChuan.SEMSeniorProductDetails.UpdateTime, 
					HuiChuan.SEMSeniorProductDetails.ImageLibRelations, 
					HuiChuan.SEMSeniorProductDetails.AppLibRelations, 
					HuiChuan.SEMSeniorProductDetails.PhoneLibRelation, 
					HuiChuan.SEMSeniorProductDetails.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorProductDetails.Title, 
					HuiChuan.SEMSeniorProductDetails.Desctext, 
					HuiChuan.SEMSeniorProductDetails.Subpathh1_1_1_1, 
					HuiChuan.SEMSeniorProductDetails.Subpathh1_1_1_2, 
					HuiChuan.SEMSeniorProductDetails.Subpathh1_1_2_1, 
					HuiChuan.SEMSeniorProductDetails.Subpathh1_1_2_2, 
					HuiChuan.SEMSeniorProductDetails.Subpathh1_1_3_1, 
					HuiChuan.SEMSeniorProductDetails.Subpathh1_1_3_2, 
					HuiChuan.SEMSeniorProductDetails.Subpathurl_1, 
					HuiChuan.SEMSeniorProductDetails.Picimg_1, 
					HuiChuan.SEMSeniorProductDetails.Showurl, 
					HuiChuan.SEMSeniorProductDetails.Targeturl, 
					HuiChuan.SEMSeniorProductDetails.ShowMode ,
					HuiChuan.IdeaList.TemplateId});
			// Inner join to SEMSeniorProductDetails; ideas absent from that table are not copied.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorProductDetails, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorProductDetails.IdeaId));
			// Applies the id filter to the product details command.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 23 editor columns. In both lists, the six Subpathh1_1_x_y values run in the
			// order 1_1, 1_2, 2_1, 2_2, 3_1, 3_2.
			HuiChuan.SEMSeniorProductDetailsEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorProductDetailsEditor.IdeaId , 
				HuiChuan.SEMSeniorProductDetailsEditor.Pause , 
				HuiChuan.SEMSeniorProductDetailsEditor.State , 
				HuiChuan.SEMSeniorProductDetailsEditor.UpdateTime , 
				HuiChuan.SEMSeniorProductDetailsEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorProductDetailsEditor.AppLibRelations , 
				HuiChuan.SEMSeniorProductDetailsEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorProductDetailsEditor.NegativeReason , 
				HuiChuan.SEMSeniorProductDetailsEditor.EditorTag , 
				HuiChuan.SEMSeniorProductDetailsEditor.Title , 
				HuiChuan.SEMSeniorProductDetailsEditor.Desctext , 
				HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_1 , 
				HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_1_2 , 
				HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_1 , 
				HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_2_2 , 
				HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_1 , 
				HuiChuan.SEMSeniorProductDetailsEditor.Subpathh1_1_3_2 , 
				HuiChuan.SEMSeniorProductDetailsEditor.Subpathurl_1 , 
				HuiChuan.SEMSeniorProductDetailsEditor.Picimg_1 , 
				HuiChuan.SEMSeniorProductDetailsEditor.Showurl , 
				HuiChuan.SEMSeniorProductDetailsEditor.Targeturl , 
				HuiChuan.SEMSeniorProductDetailsEditor.ShowMode, 
				HuiChuan.SEMSeniorProductDetailsEditor.StyleType}, c).ExecuteNonQuery(GetExecuteAuth(auth));

			// Panorama query with 16 columns: the common head, Title, Desctext, Picimg, Showurl,
			// Targeturl, ShowMode and TemplateId. That is the same count as the hunter block, with
			// Picimg where the hunter block has H11.
			c = HuiChuan.IdeaList.Select(
				new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorPanorama.Pause, 
					HuiChuan.SEMSeniorPanorama.State, 
					HuiChuan.SEMSeniorPanorama.UpdateTime, 
					HuiChuan.SEMSeniorPanorama.ImageLibRelations, 
					HuiChuan.SEMSeniorPanorama.AppLibRelations, 
					HuiChuan.SEMSeniorPanorama.PhoneLibRelation, 
					HuiChuan.SEMSeniorPanorama.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorPanorama.Title, 
					HuiChuan.SEMSeniorPanorama.Desctext, 
					HuiChuan.SEMSeniorPanorama.Picimg, 
					HuiChuan.SEMSeniorPanorama.Showurl, 
					HuiChuan.SEMSeniorPanorama.Targeturl, 
					HuiChuan.SEMSeniorPanorama.ShowMode ,
					HuiChuan.IdeaList.TemplateId});
			// Joins SEMSeniorPanorama on IdeaId.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorPanorama, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorPanorama.IdeaId));
			// Resets the filter, since the new command carries no WHERE of its own.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 16 editor columns in the select order.
			HuiChuan.SEMSeniorPanoramaEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorPanoramaEditor.IdeaId , 
				HuiChuan.SEMSeniorPanoramaEditor.Pause , 
				HuiChuan.SEMSeniorPanoramaEditor.State , 
				HuiChuan.SEMSeniorPanoramaEditor.UpdateTime , 
				HuiChuan.SEMSeniorPanoramaEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorPanoramaEditor.AppLibRelations , 
				HuiChuan.SEMSeniorPanoramaEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorPanoramaEditor.NegativeReason , 
				HuiChuan.SEMSeniorPanoramaEditor.EditorTag , 
				HuiChuan.SEMSeniorPanoramaEditor.Title , 
				HuiChuan.SEMSeniorPanoramaEditor.Desctext , 
				HuiChuan.SEMSeniorPanoramaEditor.Picimg , 
				HuiChuan.SEMSeniorPanoramaEditor.Showurl , 
				HuiChuan.SEMSeniorPanoramaEditor.Targeturl , 
				HuiChuan.SEMSeniorPanoramaEditor.ShowMode, 
				HuiChuan.SEMSeniorPanoramaEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

			// Goods hologram query with 21 columns: the common head, Title and Priceh1. Two
			// Attribute heading/subpathtext pairs numbered 2 and 3 follow, then Subpathurl_1,
			// Picimg, Showurl, Targeturl, ShowMode and TemplateId; there is no Desctext column.
			c = HuiChuan.IdeaList.Select(
				new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorGoodsHologram.Pause, 
					HuiChuan.SEMSeniorGoodsHologram.State, 
					HuiChuan.SEMSeniorGoodsHologram.UpdateTime, 
					HuiChuan.SEMSeniorGoodsHologram.ImageLibRelations, 
					HuiChuan.SEMSeniorGoodsHologram.AppLibRelations, 
					HuiChuan.SEMSeniorGoodsHologram.PhoneLibRelation, 
					HuiChuan.SEMSeniorGoodsHologram.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorGoodsHologram.Title, 
					HuiChuan.SEMSeniorGoodsHologram.Priceh1, 
					HuiChuan.SEMSeniorGoodsHologram.Attribute2h1, 
					HuiChuan.SEMSeniorGoodsHologram.Attribute2subpathtext, 
					HuiChuan.SEMSeniorGoodsHologram.Attribute3h1, 
					HuiChuan.SEMSeniorGoodsHologram.Attribute3subpathtext, 
					HuiChuan.SEMSeniorGoodsHologram.Subpathurl_1, 
					HuiChuan.SEMSeniorGoodsHologram.Picimg, 
					HuiChuan.SEMSeniorGoodsHologram.Showurl, 
					HuiChuan.SEMSeniorGoodsHologram.Targeturl, 
					HuiChuan.SEMSeniorGoodsHologram.ShowMode ,
					HuiChuan.IdeaList.TemplateId});
					
			// Inner join to SEMSeniorGoodsHologram; an idea without such a row gets no hologram
			// editor row.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorGoodsHologram, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorGoodsHologram.IdeaId));
			// Applies the id filter to the hologram command.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 21 editor columns. Priceh1 follows Title directly, as it does in the select.
			HuiChuan.SEMSeniorGoodsHologramEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorGoodsHologramEditor.IdeaId , 
				HuiChuan.SEMSeniorGoodsHologramEditor.Pause , 
				HuiChuan.SEMSeniorGoodsHologramEditor.State , 
				HuiChuan.SEMSeniorGoodsHologramEditor.UpdateTime , 
				HuiChuan.SEMSeniorGoodsHologramEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorGoodsHologramEditor.AppLibRelations , 
				HuiChuan.SEMSeniorGoodsHologramEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorGoodsHologramEditor.NegativeReason , 
				HuiChuan.SEMSeniorGoodsHologramEditor.EditorTag , 
				HuiChuan.SEMSeniorGoodsHologramEditor.Title , 
				HuiChuan.SEMSeniorGoodsHologramEditor.Priceh1 , 
				HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2h1 , 
				HuiChuan.SEMSeniorGoodsHologramEditor.Attribute2subpathtext , 
				HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3h1 , 
				HuiChuan.SEMSeniorGoodsHologramEditor.Attribute3subpathtext , 
				HuiChuan.SEMSeniorGoodsHologramEditor.Subpathurl_1 , 
				HuiChuan.SEMSeniorGoodsHologramEditor.Picimg , 
				HuiChuan.SEMSeniorGoodsHologramEditor.Showurl , 
				HuiChuan.SEMSeniorGoodsHologramEditor.Targeturl , 
				HuiChuan.SEMSeniorGoodsHologramEditor.ShowMode, 
				HuiChuan.SEMSeniorGoodsHologramEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

			// Atlas query with 18 columns: the common head, Title, Desctext, Pic1img through
			// Pic3img, Showurl, Targeturl, ShowMode and TemplateId.
			c = HuiChuan.IdeaList.Select(
				new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorAtlas.Pause, 
					HuiChuan.SEMSeniorAtlas.State, 
					HuiChuan.SEMSeniorAtlas.UpdateTime, 
					HuiChuan.SEMSeniorAtlas.ImageLibRelations, 
					HuiChuan.SEMSeniorAtlas.AppLibRelations, 
					HuiChuan.SEMSeniorAtlas.PhoneLibRelation, 
					HuiChuan.SEMSeniorAtlas.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorAtlas.Title, 
					HuiChuan.SEMSeniorAtlas.Desctext, 
					HuiChuan.SEMSeniorAtlas.Pic1img, 
					HuiChuan.SEMSeniorAtlas.Pic2img, 
					HuiChuan.SEMSeniorAtlas.Pic3img, 
					HuiChuan.SEMSeniorAtlas.Showurl, 
					HuiChuan.SEMSeniorAtlas.Targeturl, 
					HuiChuan.SEMSeniorAtlas.ShowMode ,
					HuiChuan.IdeaList.TemplateId});
					
			// Joins SEMSeniorAtlas on IdeaId.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorAtlas, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorAtlas.IdeaId));
			// Sets the same id filter on the atlas command.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 18 editor columns, positionally matching the atlas select.
			HuiChuan.SEMSeniorAtlasEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorAtlasEditor.IdeaId , 
				HuiChuan.SEMSeniorAtlasEditor.Pause , 
				HuiChuan.SEMSeniorAtlasEditor.State , 
				HuiChuan.SEMSeniorAtlasEditor.UpdateTime , 
				HuiChuan.SEMSeniorAtlasEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorAtlasEditor.AppLibRelations , 
				HuiChuan.SEMSeniorAtlasEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorAtlasEditor.NegativeReason , 
				HuiChuan.SEMSeniorAtlasEditor.EditorTag , 
				HuiChuan.SEMSeniorAtlasEditor.Title , 
				HuiChuan.SEMSeniorAtlasEditor.Desctext , 
				HuiChuan.SEMSeniorAtlasEditor.Pic1img , 
				HuiChuan.SEMSeniorAtlasEditor.Pic2img , 
				HuiChuan.SEMSeniorAtlasEditor.Pic3img , 
				HuiChuan.SEMSeniorAtlasEditor.Showurl , 
				HuiChuan.SEMSeniorAtlasEditor.Targeturl , 
				HuiChuan.SEMSeniorAtlasEditor.ShowMode, 
				HuiChuan.SEMSeniorAtlasEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

			// Title atlas query with 21 columns: the atlas layout plus three Subtitleh1 columns
			// placed between Desctext and the pictures.
			c = HuiChuan.IdeaList.Select(
				new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorTitleAtlas.Pause, 
					HuiChuan.SEMSeniorTitleAtlas.State, 
					HuiChuan.SEMSeniorTitleAtlas.UpdateTime, 
					HuiChuan.SEMSeniorTitleAtlas.ImageLibRelations, 
					HuiChuan.SEMSeniorTitleAtlas.AppLibRelations, 
					HuiChuan.SEMSeniorTitleAtlas.PhoneLibRelation, 
					HuiChuan.SEMSeniorTitleAtlas.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorTitleAtlas.Title, 
					HuiChuan.SEMSeniorTitleAtlas.Desctext, 
					HuiChuan.SEMSeniorTitleAtlas.Subtitleh1_1, 
					HuiChuan.SEMSeniorTitleAtlas.Subtitleh1_2, 
					HuiChuan.SEMSeniorTitleAtlas.Subtitleh1_3, 
					HuiChuan.SEMSeniorTitleAtlas.Pic1img, 
					HuiChuan.SEMSeniorTitleAtlas.Pic2img, 
					HuiChuan.SEMSeniorTitleAtlas.Pic3img, 
					HuiChuan.SEMSeniorTitleAtlas.Showurl, 
					HuiChuan.SEMSeniorTitleAtlas.Targeturl, 
					HuiChuan.SEMSeniorTitleAtlas.ShowMode ,
					HuiChuan.IdeaList.TemplateId});
					
			// Inner join to SEMSeniorTitleAtlas. This table is handled separately from
			// SEMSeniorAtlas, so an idea present in both is copied by both blocks.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorTitleAtlas, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorTitleAtlas.IdeaId));
			// Filters the title atlas command by the requested ids.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 21 editor columns; the three subtitles come before the three pictures, as in
			// the select.
			HuiChuan.SEMSeniorTitleAtlasEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorTitleAtlasEditor.IdeaId , 
				HuiChuan.SEMSeniorTitleAtlasEditor.Pause , 
				HuiChuan.SEMSeniorTitleAtlasEditor.State , 
				HuiChuan.SEMSeniorTitleAtlasEditor.UpdateTime , 
				HuiChuan.SEMSeniorTitleAtlasEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorTitleAtlasEditor.AppLibRelations , 
				HuiChuan.SEMSeniorTitleAtlasEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorTitleAtlasEditor.NegativeReason , 
				HuiChuan.SEMSeniorTitleAtlasEditor.EditorTag , 
				HuiChuan.SEMSeniorTitleAtlasEditor.Title , 
				HuiChuan.SEMSeniorTitleAtlasEditor.Desctext , 
				HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_1 , 
				HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_2 , 
				HuiChuan.SEMSeniorTitleAtlasEditor.Subtitleh1_3 , 
				HuiChuan.SEMSeniorTitleAtlasEditor.Pic1img , 
				HuiChuan.SEMSeniorTitleAtlasEditor.Pic2img , 
				HuiChuan.SEMSeniorTitleAtlasEditor.Pic3img , 
				HuiChuan.SEMSeniorTitleAtlasEditor.Showurl , 
				HuiChuan.SEMSeniorTitleAtlasEditor.Targeturl , 
				HuiChuan.SEMSeniorTitleAtlasEditor.ShowMode, 
				HuiChuan.SEMSeniorTitleAtlasEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Navigation query with 33 columns: the common head, Title, Desctext and three
            // Subtitleh1 columns. Four Subpathtext_1_n columns and Subpathurl_1 follow, then four
            // Subpathtext_2_n columns and Subpathurl_2. The list ends with Subpathh1_3, four
            // pictures, Showurl, Targeturl, ShowMode and TemplateId.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorNavigationSupreme.Pause, 
					HuiChuan.SEMSeniorNavigationSupreme.State, 
					HuiChuan.SEMSeniorNavigationSupreme.UpdateTime, 
					HuiChuan.SEMSeniorNavigationSupreme.ImageLibRelations, 
					HuiChuan.SEMSeniorNavigationSupreme.AppLibRelations, 
					HuiChuan.SEMSeniorNavigationSupreme.PhoneLibRelation, 
					HuiChuan.SEMSeniorNavigationSupreme.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorNavigationSupreme.Title, 
					HuiChuan.SEMSeniorNavigationSupreme.Desctext, 
					HuiChuan.SEMSeniorNavigationSupreme.Subtitleh1_1, 
					HuiChuan.SEMSeniorNavigationSupreme.Subtitleh1_2, 
					HuiChuan.SEMSeniorNavigationSupreme.Subtitleh1_3, 
					HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_1, 
					HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_2, 
					HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_3, 
					HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_1_4, 
					HuiChuan.SEMSeniorNavigationSupreme.Subpathurl_1, 
					HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_1, 
					HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_2, 
					HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_3, 
					HuiChuan.SEMSeniorNavigationSupreme.Subpathtext_2_4, 
					HuiChuan.SEMSeniorNavigationSupreme.Subpathurl_2, 
					HuiChuan.SEMSeniorNavigationSupreme.Subpathh1_3, 
					HuiChuan.SEMSeniorNavigationSupreme.Pic1img, 
					HuiChuan.SEMSeniorNavigationSupreme.Pic2img, 
					HuiChuan.SEMSeniorNavigationSupreme.Pic3img, 
					HuiChuan.SEMSeniorNavigationSupreme.Pic4img, 
					HuiChuan.SEMSeniorNavigationSupreme.Showurl, 
					HuiChuan.SEMSeniorNavigationSupreme.Targeturl, 
					HuiChuan.SEMSeniorNavigationSupreme.ShowMode ,
					HuiChuan.IdeaList.TemplateId});
			// Joins SEMSeniorNavigationSupreme on IdeaId.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorNavigationSupreme, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorNavigationSupreme.IdeaId));
			// Applies the id filter to the navigation command.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 33 editor columns. Each Subpathurl_n follows its four texts, so the texts and
			// URL of a group stay together in both lists.
			HuiChuan.SEMSeniorNavigationSupremeEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorNavigationSupremeEditor.IdeaId , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Pause , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.State , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.UpdateTime , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.AppLibRelations , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.NegativeReason , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.EditorTag , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Title , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Desctext , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_1 , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_2 , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Subtitleh1_3 , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_1 , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_2 , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_3 , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_1_4 , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathurl_1 , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_1 , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_2 , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_3 , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathtext_2_4 , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathurl_2 , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Subpathh1_3 , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Pic1img , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Pic2img , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Pic3img , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Pic4img , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Showurl , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.Targeturl , 
				HuiChuan.SEMSeniorNavigationSupremeEditor.ShowMode, 
				HuiChuan.SEMSeniorNavigationSupremeEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Article details query with 23 columns: the common head, Title and Desctext. Two
            // Subtitleh1/Subdesch1/Subpathurl triples follow, then Pic1img, Pic2img, Showurl,
            // Targeturl, ShowMode and TemplateId.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorArticleDetails.Pause, 
					HuiChuan.SEMSeniorArticleDetails.State, 
					HuiChuan.SEMSeniorArticleDetails.UpdateTime, 
					HuiChuan.SEMSeniorArticleDetails.ImageLibRelations, 
					HuiChuan.SEMSeniorArticleDetails.AppLibRelations, 
					HuiChuan.SEMSeniorArticleDetails.PhoneLibRelation, 
					HuiChuan.SEMSeniorArticleDetails.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorArticleDetails.Title, 
					HuiChuan.SEMSeniorArticleDetails.Desctext, 
					HuiChuan.SEMSeniorArticleDetails.Subtitleh1_1, 
					HuiChuan.SEMSeniorArticleDetails.Subdesch1_1, 
					HuiChuan.SEMSeniorArticleDetails.Subpathurl_1, 
					HuiChuan.SEMSeniorArticleDetails.Subtitleh1_2, 
					HuiChuan.SEMSeniorArticleDetails.Subdesch1_2, 
					HuiChuan.SEMSeniorArticleDetails.Subpathurl_2, 
					HuiChuan.SEMSeniorArticleDetails.Pic1img, 
					HuiChuan.SEMSeniorArticleDetails.Pic2img, 
					HuiChuan.SEMSeniorArticleDetails.Showurl, 
					HuiChuan.SEMSeniorArticleDetails.Targeturl, 
					HuiChuan.SEMSeniorArticleDetails.ShowMode ,
					HuiChuan.IdeaList.TemplateId});
			// Inner join to SEMSeniorArticleDetails; only ideas with an article row are copied.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorArticleDetails, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorArticleDetails.IdeaId));
			// Filters the article command by the requested ids.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 23 editor columns matching the article select one for one.
			HuiChuan.SEMSeniorArticleDetailsEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorArticleDetailsEditor.IdeaId , 
				HuiChuan.SEMSeniorArticleDetailsEditor.Pause , 
				HuiChuan.SEMSeniorArticleDetailsEditor.State , 
				HuiChuan.SEMSeniorArticleDetailsEditor.UpdateTime , 
				HuiChuan.SEMSeniorArticleDetailsEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorArticleDetailsEditor.AppLibRelations , 
				HuiChuan.SEMSeniorArticleDetailsEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorArticleDetailsEditor.NegativeReason , 
				HuiChuan.SEMSeniorArticleDetailsEditor.EditorTag , 
				HuiChuan.SEMSeniorArticleDetailsEditor.Title , 
				HuiChuan.SEMSeniorArticleDetailsEditor.Desctext , 
				HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_1 , 
				HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_1 , 
				HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_1 , 
				HuiChuan.SEMSeniorArticleDetailsEditor.Subtitleh1_2 , 
				HuiChuan.SEMSeniorArticleDetailsEditor.Subdesch1_2 , 
				HuiChuan.SEMSeniorArticleDetailsEditor.Subpathurl_2 , 
				HuiChuan.SEMSeniorArticleDetailsEditor.Pic1img , 
				HuiChuan.SEMSeniorArticleDetailsEditor.Pic2img , 
				HuiChuan.SEMSeniorArticleDetailsEditor.Showurl , 
				HuiChuan.SEMSeniorArticleDetailsEditor.Targeturl , 
				HuiChuan.SEMSeniorArticleDetailsEditor.ShowMode, 
				HuiChuan.SEMSeniorArticleDetailsEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Card query with 25 columns: the common head, Title and Desctext. Two groups of
            // Subtitleh1, Subpathtext, Subpriceh1 and Subpathurl follow, then two pictures,
            // Showurl, Targeturl, ShowMode and TemplateId.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorCard.Pause, 
					HuiChuan.SEMSeniorCard.State, 
					HuiChuan.SEMSeniorCard.UpdateTime, 
					HuiChuan.SEMSeniorCard.ImageLibRelations, 
					HuiChuan.SEMSeniorCard.AppLibRelations, 
					HuiChuan.SEMSeniorCard.PhoneLibRelation, 
					HuiChuan.SEMSeniorCard.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorCard.Title, 
					HuiChuan.SEMSeniorCard.Desctext, 
					HuiChuan.SEMSeniorCard.Subtitleh1_1, 
					HuiChuan.SEMSeniorCard.Subpathtext_1, 
					HuiChuan.SEMSeniorCard.Subpriceh1_1, 
					HuiChuan.SEMSeniorCard.Subpathurl_1, 
					HuiChuan.SEMSeniorCard.Subtitleh1_2, 
					HuiChuan.SEMSeniorCard.Subpathtext_2, 
					HuiChuan.SEMSeniorCard.Subpriceh1_2, 
					HuiChuan.SEMSeniorCard.Subpathurl_2, 
					HuiChuan.SEMSeniorCard.Pic1img, 
					HuiChuan.SEMSeniorCard.Pic2img, 
					HuiChuan.SEMSeniorCard.Showurl, 
					HuiChuan.SEMSeniorCard.Targeturl, 
					HuiChuan.SEMSeniorCard.ShowMode ,
					HuiChuan.IdeaList.TemplateId});
			// Joins SEMSeniorCard on IdeaId.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorCard, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorCard.IdeaId));
			// Applies the id filter to the card command; an empty datas copies all card rows.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 25 editor columns. Each price column sits between its group's text and URL in
			// both lists.
			HuiChuan.SEMSeniorCardEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorCardEditor.IdeaId , 
				HuiChuan.SEMSeniorCardEditor.Pause , 
				HuiChuan.SEMSeniorCardEditor.State , 
				HuiChuan.SEMSeniorCardEditor.UpdateTime , 
				HuiChuan.SEMSeniorCardEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorCardEditor.AppLibRelations , 
				HuiChuan.SEMSeniorCardEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorCardEditor.NegativeReason , 
				HuiChuan.SEMSeniorCardEditor.EditorTag , 
				HuiChuan.SEMSeniorCardEditor.Title , 
				HuiChuan.SEMSeniorCardEditor.Desctext , 
				HuiChuan.SEMSeniorCardEditor.Subtitleh1_1 , 
				HuiChuan.SEMSeniorCardEditor.Subpathtext_1 , 
				HuiChuan.SEMSeniorCardEditor.Subpriceh1_1 , 
				HuiChuan.SEMSeniorCardEditor.Subpathurl_1 , 
				HuiChuan.SEMSeniorCardEditor.Subtitleh1_2 , 
				HuiChuan.SEMSeniorCardEditor.Subpathtext_2 , 
				HuiChuan.SEMSeniorCardEditor.Subpriceh1_2 , 
				HuiChuan.SEMSeniorCardEditor.Subpathurl_2 , 
				HuiChuan.SEMSeniorCardEditor.Pic1img , 
				HuiChuan.SEMSeniorCardEditor.Pic2img , 
				HuiChuan.SEMSeniorCardEditor.Showurl , 
				HuiChuan.SEMSeniorCardEditor.Targeturl , 
				HuiChuan.SEMSeniorCardEditor.ShowMode, 
				HuiChuan.SEMSeniorCardEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Hotspot query with 31 columns: the common head, Title, Desctext and three Tag
            // headings. Three groups of three Subpathtext columns plus one Subpathurl follow, then
            // Picimg, Showurl, Targeturl, ShowMode and TemplateId.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorHotspot.Pause, 
					HuiChuan.SEMSeniorHotspot.State, 
					HuiChuan.SEMSeniorHotspot.UpdateTime, 
					HuiChuan.SEMSeniorHotspot.ImageLibRelations, 
					HuiChuan.SEMSeniorHotspot.AppLibRelations, 
					HuiChuan.SEMSeniorHotspot.PhoneLibRelation, 
					HuiChuan.SEMSeniorHotspot.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorHotspot.Title, 
					HuiChuan.SEMSeniorHotspot.Desctext, 
					HuiChuan.SEMSeniorHotspot.Tag1h1, 
					HuiChuan.SEMSeniorHotspot.Tag2h1, 
					HuiChuan.SEMSeniorHotspot.Tag3h1, 
					HuiChuan.SEMSeniorHotspot.Subpathtext_1_1, 
					HuiChuan.SEMSeniorHotspot.Subpathtext_1_2, 
					HuiChuan.SEMSeniorHotspot.Subpathtext_1_3, 
					HuiChuan.SEMSeniorHotspot.Subpathurl_1, 
					HuiChuan.SEMSeniorHotspot.Subpathtext_2_1, 
					HuiChuan.SEMSeniorHotspot.Subpathtext_2_2, 
					HuiChuan.SEMSeniorHotspot.Subpathtext_2_3, 
					HuiChuan.SEMSeniorHotspot.Subpathurl_2, 
					HuiChuan.SEMSeniorHotspot.Subpathtext_3_1, 
					HuiChuan.SEMSeniorHotspot.Subpathtext_3_2, 
					HuiChuan.SEMSeniorHotspot.Subpathtext_3_3, 
					HuiChuan.SEMSeniorHotspot.Subpathurl_3, 
					HuiChuan.SEMSeniorHotspot.Picimg, 
					HuiChuan.SEMSeniorHotspot.Showurl, 
					HuiChuan.SEMSeniorHotspot.Targeturl, 
					HuiChuan.SEMSeniorHotspot.ShowMode ,
					HuiChuan.IdeaList.TemplateId});
			// Inner join to SEMSeniorHotspot on IdeaId.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorHotspot, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorHotspot.IdeaId));
			// Sets the id filter again for the hotspot command.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 31 editor columns. All three tag headings come before the first text group,
			// exactly as selected.
			HuiChuan.SEMSeniorHotspotEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorHotspotEditor.IdeaId , 
				HuiChuan.SEMSeniorHotspotEditor.Pause , 
				HuiChuan.SEMSeniorHotspotEditor.State , 
				HuiChuan.SEMSeniorHotspotEditor.UpdateTime , 
				HuiChuan.SEMSeniorHotspotEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorHotspotEditor.AppLibRelations , 
				HuiChuan.SEMSeniorHotspotEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorHotspotEditor.NegativeReason , 
				HuiChuan.SEMSeniorHotspotEditor.EditorTag , 
				HuiChuan.SEMSeniorHotspotEditor.Title , 
				HuiChuan.SEMSeniorHotspotEditor.Desctext , 
				HuiChuan.SEMSeniorHotspotEditor.Tag1h1 , 
				HuiChuan.SEMSeniorHotspotEditor.Tag2h1 , 
				HuiChuan.SEMSeniorHotspotEditor.Tag3h1 , 
				HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_1 , 
				HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_2 , 
				HuiChuan.SEMSeniorHotspotEditor.Subpathtext_1_3 , 
				HuiChuan.SEMSeniorHotspotEditor.Subpathurl_1 , 
				HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_1 , 
				HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_2 , 
				HuiChuan.SEMSeniorHotspotEditor.Subpathtext_2_3 , 
				HuiChuan.SEMSeniorHotspotEditor.Subpathurl_2 , 
				HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_1 , 
				HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_2 , 
				HuiChuan.SEMSeniorHotspotEditor.Subpathtext_3_3 , 
				HuiChuan.SEMSeniorHotspotEditor.Subpathurl_3 , 
				HuiChuan.SEMSeniorHotspotEditor.Picimg , 
				HuiChuan.SEMSeniorHotspotEditor.Showurl , 
				HuiChuan.SEMSeniorHotspotEditor.Targeturl , 
				HuiChuan.SEMSeniorHotspotEditor.ShowMode, 
				HuiChuan.SEMSeniorHotspotEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Server book query with 25 columns: the common head, Title and Desctext. Three
            // Subpathh1_n/Subpathh1_n_1/Subpathurl_n triples follow, then Picimg, Showurl,
            // Targeturl, ShowMode and TemplateId.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorServerBook.Pause, 
					HuiChuan.SEMSeniorServerBook.State, 
					HuiChuan.SEMSeniorServerBook.UpdateTime, 
					HuiChuan.SEMSeniorServerBook.ImageLibRelations, 
					HuiChuan.SEMSeniorServerBook.AppLibRelations, 
					HuiChuan.SEMSeniorServerBook.PhoneLibRelation, 
					HuiChuan.SEMSeniorServerBook.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorServerBook.Title, 
					HuiChuan.SEMSeniorServerBook.Desctext, 
					HuiChuan.SEMSeniorServerBook.Subpathh1_1, 
					HuiChuan.SEMSeniorServerBook.Subpathh1_1_1, 
					HuiChuan.SEMSeniorServerBook.Subpathurl_1, 
					HuiChuan.SEMSeniorServerBook.Subpathh1_2, 
					HuiChuan.SEMSeniorServerBook.Subpathh1_2_1, 
					HuiChuan.SEMSeniorServerBook.Subpathurl_2, 
					HuiChuan.SEMSeniorServerBook.Subpathh1_3, 
					HuiChuan.SEMSeniorServerBook.Subpathh1_3_1, 
					HuiChuan.SEMSeniorServerBook.Subpathurl_3, 
					HuiChuan.SEMSeniorServerBook.Picimg, 
					HuiChuan.SEMSeniorServerBook.Showurl, 
					HuiChuan.SEMSeniorServerBook.Targeturl, 
					HuiChuan.SEMSeniorServerBook.ShowMode ,
					HuiChuan.IdeaList.TemplateId});
			// Joins SEMSeniorServerBook on IdeaId; ideas without a row here are skipped.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorServerBook, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorServerBook.IdeaId));
			// Applies the id filter to the server book command.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 25 editor columns in triple order.
			HuiChuan.SEMSeniorServerBookEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorServerBookEditor.IdeaId , 
				HuiChuan.SEMSeniorServerBookEditor.Pause , 
				HuiChuan.SEMSeniorServerBookEditor.State , 
				HuiChuan.SEMSeniorServerBookEditor.UpdateTime , 
				HuiChuan.SEMSeniorServerBookEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorServerBookEditor.AppLibRelations , 
				HuiChuan.SEMSeniorServerBookEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorServerBookEditor.NegativeReason , 
				HuiChuan.SEMSeniorServerBookEditor.EditorTag , 
				HuiChuan.SEMSeniorServerBookEditor.Title , 
				HuiChuan.SEMSeniorServerBookEditor.Desctext , 
				HuiChuan.SEMSeniorServerBookEditor.Subpathh1_1 , 
				HuiChuan.SEMSeniorServerBookEditor.Subpathh1_1_1 , 
				HuiChuan.SEMSeniorServerBookEditor.Subpathurl_1 , 
				HuiChuan.SEMSeniorServerBookEditor.Subpathh1_2 , 
				HuiChuan.SEMSeniorServerBookEditor.Subpathh1_2_1 , 
				HuiChuan.SEMSeniorServerBookEditor.Subpathurl_2 , 
				HuiChuan.SEMSeniorServerBookEditor.Subpathh1_3 , 
				HuiChuan.SEMSeniorServerBookEditor.Subpathh1_3_1 , 
				HuiChuan.SEMSeniorServerBookEditor.Subpathurl_3 , 
				HuiChuan.SEMSeniorServerBookEditor.Picimg , 
				HuiChuan.SEMSeniorServerBookEditor.Showurl , 
				HuiChuan.SEMSeniorServerBookEditor.Targeturl , 
				HuiChuan.SEMSeniorServerBookEditor.ShowMode, 
				HuiChuan.SEMSeniorServerBookEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Supreme query with 29 columns: the common head, Title, Desctext and three Subtitleh1
            // columns. Two Producttitleh1/Productpriceh1/Producturl triples follow, then
            // Subpathh1_3, four pictures, Showurl, Targeturl, ShowMode and TemplateId.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorSupreme.Pause, 
					HuiChuan.SEMSeniorSupreme.State, 
					HuiChuan.SEMSeniorSupreme.UpdateTime, 
					HuiChuan.SEMSeniorSupreme.ImageLibRelations, 
					HuiChuan.SEMSeniorSupreme.AppLibRelations, 
					HuiChuan.SEMSeniorSupreme.PhoneLibRelation, 
					HuiChuan.SEMSeniorSupreme.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorSupreme.Title, 
					HuiChuan.SEMSeniorSupreme.Desctext, 
					HuiChuan.SEMSeniorSupreme.Subtitleh1_1, 
					HuiChuan.SEMSeniorSupreme.Subtitleh1_2, 
					HuiChuan.SEMSeniorSupreme.Subtitleh1_3, 
					HuiChuan.SEMSeniorSupreme.Producttitleh1_1, 
					HuiChuan.SEMSeniorSupreme.Productpriceh1_1, 
					HuiChuan.SEMSeniorSupreme.Producturl_1, 
					HuiChuan.SEMSeniorSupreme.Producttitleh1_2, 
					HuiChuan.SEMSeniorSupreme.Productpriceh1_2, 
					HuiChuan.SEMSeniorSupreme.Producturl_2, 
					HuiChuan.SEMSeniorSupreme.Subpathh1_3, 
					HuiChuan.SEMSeniorSupreme.Pic1img, 
					HuiChuan.SEMSeniorSupreme.Pic2img, 
					HuiChuan.SEMSeniorSupreme.Pic3img, 
					HuiChuan.SEMSeniorSupreme.Pic4img, 
					HuiChuan.SEMSeniorSupreme.Showurl, 
					HuiChuan.SEMSeniorSupreme.Targeturl, 
					HuiChuan.SEMSeniorSupreme.ShowMode,
					HuiChuan.IdeaList.TemplateId});
			// Inner join to SEMSeniorSupreme.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorSupreme, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorSupreme.IdeaId));
			// Filters the supreme command by the requested ids.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 29 editor columns. Subpathh1_3 sits after the product triples and before the
			// pictures in both lists.
			HuiChuan.SEMSeniorSupremeEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorSupremeEditor.IdeaId , 
				HuiChuan.SEMSeniorSupremeEditor.Pause , 
				HuiChuan.SEMSeniorSupremeEditor.State , 
				HuiChuan.SEMSeniorSupremeEditor.UpdateTime , 
				HuiChuan.SEMSeniorSupremeEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorSupremeEditor.AppLibRelations , 
				HuiChuan.SEMSeniorSupremeEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorSupremeEditor.NegativeReason , 
				HuiChuan.SEMSeniorSupremeEditor.EditorTag , 
				HuiChuan.SEMSeniorSupremeEditor.Title , 
				HuiChuan.SEMSeniorSupremeEditor.Desctext , 
				HuiChuan.SEMSeniorSupremeEditor.Subtitleh1_1 , 
				HuiChuan.SEMSeniorSupremeEditor.Subtitleh1_2 , 
				HuiChuan.SEMSeniorSupremeEditor.Subtitleh1_3 , 
				HuiChuan.SEMSeniorSupremeEditor.Producttitleh1_1 , 
				HuiChuan.SEMSeniorSupremeEditor.Productpriceh1_1 , 
				HuiChuan.SEMSeniorSupremeEditor.Producturl_1 , 
				HuiChuan.SEMSeniorSupremeEditor.Producttitleh1_2 , 
				HuiChuan.SEMSeniorSupremeEditor.Productpriceh1_2 , 
				HuiChuan.SEMSeniorSupremeEditor.Producturl_2 , 
				HuiChuan.SEMSeniorSupremeEditor.Subpathh1_3 , 
				HuiChuan.SEMSeniorSupremeEditor.Pic1img , 
				HuiChuan.SEMSeniorSupremeEditor.Pic2img , 
				HuiChuan.SEMSeniorSupremeEditor.Pic3img , 
				HuiChuan.SEMSeniorSupremeEditor.Pic4img , 
				HuiChuan.SEMSeniorSupremeEditor.Showurl , 
				HuiChuan.SEMSeniorSupremeEditor.Targeturl , 
				HuiChuan.SEMSeniorSupremeEditor.ShowMode, 
				HuiChuan.SEMSeniorSupremeEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Card sub chain query with 30 columns: the common head and Title. Two groups of seven
            // follow, each a Subtitleh1, two tags, two Subpathtext columns, a Subpriceh1 and a
            // Subpathurl. The list ends with two pictures, Showurl, Targeturl, ShowMode and
            // TemplateId.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorCardSubChain.Pause, 
					HuiChuan.SEMSeniorCardSubChain.State, 
					HuiChuan.SEMSeniorCardSubChain.UpdateTime, 
					HuiChuan.SEMSeniorCardSubChain.ImageLibRelations, 
					HuiChuan.SEMSeniorCardSubChain.AppLibRelations, 
					HuiChuan.SEMSeniorCardSubChain.PhoneLibRelation, 
					HuiChuan.SEMSeniorCardSubChain.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorCardSubChain.Title, 
					HuiChuan.SEMSeniorCardSubChain.Subtitleh1_1, 
					HuiChuan.SEMSeniorCardSubChain.H1Tag1, 
					HuiChuan.SEMSeniorCardSubChain.H1Tag2, 
					HuiChuan.SEMSeniorCardSubChain.Subpathtext1_1, 
					HuiChuan.SEMSeniorCardSubChain.Subpathtext1_2, 
					HuiChuan.SEMSeniorCardSubChain.Subpriceh1_1, 
					HuiChuan.SEMSeniorCardSubChain.Subpathurl_1, 
					HuiChuan.SEMSeniorCardSubChain.Subtitleh1_2, 
					HuiChuan.SEMSeniorCardSubChain.H2Tag1, 
					HuiChuan.SEMSeniorCardSubChain.H2Tag2, 
					HuiChuan.SEMSeniorCardSubChain.Subpathtext2_1, 
					HuiChuan.SEMSeniorCardSubChain.Subpathtext2_2, 
					HuiChuan.SEMSeniorCardSubChain.Subpriceh1_2, 
					HuiChuan.SEMSeniorCardSubChain.Subpathurl_2, 
					HuiChuan.SEMSeniorCardSubChain.Pic1img, 
					HuiChuan.SEMSeniorCardSubChain.Pic2img, 
					HuiChuan.SEMSeniorCardSubChain.Showurl, 
					HuiChuan.SEMSeniorCardSubChain.Targeturl, 
					HuiChuan.SEMSeniorCardSubChain.ShowMode ,
					HuiChuan.IdeaList.TemplateId});
			// Joins SEMSeniorCardSubChain on IdeaId. This table is handled separately from
			// SEMSeniorCard.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorCardSubChain, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorCardSubChain.IdeaId));
			// Applies the id filter to the card sub chain command.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 30 editor columns. Per group, H1Tag1 and H1Tag2, then H2Tag1 and H2Tag2, come
			// right after their subtitle.
			HuiChuan.SEMSeniorCardSubChainEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorCardSubChainEditor.IdeaId , 
				HuiChuan.SEMSeniorCardSubChainEditor.Pause , 
				HuiChuan.SEMSeniorCardSubChainEditor.State , 
				HuiChuan.SEMSeniorCardSubChainEditor.UpdateTime , 
				HuiChuan.SEMSeniorCardSubChainEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorCardSubChainEditor.AppLibRelations , 
				HuiChuan.SEMSeniorCardSubChainEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorCardSubChainEditor.NegativeReason , 
				HuiChuan.SEMSeniorCardSubChainEditor.EditorTag , 
				HuiChuan.SEMSeniorCardSubChainEditor.Title , 
				HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_1 , 
				HuiChuan.SEMSeniorCardSubChainEditor.H1Tag1 , 
				HuiChuan.SEMSeniorCardSubChainEditor.H1Tag2 , 
				HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_1 , 
				HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext1_2 , 
				HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_1 , 
				HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_1 , 
				HuiChuan.SEMSeniorCardSubChainEditor.Subtitleh1_2 , 
				HuiChuan.SEMSeniorCardSubChainEditor.H2Tag1 , 
				HuiChuan.SEMSeniorCardSubChainEditor.H2Tag2 , 
				HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_1 , 
				HuiChuan.SEMSeniorCardSubChainEditor.Subpathtext2_2 , 
				HuiChuan.SEMSeniorCardSubChainEditor.Subpriceh1_2 , 
				HuiChuan.SEMSeniorCardSubChainEditor.Subpathurl_2 , 
				HuiChuan.SEMSeniorCardSubChainEditor.Pic1img , 
				HuiChuan.SEMSeniorCardSubChainEditor.Pic2img , 
				HuiChuan.SEMSeniorCardSubChainEditor.Showurl , 
				HuiChuan.SEMSeniorCardSubChainEditor.Targeturl , 
				HuiChuan.SEMSeniorCardSubChainEditor.ShowMode, 
				HuiChuan.SEMSeniorCardSubChainEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // iOS detail query with 29 columns: the common head, Title and six pictures. Then come
            // Appid, Appdesc, Apptag1, Apptag2, Applongdesc, Appname, Apppic, Appdownloadurl and
            // MaterialLibRelations, followed by Showurl, Targeturl, ShowMode and TemplateId.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorIosDetail.Pause, 
					HuiChuan.SEMSeniorIosDetail.State, 
					HuiChuan.SEMSeniorIosDetail.UpdateTime, 
					HuiChuan.SEMSeniorIosDetail.ImageLibRelations, 
					HuiChuan.SEMSeniorIosDetail.AppLibRelations, 
					HuiChuan.SEMSeniorIosDetail.PhoneLibRelation, 
					HuiChuan.SEMSeniorIosDetail.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorIosDetail.Title, 
					HuiChuan.SEMSeniorIosDetail.Pic1img, 
					HuiChuan.SEMSeniorIosDetail.Pic2img, 
					HuiChuan.SEMSeniorIosDetail.Pic3img, 
					HuiChuan.SEMSeniorIosDetail.Pic4img, 
					HuiChuan.SEMSeniorIosDetail.Pic5img, 
					HuiChuan.SEMSeniorIosDetail.Pic6img, 
					HuiChuan.SEMSeniorIosDetail.Appid, 
					HuiChuan.SEMSeniorIosDetail.Appdesc, 
					HuiChuan.SEMSeniorIosDetail.Apptag1, 
					HuiChuan.SEMSeniorIosDetail.Apptag2, 
					HuiChuan.SEMSeniorIosDetail.Applongdesc, 
					HuiChuan.SEMSeniorIosDetail.Appname, 
					HuiChuan.SEMSeniorIosDetail.Apppic, 
					HuiChuan.SEMSeniorIosDetail.Appdownloadurl, 
					HuiChuan.SEMSeniorIosDetail.MaterialLibRelations, 
					HuiChuan.SEMSeniorIosDetail.Showurl, 
					HuiChuan.SEMSeniorIosDetail.Targeturl, 
					HuiChuan.SEMSeniorIosDetail.ShowMode ,
					HuiChuan.IdeaList.TemplateId});
			// Inner join to SEMSeniorIosDetail on IdeaId.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorIosDetail, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorIosDetail.IdeaId));
			// Sets the id filter on the iOS detail command.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 29 editor columns. Unlike the Android detail block, the pictures come before
			// Appid here, and both lists follow that order.
			HuiChuan.SEMSeniorIosDetailEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorIosDetailEditor.IdeaId , 
				HuiChuan.SEMSeniorIosDetailEditor.Pause , 
				HuiChuan.SEMSeniorIosDetailEditor.State , 
				HuiChuan.SEMSeniorIosDetailEditor.UpdateTime , 
				HuiChuan.SEMSeniorIosDetailEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorIosDetailEditor.AppLibRelations , 
				HuiChuan.SEMSeniorIosDetailEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorIosDetailEditor.NegativeReason , 
				HuiChuan.SEMSeniorIosDetailEditor.EditorTag , 
				HuiChuan.SEMSeniorIosDetailEditor.Title , 
				HuiChuan.SEMSeniorIosDetailEditor.Pic1img , 
				HuiChuan.SEMSeniorIosDetailEditor.Pic2img , 
				HuiChuan.SEMSeniorIosDetailEditor.Pic3img , 
				HuiChuan.SEMSeniorIosDetailEditor.Pic4img , 
				HuiChuan.SEMSeniorIosDetailEditor.Pic5img , 
				HuiChuan.SEMSeniorIosDetailEditor.Pic6img , 
				HuiChuan.SEMSeniorIosDetailEditor.Appid , 
				HuiChuan.SEMSeniorIosDetailEditor.Appdesc , 
				HuiChuan.SEMSeniorIosDetailEditor.Apptag1 , 
				HuiChuan.SEMSeniorIosDetailEditor.Apptag2 , 
				HuiChuan.SEMSeniorIosDetailEditor.Applongdesc , 
				HuiChuan.SEMSeniorIosDetailEditor.Appname , 
				HuiChuan.SEMSeniorIosDetailEditor.Apppic , 
				HuiChuan.SEMSeniorIosDetailEditor.Appdownloadurl , 
				HuiChuan.SEMSeniorIosDetailEditor.MaterialLibRelations , 
				HuiChuan.SEMSeniorIosDetailEditor.Showurl , 
				HuiChuan.SEMSeniorIosDetailEditor.Targeturl , 
				HuiChuan.SEMSeniorIosDetailEditor.ShowMode, 
				HuiChuan.SEMSeniorIosDetailEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // Android query with 25 columns: the common head, Title, AppDesc, Appid, Channelid,
            // Appname, Apppic, Appdownloadurl, Appversionname, Appdeveloper, Appprivacy,
            // Apppermission and MaterialLibRelations. Showurl, Targeturl, ShowMode and TemplateId
            // close the list.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorAndroid.Pause, 
					HuiChuan.SEMSeniorAndroid.State, 
					HuiChuan.SEMSeniorAndroid.UpdateTime, 
					HuiChuan.SEMSeniorAndroid.ImageLibRelations, 
					HuiChuan.SEMSeniorAndroid.AppLibRelations, 
					HuiChuan.SEMSeniorAndroid.PhoneLibRelation, 
					HuiChuan.SEMSeniorAndroid.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorAndroid.Title, 
					HuiChuan.SEMSeniorAndroid.AppDesc, 
					HuiChuan.SEMSeniorAndroid.Appid, 
					HuiChuan.SEMSeniorAndroid.Channelid, 
					HuiChuan.SEMSeniorAndroid.Appname, 
					HuiChuan.SEMSeniorAndroid.Apppic, 
					HuiChuan.SEMSeniorAndroid.Appdownloadurl, 
					HuiChuan.SEMSeniorAndroid.Appversionname, 
					HuiChuan.SEMSeniorAndroid.Appdeveloper, 
					HuiChuan.SEMSeniorAndroid.Appprivacy, 
					HuiChuan.SEMSeniorAndroid.Apppermission, 
					HuiChuan.SEMSeniorAndroid.MaterialLibRelations, 
					HuiChuan.SEMSeniorAndroid.Showurl, 
					HuiChuan.SEMSeniorAndroid.Targeturl, 
					HuiChuan.SEMSeniorAndroid.ShowMode ,
					HuiChuan.IdeaList.TemplateId});
			// Joins SEMSeniorAndroid on IdeaId. This table is handled separately from
			// SEMSeniorAndroidDetail.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorAndroid, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorAndroid.IdeaId));
			// Applies the id filter to the Android command.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// Writes 25 editor columns. AppDesc keeps this casing in both the select and the
			// editor list.
			HuiChuan.SEMSeniorAndroidEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorAndroidEditor.IdeaId , 
				HuiChuan.SEMSeniorAndroidEditor.Pause , 
				HuiChuan.SEMSeniorAndroidEditor.State , 
				HuiChuan.SEMSeniorAndroidEditor.UpdateTime , 
				HuiChuan.SEMSeniorAndroidEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorAndroidEditor.AppLibRelations , 
				HuiChuan.SEMSeniorAndroidEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorAndroidEditor.NegativeReason , 
				HuiChuan.SEMSeniorAndroidEditor.EditorTag , 
				HuiChuan.SEMSeniorAndroidEditor.Title , 
				HuiChuan.SEMSeniorAndroidEditor.AppDesc , 
				HuiChuan.SEMSeniorAndroidEditor.Appid , 
				HuiChuan.SEMSeniorAndroidEditor.Channelid , 
				HuiChuan.SEMSeniorAndroidEditor.Appname , 
				HuiChuan.SEMSeniorAndroidEditor.Apppic , 
				HuiChuan.SEMSeniorAndroidEditor.Appdownloadurl , 
				HuiChuan.SEMSeniorAndroidEditor.Appversionname , 
				HuiChuan.SEMSeniorAndroidEditor.Appdeveloper , 
				HuiChuan.SEMSeniorAndroidEditor.Appprivacy , 
				HuiChuan.SEMSeniorAndroidEditor.Apppermission , 
				HuiChuan.SEMSeniorAndroidEditor.MaterialLibRelations , 
				HuiChuan.SEMSeniorAndroidEditor.Showurl , 
				HuiChuan.SEMSeniorAndroidEditor.Targeturl , 
				HuiChuan.SEMSeniorAndroidEditor.ShowMode, 
				HuiChuan.SEMSeniorAndroidEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));

            // iOS app query with 20 columns: the common head, Title, Appdesc, Appid, Appname,
            // Apppic, Appdownloadurl, MaterialLibRelations, Showurl, Targeturl, ShowMode and
            // TemplateId.
            c = HuiChuan.IdeaList.Select(
            	new SqlColumn[]{ 
					HuiChuan.IdeaList.IdeaId, 
					HuiChuan.SEMSeniorIosApp.Pause, 
					HuiChuan.SEMSeniorIosApp.State, 
					HuiChuan.SEMSeniorIosApp.UpdateTime, 
					HuiChuan.SEMSeniorIosApp.ImageLibRelations, 
					HuiChuan.SEMSeniorIosApp.AppLibRelations, 
					HuiChuan.SEMSeniorIosApp.PhoneLibRelation, 
					HuiChuan.SEMSeniorIosApp.NegativeReason, 
					Column.ToValue(0), 
					HuiChuan.SEMSeniorIosApp.Title, 
					HuiChuan.SEMSeniorIosApp.Appdesc, 
					HuiChuan.SEMSeniorIosApp.Appid, 
					HuiChuan.SEMSeniorIosApp.Appname, 
					HuiChuan.SEMSeniorIosApp.Apppic, 
					HuiChuan.SEMSeniorIosApp.Appdownloadurl, 
					HuiChuan.SEMSeniorIosApp.MaterialLibRelations, 
					HuiChuan.SEMSeniorIosApp.Showurl, 
					HuiChuan.SEMSeniorIosApp.Targeturl, 
					HuiChuan.SEMSeniorIosApp.ShowMode ,
					HuiChuan.IdeaList.TemplateId});
			// The last inner join, to SEMSeniorIosApp; ideas without a row here add nothing to the
			// returned value.
			c.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMSeniorIosApp, 
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorIosApp.IdeaId));
			// The final id filter, built the same way as in the 27 blocks before it.
			if(datas.Length > 0)
				c.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
			// The method returns whatever ExecuteNonQuery gives for this statement alone; the
			// results of the 27 earlier statements are discarded. For example, if earlier blocks
			// copied rows but no idea has a SEMSeniorIosApp row, the caller still receives only
			// this block's result.
			return HuiChuan.SEMSeniorIosAppEditor.InsertSelect(new SqlColumn[] {
				HuiChuan.SEMSeniorIosAppEditor.IdeaId , 
				HuiChuan.SEMSeniorIosAppEditor.Pause , 
				HuiChuan.SEMSeniorIosAppEditor.State , 
				HuiChuan.SEMSeniorIosAppEditor.UpdateTime , 
				HuiChuan.SEMSeniorIosAppEditor.ImageLibRelations , 
				HuiChuan.SEMSeniorIosAppEditor.AppLibRelations , 
				HuiChuan.SEMSeniorIosAppEditor.PhoneLibRelation , 
				HuiChuan.SEMSeniorIosAppEditor.NegativeReason , 
				HuiChuan.SEMSeniorIosAppEditor.EditorTag , 
				HuiChuan.SEMSeniorIosAppEditor.Title , 
				HuiChuan.SEMSeniorIosAppEditor.Appdesc , 
				HuiChuan.SEMSeniorIosAppEditor.Appid , 
				HuiChuan.SEMSeniorIosAppEditor.Appname , 
				HuiChuan.SEMSeniorIosAppEditor.Apppic , 
				HuiChuan.SEMSeniorIosAppEditor.Appdownloadurl , 
				HuiChuan.SEMSeniorIosAppEditor.MaterialLibRelations , 
				HuiChuan.SEMSeniorIosAppEditor.Showurl , 
				HuiChuan.SEMSeniorIosAppEditor.Targeturl , 
				HuiChuan.SEMSeniorIosAppEditor.ShowMode, 
				HuiChuan.SEMSeniorIosAppEditor.StyleType }, c).ExecuteNonQuery(GetExecuteAuth(auth));
        }
	    #endregion
    }
}
