/*
 * Copies idea data into editor tables, one INSERT ... SELECT per table, and returns the total rows
 * written. The main statement fills IdeaEditor from IdeaList inner-joined with Idea. When the
 * caller's platform is JzsJwIdea, nine more statements copy Android, Ios, Phone, Sublink,
 * Highlight, SeniorCss, SeniorHunter, SeniorTagAbstract and SeniorSubChain rows into their editor
 * tables, all joined to IdeaList the same way. Every statement sets the editor's Tag column to a
 * literal 0. All statements use the same id filter and the database index from GetDbIndex(auth).
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3.SEM;
using QuaveNor;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// Keeps the JIT from inlining this method. The ids in datas limit which ideas are copied;
        /// an empty array means every joined row is copied. Returns the sum of affected-row counts
        /// from all executed statements. For example, with datas = {5, 9} on another platform,
        /// where both ideas have Idea rows, it returns 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InsertSelectIdeaEditEvent(Auth auth, params long[] datas)
        {
            // IdeaList is the driving table for every statement below; only its IdeaId column is
            // read in the platform-specific branches.
            var s = ReportTables.IdeaList;
            var t1 = ReportTables.Idea;
            var e = ReportTables.IdeaEditor;
            // cmd is reassigned before each InsertSelect, so a filter set on one query never
            // carries into the next; r starts from the IdeaEditor count and the later counts are
            // added to it.
            Command cmd;
            int r;
            // The SELECT columns are matched to the INSERT column list by position, so both lists
            // must keep the same order and length. The trailing literal 0 lines up with e.Tag.
            cmd = s.Select(new SqlColumn[]
            {
                s.IdeaId,s.Title,s.Description1,s.Description2, t1.Repeat ,t1.PcDestinationUrl,t1.PcDisplayUrl,t1.MobileDestinationUrl,t1.MobileDisplayUrl,t1.Pause,t1.Status,t1.DevicePreference,t1.Tabs,t1.MiniProgramUrl,t1.UpdateTime,t1.MobileStatus,t1.Description1Cut,t1.DeeplinkUrl,t1.Opt,t1.PicImg,t1.IdeaTemplateId,t1.ImageLibRelations,t1.AppLibRelations,t1.PhoneLibRelation,t1.NegativeReason,Column.ToValue((Value)0)
            });
            // An inner join, so an IdeaList row with no matching Idea row is not copied into
            // IdeaEditor.
            cmd.InnerJoin(s, t1, new ColumnPair(s.IdeaId, t1.IdeaId));
            // Builds a condition that compares IdeaId with the supplied ids. It is set only for a
            // non-empty array, because an empty list would otherwise match nothing instead of
            // everything.
            if (datas.Length != 0) cmd.WhereBuilder = s.IdeaId == datas.Select(b => b.ToValue()).ToArray();

            // Runs the statement against the database chosen by GetDbIndex(auth); the returned
            // affected-row count becomes the starting value of r.
            r = e.InsertSelect(new SqlColumn[] { e.IdeaId, e.Title, e.Description1, e.Description2, e.Repeat, e.PcDestinationUrl, e.PcDisplayUrl, e.MobileDestinationUrl, e.MobileDisplayUrl, e.Pause, e.Status, e.DevicePreference, e.Tabs, e.MiniProgramUrl, e.UpdateTime, e.MobileStatus, e.Description1Cut, e.DeeplinkUrl, e.Opt, e.PicImg, e.IdeaTemplateId, e.ImageLibRelations, e.AppLibRelations, e.PhoneLibRelation, e.NegativeReason, e.Tag }, cmd).ExecuteNonQuery(GetDbIndex(auth));
            // auth.Plat is cast to EPlatform; only JzsJwIdea also copies the per-format tables,
            // and any other value returns after the IdeaEditor insert alone.
            if ((EPlatform)auth.Plat == EPlatform.JzsJwIdea)
            {
                // Each block below follows one pattern: select IdeaId plus the shared status
                // columns, a literal 0 for Tag in the ninth position, then format-specific
                // columns, and insert them into the matching editor table in the same order.
                var t3 = ReportTables.Android;
                var android = ReportTables.AndroidEditor;
                cmd = s.Select(s.IdeaId, t3.Pause, t3.Status, t3.UpdateTime, t3.ImageLibRelations, t3.AppLibRelations, t3.PhoneLibRelation, t3.NegativeReason, Column.ToValue((Value)0), t3.Appname, t3.PicImg, t3.AndroiddownloadUrl, t3.AndroiddetailUrl, t3.PackageName, t3.PackageVersion);
                // Format tables are joined on their Id column, not IdeaId, so Id is taken to hold
                // the idea id; ideas without an Android row contribute nothing here.
                cmd.InnerJoin(s, t3, new ColumnPair(s.IdeaId, t3.Id));
                if (datas.Length != 0) cmd.WhereBuilder = s.IdeaId == datas.Select(b => b.ToValue()).ToArray();
                // Adds this table's count to r. For example, if idea 5 has an Android row and idea
                // 9 only a Phone row, the totals become 2 + 1 + 1 = 4 by the end.
                r += android.InsertSelect(new SqlColumn[] { android.Id, android.Pause, android.Status, android.UpdateTime, android.ImageLibRelations, android.AppLibRelations, android.PhoneLibRelation, android.NegativeReason, android.Tag, android.Appname, android.PicImg, android.AndroiddownloadUrl, android.AndroiddetailUrl, android.PackageName, android.PackageVersion }, cmd).ExecuteNonQuery(GetDbIndex(auth));

                // The iOS copy carries only the download URL beyond the shared columns, unlike
                // Android, which also carries detail URL and package fields.
                var t4 = ReportTables.Ios;
                var ios = ReportTables.IosEditor;
                cmd = s.Select(s.IdeaId, t4.Pause, t4.Status, t4.UpdateTime, t4.ImageLibRelations, t4.AppLibRelations, t4.PhoneLibRelation, t4.NegativeReason, Column.ToValue((Value)0), t4.Appname, t4.PicImg, t4.IosdownloadUrl);
                cmd.InnerJoin(s, t4, new ColumnPair(s.IdeaId, t4.Id));
                if (datas.Length != 0) cmd.WhereBuilder = s.IdeaId == datas.Select(b => b.ToValue()).ToArray();
                r += ios.InsertSelect(new SqlColumn[] { ios.Id, ios.Pause, ios.Status, ios.UpdateTime, ios.ImageLibRelations, ios.AppLibRelations, ios.PhoneLibRelation, ios.NegativeReason, ios.Tag, ios.Appname, ios.PicImg, ios.IosdownloadUrl }, cmd).ExecuteNonQuery(GetDbIndex(auth));

                // The phone copy adds only TelPhone after the Tag literal.
                var t5 = ReportTables.Phone;
                var phone = ReportTables.PhoneEditor;
                cmd = s.Select(s.IdeaId, t5.Pause, t5.Status, t5.UpdateTime, t5.ImageLibRelations, t5.AppLibRelations, t5.PhoneLibRelation, t5.NegativeReason, Column.ToValue((Value)0),  t5.TelPhone);
                cmd.InnerJoin(s, t5, new ColumnPair(s.IdeaId, t5.Id));
                if (datas.Length != 0) cmd.WhereBuilder = s.IdeaId == datas.Select(b => b.ToValue()).ToArray();
                r += phone.InsertSelect(new SqlColumn[] { phone.Id, phone.Pause, phone.Status, phone.UpdateTime, phone.ImageLibRelations, phone.AppLibRelations, phone.PhoneLibRelation, phone.NegativeReason, phone.Tag, phone.TelPhone }, cmd).ExecuteNonQuery(GetDbIndex(auth));

                // Four text and URL pairs are copied; their select and insert lists must stay
                // aligned pair by pair.
                var t6 = ReportTables.Sublink;
                var sublink = ReportTables.SublinkEditor;
                cmd = s.Select(s.IdeaId, t6.Pause, t6.Status, t6.UpdateTime, t6.ImageLibRelations, t6.AppLibRelations, t6.PhoneLibRelation, t6.NegativeReason, Column.ToValue((Value)0), t6.SubpathText1, t6.SubpathUrl1, t6.SubpathText2, t6.SubpathUrl2, t6.SubpathText3, t6.SubpathUrl3, t6.SubpathText4, t6.SubpathUrl4);
                cmd.InnerJoin(s, t6, new ColumnPair(s.IdeaId, t6.Id));
                if (datas.Length != 0) cmd.WhereBuilder = s.IdeaId == datas.Select(b => b.ToValue()).ToArray();
                r += sublink.InsertSelect(new SqlColumn[] { sublink.Id, sublink.Pause, sublink.Status, sublink.UpdateTime, sublink.ImageLibRelations, sublink.AppLibRelations, sublink.PhoneLibRelation, sublink.NegativeReason, sublink.Tag, sublink.SubpathText1, sublink.SubpathUrl1, sublink.SubpathText2, sublink.SubpathUrl2, sublink.SubpathText3, sublink.SubpathUrl3, sublink.SubpathText4, sublink.SubpathUrl4 }, cmd).ExecuteNonQuery(GetDbIndex(auth));

                // Copies LogoImg into HighlightEditor; the local name heighlight is only this
                // method's variable for that table.
                var t7 = ReportTables.Highlight;
                var heighlight = ReportTables.HighlightEditor;
                cmd = s.Select(s.IdeaId, t7.Pause, t7.Status, t7.UpdateTime, t7.ImageLibRelations, t7.AppLibRelations, t7.PhoneLibRelation, t7.NegativeReason, Column.ToValue((Value)0), t7.LogoImg);
                cmd.InnerJoin(s, t7, new ColumnPair(s.IdeaId, t7.Id));
                if (datas.Length != 0) cmd.WhereBuilder = s.IdeaId == datas.Select(b => b.ToValue()).ToArray();
                r += heighlight.InsertSelect(new SqlColumn[] { heighlight.Id, heighlight.Pause, heighlight.Status, heighlight.UpdateTime, heighlight.ImageLibRelations, heighlight.AppLibRelations, heighlight.PhoneLibRelation, heighlight.NegativeReason, heighlight.Tag, heighlight.LogoImg }, cmd).ExecuteNonQuery(GetDbIndex(auth));

                // The literal 0 stays in the ninth slot here too, ahead of the seven SeniorCss
                // content columns, matching seniorCss.Tag.
                var t8 = ReportTables.SeniorCss;
                var seniorCss = ReportTables.SeniorCssEditor;
                cmd = s.Select(s.IdeaId, t8.Pause, t8.Status, t8.UpdateTime, t8.ImageLibRelations, t8.AppLibRelations, t8.PhoneLibRelation, t8.NegativeReason, Column.ToValue((Value)0),
                    t8.Title, t8.PicImg, t8.Desc1Text, t8.Desc2Text, t8.Desc3Text, t8.ShowUrl, t8.TargetUrl);
                cmd.InnerJoin(s, t8, new ColumnPair(s.IdeaId, t8.Id));
                if (datas.Length != 0) cmd.WhereBuilder = s.IdeaId == datas.Select(b => b.ToValue()).ToArray();
                r += seniorCss.InsertSelect(new SqlColumn[] { seniorCss.Id, seniorCss.Pause, seniorCss.Status, seniorCss.UpdateTime, seniorCss.ImageLibRelations, seniorCss.AppLibRelations, seniorCss.PhoneLibRelation, seniorCss.NegativeReason, seniorCss.Tag, seniorCss.Title, seniorCss.PicImg, seniorCss.Desc1Text, seniorCss.Desc2Text, seniorCss.Desc3Text, seniorCss.ShowUrl, seniorCss.TargetUrl }, cmd).ExecuteNonQuery(GetDbIndex(auth));

                // Locals such as SeniorHunter share their names with the ReportTables properties
                // they hold, but they are used only as that table's column source.
                var t9 = ReportTables.SeniorHunter;
                var SeniorHunter = ReportTables.SeniorHunterEditor;
                cmd = s.Select(s.IdeaId, t9.Pause, t9.Status, t9.UpdateTime, t9.ImageLibRelations, t9.AppLibRelations, t9.PhoneLibRelation, t9.NegativeReason, Column.ToValue((Value)0),
                    t9.Title, t9.DescText, t9.H11, t9.ShowUrl, t9.TargetUrl);
                cmd.InnerJoin(s, t9, new ColumnPair(s.IdeaId, t9.Id));
                if (datas.Length != 0) cmd.WhereBuilder = s.IdeaId == datas.Select(b => b.ToValue()).ToArray();
                r += SeniorHunter.InsertSelect(new SqlColumn[] { SeniorHunter.Id, SeniorHunter.Pause, SeniorHunter.Status, SeniorHunter.UpdateTime, SeniorHunter.ImageLibRelations, SeniorHunter.AppLibRelations, SeniorHunter.PhoneLibRelation, SeniorHunter.NegativeReason, SeniorHunter.Tag, SeniorHunter.Title, SeniorHunter.DescText, SeniorHunter.H11, SeniorHunter.ShowUrl, SeniorHunter.TargetUrl }, cmd).ExecuteNonQuery(GetDbIndex(auth));

                // Two tag groups of heading, text and URL follow the common title, description and
                // URL columns.
                var t10 = ReportTables.SeniorTagAbstract;
                var SeniorTagAbstract = ReportTables.SeniorTagAbstractEditor;
                cmd = s.Select(s.IdeaId, t10.Pause, t10.Status, t10.UpdateTime, t10.ImageLibRelations, t10.AppLibRelations, t10.PhoneLibRelation, t10.NegativeReason, Column.ToValue((Value)0),
                    t10.Title, t10.DescText, t10.ShowUrl, t10.TargetUrl,
                    t10.Tag1H1, t10.Text1, t10.TargetUrl1,
                    t10.Tag2H1, t10.Text2, t10.TargetUrl2);
                cmd.InnerJoin(s, t10, new ColumnPair(s.IdeaId, t10.Id));
                if (datas.Length != 0) cmd.WhereBuilder = s.IdeaId == datas.Select(b => b.ToValue()).ToArray();
                r += SeniorTagAbstract.InsertSelect(new SqlColumn[] { SeniorTagAbstract.Id, SeniorTagAbstract.Pause, SeniorTagAbstract.Status, SeniorTagAbstract.UpdateTime, SeniorTagAbstract.ImageLibRelations, SeniorTagAbstract.AppLibRelations, SeniorTagAbstract.PhoneLibRelation, SeniorTagAbstract.NegativeReason, SeniorTagAbstract.Tag, SeniorTagAbstract.Title, SeniorTagAbstract.DescText, SeniorTagAbstract.ShowUrl, SeniorTagAbstract.TargetUrl, SeniorTagAbstract.Tag1H1, SeniorTagAbstract.Text1, SeniorTagAbstract.TargetUrl1, SeniorTagAbstract.Tag2H1, SeniorTagAbstract.Text2, SeniorTagAbstract.TargetUrl2 }, cmd).ExecuteNonQuery(GetDbIndex(auth));

                // Three groups of heading, text and target follow the common columns, giving 22
                // columns on each side.
                var t11 = ReportTables.SeniorSubChain;
                var SeniorSubChain = ReportTables.SeniorSubChainEditor;
                cmd = s.Select(s.IdeaId, t11.Pause, t11.Status, t11.UpdateTime, t11.ImageLibRelations, t11.AppLibRelations, t11.PhoneLibRelation, t11.NegativeReason, Column.ToValue((Value)0),
                    t11.Title, t11.DescText, t11.ShowUrl, t11.TargetUrl,
                    t11.H11, t11.Text1, t11.Target1,
                    t11.H21, t11.Text2, t11.Target2,
                    t11.H31, t11.Text3, t11.Target3);
                cmd.InnerJoin(s, t11, new ColumnPair(s.IdeaId, t11.Id));
                if (datas.Length != 0) cmd.WhereBuilder = s.IdeaId == datas.Select(b => b.ToValue()).ToArray();
                r += SeniorSubChain.InsertSelect(new SqlColumn[] { SeniorSubChain.Id, SeniorSubChain.Pause, SeniorSubChain.Status, SeniorSubChain.UpdateTime, SeniorSubChain.ImageLibRelations, SeniorSubChain.AppLibRelations, SeniorSubChain.PhoneLibRelation, SeniorSubChain.NegativeReason, SeniorSubChain.Tag, SeniorSubChain.Title, SeniorSubChain.DescText, SeniorSubChain.ShowUrl, SeniorSubChain.TargetUrl, SeniorSubChain.H11, SeniorSubChain.Text1, SeniorSubChain.Target1, SeniorSubChain.H21, SeniorSubChain.Text2, SeniorSubChain.Target2, SeniorSubChain.H31, SeniorSubChain.Text3, SeniorSubChain.Target3 }, cmd).ExecuteNonQuery(GetDbIndex(auth));
            }
            // An exception from any ExecuteNonQuery call propagates, so r is returned only when
            // every statement has run.
            return r;
        }
    }
}
