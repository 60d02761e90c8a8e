namespace Prilarix.Data.V3.Huichuan
{
    using System.Runtime.CompilerServices;
    using Prilarix.Data.V3;

    public partial class TableReportConvertStatis : Prilarix.Data.V3.Table
    {
        /// <summary>
        /// KfConv3 through KfConv6 are count columns. The cost columns for the same numbers start
        /// at KfConv1Cost, further down. Every property in this class is typed as the shared
        /// Column, so the compiler will not stop a count column being passed where its cost column
        /// was meant. Keep each count next to its matching Cost name when adding or reordering
        /// members.
        /// </summary>
        public Prilarix.Data.V3.Column KfConv3
        {
            // NoInlining makes the JIT keep a real call for this getter instead of reading the
            // field straight into the caller. Every accessor in the class carries the same
            // attribute, so a new column should follow the same pattern for consistency.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The getter returns the stored Column reference as it is, with no copy and no
                // null check. Callers share one instance per table object, so anything a caller
                // changes on that Column is seen by every other user of this table.
                return rK9XG2ORgq;
            }
            // The setter is private, so only code inside this partial class, in any of its files,
            // can assign the column. Consumers can only read it. Changing the column set means
            // editing the class, not assigning from outside.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                rK9XG2ORgq = value;
            }
        }

        /// <summary>
        /// The number in the name is what pairs a count with its cost. KfConv4 belongs with
        /// KfConv4Cost.
        /// </summary>
        public Prilarix.Data.V3.Column KfConv4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return spVXicd7M7;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                spVXicd7M7 = value;
            }
        }

        public Prilarix.Data.V3.Column KfConv5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return oqrXAhIsAc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                oqrXAhIsAc = value;
            }
        }

        public Prilarix.Data.V3.Column KfConv6
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return RvMXKQc4LH;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                RvMXKQc4LH = value;
            }
        }

        /// <summary>
        /// Each Cost column lines up with a count column of the same stem: KfConv1Cost with a
        /// KfConv1 count, ClickWxCost with ClickWx, and so on. Renaming one side without the other
        /// breaks that pairing for anyone matching columns by name.
        /// </summary>
        public Prilarix.Data.V3.Column KfConv1Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return fFWXqxWwOj;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                fFWXqxWwOj = value;
            }
        }

        public Prilarix.Data.V3.Column KfConv2Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FArXjQAOZB;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                FArXjQAOZB = value;
            }
        }

        public Prilarix.Data.V3.Column KfConv3Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CEeXXFEyaK;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                CEeXXFEyaK = value;
            }
        }

        public Prilarix.Data.V3.Column KfConv4Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return qjtXuyAjMK;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                qjtXuyAjMK = value;
            }
        }

        public Prilarix.Data.V3.Column KfConv5Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return w44XMIrK0t;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                w44XMIrK0t = value;
            }
        }

        public Prilarix.Data.V3.Column KfConv6Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hdPXBPZlWJ;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                hdPXBPZlWJ = value;
            }
        }

        /// <summary>
        /// From ClickWx to Activity, the columns hold conversion counts, one per tracked action.
        /// Their cost-per-conversion partners are the block that starts at ClickWxCost.
        /// </summary>
        public Prilarix.Data.V3.Column ClickWx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pLOXTyP7PC;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                pLOXTyP7PC = value;
            }
        }

        public Prilarix.Data.V3.Column ClickBtnWx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return AEJXJ778Qy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                AEJXJ778Qy = value;
            }
        }

        public Prilarix.Data.V3.Column CopyWx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return pxSXlKs01g;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                pxSXlKs01g = value;
            }
        }

        public Prilarix.Data.V3.Column OpenWx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ddMX68GZLB;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                ddMX68GZLB = value;
            }
        }

        public Prilarix.Data.V3.Column ScanWx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Tl8XR7cowJ;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                Tl8XR7cowJ = value;
            }
        }

        /// <summary>
        /// Submit, Phone, Download, Register and Login are counts in the same list as the Wx
        /// actions. They are kept apart only by their names, not by their type.
        /// </summary>
        public Prilarix.Data.V3.Column Submit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return L9HXrc3AGH;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                L9HXrc3AGH = value;
            }
        }

        public Prilarix.Data.V3.Column Phone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return wHyXw6uhni;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                wHyXw6uhni = value;
            }
        }

        public Prilarix.Data.V3.Column Download
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MMKXncb5il;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                MMKXncb5il = value;
            }
        }

        public Prilarix.Data.V3.Column Register
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MTnXPVWDtV;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                MTnXPVWDtV = value;
            }
        }

        public Prilarix.Data.V3.Column Login
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CTpXdO9nyS;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                CTpXdO9nyS = value;
            }
        }

        public Prilarix.Data.V3.Column DialogueZx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GGuXCVvPqI;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                GGuXCVvPqI = value;
            }
        }

        /// <summary>
        /// Cart, Order and Payment are separate count columns. Nothing in this class adds one into
        /// another, so each stage stays independent.
        /// </summary>
        public Prilarix.Data.V3.Column Cart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MABXgp7eIG;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                MABXgp7eIG = value;
            }
        }

        public Prilarix.Data.V3.Column Order
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Gp6XF3X8N1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                Gp6XF3X8N1 = value;
            }
        }

        public Prilarix.Data.V3.Column Payment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return yjeXtnFUbJ;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                yjeXtnFUbJ = value;
            }
        }

        public Prilarix.Data.V3.Column Signup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return e8kXITC3Q9;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                e8kXITC3Q9 = value;
            }
        }

        public Prilarix.Data.V3.Column Activity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return t0MX8Hby3S;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                t0MX8Hby3S = value;
            }
        }

        /// <summary>
        /// TConv1 to TConv3 are a second numbered family, separate from KfConv. Their costs are
        /// TConv1Cost to TConv3Cost at the end of the class.
        /// </summary>
        public Prilarix.Data.V3.Column TConv1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hqKX3A6gux;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                hqKX3A6gux = value;
            }
        }

        public Prilarix.Data.V3.Column TConv2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ewxXDgJ9qL;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                ewxXDgJ9qL = value;
            }
        }

        public Prilarix.Data.V3.Column TConv3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return XMZXh9PxEj;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                XMZXh9PxEj = value;
            }
        }

        /// <summary>
        /// The cost block repeats the count list in the same order: ClickWx, ClickBtnWx, CopyWx,
        /// OpenWx, ScanWx, Submit, Phone, Download, Register, Login, DialogueZx, Cart, Order,
        /// Payment, Signup, Activity. Keeping both lists in step makes a missing partner easy to
        /// spot.
        /// </summary>
        public Prilarix.Data.V3.Column ClickWxCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return q3LXpkuPd8;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                q3LXpkuPd8 = value;
            }
        }

        public Prilarix.Data.V3.Column ClickBtnWxCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return wGZXvmLYor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                wGZXvmLYor = value;
            }
        }

        public Prilarix.Data.V3.Column CopyWxCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return a0uXcOK5MK;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                a0uXcOK5MK = value;
            }
        }

        public Prilarix.Data.V3.Column OpenWxCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hZbXkAM3KC;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                hZbXkAM3KC = value;
            }
        }

        public Prilarix.Data.V3.Column ScanWxCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return yW5X1ILRSF;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                yW5X1ILRSF = value;
            }
        }

        public Prilarix.Data.V3.Column SubmitCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Pj4XNADoqh;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                Pj4XNADoqh = value;
            }
        }

        public Prilarix.Data.V3.Column PhoneCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return qEoXbJf7yb;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                qEoXbJf7yb = value;
            }
        }

        public Prilarix.Data.V3.Column DownloadCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return V34X5XgnX2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                V34X5XgnX2 = value;
            }
        }

        public Prilarix.Data.V3.Column RegisterCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Jg7X9XBxTI;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                Jg7X9XBxTI = value;
            }
        }

        public Prilarix.Data.V3.Column LoginCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return ajUXShLUYb;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                ajUXShLUYb = value;
            }
        }

        public Prilarix.Data.V3.Column DialogueZxCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return mWsXZOMNnj;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                mWsXZOMNnj = value;
            }
        }

        public Prilarix.Data.V3.Column CartCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return n0ZXQAhWxO;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                n0ZXQAhWxO = value;
            }
        }

        public Prilarix.Data.V3.Column OrderCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return itIXa6aw9u;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                itIXa6aw9u = value;
            }
        }

        public Prilarix.Data.V3.Column PaymentCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BlYXUopSJ5;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                BlYXUopSJ5 = value;
            }
        }

        public Prilarix.Data.V3.Column SignupCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return IWKXLXUqJE;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                IWKXLXUqJE = value;
            }
        }

        public Prilarix.Data.V3.Column ActivityCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return MBOXotM9iA;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                MBOXotM9iA = value;
            }
        }

        /// <summary>
        /// TConv cost columns close the class, in the same 1 to 3 order as their counts. If a
        /// TConv4 count is added, it needs a TConv4Cost here as well.
        /// </summary>
        public Prilarix.Data.V3.Column TConv1Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return zKYX0H8Loo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                zKYX0H8Loo = value;
            }
        }

        public Prilarix.Data.V3.Column TConv2Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return eo4XY3rn3b;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                eo4XY3rn3b = value;
            }
        }

        public Prilarix.Data.V3.Column TConv3Cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return il5XVDQlYk;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                il5XVDQlYk = value;
            }
        }

    }
}
