/*
 * Holds one day's totals for the click chart. ClickReport sums clicks and display counts per day
 * across accounts into Click and Impression. It then sets Ctr to Click divided by Impression, or 0
 * when Impression is 0, before plotting.
 */
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report
{
    public class ClickReportModel
    {
        /// <summary>
        /// Day the totals belong to. ClickReport formats it as the X-axis label.
        /// </summary>
        private DateTime reportDate;

        private long impression;

        private long click;

        private double ctr;

        public DateTime ReportDate
        {
            get
            {
                return this.reportDate;
            }
            set
            {
                this.reportDate = value;
            }
        }

        public long Impression
        {
            get
            {
                return this.impression;
            }
            set
            {
                this.impression = value;
            }
        }

        public long Click
        {
            get
            {
                return this.click;
            }
            set
            {
                this.click = value;
            }
        }

        public double Ctr
        {
            get
            {
                return this.ctr;
            }
            set
            {
                this.ctr = value;
            }
        }

        public ClickReportModel()
        {
        }
    }
}
