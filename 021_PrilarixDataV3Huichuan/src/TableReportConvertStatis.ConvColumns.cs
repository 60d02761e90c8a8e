/*
 * Gives the table class, which derives from Prilarix.Data.V3.Table, forty-eight Column properties,
 * each backed by one field numbered column120 through column167 in the same order as the
 * properties are declared. Any code can read the properties, but only members of the class can
 * assign them because every setter is private. Every getter and setter is marked NoInlining, so
 * each read or write stays a separate method call. The accessors do nothing except read or write
 * their field, and no accessor depends on another or must be called in any order.
 */
namespace Prilarix.Data.V3.Huichuan
{
    using System.Runtime.CompilerServices;
    using Prilarix.Data.V3;

    public partial class TableReportConvertStatis : Prilarix.Data.V3.Table
    {
        /// <summary>
        /// KfConv3 starts the run at column120, and each later property takes the next field
        /// number. A property's field therefore equals 120 plus its zero-based position in this
        /// file: for example, KfConv6 is at position 3, so it uses column123.
        /// </summary>
        public Prilarix.Data.V3.Column KfConv3
        {
            // NoInlining tells the JIT to keep this getter as its own method. Each read is then a
            // real call and shows up as its own frame in stack traces and profilers.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the field exactly as stored, with no check. Callers see whatever the
                // last private assignment put there.
                return column120;
            }
            // Because the setter is private, code outside this class can read KfConv3 but cannot
            // replace the column it refers to.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                // Assigns with no validation and no notification, so a second assignment simply
                // overwrites the first.
                column120 = value;
            }
        }

        /// <summary>
        /// KfConv4 uses column121, one above KfConv3. Each accessor names its field directly, so
        /// reordering or inserting properties would not change which field any existing property
        /// uses.
        /// </summary>
        public Prilarix.Data.V3.Column KfConv4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column121;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column121 = value;
            }
        }

        /// <summary>
        /// KfConv5 reads and writes column122.
        /// </summary>
        public Prilarix.Data.V3.Column KfConv5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column122;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column122 = value;
            }
        }

        /// <summary>
        /// KfConv6 uses column123 and is the last unsuffixed KfConv property here. The numbering
        /// then continues straight into the Cost properties.
        /// </summary>
        public Prilarix.Data.V3.Column KfConv6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column123;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column123 = value;
            }
        }

        /// <summary>
        /// The KfConv Cost properties start here at column124. As a result, KfConv3Cost (column126)
        /// sits six fields above KfConv3 (column120), and the same gap of six holds for KfConv4,
        /// KfConv5 and KfConv6 and their Cost partners.
        /// </summary>
        public Prilarix.Data.V3.Column KfConv1Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column124;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column124 = value;
            }
        }

        /// <summary>
        /// KfConv2Cost uses column125, between KfConv1Cost and KfConv3Cost.
        /// </summary>
        public Prilarix.Data.V3.Column KfConv2Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column125;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column125 = value;
            }
        }

        /// <summary>
        /// KfConv3Cost uses column126, which is 120 + 6 and pairs it with KfConv3.
        /// </summary>
        public Prilarix.Data.V3.Column KfConv3Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column126;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column126 = value;
            }
        }

        public Prilarix.Data.V3.Column KfConv4Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column127;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column127 = value;
            }
        }

        /// <summary>
        /// KfConv5Cost uses column128, which is 122 + 6, matching KfConv5.
        /// </summary>
        public Prilarix.Data.V3.Column KfConv5Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column128;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column128 = value;
            }
        }

        /// <summary>
        /// KfConv6Cost uses column129 and ends the KfConv group. Writing it has no effect on
        /// KfConv6, which has its own field, column123.
        /// </summary>
        public Prilarix.Data.V3.Column KfConv6Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column129;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column129 = value;
            }
        }

        /// <summary>
        /// ClickWx starts a block of nineteen properties, column130 through column148, that ends at
        /// TConv3. Their Cost properties follow in the same order at column149 through column167,
        /// so each pair is 19 apart: for example, ClickWx at 130 pairs with ClickWxCost at 130 + 19
        /// = 149.
        /// </summary>
        public Prilarix.Data.V3.Column ClickWx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column130;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column130 = value;
            }
        }

        /// <summary>
        /// ClickBtnWx uses column131, and its Cost partner ClickBtnWxCost uses 131 + 19 = 150.
        /// </summary>
        public Prilarix.Data.V3.Column ClickBtnWx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column131;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column131 = value;
            }
        }

        /// <summary>
        /// CopyWx uses column132, and CopyWxCost uses 151.
        /// </summary>
        public Prilarix.Data.V3.Column CopyWx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column132;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column132 = value;
            }
        }

        public Prilarix.Data.V3.Column OpenWx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column133;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column133 = value;
            }
        }

        /// <summary>
        /// ScanWx uses column134, and ScanWxCost uses 153.
        /// </summary>
        public Prilarix.Data.V3.Column ScanWx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column134;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column134 = value;
            }
        }

        /// <summary>
        /// Submit uses column135. Its Cost partner uses column154, which is 135 + 19.
        /// </summary>
        public Prilarix.Data.V3.Column Submit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column135;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                // Writing Submit never changes SubmitCost, because the two use separate fields,
                // column135 and column154.
                column135 = value;
            }
        }

        public Prilarix.Data.V3.Column Phone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column136;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column136 = value;
            }
        }

        public Prilarix.Data.V3.Column Download
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column137;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column137 = value;
            }
        }

        /// <summary>
        /// Register uses column138, and RegisterCost uses 157.
        /// </summary>
        public Prilarix.Data.V3.Column Register
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column138;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column138 = value;
            }
        }

        public Prilarix.Data.V3.Column Login
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column139;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column139 = value;
            }
        }

        /// <summary>
        /// DialogueZx uses column140, and DialogueZxCost uses 159.
        /// </summary>
        public Prilarix.Data.V3.Column DialogueZx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column140;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column140 = value;
            }
        }

        public Prilarix.Data.V3.Column Cart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column141;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column141 = value;
            }
        }

        /// <summary>
        /// Order uses column142, and OrderCost uses 161.
        /// </summary>
        public Prilarix.Data.V3.Column Order
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column142;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column142 = value;
            }
        }

        public Prilarix.Data.V3.Column Payment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column143;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column143 = value;
            }
        }

        public Prilarix.Data.V3.Column Signup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column144;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column144 = value;
            }
        }

        /// <summary>
        /// Activity uses column145 and is the last of the sixteen unsuffixed properties before the
        /// three TConv properties. ActivityCost uses 164.
        /// </summary>
        public Prilarix.Data.V3.Column Activity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column145;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column145 = value;
            }
        }

        /// <summary>
        /// TConv1 uses column146. It is still in the nineteen-property block, so TConv1Cost uses
        /// 146 + 19 = 165.
        /// </summary>
        public Prilarix.Data.V3.Column TConv1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column146;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column146 = value;
            }
        }

        public Prilarix.Data.V3.Column TConv2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column147;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column147 = value;
            }
        }

        /// <summary>
        /// TConv3 uses column148 and closes the unsuffixed block. The very next field, column149,
        /// belongs to ClickWxCost.
        /// </summary>
        public Prilarix.Data.V3.Column TConv3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column148;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column148 = value;
            }
        }

        /// <summary>
        /// ClickWxCost uses column149 and opens the Cost block, which repeats the order of ClickWx
        /// through TConv3.
        /// </summary>
        public Prilarix.Data.V3.Column ClickWxCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column149;
            }
            // Like every setter in this file, this one is private and NoInlining, so even
            // assignments made inside the class go through a real call.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column149 = value;
            }
        }

        public Prilarix.Data.V3.Column ClickBtnWxCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column150;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column150 = value;
            }
        }

        public Prilarix.Data.V3.Column CopyWxCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column151;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column151 = value;
            }
        }

        public Prilarix.Data.V3.Column OpenWxCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column152;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column152 = value;
            }
        }

        public Prilarix.Data.V3.Column ScanWxCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column153;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column153 = value;
            }
        }

        /// <summary>
        /// SubmitCost uses column154, which is Submit's column135 plus 19.
        /// </summary>
        public Prilarix.Data.V3.Column SubmitCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column154;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column154 = value;
            }
        }

        public Prilarix.Data.V3.Column PhoneCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column155;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column155 = value;
            }
        }

        public Prilarix.Data.V3.Column DownloadCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column156;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column156 = value;
            }
        }

        /// <summary>
        /// RegisterCost uses column157, which is Register's column138 plus 19.
        /// </summary>
        public Prilarix.Data.V3.Column RegisterCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column157;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column157 = value;
            }
        }

        public Prilarix.Data.V3.Column LoginCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column158;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column158 = value;
            }
        }

        /// <summary>
        /// DialogueZxCost uses column159, which is DialogueZx's column140 plus 19.
        /// </summary>
        public Prilarix.Data.V3.Column DialogueZxCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column159;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column159 = value;
            }
        }

        public Prilarix.Data.V3.Column CartCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column160;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column160 = value;
            }
        }

        /// <summary>
        /// OrderCost uses column161, which is Order's column142 plus 19.
        /// </summary>
        public Prilarix.Data.V3.Column OrderCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column161;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column161 = value;
            }
        }

        public Prilarix.Data.V3.Column PaymentCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column162;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column162 = value;
            }
        }

        public Prilarix.Data.V3.Column SignupCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column163;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column163 = value;
            }
        }

        /// <summary>
        /// ActivityCost uses column164, which is Activity's column145 plus 19, and is the last Cost
        /// property for the sixteen unsuffixed ones.
        /// </summary>
        public Prilarix.Data.V3.Column ActivityCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column164;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column164 = value;
            }
        }

        /// <summary>
        /// TConv1Cost uses column165, which is TConv1's column146 plus 19.
        /// </summary>
        public Prilarix.Data.V3.Column TConv1Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column165;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column165 = value;
            }
        }

        /// <summary>
        /// TConv2Cost uses column166, which is TConv2's column147 plus 19.
        /// </summary>
        public Prilarix.Data.V3.Column TConv2Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return column166;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column166 = value;
            }
        }

        /// <summary>
        /// TConv3Cost uses column167, the highest field number in this file. Any further property
        /// added here would need a field outside column120 through column167.
        /// </summary>
        public Prilarix.Data.V3.Column TConv3Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Like every getter here, this one returns the field without a check or
                // conversion.
                return column167;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                column167 = value;
            }
        }

    }
}
