/*
 * Builds the item lists that the client's combo boxes and column pickers bind to, plus a
 * pass-through to the progress popup. Most methods walk every value of an enum and turn it into a
 * JwComboBoxItem: Content is the value's GetAttachBinderData text, and Key is its integer value as
 * a decimal string. Other methods copy entries from static tables: the account list, match types,
 * word and URL edit sources, batch column sources and import columns. The conversion-tracking
 * methods read rows from BOcpc.GetTranTrace when they are given a non-zero account id. No state is
 * kept between calls, and each method builds a new list every time it is called.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Data.V3;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.ExControl;
using QuaveNor;
using Prilarix.Common;
using Prilarix.Common.Extensions;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    /// <summary>
    /// 绑定数据源
    /// </summary>
    public partial class CommonDataSource
    {
        /// <summary>
        /// 获取账户数据源
        /// </summary>
        /// <returns></returns>
        internal static List<JwComboBoxItem> GetAccountDataSource()
        {
            // Accounts come from AppConfig.AccountList on each call, so accounts added to that
            // list appear the next time the data source is requested; an empty account list gives
            // an empty result rather than null.
            List<JwComboBoxItem> accountDataSources = new List<JwComboBoxItem>();
            // Items keep the order of AppConfig.AccountList, and each account is shown by AName
            // while its numeric Aid is stored in Key as text.
            foreach (AccItem item in AppConfig.AccountList)
            {
                JwComboBoxItem comboxItem = new JwComboBoxItem()
                {
                    Content = item.AName,
                    Key = item.Aid.ToString()
                };

                // Accounts that share an Aid are not merged; each one becomes its own item.
                accountDataSources.Add(comboxItem);
            }

            return accountDataSources;
        }

        // The account list under the names the import screens call it by: ImportSelect (GetAccounts)
        // and ImportPlan (GetImportAccountItems).
        internal static List<JwComboBoxItem> GetAccounts() => GetAccountDataSource();
        /// <summary>
        /// Both names return the same freshly built list, so a screen that edits its copy does not
        /// affect the other screen's list.
        /// </summary>
        internal static List<JwComboBoxItem> GetImportAccountItems() => GetAccountDataSource();

        /// <summary>
        /// The platforms a plan or backup (JBK) import offers, as ImportSelect lists them for those
        /// sources (百度;搜狗), keyed by the platform number.
        /// </summary>
        internal static List<JwComboBoxItem> Action_GetComboBoxItems()
        {
            // The list is fixed at two entries, Baidu first and Sogou second; Key is the EPlatform
            // value cast to int, so Key can be turned back into the EPlatform value with int.Parse
            // and a cast.
            return new List<JwComboBoxItem>
            {
                new JwComboBoxItem { Content = Prilarix.Common.EPlatform.Baidu.GetAttachBinderData(), Key = ((int)Prilarix.Common.EPlatform.Baidu).ToString() },
                new JwComboBoxItem { Content = Prilarix.Common.EPlatform.Sogou.GetAttachBinderData(), Key = ((int)Prilarix.Common.EPlatform.Sogou).ToString() },
            };
        }

        /// <summary>
        /// The columns of ImportCsv's downloadable template for one material type: the Baidu CSV
        /// import columns of that type, each under its header text (AsName).
        /// </summary>
        internal static List<SqlColumn> GetLocalMaterialTemplate(ELocalMateriayType aType)
        {
            // BaiduColumn is enumerated as key/value pairs: only entries whose DataType equals
            // aType are kept, each underlying column is wrapped without an SQL function and
            // aliased to the entry's key, and the column order follows the enumeration order of
            // BaiduColumn. A type with no matching entries yields an empty template.
            return Prilarix.Editor.BaiduSEM.ImportExport.Import.ImportColumnSource.BaiduColumn
                .Where(item => item.Value.DataType == aType)
                .Select(item => new SqlColumn(SqlFunction.NONE, item.Value.Column.Column).As(item.Key))
                .ToList();
        }

        /// <summary> ImportCsv's template download runs in the client's progress popup. </summary>
        internal static void Progress(string title, string tip, Action<Prilarix.Editor.BaiduSEM.Client.Controls.Progress.CustomProgress> action) =>
            Prilarix.Editor.BaiduSEM.Client.Controls.Progress.ProgressHelper.ShowProgress(title, tip, action);

        /// <summary>
        /// 解析类型（按计划、按单元）
        /// </summary>
        /// <returns></returns>
        internal static List<JwComboBoxItem> GetParseTypeDataSource(bool containParseAll = false)
        {
            // The list follows the declaration order that Enum.GetValues returns, which is the
            // ascending order of the underlying values.
            List<JwComboBoxItem> AnalyseTypeDataSources = new List<JwComboBoxItem>();
            foreach (EExportSelectType type in Enum.GetValues(typeof(EExportSelectType)))
            {
                // ParseAll is the only value that can be left out; with the default
                // containParseAll of false it is dropped, and every other EExportSelectType value
                // is always included.
                if (type == EExportSelectType.ParseAll && !containParseAll)
                {
                    continue;
                }
                // Convert.ToInt32 on the boxed enum gives its underlying number, so Key holds text
                // such as "2" rather than the member name.
                JwComboBoxItem comboxItem = new JwComboBoxItem()
                {
                    Content = type.GetAttachBinderData(),
                    Key = Convert.ToInt32(type).ToString()
                };
                AnalyseTypeDataSources.Add(comboxItem);
            }

            return AnalyseTypeDataSources;
        }

        // ExportWindow's names for the two lists above: the export structures (ParseAll on request) and the file types.
        internal static List<JwComboBoxItem> GetExportType(bool containParseAll) => GetParseTypeDataSource(containParseAll);
        internal static List<JwComboBoxItem> GetExportFileType() => GetFileSelectTypeDataSource();

        /// <summary>
        /// 加载文件选择类型的数据源
        /// </summary>
        /// <returns></returns>
        /// 
        internal static List<JwComboBoxItem> GetFileSelectTypeDataSource()
        {
            // Every EExportFileType value is listed with no filtering, in ascending numeric order,
            // keyed by its integer value as text.
            List<JwComboBoxItem> FileSelectTypeDataSource = new List<JwComboBoxItem>();
            foreach (EExportFileType type in Enum.GetValues(typeof(EExportFileType)))
            {
                JwComboBoxItem comboxItem = new JwComboBoxItem()
                {
                    Content = type.GetAttachBinderData(),
                    Key = Convert.ToInt32(type).ToString()
                };
                FileSelectTypeDataSource.Add(comboxItem);
            }
            return FileSelectTypeDataSource;
        }

        /// <summary>
        /// 获取计划流量分配的数据源
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetPlanShowProbDataSource()
        {
            // The list contains one item for each EShowProb value, with no filtering, in ascending
            // numeric order.
            List<JwComboBoxItem> showProbDataSource = new List<JwComboBoxItem>();
            foreach (EShowProb type in Enum.GetValues(typeof(EShowProb)))
            {
                JwComboBoxItem comboxItem = new JwComboBoxItem()
                {
                    Content = type.GetAttachBinderData(),
                    Key = Convert.ToInt32(type).ToString()
                };
                showProbDataSource.Add(comboxItem);
            }
            return showProbDataSource;
        }

        /// <summary>
        ///  获取关键词层流量分配的数据源
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetShowProbDataSource()
        {
            // This builds the same item list as GetPlanShowProbDataSource from the same EShowProb
            // enum, so any change to one has to be matched in the other to keep the plan and
            // keyword screens alike.
            List<JwComboBoxItem> showProbDataSource = new List<JwComboBoxItem>();
            foreach (EShowProb type in Enum.GetValues(typeof(EShowProb)))
            {
                JwComboBoxItem comboxItem = new JwComboBoxItem()
                {
                    Content = type.GetAttachBinderData(),
                    Key = Convert.ToInt32(type).ToString()
                };
                showProbDataSource.Add(comboxItem);
            }
            return showProbDataSource;
        }

        /// <summary>
        /// 根据编辑器类型获取相关出价值的编辑数据源
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetPriceEditSource(ELocalMateriayType type)
        {
            // Only Group and Keyword produce items; any other material type falls through the
            // switch and returns an empty list.
            List<JwComboBoxItem> result = new List<JwComboBoxItem>();
            switch (type)
            {
                // Each ad group item carries a one-element list of SqlColumn in Tag naming
                // GroupEditor.MaxPrice, the column that the chosen step direction is applied to.
                case ELocalMateriayType.Group:
                    foreach (EPriceStepDirection step in Enum.GetValues(typeof(EPriceStepDirection)))
                    {
                        // A separate Tag list is created for each item, so changing one item's Tag
                        // leaves the others unchanged.
                        JwComboBoxItem comboxItem = new JwComboBoxItem()
                        {
                            Content = step.GetAttachBinderData(),
                            Key = Convert.ToInt32(step).ToString(),
                            Tag = new List<SqlColumn>() { GroupEditor.MaxPrice }
                        };
                        // The filter compares the display text, not the enum value; a direction
                        // whose attached text is exactly "无" is left out, and a change to that
                        // text would bring the direction back into the list.
                        if (comboxItem.Content != "无")
                        {
                            result.Add(comboxItem);
                        }
                    }
                    break;
                // Keyword items follow the same steps as the group branch, but their Tag names
                // KeywordEditor.Price instead of the group maximum price.
                case ELocalMateriayType.Keyword:
                    foreach (EPriceStepDirection step in Enum.GetValues(typeof(EPriceStepDirection)))
                    {
                        JwComboBoxItem comboxItem = new JwComboBoxItem()
                        {
                            Content = step.GetAttachBinderData(),
                            Key = Convert.ToInt32(step).ToString(),
                            Tag = new List<SqlColumn>() { KeywordEditor.Price }
                        };
                        if (comboxItem.Content != "无")
                        {
                            result.Add(comboxItem);
                        }
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        ///  根据编辑器类型获取相关出价比的编辑数据源
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetPriceRatioEditSource(ELocalMateriayType type)
        {
            // Unlike GetPriceEditSource, this method covers Plan and Group, and its items carry no
            // Tag; every other material type, Keyword included, returns an empty list.
            List<JwComboBoxItem> result = new List<JwComboBoxItem>();
            switch (type)
            {
                // The plan branch uses the same EPriceStepDirection values and the same "无" text
                // filter as the group branch below, so the two branches produce identical lists.
                case ELocalMateriayType.Plan:
                    foreach (EPriceStepDirection step in Enum.GetValues(typeof(EPriceStepDirection)))
                    {
                        JwComboBoxItem comboxItem = new JwComboBoxItem()
                        {
                            Content = step.GetAttachBinderData(),
                            Key = Convert.ToInt32(step).ToString(),
                        };
                        if (comboxItem.Content != "无")
                        {
                            result.Add(comboxItem);
                        }
                    }
                    break;
                case ELocalMateriayType.Group:
                    foreach (EPriceStepDirection step in Enum.GetValues(typeof(EPriceStepDirection)))
                    {
                        JwComboBoxItem comboxItem = new JwComboBoxItem()
                        {
                            Content = step.GetAttachBinderData(),
                            Key = Convert.ToInt32(step).ToString(),

                        };
                        if (comboxItem.Content != "无")
                        {
                            result.Add(comboxItem);
                        }
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        ///  获取出价偏好的数据源
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetBidPreferDataSource()
        {
            // Every EBidPrefer value becomes an item, in ascending numeric order, with no
            // filtering.
            List<JwComboBoxItem> showProbDataSource = new List<JwComboBoxItem>();
            foreach (EBidPrefer type in Enum.GetValues(typeof(EBidPrefer)))
            {
                JwComboBoxItem comboxItem = new JwComboBoxItem()
                {
                    Content = type.GetAttachBinderData(),
                    Key = Convert.ToInt32(type).ToString()
                };
                showProbDataSource.Add(comboxItem);
            }
            return showProbDataSource;
        }

        /// <summary>
        ///  设置暂停属性数据源
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetPauseDataSource()
        {
            // The list contains one item for each EPause value, keyed by its number as text, with
            // no filtering.
            List<JwComboBoxItem> pauseItems = new List<JwComboBoxItem>();
            foreach (EPause type in Enum.GetValues(typeof(EPause)))
            {
                JwComboBoxItem comboxItem = new JwComboBoxItem()
                {
                    Content = type.GetAttachBinderData(),
                    Key = Convert.ToInt32(type).ToString()
                };
                pauseItems.Add(comboxItem);
            }
            return pauseItems;
        }



        #region 获取转化跟踪相关数据源
        /// <summary>
        /// 获取数据源 
        /// </summary>
        /// <param name="accId">accId</param>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetDataFlowDataSource(long accId = 0)
        {
            // With no account, the list is built from the enum; with an account, it is built from
            // that account's stored conversion-tracking rows.
            List<JwComboBoxItem> dataSource = new List<JwComboBoxItem>();
            // An accId of 0, which is also the default, means no account: every EDataFlow value is
            // listed and no tracking data is read.
            if (accId == 0)
            {
                foreach (EDataFlow flow in Enum.GetValues(typeof(EDataFlow)))
                {
                    JwComboBoxItem comboxItem = new JwComboBoxItem
                    {
                        Content = flow.GetAttachBinderData(),
                        Key = Convert.ToInt32(flow).ToString()
                    };
                    dataSource.Add(comboxItem);
                }
                return dataSource;
            }
            // Passing null as the second argument is the only difference from the calls in the two
            // methods below, which pass a list of data ids.
            IEnumerable<DataReaderItem> reader = BOcpc.GetTranTrace(accId, null).Read();

            // Each row becomes one item, in reader order; rows with the same mode each add their
            // own item, so the list can hold repeated entries.
            foreach (DataReaderItem row in reader)
            {
                // TransMode is read as a string and converted to an int, cast to ETranModel and
                // turned into that member's name, so the ETranModel and EDataFlow enums are
                // matched by member name, not by number.
                string name = ((ETranModel)(MyConvert.ToInt((string)row[FcTransTrace.TransMode], 0))).ToString();

                // Enum.Parse throws ArgumentException if the ETranModel name has no EDataFlow
                // member of the same name, and Key is the EDataFlow number, which need not equal
                // the stored TransMode value.
                JwComboBoxItem comboxItem = new JwComboBoxItem
                {
                    Content = ((EDataFlow)Enum.Parse(typeof(EDataFlow), name)).GetAttachBinderData(),
                    Key = MyConvert.ToString((int)Enum.Parse(typeof(EDataFlow), name))
                };
                dataSource.Add(comboxItem);
            }
            return dataSource;

        }

        /// <summary>
        /// 获取数据转换类型
        /// </summary>
        /// <param name="accId">accId</param>
        /// <param name="adataids">adataids</param>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetTransTypeDataSource(long accId, List<int> adataids)
        {
            // As in GetDataFlowDataSource, an accId of 0 lists every EtransType value, and
            // adataids is ignored in that case.
            List<JwComboBoxItem> dataSource = new List<JwComboBoxItem>();
            if (accId == 0)
            {
                foreach (EtransType type in Enum.GetValues(typeof(EtransType)))
                {
                    JwComboBoxItem comboxItem = new JwComboBoxItem
                    {
                        Content = type.GetAttachBinderData(),
                        Key = Convert.ToInt32(type).ToString()
                    };
                    dataSource.Add(comboxItem);
                }
                return dataSource;
            }
            // Tracking rows are read for the given account and data ids, and each row adds one
            // item in reader order.
            IEnumerable<DataReaderItem> reader = BOcpc.GetTranTrace(accId, adataids).Read();

            foreach (DataReaderItem row in reader)
            {
               // TransType holds a JSON array of integers, and only its first element is used, so
               // a row whose array is empty throws IndexOutOfRangeException; for example, a stored
               // value of [3,5] yields id 3 and 5 is ignored.
               int id=MyJson.Deserialize<int[]>((string)row[FcTransTrace.TransType])[0];

               // The id is cast to EtransType without checking that it is defined, so Content
               // comes from whatever GetAttachBinderData returns for that number, while Key is
               // always the raw id.
               JwComboBoxItem comboxItem = new JwComboBoxItem
               {
                   Content = ((EtransType)id).GetAttachBinderData(),
                   Key = id.ToString()
               };
               dataSource.Add(comboxItem);
            }
            return dataSource;
        }

        /// <summary>
        /// 辅助转化类型
        /// </summary>
        /// <param name="accId">accId</param>
        /// <param name="_transid">_transid</param>
        /// <param name="_dataids">_dataids</param>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetDeepcapDataSource(long accId, List<int> _transid, List<int> _dataids)
        {
            // Assist types come from the enum when there is no account, or from the account's
            // tracking rows with two filters applied.
            List<JwComboBoxItem> dataSource = new List<JwComboBoxItem>();

            // With accId 0, every EAssistTransTypes value is listed, and _transid and _dataids are
            // not used.
            if (accId == 0)
            {
                foreach (EAssistTransTypes type in Enum.GetValues(typeof(EAssistTransTypes)))
                {
                    JwComboBoxItem comboxItem = new JwComboBoxItem
                    {
                        Content = type.GetAttachBinderData(),
                        Key = Convert.ToInt32(type).ToString()
                    };
                    dataSource.Add(comboxItem);
                }
                return dataSource;
            }

            // The rows come from the same GetTranTrace query as in GetTransTypeDataSource,
            // filtered by _dataids.
            IEnumerable<DataReaderItem> reader = BOcpc.GetTranTrace(accId, _dataids).Read();

            foreach (DataReaderItem row in reader)
            {
                // Only the first element of each row's TransType array is considered, exactly as
                // in GetTransTypeDataSource, so an empty array throws here too.
                int id = MyJson.Deserialize<int[]>((string)row[FcTransTrace.TransType])[0];

                // A row is skipped if its id is already in _transid or is not a defined
                // EAssistTransTypes value. For example, with _transid [3], ids 3 and any undefined
                // number are dropped. _transid must not be null when the account has rows, because
                // Contains is called on it.
                if (!_transid.Contains(id) && Enum.IsDefined(typeof(EAssistTransTypes), id))
                {
                    // Rows that share an id both pass the filter, so the same assist type can
                    // appear more than once.
                    JwComboBoxItem comboxItem = new JwComboBoxItem
                    {
                        Content = ((EAssistTransTypes)id).GetAttachBinderData(),
                        Key = id.ToString()
                    };
                    dataSource.Add(comboxItem);
                }
            }
            return dataSource; 
        }
        #endregion

        /// <summary>
        /// 获取出双创意的设备取值
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetDeviceDataSoure()
        {
            // The list contains one item for each EDevicePreference value, in ascending numeric
            // order, with no filtering.
            List<JwComboBoxItem> deviceDataSource = new List<JwComboBoxItem>();
            foreach (EDevicePreference type in Enum.GetValues(typeof(EDevicePreference)))
            {
                JwComboBoxItem comboxItem = new JwComboBoxItem()
                {
                    Content = type.GetAttachBinderData(),
                    Key = Convert.ToInt32(type).ToString()
                };
                deviceDataSource.Add(comboxItem);
            }
            return deviceDataSource;
        }

        /// <summary>
        /// 获取设备类型数据源
        /// </summary>
        /// <returns></returns>
        internal static IEnumerable<JwComboBoxItem> GetAdplatformOSDataSource()
        {
            // The return type is IEnumerable, but the object returned is a List, with one item for
            // each EAdPlatformOS value.
            List<JwComboBoxItem> deviceDataSource = new List<JwComboBoxItem>();
            foreach (EAdPlatformOS type in Enum.GetValues(typeof(EAdPlatformOS)))
            {
                JwComboBoxItem comboxItem = new JwComboBoxItem()
                {
                    Content = type.GetAttachBinderData(),
                    Key = Convert.ToInt32(type).ToString()
                };
                deviceDataSource.Add(comboxItem);
            }
            return deviceDataSource;
        }

        /// <summary>
        /// 获取无线用户类型数据源
        /// </summary>
        /// <returns></returns>
        internal static IEnumerable<JwComboBoxItem> GetWirelessuserTypeDataSource<T>()
        {
            // T must be an enum type, or Enum.GetValues throws ArgumentException; the constraint
            // is checked only when the method runs, not when it compiles.
            List<JwComboBoxItem> deviceDataSource = new List<JwComboBoxItem>();
            foreach (T type in Enum.GetValues(typeof(T)))
            {
                // Content is the member name from ToString, not attached binder text, so the list
                // shows identifier names. Convert.ToInt32 also requires the underlying values to
                // fit in an int.
                JwComboBoxItem comboxItem = new JwComboBoxItem()
                {
                    Content = type.ToString(),
                    Key = Convert.ToInt32(type).ToString()
                };
                deviceDataSource.Add(comboxItem);
            }
            return deviceDataSource;
        }

        /// <summary>
        /// 获取匹配方式数据源
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetMatchTypeDataSource()
        {
            // Items keep the order of MatchTypeManager.AllMatchTypes, and only entries that pass
            // both checks below are listed.
            List<JwComboBoxItem> matchTypeDataSource = new List<JwComboBoxItem>();
            foreach (MMatchType type in MatchTypeManager.AllMatchTypes)
            {
                if (type.bdType == -1)
                {
                    continue;
                }
                // Only entries whose bdType is 1, 21 or 23 get past this check, so any other
                // value, -1 included, is skipped.
                if (type.bdType != 1 && type.bdType != 21 && type.bdType != 23)
                {
                    continue;
                }
                // The label is bdDesc, but Key is the entry's own type number, not bdType, so a
                // caller that reads Key gets the type value.
                JwComboBoxItem comboxItem = new JwComboBoxItem()
                {
                    Content = type.bdDesc,
                    Key = type.type.ToString()
                };
                matchTypeDataSource.Add(comboxItem);
            }
            return matchTypeDataSource;
        }

        /// <summary>
        /// 加载详细报告图表类型的数据源
        /// </summary>
        /// <returns></returns>
        /// 
        public static List<JwComboBoxItem> GetTabsDataSource()
        {
            // This list is built from EPause, the same enum as GetPauseDataSource, so its items
            // match that list one for one.
            List<JwComboBoxItem> FileSelectTypeDataSource = new List<JwComboBoxItem>();
            foreach (EPause type in Enum.GetValues(typeof(EPause)))
            {
                JwComboBoxItem comboxItem = new JwComboBoxItem()
                {
                    Content = type.GetAttachBinderData(),
                    Key = Convert.ToInt32(type).ToString()
                };
                FileSelectTypeDataSource.Add(comboxItem);
            }
            return FileSelectTypeDataSource;
        }


        /// <summary>
        /// 加载创意类型的数据源
        /// </summary>
        /// <returns></returns>
        /// 
        public static List<JwComboBoxItem> GetAdtypeDataSource()
        {
            // Every EAdtype value is listed, in ascending numeric order, keyed by its number as
            // text.
            List<JwComboBoxItem> adTypeDataSource = new List<JwComboBoxItem>();
            foreach (EAdtype type in Enum.GetValues(typeof(EAdtype)))
            {
                JwComboBoxItem comboxItem = new JwComboBoxItem()
                {
                    Content = type.GetAttachBinderData(),
                    Key = Convert.ToInt32(type).ToString()
                };
                adTypeDataSource.Add(comboxItem);
            }
            return adTypeDataSource;
        }

        /// <summary>
        /// 加载创意图片类型的数据源
        /// </summary>
        /// <returns></returns>
        /// 
        public static List<JwComboBoxItem> GetImageType(int imagetype)
        {
            // imagetype selects which EImageType value, if any, is hidden; any value other than
            // 100 or 101 keeps every item.
            List<JwComboBoxItem> adTypeDataSource = new List<JwComboBoxItem>();
            foreach (EImageType type in Enum.GetValues(typeof(EImageType)))
            {
                JwComboBoxItem comboxItem = new JwComboBoxItem()
                {
                    Content = type.GetAttachBinderData(),
                    Key = Convert.ToInt32(type).ToString()
                };

                // The test compares Key text, not the enum: with imagetype 100, the item whose
                // value is 0 (Key "0") is skipped.
                if (imagetype == 100)
                {
                    if (comboxItem.Key.Equals("0"))
                    {
                        continue;
                    }
                }
                else if (imagetype == 101)
                {
                    // With imagetype 101, only the item whose Key is "2" is skipped, and all other
                    // values are kept.
                    if (comboxItem.Key.Equals("2"))
                    {
                        continue;
                    }
                }

                adTypeDataSource.Add(comboxItem);
            }
            return adTypeDataSource;
        }

        // ModuleWordEdit's form of GetWordSourceEditDataSource.
        internal static List<JwComboBoxItem> WDataSource(ELocalMateriayType type) => GetWordSourceEditDataSource(type);

        // ModuleURLEdit takes its URL edit source under this name, as ModuleWordEdit takes WDataSource.
        internal static List<JwComboBoxItem> URlDataSource(ELocalMateriayType type) => GetUrlSourceEditDataSource(type);

        /// <summary>
        /// 获取文字编辑匹配数据源
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        internal static List<JwComboBoxItem> GetWordSourceEditDataSource(ELocalMateriayType type)
        {
            // The dictionary starts empty, so a material type without a case, such as Industry,
            // gives an empty list instead of a null reference.
            List<JwComboBoxItem> result = new List<JwComboBoxItem>();
            // Plan, Group, Keyword and Idea each select their own table from WordEditSource; the
            // tables are read, not changed.
            Dictionary<String, SeniorEditModel> keyValues = new Dictionary<string, SeniorEditModel>();
            switch (type)
            {
                case ELocalMateriayType.Plan:
                    keyValues = WordEditSource.PlanEditSource;
                    break;
                case ELocalMateriayType.Group:
                    keyValues = WordEditSource.GroupEditSource;
                    break;
                case ELocalMateriayType.Keyword:
                    keyValues = WordEditSource.KeywordEditSource;
                    break;
                case ELocalMateriayType.Idea:
                    keyValues = WordEditSource.IdeaEditSource;
                    break;
            }
            // Items follow the enumeration order of the chosen dictionary; Key is the dictionary
            // key and Tag is the SeniorEditModel's Column, passed by reference.
            foreach (var keyValue in keyValues)
            {
                result.Add(new JwComboBoxItem()
                {
                    Content = keyValue.Value.Content,
                    Key = keyValue.Key,
                    Tag = keyValue.Value.Column
                });
            }
            return result;
        }

        /// <summary>
        /// 获取URL编辑匹配数据源
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        internal static List<JwComboBoxItem> GetUrlSourceEditDataSource(ELocalMateriayType type)
        {
            // The starting empty dictionary again gives an empty list for types without a case;
            // here Plan is one of them.
            List<JwComboBoxItem> result = new List<JwComboBoxItem>();
            Dictionary<String, SeniorEditModel> keyValues = new Dictionary<string, SeniorEditModel>();
            // Group uses the final URL source, Keyword the target URL source, and Idea and
            // Industry their own tables in UrlEditSource.
            switch (type)
            {
                case ELocalMateriayType.Group:
                    keyValues = UrlEditSource.GroupFinalUrlEditSource;
                    break;
                case ELocalMateriayType.Keyword:
                    keyValues = UrlEditSource.KeywordTarUrlEditSource;
                    break;
                case ELocalMateriayType.Idea:
                    keyValues = UrlEditSource.IdeaEditSource;
                    break;
                case ELocalMateriayType.Industry:
                    keyValues = UrlEditSource.IndustryUrlEditSource;
                    break;
            }
            // The same key, content and column mapping as GetWordSourceEditDataSource is used, so
            // both editors read an item's Tag the same way.
            foreach (var keyValue in keyValues)
            {
                result.Add(new JwComboBoxItem()
                {
                    Content = keyValue.Value.Content,
                    Key = keyValue.Key,
                    Tag = keyValue.Value.Column
                });
            }
            return result;
        }

        /// <summary>
        /// 根据编辑类型返回选中列
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        internal static List<string> GetSelectList(ELocalMateriayType aType)
        {
            // A type without a case leaves an empty model list, and GetName then returns an empty
            // list.
            List<BatchColumnSourceModel> aResult = new List<BatchColumnSourceModel>();
            switch (aType)
            {
                case ELocalMateriayType.Plan:
                    aResult = BatchColumnSource.Select_Plan_Source;
                    break;
                case ELocalMateriayType.Group:
                    aResult = BatchColumnSource.Select_Group_Source;
                    break;
                case ELocalMateriayType.Keyword:
                    aResult = BatchColumnSource.Select_Keyword_Source;
                    break;
                case ELocalMateriayType.Idea:
                    aResult = BatchColumnSource.Select_Idea_Source;
                    break;
            }
            // The names come from the same Select_*_Source list as GetSelectType, so the name at
            // each index matches the column GetSelectType returns at that index.
            return GetName(aResult);
        }

        /// <summary>
        /// 根据编辑类型返回包含列
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        internal static List<string> GetContainList(ELocalMateriayType aType)
        {
            // This is the "contains" counterpart of GetSelectList: the same types are mapped to
            // the Contain_*_Source lists, and a type without a case gives an empty list.
            List<BatchColumnSourceModel> aResult = new List<BatchColumnSourceModel>();
            switch (aType)
            {
                case ELocalMateriayType.Plan:
                    aResult = BatchColumnSource.Contain_Plan_Source;
                    break;
                case ELocalMateriayType.Group:
                    aResult = BatchColumnSource.Contain_Group_Source;
                    break;
                case ELocalMateriayType.Keyword:
                    aResult = BatchColumnSource.Contain_Keyword_Source;
                    break;
                case ELocalMateriayType.Idea:
                    aResult = BatchColumnSource.Contain_Idea_Source;
                    break;
            }
            // The name list lines up index for index with GetContainType, because both read the
            // same source list in the same order.
            return GetName(aResult);
        }

        /// <summary>
        /// 根据编辑类型选择返回选择的列的type
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        internal static List<SqlColumn> GetSelectType(ELocalMateriayType aType)
        {
            // Only the Column of each model is kept; the display names that GetSelectList derives
            // from the same list are dropped.
            switch (aType)
            {
                case ELocalMateriayType.Plan:
                    return BatchColumnSource.Select_Plan_Source.Select(x => x.Column).ToList();
                case ELocalMateriayType.Group:
                    return BatchColumnSource.Select_Group_Source.Select(x => x.Column).ToList();
                case ELocalMateriayType.Keyword:
                    return BatchColumnSource.Select_Keyword_Source.Select(x => x.Column).ToList();
                case ELocalMateriayType.Idea:
                    return BatchColumnSource.Select_Idea_Source.Select(x => x.Column).ToList();
                // Types without a case, such as Industry, get a new empty list.
                default:
                    return new List<SqlColumn>();
            }
        }

        /// <summary>
        /// 根据编辑类型选择返回包含列的type
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        internal static List<SqlColumn> GetContainType(ELocalMateriayType aType)
        {
            // The case labels are the same as in GetSelectType, but the lists are the
            // Contain_*_Source ones.
            switch (aType)
            {
                case ELocalMateriayType.Plan:
                    return BatchColumnSource.Contain_Plan_Source.Select(x => x.Column).ToList();
                case ELocalMateriayType.Group:
                    return BatchColumnSource.Contain_Group_Source.Select(x => x.Column).ToList();
                case ELocalMateriayType.Keyword:
                    return BatchColumnSource.Contain_Keyword_Source.Select(x => x.Column).ToList();
                case ELocalMateriayType.Idea:
                    return BatchColumnSource.Contain_Idea_Source.Select(x => x.Column).ToList();
                default:
                    return new List<SqlColumn>();
            }
        }

        /// <summary>
        /// 显示列的type
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        internal static List<SqlColumn> GetShowType(ELocalMateriayType aType)
        {
            // These are the full display column lists Plan_Source, Group_Source and so on, not the
            // select or contains subsets, and they have no name counterpart in this class.
            switch (aType)
            {
                case ELocalMateriayType.Plan:
                    return BatchColumnSource.Plan_Source.Select(x => x.Column).ToList();
                case ELocalMateriayType.Group:
                    return BatchColumnSource.Group_Source.Select(x => x.Column).ToList();
                case ELocalMateriayType.Keyword:
                    return BatchColumnSource.Keyword_Source.Select(x => x.Column).ToList();
                case ELocalMateriayType.Idea:
                    return BatchColumnSource.Idea_Source.Select(x => x.Column).ToList();
                default:
                    return new List<SqlColumn>();
            }
        }

        /// <summary>
        /// 获取列信息
        /// </summary>
        /// <param name="aType">编辑列ComboBox是选择还是包含</param>
        /// <param name="bType">编辑类型</param>
        /// <returns></returns>
        internal static List<SqlColumn> GetColumnData(EBatchEditSelectType aType, ELocalMateriayType bType)
        {
            // Select goes to GetSelectType, Contain goes to GetContainType, and any other
            // EBatchEditSelectType value gives an empty list whatever the material type.
            switch (aType)
            {
                case EBatchEditSelectType.Select:
                    return GetSelectType(bType);
                case EBatchEditSelectType.Contain:
                    return GetContainType(bType);
                default:
                    return new List<SqlColumn>();
            }
        }

        /// <summary>
        /// 获取名称
        /// </summary>
        /// <param name="aModels"></param>
        /// <returns></returns>
        private static List<string> GetName(List<BatchColumnSourceModel> aModels)
        {
            // One name is produced for each model, in the same order, so the result has the same
            // length as aModels.
            List<string> aResult = new List<string>();
            foreach (var model in aModels)
            {
                // ColumnName takes precedence, and Column.Title is used only when ColumnName is
                // null. An empty ColumnName is kept as it is, and a null ColumnName requires
                // Column to be set.
                string aName = model.ColumnName ?? model.Column.Title;
                // Required columns get " 有" appended, with a space before it. For example, a model
                // with no ColumnName, a Title of "A" and IsRequired set gives "A 有".
                if (model.IsRequired)
                {
                    aName += " 有";
                }
                aResult.Add(aName);
            }
            return aResult;
        }

        /// <summary>
        /// 趋势错误列绑定
        /// </summary>
        /// <returns></returns>
        internal static List<JwComboBoxItem> GetTrackURLKeyWordDataSource()
        {
            // Each entry of TrackURLKeyWordSource becomes one item in dictionary order: the label
            // is the entry's ColumnName, Key is the dictionary key, and Tag is its SpellType.
            List<JwComboBoxItem> aAssCheck = new List<JwComboBoxItem>();
            foreach (KeyValuePair<string, MConditionType> keyValue in UrlEditSource.TrackURLKeyWordSource)
            {
                aAssCheck.Add(new JwComboBoxItem()
                {
                    Content = keyValue.Value.ColumnName,
                    Key = keyValue.Key,
                    Tag = keyValue.Value.SpellType
                });
            }
            return aAssCheck;
        }
    }
}
