using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using Prilarix.Control;

using static Prilarix.Data.V3.BaiduFeed;

using Prilarix.Data.V3;

namespace Prilarix.Baidu.Feed.Bll
{
    public class BApp
    {
        public static List<AppinfoType> GetAppinfoTypes(long accountId)
        {
            // The query runs against the database chosen from the account id, so each account
            // reads only its own app rows; the same id must map to the same index as when the rows
            // were written.
            var dr = App.Select(App.ApkName, App.AppName, App.AppStatus, App.AppUrl, App.ChannelId, App.ChannelPackage, App.DocId).ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
            List<AppinfoType> list = new List<SDK.Feed.Baidu.Model.AppinfoType>();
            // With no rows an empty list is returned, never null.
            if (dr.Count < 1)
                return list;
            foreach (var row in dr.Read())
            {
                list.Add(new AppinfoType
                {
                    DocId = (long?)row[App.DocId],
                    ApkName = (string)row[App.ApkName],
                    AppName = (string)row[App.AppName],
                    AppStatus = (int)row[App.AppStatus],
                    AppUrl = (string)row[App.AppUrl],
                    ChannelId = (long?)row[App.ChannelId],
                    ChannelPackage = (string)row[App.ChannelPackage]
                });
            }
            return list;
        }
    }
}
