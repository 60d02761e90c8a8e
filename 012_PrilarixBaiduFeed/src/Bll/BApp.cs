/*
 * Reads every app record from the database chosen for an account and turns each row into an
 * AppinfoType, returning them as a list.
 */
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
            // The account id only chooses which database to query through DBKeyHelper.GetDBIndex;
            // the select has no filter, so every row in that App table comes back.
            var dr = BaiduFeed.App.Select(BaiduFeed.App.ApkName, BaiduFeed.App.AppName, BaiduFeed.App.AppStatus, BaiduFeed.App.AppUrl, BaiduFeed.App.ChannelId, BaiduFeed.App.ChannelPackage, BaiduFeed.App.DocId).ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
            List<AppinfoType> list = new List<AppinfoType>();
            // An empty result gives an empty list, never null.
            if (dr.Count < 1)
                return list;
            foreach (var row in dr.Read())
            {
                // DocId and ChannelId are cast to nullable longs; the other columns are cast
                // straight to string or int.
                list.Add(new AppinfoType
                {
                    DocId = (long?)row[BaiduFeed.App.DocId],
                    ApkName = (string)row[BaiduFeed.App.ApkName],
                    AppName = (string)row[BaiduFeed.App.AppName],
                    AppStatus = (int)row[BaiduFeed.App.AppStatus],
                    AppUrl = (string)row[BaiduFeed.App.AppUrl],
                    ChannelId = (long?)row[BaiduFeed.App.ChannelId],
                    ChannelPackage = (string)row[BaiduFeed.App.ChannelPackage]
                });
            }
            return list;
        }
    }
}
