/*
 * Models a weekly schedule as a 7 by 24 grid of days by hours, where 1 marks a selected hour and 0
 * an unselected one, and converts it between several forms: an int[,] array, a 168-digit string, a
 * list of per-day PlanSchedule records and per-day lists of selected hour numbers. MScheduleRange
 * holds the grid as MScheduleValue cells, which raise PropertyChanged whenever Value is set, and
 * works out the next start time the grid allows between a start and an end date. Photo reads an
 * image file fully into memory and records its name, a width x height string and a hash from
 * MyMD5.GetFileMD5. PhotoCollection fills an observable list with the jpg, jpeg and png files of a
 * directory and logs any file that fails to load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using System.IO;
using QuaveNor.Model;
using System.Text;
using Prilarix.Common;

namespace Prilarix.KuaiShou.Model
{
    /// <summary>
    /// Apart from the parameterless GetScheduleRange, which reads ScheduleArry, the conversion
    /// methods use only their arguments. Row i is a weekday with Monday as 0, the mapping
    /// GetCanDate uses, and column j is the hour 0 to 23.
    /// </summary>
    public class MBidRunWayRange
    {
        private int _ScheduleInterval;
        private DateTime _StartDate;
        private DateTime _EndDate;
        /// <summary>
        /// Must be set to an array of at least 7 by 24 before GetScheduleRange() is called, or that
        /// call throws.
        /// </summary>
        private int[,] _ScheduleArry;
        private List<List<int>> _ScheduleList;

        public int ScheduleInterval { get => _ScheduleInterval; set => _ScheduleInterval = value; }
        public DateTime StartDate { get => _StartDate; set => _StartDate = value; }
        public DateTime EndDate { get => _EndDate; set => _EndDate = value; }
        public int[,] ScheduleArry { get => _ScheduleArry; set => _ScheduleArry = value; }
        public List<List<int>> ScheduleList { get => _ScheduleList; set => _ScheduleList = value; }

        /// <summary>
        /// Writes into the cells the new MScheduleRange constructor already created, so each
        /// assignment raises PropertyChanged on that cell.
        /// </summary>
        public MScheduleRange GetScheduleRange()
        {
            MScheduleRange scheRange = new MScheduleRange();

            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    scheRange.ScheduleValue[i, j].Value = this.ScheduleArry[i, j];
                }
            }
            return scheRange;
        }
        /// <summary>
        /// Works the same as the parameterless overload, but reads the passed array, which must be
        /// at least 7 by 24.
        /// </summary>
        public MScheduleRange GetScheduleRange(int[,] _sche)
        {
            MScheduleRange scheRange = new MScheduleRange();

            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    scheRange.ScheduleValue[i, j].Value = _sche[i, j];
                }
            }
            return scheRange;
        }
        /// <summary>
        /// A null range gives all ones, the same grid a new MScheduleRange starts with: every hour
        /// of every day selected.
        /// </summary>
        public int[,] GetScheduleArry(MScheduleRange ScheduleRange)
        {
            int[,] scheduleArry = new int[7, 24];

            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    if (ScheduleRange != null)
                        scheduleArry[i, j] = ScheduleRange.ScheduleValue[i, j].Value;
                    else
                        scheduleArry[i, j] = 1;
                }
            }

            return scheduleArry;
        }
        /// <summary>
        /// Flattens the grid day first, then hour, so position k holds day k / 24 and hour k % 24;
        /// Tuesday 09:00, for example, is at 1 * 24 + 9 = 33. That mapping, which
        /// GetScheduleModel(string) relies on, holds only while every value is a single digit.
        /// </summary>
        public String GetScheduleString(MScheduleRange ScheduleRange)
        {
            StringBuilder scheduleString = new StringBuilder();

            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    if (ScheduleRange != null)
                        scheduleString.Append(ScheduleRange.ScheduleValue[i, j].Value);
                    else
                        scheduleString.Append(1);
                }
            }
            return scheduleString.ToString();
        }
        /// <summary>
        /// Emits one record per row, in order, with Week running from 1 for row 0 to 7 for row 6; a
        /// null range gives every hour as 1.
        /// </summary>
        public List<PlanSchedule> GetScheduleModel(MScheduleRange ScheduleRange)
        {
            List<PlanSchedule> _planSchedules = new List<PlanSchedule>();
            for (int i = 0; i < 7; i++)
            {
                PlanSchedule model = new PlanSchedule();
                model.Week = i + 1;
                model.Hour = new int[24];
                for (int j = 0; j < 24; j++)
                {
                    if (ScheduleRange != null)
                        model.Hour[j] = ScheduleRange.ScheduleValue[i, j].Value;
                    else
                        model.Hour[j] = 1;
                }
                _planSchedules.Add(model);
            }
            return _planSchedules;
        }
        /// <summary>
        /// Reads a string in the GetScheduleString layout, and each character goes through
        /// MyConvert.ToInt with 0 as its second argument. Null or empty input gives all ones; a
        /// non-empty string shorter than 168 characters makes Substring throw
        /// ArgumentOutOfRangeException, which is not caught here.
        /// </summary>
        public List<PlanSchedule> GetScheduleModel(string aScheduleStr)
        {
            List<PlanSchedule> _planSchedules = new List<PlanSchedule>();
            for (int i = 0; i < 7; i++)
            {
                PlanSchedule model = new PlanSchedule();
                model.Week = i + 1;
                model.Hour = new int[24];
                // j walks the absolute positions of day i, from i * 24 to i * 24 + 23, and j - i *
                // 24 maps each position back to its hour within that day.
                for (int j = 0 + i * 24; j < 24 + i * 24; j++)
                {
                    if (string.IsNullOrEmpty(aScheduleStr))
                        model.Hour[j - i * 24] = 1;
                    else
                        model.Hour[j - i * 24] = MyConvert.ToInt(aScheduleStr.Substring(j, 1), 0);
                }
                _planSchedules.Add(model);
            }
            return _planSchedules;
        }
        /// <summary>
        /// Returns the hour numbers whose cell is exactly 1; a day with only 8 and 9 set gives [8,
        /// 9]. A day with nothing selected still adds an empty list, so the outer list always has 7
        /// entries, and a null range gives 0 to 23 for every day.
        /// </summary>
        public List<List<int>> GetScheduleList(MScheduleRange ScheduleRange)
        {
            List<List<int>> ScheduleList = new List<List<int>>();

            for (int i = 0; i < 7; i++)
            {
                List<int> arry = new List<int>();
                for (int j = 0; j < 24; j++)
                {
                    if (ScheduleRange != null)
                    {
                        if (ScheduleRange.ScheduleValue[i, j].Value == 1)
                            arry.Add(j);
                    }
                    else
                        arry.Add(j);
                }
                ScheduleList.Add(arry);
            }
            return ScheduleList;
        }
    }
    public class MScheduleRange
    {
        private MScheduleValue[,] _ScheduleValue;

        /// <summary>
        /// Fills every cell at once, so ScheduleValue never holds null entries after construction.
        /// </summary>
        public MScheduleRange()
        {
            this._ScheduleValue = new MScheduleValue[7, 24];
            this.SetscheduleRangeSelected(true);
        }
        /// <summary>
        /// Puts in new MScheduleValue objects rather than setting Value on the old ones, so
        /// handlers attached to the old cells get no notice; bound views must re-read
        /// ScheduleValue.
        /// </summary>
        public void SetscheduleRangeSelected(bool value)
        {
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    this._ScheduleValue[i, j] = new MScheduleValue
                    {
                        Value = value ? 1 : 0
                    };
                }
            }
        }
        /// <summary>
        /// With isWeekend true, rows 5 and 6 (Saturday and Sunday) are selected; with false, rows 0
        /// to 4 are. Every other row is cleared, and each cell is replaced with a new object.
        /// </summary>
        public void SetscheduleRangeByDef(bool isWeekend)
        {
            for (int i = 0; i < 7; i++)
            {
                int selectValue = 0;

                if (isWeekend)
                {
                    if (i > 4)
                        selectValue = 1;
                }
                else
                {
                    if (i < 5)
                        selectValue = 1;
                }

                for (int j = 0; j < 24; j++)
                {
                    this._ScheduleValue[i, j] = new MScheduleValue
                    {
                        Value = selectValue
                    };
                }
            }
        }
        /// <summary>
        /// Week 1 to 7 maps to row Week - 1, and days missing from models keep their current cells.
        /// A Week outside 1 to 7 or an Hour array longer than 24 throws IndexOutOfRangeException.
        /// </summary>
        public void SetscheduleRangeByModel(List<PlanSchedule> models)
        {
            foreach (PlanSchedule plan in models)
            {
                for (int j = 0; j < plan.Hour.Length; j++)
                {
                    this._ScheduleValue[plan.Week - 1, j] = new MScheduleValue
                    {
                        Value = plan.Hour[j]
                    };
                }
            }
        }
        public MScheduleValue[,] ScheduleValue { get => _ScheduleValue; set => _ScheduleValue = value; }

        /// <summary>
        /// Tests for exactly 1, so a grid with any other value, including a mix of selected and
        /// unselected hours, returns false here and in IsUnSelectedAll.
        /// </summary>
        public bool IsSelectedAll()
        {
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    if (_ScheduleValue[i, j].Value != 1)
                        return false;
                }
            }
            return true;
        }
        public bool IsUnSelectedAll()
        {
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    if (_ScheduleValue[i, j].Value != 0)
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Begins at the current time cut to the whole minute and moved forward by intervalue
        /// minutes, pulls that up to StartDate where the checks below call for it, then asks
        /// GetCanDate for a selected slot. Any exception, including one from the MyTools helpers,
        /// returns null.
        /// </summary>
        public DateTime? GetBeginTime(DateTime StartDate, DateTime EndDate, int intervalue)
        {

            try
            {
                DateTime nowDate = DateTime.Now;
                nowDate = nowDate.AddSeconds(-nowDate.Second);
                nowDate = nowDate.AddMilliseconds(-nowDate.Millisecond);
                nowDate = nowDate.AddMinutes(intervalue);

                // StartDate can replace the computed time only when EndDate does not fall on the
                // same day as MyTools.EndDateTime; the check at the end uses the same condition.
                if (Prilarix.HuiChuan.Common.MyTools.GetDateTimeDaysDiff(EndDate, Prilarix.HuiChuan.Common.MyTools.EndDateTime) != 0)
                {
                    if (Prilarix.HuiChuan.Common.MyTools.GetDateTimeMinutesDiff(nowDate, StartDate) < 0)
                    {
                        nowDate = StartDate;
                    }
                }

                if (Prilarix.HuiChuan.Common.MyTools.GetDateTimeDaysDiff(nowDate, EndDate) > 0)
                {
                    return null;
                }

                DateTime returnDate = DateTime.Now;
                bool found = false;
                // GetCanDate scans only from the given day through Sunday, so after each failed
                // call the search jumps to midnight of the next day. For example, a Sunday start
                // with nothing selected in row 6 fails, moves to Monday 00:00 and then scans all
                // seven rows. There are at most seven tries, and with an empty grid all of them
                // fail.
                for (int i = 0; i <= 6; i++)
                {
                    if (GetCanDate(nowDate, intervalue, out returnDate))
                    {
                        nowDate = returnDate;
                        found = true;
                        break;
                    }
                    else
                    {
                        nowDate = new DateTime(nowDate.Year, nowDate.Month, nowDate.Day);
                        nowDate = nowDate.AddDays(1);
                    }

                }
                if (!found)
                {
                    return null;
                }

                // A StartDate at or after the found slot replaces it, even if StartDate itself is
                // not a selected hour.
                if (StartDate >= nowDate && Prilarix.HuiChuan.Common.MyTools.GetDateTimeDaysDiff(EndDate, Prilarix.HuiChuan.Common.MyTools.EndDateTime) != 0)
                {
                    nowDate = StartDate;
                }
                else if (EndDate < nowDate)
                {
                    return null;
                }

                return nowDate;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Looks for a time in the first selected hour, scanning day rows in order and then hours,
        /// that meets one of three tests: with intervalue at or below zero, the slot start when
        /// MyTools reports no hour difference from nowDate; nowDate itself when the two minute
        /// differences place it within that hour's slot; or the slot start when the minute
        /// difference to nowDate is positive.
        /// </summary>
        private bool GetCanDate(DateTime nowDate, int intervalue, out DateTime returnDate)
        {
            // An out parameter must be assigned on every path; this value has no meaning when the
            // method returns false.
            returnDate = DateTime.Now;

            bool bFlag = false;

            // DayOfWeek counts Sunday as 0, so subtracting 1 and turning -1 into 6 gives Monday 0
            // through Sunday 6, which matches the grid rows.
            int weekInt = 0, isTodayWeek = (int)nowDate.DayOfWeek - 1;

            if (isTodayWeek == -1)
            {
                isTodayWeek = 6;
            }


            for (int i = 0; i <= 6; i++)
            {
                if (i < isTodayWeek)
                {
                    continue;
                }

                if (i == isTodayWeek)
                {
                    weekInt = 0;
                }
                else
                {
                    weekInt = i - isTodayWeek;
                }

                for (int j = 0; j <= 23; j++)
                {
                    if (this._ScheduleValue[i, j].Value == 1)
                    {
                        // Moves forward weekInt days, removes nowDate's hour and minute, then adds
                        // hour j. Seconds are not removed here, so the result is a whole hour only
                        // because GetBeginTime passes times with seconds already zeroed.
                        DateTime tempDate = nowDate.AddDays(weekInt);
                        tempDate = tempDate.AddHours(-nowDate.Hour);
                        tempDate = tempDate.AddMinutes(-nowDate.Minute);
                        var hotime = tempDate.AddHours(j);

                        if (intervalue <= 0 && Prilarix.HuiChuan.Common.MyTools.GetDateTimeHoursDiff(hotime, nowDate) == 0)
                        {
                            returnDate = hotime;
                            bFlag = true;
                            break;
                        }
                        else if (Prilarix.HuiChuan.Common.MyTools.GetDateTimeMinutesDiff(nowDate, hotime) >= 0
                            && Prilarix.HuiChuan.Common.MyTools.GetDateTimeMinutesDiff(nowDate, hotime.AddHours(1)) <= 0)
                        {
                            returnDate = nowDate;
                            bFlag = true;
                            break;
                        }
                        else if (Prilarix.HuiChuan.Common.MyTools.GetDateTimeMinutesDiff(hotime, nowDate) > 0)
                        {
                            returnDate = hotime;
                            bFlag = true;
                            break;
                        }
                    }
                }

                if (bFlag)
                {
                    break;
                }
            }

            return bFlag;
        }

        /// <summary>
        /// Works by position: the nth element equal to 1 adds the nth weekday name, other values
        /// are skipped and elements after the seventh are ignored. For example, {1, 0, 1, 0, 0, 0,
        /// 0} gives "周一,周三". Null or empty input gives an empty string.
        /// </summary>
        public string GetWeeksDisplay(int[] Weeks)
        {
            if (Weeks == null || Weeks.Length == 0)
                return string.Empty;

            string weekDisplay = string.Empty;
            int index = 0;
            foreach (int weekInt in Weeks)
            {
                index++;
                if (index == 1 && weekInt == 1)
                {
                    weekDisplay += "周一,";
                }
                else if (index == 2 && weekInt == 1)
                {
                    weekDisplay += "周二,";
                }
                else if (index == 3 && weekInt == 1)
                {
                    weekDisplay += "周三,";
                }
                else if (index == 4 && weekInt == 1)
                {
                    weekDisplay += "周四,";
                }
                else if (index == 5 && weekInt == 1)
                {
                    weekDisplay += "周五,";
                }
                else if (index == 6 && weekInt == 1)
                {
                    weekDisplay += "周六,";
                }
                else if (index == 7 && weekInt == 1)
                {
                    weekDisplay += "周日,";
                }
            }

            if (!string.IsNullOrEmpty(weekDisplay))
            {
                // Each name is added with a trailing comma, so cutting at the last comma leaves
                // none at the end.
                weekDisplay = weekDisplay.Substring(0, weekDisplay.LastIndexOf(","));
            }
            return weekDisplay;
        }
        public int[] GetWeeksValue(string strWeeksDisplay)
        {
            return new int[7];
        }
    }
    /// <summary>
    /// One grid cell; the setter raises PropertyChanged on every assignment, even when the value
    /// does not change.
    /// </summary>
    public class MScheduleValue : System.ComponentModel.INotifyPropertyChanged
    {
        private int _Value;
        public int Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                _Value = value;
                this.OnPropertyChanged("Value");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string PropertyName)
        {
            if (this.PropertyChanged != null)
            {
                //如果在此以后页面上对应的值确实发生变化的话，则触动窗体上的事件并通知窗体对应控件
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));
            }
        }
    }
    public class Photo
    {
        private readonly Uri _source;
        private string _name;
        private readonly string _path;
        private BitmapImage _image;
        private string _resolution;
        private string _md5;

        /// <summary>
        /// The order matters, because Resolution reads Image, which must be loaded first. new Uri
        /// throws UriFormatException for a relative path. Exceptions leave the constructor
        /// uncaught, and PhotoCollection.AddPhoto logs them.
        /// </summary>
        public Photo(string path)
            : base()
        {
            Name = System.IO.Path.GetFileNameWithoutExtension(path);
            _path = path;
            _source = new Uri(path);
            Image = GetBitImage(path);
            // WPF reports Width and Height in device-independent units; Math.Floor drops any
            // fraction, so 1920.5 gives "1920".
            Resolution = Math.Floor(Image.Width).ToString() + @"x" + Math.Floor(Image.Height).ToString();
            // Passes Source, which is the file path given to the constructor.
            md5 = Prilarix.Common.MyMD5.GetFileMD5(this.Source);
        }

        public string Name { get => _name; set => _name = value; }
        public string Source { get => _path; }
        public BitmapImage Image { get => _image; set => _image = value; }
        public string Resolution { get => _resolution; set => _resolution = value; }
        public string md5 { get => _md5; set => _md5 = value; }

        public override string ToString()
        {
            return _source.ToString();
        }

        /// <summary>
        /// The file is copied into a MemoryStream, and OnLoad makes EndInit decode it at once, so
        /// the stream can be disposed straight away. Freeze makes the bitmap immutable so other
        /// threads can use it. For a missing file, the BitmapImage returned has had no BeginInit or
        /// EndInit.
        /// </summary>
        private BitmapImage GetBitImage(string path)
        {
            BitmapImage returnImg = new BitmapImage();
            if (File.Exists(path))
            { 
                returnImg.BeginInit();
                returnImg.CacheOption = BitmapCacheOption.OnLoad;
                using (Stream stream = new MemoryStream(File.ReadAllBytes(path)))
                {
                    returnImg.StreamSource = stream;
                    returnImg.EndInit();
                    returnImg.Freeze();
                }
            }
            return returnImg;
        }
    }
    /// <summary>
    /// The Path and Directory setters each rescan through Initialize. The FileNames setter replaces
    /// the items from a list of paths and leaves the directory unchanged. After the parameterless
    /// constructor, the directory is null, so reading Path throws until one is set.
    /// </summary>
    public class PhotoCollection : System.Collections.ObjectModel.ObservableCollection<Photo>
    {
        private System.IO.DirectoryInfo _directory;

        public PhotoCollection()
            : base()
        {
        }
        public PhotoCollection(System.IO.DirectoryInfo directory)
            : base()
        {
            _directory = directory;
            Initialize();
        }

        public string Path
        {
            get { return _directory.FullName; }
            set
            {
                _directory = new System.IO.DirectoryInfo(value);
                Initialize();
            }
        }
        public System.IO.DirectoryInfo Directory
        {
            get { return _directory; }
            set
            {
                _directory = value;
                Initialize();
            }
        }
        public string[] FileNames
        {
            set
            {
                this.Clear();
                foreach (string file in value)
                {
                    AddPhoto(file);
                }
            }
        }

        /// <summary>
        /// Clears the items, then adds .jpg, then .jpeg, then .png files, each group in the order
        /// GetFiles returns them.
        /// </summary>
        private void Initialize()
        {
            this.Clear();
            try
            {
                System.IO.FileInfo[] jpegs = _directory.GetFiles("*.jpg");
                foreach (System.IO.FileInfo file in jpegs)
                {
                    AddPhoto(file.FullName);
                }
                jpegs = _directory.GetFiles("*.jpeg");
                foreach (System.IO.FileInfo file in jpegs)
                {
                    AddPhoto(file.FullName);
                }
                jpegs = _directory.GetFiles("*.png");
                foreach (System.IO.FileInfo file in jpegs)
                {
                    AddPhoto(file.FullName);
                }
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                // A missing directory is created and the collection stays empty; any other
                // exception from GetFiles goes to the caller.
                _directory.Create();
            }
        }
        /// <summary>
        /// Catches any exception from building a Photo, logs it under the logger
        /// "PhotoCollection.AddPhoto" and skips that file, so one bad file does not stop the rest
        /// of the scan.
        /// </summary>
        private void AddPhoto(string path)
        {
            try
            {
                this.Add(new Photo(path));
            }
            catch (System.Exception e)
            {
                log4net.LogManager.GetLogger("PhotoCollection.AddPhoto").Error("PhotoCollection", e);
            }
        }
    }
}
