/*
 * Holds a page of operation log entries: the page info plus a list of entries, each recording the
 * object acted on, who acted, from which IP, and the change lines.
 */
using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    public class ToolsLogSearchInfo
    {
        PageInfo _pageInfo;

        List<Log> _logs;

        public PageInfo PageInfo { get => _pageInfo; set => _pageInfo = value; }
        public List<Log> Logs { get => _logs; set => _logs = value; }
    }

    public class Log
    {
        string _contentTitle;
        string _objectType;
        /// <summary>
        /// Not nullable, so an entry without an object id reads as 0.
        /// </summary>
        long _objectId;
        string _objectName;
        /// <summary>
        /// Kept as a string, so the time is stored as received and never parsed here.
        /// </summary>
        string _createTime;
        List<string> _contentLog;
        string _operator;
        string _optIp;

        public string ContentTitle { get => _contentTitle; set => _contentTitle = value; }
        public string ObjectType { get => _objectType; set => _objectType = value; }
        public long ObjectId { get => _objectId; set => _objectId = value; }
        public string ObjectName { get => _objectName; set => _objectName = value; }
        public string CreateTime { get => _createTime; set => _createTime = value; }
        public List<string> ContentLog { get => _contentLog; set => _contentLog = value; }
        public string Operator { get => _operator; set => _operator = value; }
        public string OptIp { get => _optIp; set => _optIp = value; }
    }
}
