/*
 * Adds a set of report metric columns to the partial TableReportStatis table, covering WeChat
 * login and payment, loan credit, game payment, video play, clicks, live components and order
 * counts. It also adds MDateInfo, a small holder for a device and two day ranges. Each column
 * lives in a private field declared here and is exposed through a property with a public getter
 * and a private setter, so only code inside TableReportStatis can assign it. MDateInfo's ToString
 * flattens its five numbers into one string joined by underscores.
 */
using System.Data.Common;

using QuaveNor.v3;
using QuaveNor.v3.Common;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class TableReportStatis : Table
    {
        // The fields behind the column properties of this piece (declared nowhere else).
        private Column dZH8yQPwpV, hB88IEI4wJ, R1T8ronjF4, VLE8aM1XE4, Gxp8U8BafV, NfV8pFBH63,
            hTB8F2IIwI, onO8tStn4P, fg08H2PWvr, lU98V9F2yF, AbF892HxuQ, xdM8R2AVvM,
            JkA8DvarGB, luX8wyXdb2, WJT8eAYqAY, Ien8PvLYyR, WkF82UOOQk, TPJ8lK65Xg,
            LY38iqx7qm, sVE8EJOm5K, zBc8q3u99E, snO8dwTl6l, wJw81t9U20, XUR8SPxA6V,
            nlt8mWHIjR, dvM8XMrUAH, orx851pOPQ, zEf8cU94wI, w9H84LvT8m, lng8fA0HBu,
            hv58xT9wQ2, rMU8zlFSm9, Qmk0KKnt4d, Xnj0NVOOp7, AoR0ZIj2N5;

        /// <summary>
        /// Unlike Group's readonly fields, these backing fields are plain, so any part of the
        /// partial class can assign a column after construction through these private setters.
        /// Until something assigns it, the getter returns the field's default value.
        /// </summary>
        public Column LoanCreditRatio
        {
            get { return dZH8yQPwpV; }
            private set { dZH8yQPwpV = value; }
        }
        public Column GamePayCost
        {
            get { return hB88IEI4wJ; }
            private set { hB88IEI4wJ = value; }
        }
        public Column GamePayCount
        {
            get { return R1T8ronjF4; }
            private set { R1T8ronjF4 = value; }
        }
        public Column WechatLoginCost
        {
            get { return VLE8aM1XE4; }
            private set { VLE8aM1XE4 = value; }
        }
        public Column AttributionWechatLogin30dCost
        {
            get { return Gxp8U8BafV; }
            private set { Gxp8U8BafV = value; }
        }
        /// <summary>
        /// Several metrics come in pairs: a plain column such as WechatFirstPayCount sits next to
        /// an Attribution...30d column. Each has its own field, so setting one never fills the
        /// other.
        /// </summary>
        public Column WechatFirstPayCount
        {
            get { return NfV8pFBH63; }
            private set { NfV8pFBH63 = value; }
        }
        public Column AttributionWechatFirstPay30dCount
        {
            get { return hTB8F2IIwI; }
            private set { hTB8F2IIwI = value; }
        }
        public Column WechatFirstPayCost
        {
            get { return onO8tStn4P; }
            private set { onO8tStn4P = value; }
        }
        public Column AttributionWechatFirstPay30dCost
        {
            get { return fg08H2PWvr; }
            private set { fg08H2PWvr = value; }
        }
        public Column WechatFirstPayRatio
        {
            get { return lU98V9F2yF; }
            private set { lU98V9F2yF = value; }
        }
        public Column AttributionWechatFirstPay30dRatio
        {
            get { return AbF892HxuQ; }
            private set { AbF892HxuQ = value; }
        }
        public Column WechatPayAmount
        {
            get { return xdM8R2AVvM; }
            private set { xdM8R2AVvM = value; }
        }
        public Column AttributionWechatPay30dAmount
        {
            get { return JkA8DvarGB; }
            private set { JkA8DvarGB = value; }
        }
        public Column AttributionWechatPay30dRoi
        {
            get { return luX8wyXdb2; }
            private set { luX8wyXdb2 = value; }
        }
        /// <summary>
        /// From here on the properties keep the same pattern: each getter and setter touches only
        /// its own field, with no checks or conversion.
        /// </summary>
        public Column PhoneEffective
        {
            get { return WJT8eAYqAY; }
            private set { WJT8eAYqAY = value; }
        }
        public Column ValidPlayCost
        {
            get { return Ien8PvLYyR; }
            private set { Ien8PvLYyR = value; }
        }
        public Column ValidPlayRatio
        {
            get { return WkF82UOOQk; }
            private set { WkF82UOOQk = value; }
        }
        public Column WifiPlayRatio
        {
            get { return TPJ8lK65Xg; }
            private set { TPJ8lK65Xg = value; }
        }
        public Column PlayOverRatio
        {
            get { return LY38iqx7qm; }
            private set { LY38iqx7qm = value; }
        }
        public Column AdvancedCreativeFormSubmit
        {
            get { return sVE8EJOm5K; }
            private set { sVE8EJOm5K = value; }
        }
        public Column CardShow
        {
            get { return zBc8q3u99E; }
            private set { zBc8q3u99E = value; }
        }
        public Column MessageAction
        {
            get { return snO8dwTl6l; }
            private set { snO8dwTl6l = value; }
        }
        public Column ClickLandingPage
        {
            get { return wJw81t9U20; }
            private set { wJw81t9U20 = value; }
        }
        public Column ClickShopwindow
        {
            get { return XUR8SPxA6V; }
            private set { XUR8SPxA6V = value; }
        }
        public Column ClickWebsite
        {
            get { return nlt8mWHIjR; }
            private set { nlt8mWHIjR = value; }
        }
        public Column ClickDownload
        {
            get { return dvM8XMrUAH; }
            private set { dvM8XMrUAH = value; }
        }
        public Column ClickCallDy
        {
            get { return orx851pOPQ; }
            private set { orx851pOPQ = value; }
        }
        public Column LiveComponentClickCount
        {
            get { return zEf8cU94wI; }
            private set { zEf8cU94wI = value; }
        }
        public Column LiveComponentClickCost
        {
            get { return w9H84LvT8m; }
            private set { w9H84LvT8m = value; }
        }
        public Column LiveComponentClickRate
        {
            get { return lng8fA0HBu; }
            private set { lng8fA0HBu = value; }
        }
        public Column ApprovalCount
        {
            get { return hv58xT9wQ2; }
            private set { hv58xT9wQ2 = value; }
        }
        public Column FirstRentalOrderCount
        {
            get { return rMU8zlFSm9; }
            private set { rMU8zlFSm9 = value; }
        }
        public Column CommuteFirstPayCount
        {
            get { return Qmk0KKnt4d; }
            private set { Qmk0KKnt4d = value; }
        }
        public Column FirstOrderCount
        {
            get { return Xnj0NVOOp7; }
            private set { Xnj0NVOOp7 = value; }
        }
        /// <summary>
        /// SubmitCertificationCount closes the column list. A new metric needs both a field added
        /// to the declaration list above and a property of this shape.
        /// </summary>
        public Column SubmitCertificationCount
        {
            get { return AoR0ZIj2N5; }
            private set { AoR0ZIj2N5 = value; }
        }
        /// <summary>
        /// MDateInfo is a plain mutable holder: all five values are public get/set ints with no
        /// range or order checks, so nothing stops DayStart from exceeding DayEnd.
        /// </summary>
        public class MDateInfo
        {
            public int Device { get; set; }
            public int DayStart { get; set; }
            public int DayEnd { get; set; }
            /// <summary>
            /// DayLastStart and DayLastEnd form a second day range alongside DayStart and DayEnd,
            /// and ToString puts this pair first.
            /// </summary>
            public int DayLastStart { get; set; }
            public int DayLastEnd { get; set; }

            public override string ToString()
            {
                // Joins the values in the order last range, current range, device, separated by
                // underscores. For example, DayLastStart=1, DayLastEnd=7, DayStart=8, DayEnd=14
                // and Device=2 give "1_7_8_14_2", and a fresh instance gives "0_0_0_0_0". An int's
                // text never contains an underscore, so the string always splits back into the
                // five numbers. A negative value just adds a minus sign, as in "-1_7_8_14_2".
                return this.DayLastStart.ToString() + "_" + this.DayLastEnd.ToString() + "_" + this.DayStart.ToString() + "_" + this.DayEnd.ToString() + "_" + this.Device.ToString();
            }

        }

    }
}
