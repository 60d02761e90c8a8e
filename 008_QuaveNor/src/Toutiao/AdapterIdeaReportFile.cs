using System;
using QuaveNor.Model;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Implementing IModel&lt;IdeaTtReport&gt; lets callers treat this adapter as a producer of
    /// that model. The generic argument of the base class fixes the type of the column map that
    /// Index exposes.
    /// </summary>
    public class AdapterIdeaReportFile : BasicAdapterFileToutiao<IdeaTtReportIndex>, IModel<IdeaTtReport>
    {
        /// <summary>
        /// Both arguments go to the base unchanged, and nothing is parsed here. A field is
        /// converted only when its property is read, so constructing an adapter over a bad row does
        /// not touch that row's contents.
        /// </summary>
        public AdapterIdeaReportFile(string[] values, IdeaTtReportIndex index) : base(values, index)
        {
        }
        
        /// <summary>
        /// This is the only plain auto-property in the class, so it holds state rather than reading
        /// the row. Its value is whatever the caller last assigned, or 0 if nothing was assigned.
        /// </summary>
        public int Device { get; set; }
        
        /// <summary>
        /// These are expression-bodied properties, so nothing is cached. Every read looks up the
        /// column through Index and converts the string again. The three identifiers use long,
        /// while most metrics below use int.
        /// </summary>
        public long PlanId => ToLong(Index.PlanId);
        public long GroupId => ToLong(Index.GroupId);
        public long IdeaId => ToLong(Index.IdeaId);
        /// <summary>
        /// The date text is converted by the inherited ToDateTime on each read, so the accepted
        /// format is decided by that helper and not here.
        /// </summary>
        public DateTime Date => ToDateTime(Index.Date);
        public int Display => ToInt(Index.Show);
        public int Click => ToInt(Index.Click);
        /// <summary>
        /// Cost is the only metric read as double, so fractional amounts survive the conversion.
        /// The other counters are converted to int.
        /// </summary>
        public double Cost => ToDouble(Index.Cost);
        public int Show => ToInt(Index.Show);
        public int Ctr => ToInt(Index.Ctr);
        public int Conv => ToInt(Index.Conv);
        public int DeepConv => ToInt(Index.DeepConv);
        public int DownloadStart => ToInt(Index.DownloadStart);
        public int DownloadFinish => ToInt(Index.DownloadFinish);
        public int ClickInstall => ToInt(Index.ClickInstall);
        public int InstallFinish => ToInt(Index.InstallFinish);
        public int Active => ToInt(Index.Active);
        public int Register => ToInt(Index.Register);
        public int NextDayOpen => ToInt(Index.NextDayOpen);
        public int GameAddiction => ToInt(Index.GameAddiction);
        public int PayCount => ToInt(Index.PayCount);
        public int LoanCompletion => ToInt(Index.LoanCompletion);
        public int PreLoanCredit => ToInt(Index.PreLoanCredit);
        public int LoanCredit => ToInt(Index.LoanCredit);
        public int InAppUv => ToInt(Index.InAppUv);
        public int InAppDetailUv => ToInt(Index.InAppDetailUv);
        public int InAppCart => ToInt(Index.InAppCart);
        public int InAppPay => ToInt(Index.InAppPay);
        public int InAppOrder => ToInt(Index.InAppOrder);
        public int Phone => ToInt(Index.Phone);
        public int Form => ToInt(Index.Form);
        public int MapSearch => ToInt(Index.MapSearch);
        public int Button => ToInt(Index.Button);
        public int View => ToInt(Index.View);
        public int Download => ToInt(Index.Download);
        public int Qq => ToInt(Index.Qq);
        public int Lottery => ToInt(Index.Lottery);
        public int Vote => ToInt(Index.Vote);
        public int Message => ToInt(Index.Message);
        public int Redirect => ToInt(Index.Redirect);
        public int Shopping => ToInt(Index.Shopping);
        public int Consult => ToInt(Index.Consult);
        public int Wechat => ToInt(Index.Wechat);
        public int PhoneConfirm => ToInt(Index.PhoneConfirm);
        public int PhoneConnect => ToInt(Index.PhoneConnect);
        public int ConsultEffective => ToInt(Index.ConsultEffective);
        public int Coupon => ToInt(Index.Coupon);
        public int CouponSinglePage => ToInt(Index.CouponSinglePage);
        public int TotalPlay => ToInt(Index.TotalPlay);
        public int ValidPlay => ToInt(Index.ValidPlay);
        public int Play25FeedBreak => ToInt(Index.Play25FeedBreak);
        public int Play50FeedBreak => ToInt(Index.Play50FeedBreak);
        public int Play75FeedBreak => ToInt(Index.Play75FeedBreak);
        public int Play100FeedBreak => ToInt(Index.Play100FeedBreak);
        public int AveragePlayTimePerPlay => ToInt(Index.AveragePlayTimePerPlay);
        public int WifiPlay => ToInt(Index.WifiPlay);
        public int PlayDurationSum => ToInt(Index.PlayDurationSum);
        public int AdvancedCreativePhoneClick => ToInt(Index.AdvancedCreativePhoneClick);
        public int AdvancedCreativeCounselClick => ToInt(Index.AdvancedCreativeCounselClick);
        public int AdvancedCreativeFormClick => ToInt(Index.AdvancedCreativeFormClick);
        public int AdvancedCreativeCouponAddition => ToInt(Index.AdvancedCreativeCouponAddition);
        public int Share => ToInt(Index.Share);
        public int Comment => ToInt(Index.Comment);
        public int Like => ToInt(Index.Like);
        public int Follow => ToInt(Index.Follow);
        public int HomeVisited => ToInt(Index.HomeVisited);
        public int IesChallengeClick => ToInt(Index.IesChallengeClick);
        public int IesMusicClick => ToInt(Index.IesMusicClick);
        public int LocationClick => ToInt(Index.LocationClick);

        /// <summary>
        /// Each property is read once here, so each mapped column is converted once per call.
        /// Calling ToModel twice converts the row again and returns two separate objects. To add a
        /// metric, define a column in the index type, add a property above, and add an assignment
        /// in this initializer; a property left out of the initializer never reaches the model.
        /// </summary>
        public IdeaTtReport ToModel()
        {
            // Any model member that is not assigned in this initializer keeps its default value
            // from IdeaTtReport. Device is copied from the settable property, so it must already
            // be set at this point.
            return new IdeaTtReport
            {
                Device = Device,
                PlanId = PlanId,
                GroupId = GroupId,
                IdeaId = IdeaId,
                Date = Date,
                Display = Display,
                Click = Click,
                Cost = Cost,
                Conv = Conv,
                DeepConv = DeepConv,
                DownloadStart = DownloadStart,
                DownloadFinish = DownloadFinish,
                ClickInstall = ClickInstall,
                InstallFinish = InstallFinish,
                Active = Active,
                Register = Register,
                NextDayOpen = NextDayOpen,
                GameAddiction = GameAddiction,
                PayCount = PayCount,
                LoanCompletion = LoanCompletion,
                PreLoanCredit = PreLoanCredit,
                LoanCredit = LoanCredit,
                InAppUv = InAppUv,
                InAppDetailUv = InAppDetailUv,
                InAppCart = InAppCart,
                InAppPay = InAppPay,
                InAppOrder = InAppOrder,
                Phone = Phone,
                Form = Form,
                MapSearch = MapSearch,
                Button = Button,
                View = View,
                Download = Download,
                Qq = Qq,
                Lottery = Lottery,
                Vote = Vote,
                Message = Message,
                Redirect = Redirect,
                Shopping = Shopping,
                Consult = Consult,
                Wechat = Wechat,
                PhoneConfirm = PhoneConfirm,
                PhoneConnect = PhoneConnect,
                ConsultEffective = ConsultEffective,
                Coupon = Coupon,
                CouponSinglePage = CouponSinglePage,
                TotalPlay = TotalPlay,
                ValidPlay = ValidPlay,
                Play25FeedBreak = Play25FeedBreak,
                Play50FeedBreak = Play50FeedBreak,
                Play75FeedBreak = Play75FeedBreak,
                Play100FeedBreak = Play100FeedBreak,
                AveragePlayTimePerPlay = AveragePlayTimePerPlay,
                WifiPlay = WifiPlay,
                PlayDurationSum = PlayDurationSum,
                AdvancedCreativePhoneClick = AdvancedCreativePhoneClick,
                AdvancedCreativeCounselClick = AdvancedCreativeCounselClick,
                AdvancedCreativeFormClick = AdvancedCreativeFormClick,
                AdvancedCreativeCouponAddition = AdvancedCreativeCouponAddition,
                Share = Share,
                Comment = Comment,
                Like = Like,
                Follow = Follow,
                HomeVisited = HomeVisited,
                IesChallengeClick = IesChallengeClick,
                IesMusicClick = IesMusicClick,
                LocationClick = LocationClick
            };
        }
    }
}
