/*
 * Describes the Baidu feed promotion-plan table, which lists all plans under one user, as a Table
 * subclass with one Column per field. The V3Table attribute repeats the schema as JSON, naming
 * PlanId as primary key and giving each field a description and an x-type. Each readonly Column
 * field fixes the runtime name, DataType and, for strings, a 256 length that matches the xName256
 * and xUrl256 types. The properties do nothing but return those Column objects.
 */
using Prilarix.Data.V3;
using JW;
using System;

namespace Prilarix.Data.V3.Baidufeed
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Baidu_Plan (列举一个用户下的所有的推广计划)
    /// </summary> 
    [V3Table(Desc = "Baidu_Plan (列举一个用户下的所有的推广计划)", Json = "{\"desc\":\"Baidu_Plan (列举一个用户下的所有的推广计划)\",\"primary\":\"PlanId\",\"fields\":[{\"name\":\"PlanId\",\"desc\":\"推广计划的ID\",\"type\":\"xInt\"},{\"name\":\"RepeatTag\",\"desc\":\"是否重名(1重名,0不重名)\",\"type\":\"xStatus4\"},{\"name\":\"Subject\",\"desc\":\"推广计划名称\",\"type\":\"xName256\"},{\"name\":\"EshopType\",\"desc\":\"计划类型\",\"type\":\"xInt\"},{\"name\":\"Budget\",\"desc\":\"计划每日预算\",\"type\":\"xInt\"},{\"name\":\"Starttime\",\"desc\":\"开始时间\",\"type\":\"xInt\"},{\"name\":\"Endtime\",\"desc\":\"结束时间\",\"type\":\"xInt\"},{\"name\":\"Schedule\",\"desc\":\"是否分时段投放\",\"type\":\"xInt\"},{\"name\":\"Bgtctltype\",\"desc\":\"控预算类型，0提醒，1停投\",\"type\":\"xInt\"},{\"name\":\"Pause\",\"desc\":\"推广计划是否暂停推广\",\"type\":\"xInt\"},{\"name\":\"Status\",\"desc\":\"推广计划状态\",\"type\":\"xInt\"},{\"name\":\"Bstype\",\"desc\":\"推广计划状态划分类型\",\"type\":\"xInt\"},{\"name\":\"CampaignType\",\"desc\":\"计划所属场景类型，0信息流，1搜索\",\"type\":\"xInt\"},{\"name\":\"Objective\",\"desc\":\"计划优化目标\",\"type\":\"xInt\"},{\"name\":\"AppName\",\"desc\":\"应用名称\",\"type\":\"xUrl256\"},{\"name\":\"ApkName\",\"desc\":\"应用包名\",\"type\":\"xUrl256\"},{\"name\":\"AppUrl\",\"desc\":\"应用下载地址\",\"type\":\"xUrl256\"},{\"name\":\"DocId\",\"desc\":\"应用ID\",\"type\":\"xInt\"},{\"name\":\"ChannelId\",\"desc\":\"应用渠道ID\",\"type\":\"xInt\"},{\"name\":\"Openurl\",\"desc\":\"应用打开地址\",\"type\":\"xUrl256\"},{\"name\":\"PlaceList\",\"type\":\"xName256\"},{\"name\":\"UpdateTime\",\"type\":\"xDateTime\"}]}")]
    public class Plan : Table
    {
        // Primary key in the attribute JSON; its name string is kept identical to the JSON "name"
        // entry and the property name, so both schema descriptions agree.
        private readonly Column _planId = new Column("PlanId", DataType.Int32);
        // Stored as Int32 although the metadata types it xStatus4; 1 marks a duplicate plan name
        // and 0 a unique one.
        private readonly Column _repeatTag = new Column("RepeatTag", DataType.Int32);
        // Plan name, capped at 256 characters to match its xName256 metadata type.
        private readonly Column _subject = new Column("Subject", DataType.String, 256);
        private readonly Column _eshopType = new Column("EshopType", DataType.Int32);
        // Daily budget of the plan, held as an integer column, so it cannot store fractional
        // amounts.
        private readonly Column _budget = new Column("Budget", DataType.Int32);
        // Start and end times are Int32 columns rather than Datetime like UpdateTime, so they
        // carry a numeric form of the time, not a date value.
        private readonly Column _starttime = new Column("Starttime", DataType.Int32);
        private readonly Column _endtime = new Column("Endtime", DataType.Int32);
        // Flag for whether delivery is split into time slots.
        private readonly Column _schedule = new Column("Schedule", DataType.Int32);
        // Budget control type: 0 means a reminder, 1 means delivery stops.
        private readonly Column _bgtctltype = new Column("Bgtctltype", DataType.Int32);
        // Whether the plan's promotion is paused.
        private readonly Column _pause = new Column("Pause", DataType.Int32);
        private readonly Column _status = new Column("Status", DataType.Int32);
        // Type used to classify the plan's status.
        private readonly Column _bstype = new Column("Bstype", DataType.Int32);
        // Scenario the plan belongs to: 0 is the information feed, 1 is search.
        private readonly Column _campaignType = new Column("CampaignType", DataType.Int32);
        private readonly Column _objective = new Column("Objective", DataType.Int32);
        // The app name, package name and download URL are 256-character strings, matching their
        // xUrl256 metadata type.
        private readonly Column _appName = new Column("AppName", DataType.String, 256);
        private readonly Column _apkName = new Column("ApkName", DataType.String, 256);
        private readonly Column _appUrl = new Column("AppUrl", DataType.String, 256);
        // App ID, followed by the app's channel ID.
        private readonly Column _docId = new Column("DocId", DataType.Int32);
        private readonly Column _channelId = new Column("ChannelId", DataType.Int32);
        // Address used to open the app.
        private readonly Column _openurl = new Column("Openurl", DataType.String, 256);
        // The plan's placement list that 013 ExportHelper.SmartExportGrid exports (its row filler reads it).
        private readonly Column _placeList = new Column("PlaceList", DataType.String, 256);
        // The only Datetime column and, with PlaceList, one of two fields that have no description
        // in the metadata.
        private readonly Column _updateTime = new Column("UpdateTime", DataType.Datetime);

        // Each getter returns the readonly field set at construction, so repeated reads on one
        // Plan yield the same Column object; NoInlining keeps every accessor a real method call.
        public Column PlanId { [MethodImpl(MethodImplOptions.NoInlining)] get { return _planId; } }
        public Column RepeatTag { [MethodImpl(MethodImplOptions.NoInlining)] get { return _repeatTag; } }
        public Column Subject { [MethodImpl(MethodImplOptions.NoInlining)] get { return _subject; } }
        public Column EshopType { [MethodImpl(MethodImplOptions.NoInlining)] get { return _eshopType; } }
        public Column Budget { [MethodImpl(MethodImplOptions.NoInlining)] get { return _budget; } }
        public Column Starttime { [MethodImpl(MethodImplOptions.NoInlining)] get { return _starttime; } }
        public Column Endtime { [MethodImpl(MethodImplOptions.NoInlining)] get { return _endtime; } }
        public Column Schedule { [MethodImpl(MethodImplOptions.NoInlining)] get { return _schedule; } }
        public Column Bgtctltype { [MethodImpl(MethodImplOptions.NoInlining)] get { return _bgtctltype; } }
        public Column Pause { [MethodImpl(MethodImplOptions.NoInlining)] get { return _pause; } }
        public Column Status { [MethodImpl(MethodImplOptions.NoInlining)] get { return _status; } }
        public Column Bstype { [MethodImpl(MethodImplOptions.NoInlining)] get { return _bstype; } }
        public Column CampaignType { [MethodImpl(MethodImplOptions.NoInlining)] get { return _campaignType; } }
        public Column Objective { [MethodImpl(MethodImplOptions.NoInlining)] get { return _objective; } }
        public Column AppName { [MethodImpl(MethodImplOptions.NoInlining)] get { return _appName; } }
        public Column ApkName { [MethodImpl(MethodImplOptions.NoInlining)] get { return _apkName; } }
        public Column AppUrl { [MethodImpl(MethodImplOptions.NoInlining)] get { return _appUrl; } }
        public Column DocId { [MethodImpl(MethodImplOptions.NoInlining)] get { return _docId; } }
        public Column ChannelId { [MethodImpl(MethodImplOptions.NoInlining)] get { return _channelId; } }
        public Column Openurl { [MethodImpl(MethodImplOptions.NoInlining)] get { return _openurl; } }
        public Column PlaceList { [MethodImpl(MethodImplOptions.NoInlining)] get { return _placeList; } }
        // Adding a column takes a new field, a matching getter and a matching JSON entry in the
        // attribute, so the two schemas stay in step.
        public Column UpdateTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return _updateTime; } }
    }
}
