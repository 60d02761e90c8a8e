using QuaveNor.Model;
using System;

namespace QuaveNor.Velsalix
{
    public class AdapterSearchwordReportFile : BasicAdapterFileVelsalix<SearchwordReportIndex>, CsvFile, MyEnumerable<SearchwordReport>
    {
        /// <summary>
        /// Not part of the row; stays 0 unless the caller assigns Device.
        /// </summary>
        int device;

        /// <summary>
        /// Nothing is parsed here; the base keeps the row and index for the property getters.
        /// </summary>
        public AdapterSearchwordReportFile(string[] values, SearchwordReportIndex index) : base(values, index)
        {
        }


        public int Device
        {
            get { return this.device; }
            set { this.device = value; }
        }

        public long PlanId
        {
            get
            {
                return ToLong(Index.PlanId);
            }
        }

        public string PlanName
        {
            get
            {
                return ToValueOriginal(Index.PlanName);
            }
        }

        public long GroupId
        {
            get
            {
                return ToLong(Index.GroupId);
            }
        }

        public string GroupName
        {
            get
            {
                return ToValueOriginal(Index.GroupName);
            }
        }

        public long SearchwordId
        {
            get
            {
                return ToLong(Index.KeywordId);
            }
        }

        public string Searchword
        {
            get
            {
                return ToValueOriginal(Index.Searchword);
            }
        }
        public DateTime Date
        {
            get
            {
                return ToDateTime(Index.Date);
            }
        }

        public int Display
        {
            get
            {
                return ToInt(Index.ImpressionCnt);
            }
        }

        public int Click
        {
            get
            {
                return ToInt(Index.ClickCnt);
            }
        }

        public double Cost
        {
            get
            {
                return ToDouble(Index.CostTotal);
            }
        }

        public double AvgRank
        {
            get
            {
                return ToDouble(Index.AvgPosition);
            }
        }

        public long IdeaId
        {
            get
            {
                return ToLong(Index.CreativeId);
            }
        }

        public long KeywordId
        {
            get
            {
                return ToLong(Index.KeywordId);
            }
        }

        public string Keyword
        {
            get
            {
                return ToValueOriginal(Index.Keyword);
            }
        }

        public string MatchType
        {
            get
            {
                // Read with TotValue, while the other text columns use ToValueOriginal.
                return TotValue(Index.MatchType);
            }
        }


        public SearchwordReport ToModel()
        {
            // Splits on single spaces, so two spaces in a row leave an empty piece in the array.
            string[] values = TotValue(Index.CreativeInfo)
                .Split(' ');
            string title = string.Empty;
            string desc = string.Empty;
            if (values != null)
            {
                // The first piece is the title; an empty column splits into one empty piece, which
                // gives an empty title.
                if (values.Length >= 1)
                {
                    title = values[0];
                }
                // With fewer than three pieces the description stays empty, e.g. "T D" gives title
                // "T" and desc "".
                if (values.Length >= 3)
                {
                    //多余空格拼合成1，2
                    for (int i = 1; i < values.Length - 1; i++)
                    {
                        // Pieces are appended with no separator, and the loop stops before the
                        // last piece; e.g. "A B C D" runs i = 1..2 and gives desc "BC".
                        desc += values[i];
                    }
                }
            }
            // Device comes from the setter, not the row; the joined description goes into
            // IdeaDesc1.
            return new SearchwordReport()
            {
                Device = this.Device,
                PlanId = this.PlanId,
                PlanName = this.PlanName,
                GroupId = this.GroupId,
                GroupName = this.GroupName,
                KeywordId = this.KeywordId,
                Keyword = this.Keyword,
                IdeaId = this.IdeaId,
                Searchword = this.Searchword,
                Date = this.Date,
                Display = this.Display,
                Click = this.Click,
                Cost = this.Cost,
                AvgRank = this.AvgRank,
                IdeaTitle = title,
                IdeaDesc1 = desc,
                MatchType = this.MatchType
            };
        }

    }


}
