/*
 * Turns one cell of a group row into the text shown for it in the grid, keyed by the column's
 * lower-cased name or, when the column has no name, by its alias. The groupid and pausestate
 * columns are checked before anything else and reduce to either a dash or the 收到 marker. Every
 * other column first turns an empty cell into a dash and then goes through one switch. Most
 * branches either look up a description through BaiduFeedEnumManager for a single numeric code, or
 * parse the cell as a JSON array and map or join its entries. A few read other columns of the same
 * row, and a few return fixed words for flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.ExControl;
using Prilarix.Login.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// GroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        /// <summary>
        /// A dash is the usual placeholder for nothing to show, so cells keep a consistent look.
        /// The exceptions are the two duration columns, which return an empty string for zero, and
        /// the OS type column, which returns 不限 for an empty list.
        /// </summary>
        private object OperatingDatePicker(DataReaderItem row, SqlColumn column)
        {
            // Lower-casing lets the lower-case case labels match whatever casing the column name
            // comes with. A null name stays null, fails both checks below and is replaced by the
            // alias in the general branch.
            string columnName = column.Name?.ToLower();
            // The cast goes through DataReaderValue's string conversion, so any cell gives its
            // text and a null cell gives an empty string. Columns read as other types further
            // down are taken straight from the row, not from this value.
            string value = (string)row[column];
            // groupid and pausestate are settled here, before the empty-value rule further down.
            // For groupid the cell text is compared with the text of GroupState.Delete: an exact
            // match shows a dash and anything else shows 收到.
            if (columnName == "groupid")
            {
                //对状态进行判断
                if (value == null || value.ToString().Equals(GroupState.Delete.ToString()))
                {
                    return "-";
                }
                return "收到";
            }
            else if (columnName == "pausestate")
            {
                // A blank cell, or one whose text equals that of PauseState.Active, shows a dash;
                // any other text shows 收到.
                if (string.IsNullOrEmpty(value.ToString()) || value.ToString().Equals(PauseState.Active.ToString()))
                {
                    return "-";
                }
                return "收到";
            }
            else
            {
                // From here on every branch works with non-empty cell text, so the parsers and
                // Split calls below never see an empty string.
                if (value == null || string.IsNullOrEmpty(value))
                {
                    //默认值 ，返回不为空；以保持格式一致
                    return "-";
                }

                // The alias is used exactly as given, not lower-cased, so it only reaches a case
                // label when it is already written in lower case.
                if (string.IsNullOrEmpty(columnName))
                {
                    columnName = column.AsName;
                }
                // Labels are compared exactly, which is why every one of them is written in lower
                // case.
                switch (columnName)
                {
                    case "groupname":
                        return value.ToString();

                    case "pause":
                        return CommonTypeManager.GetPauseDesc(value);

                    case "handler":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Handler,MyConvert.ToInt(value));

                    case "bidtype":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.BidType, MyConvert.ToInt(value));

                    case "bid":
                        // The bid shown depends on other columns of the same row rather than on
                        // this cell. For the 降低目标转化成本 bid type, an OCPC level of 1 still shows the
                        // group's own bid and any other level shows the OCPC bid. Every other bid
                        // type shows the group's bid.
                        if ((BidTypes)(int)row[Group.Bidtype] == Prilarix.Data.V3.BaiduFeed.BidTypes.降低目标转化成本)
                        {
                            if ((int)row[GroupOcpcSetting.OcpcLevel] == 1)
                            {
                                return DisplayHelper.Double((double?)row[Group.Bid]);
                            }
                            else {
                                return DisplayHelper.Double((double?)row[GroupOcpcSetting.OcpcBid]);
                            }
                        }
                        else {
                            return DisplayHelper.Double((double?)row[Group.Bid]);
                        }
                    case "approach":
                        return this.TranslateApproach(value.ToString());

                    case "activitycitydefined":
                        // The cell holds a JSON array of city codes; a null parse result gives a
                        // dash.
                        List<int> ActivityCityDefineds = MyJson.Deserialize<List<int>>(value.ToString());
                        if (ActivityCityDefineds == null)
                        {
                            return "-";
                        }
                        else if (ActivityCityDefineds.Count == 1 && ActivityCityDefineds[0] == 9999999)
                        {
                            // A list made of exactly the single code 9999999 is shown as this
                            // fixed label and is not looked up as a region.
                            return "根据网民所在地确定";
                        }
                        else
                        {
                            List<string> cityTexts = new List<string>();
                            // Each code is mapped through the region table for the 百度feed
                            // platform, one text per code, in list order.
                            foreach (int cityCode in ActivityCityDefineds)
                            {
                                string cityText = RegionManager.GetMediaRegionText(EPlatform.百度feed, cityCode);
                                cityTexts.Add(cityText);
                            }
                            // Codes that map to an empty string are dropped so they leave no empty
                            // segment between dashes. For codes [a, b] where b has no text, only
                            // a's text remains. FindAll returns a list, so an empty result is what
                            // the check below catches.
                            cityTexts = cityTexts.FindAll(it => it != "");//屏蔽掉异常数据
                            if (cityTexts == null || cityTexts.Count <= 0)
                            {
                                return "-";
                            }
                            else
                            {
                                // Names are joined with a dash, so three names A, B and C give
                                // "A-B-C".
                                return string.Join("-", cityTexts);
                            }
                        }

                    case "region":
                        // Building the region text is left to the Region helper; only a null parse
                        // result is stopped here with a dash.
                        List<int> regions = MyJson.Deserialize<List<int>>(value);
                        if (regions == null)
                        {
                            return "-";
                        }
                        return this.Region(regions);

                    case "wifibidratio":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.WifiBidRatio,MyConvert.ToInt(value));

                    case "level1channels"://行业定向
                        List<int> Level1ChannelList = MyJson.Deserialize<List<int>>(value.ToString());
                        if (Level1ChannelList == null)
                        {
                            return "-";
                        }
                        // The parsed industry codes are handed to IndustryOrientation, which
                        // builds the text; a null parse result shows a dash.
                        return this.IndustryOrientation(Level1ChannelList);

                    case "crowd":
                        return this.CrowdDesc(value.ToString());

                    case "layeredscene":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.LayeredScene, MyConvert.ToInt(value));

                    case "magictagfilter":
                        // Each code's description is appended with a trailing comma, and the last
                        // character is cut off at the end. With [3, 5] this builds "d3,d5," and
                        // returns "d3,d5". The empty-list check guarantees at least one comma, so
                        // the Substring length is never negative.
                        List<int> ints= MyJson.Deserialize<List<int>>(value.ToString());
                        if (ints == null || ints.Count == 0)
                        {
                            return "-";
                        }
                        string magicTagFilters = "";
                        foreach (var v in ints)
                        {
                            magicTagFilters += BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.MagicTagFilter, v);
                            magicTagFilters += ",";
                        }
                        int end = magicTagFilters.Length;
                        magicTagFilters = magicTagFilters.Substring(0, end - 1);
                        return magicTagFilters;

                    case "positionfilter":
                        // Position filters are already strings and are joined as they stand, with
                        // no lookup: ["x","y"] builds "x,y," and trims to "x,y".
                        List<string> positionFilters = MyJson.Deserialize<List<string>>(value.ToString());
                        if (positionFilters == null || positionFilters.Count == 0)
                        {
                            return "-";
                        }
                        string positionFilter = "";
                        foreach (var v in positionFilters)
                        {
                            positionFilter += v;
                            positionFilter += ",";
                        }
                        int num = positionFilter.Length;
                        positionFilter = positionFilter.Substring(0, num - 1);
                        return positionFilter;

                    case "categoryfilter":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.CategoryFilter, MyConvert.ToInt(value));

                    case "bitfilter":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.BitFilter, MyConvert.ToInt(value));

                    case "clickfilter_second":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.ClickFilter, MyConvert.ToInt(value));

                    case "clickfilter":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.ClickFilter, MyConvert.ToInt(value));

                    case "highfrequencyfilter":
                        // The test is a case-sensitive substring match, so any text containing
                        // "true" shows a dash and other text, such as "false", shows 收到.
                        string highFrequency = value.ToString();
                        if (string.IsNullOrEmpty(highFrequency))
                        {
                            return "-";
                        }
                        if (highFrequency.Contains("true"))
                        {
                            return "-";
                        }
                        else
                        {
                            return "收到";
                        }

                    case "activityareadefined":
                        // Only presence is reported: any non-empty list shows 收到, whatever codes
                        // it holds.
                        List<int> ActivityAreaDefineds = MyJson.Deserialize<List<int>>(value.ToString());
                        if (ActivityAreaDefineds == null || ActivityAreaDefineds.Count == 0)
                        {
                            return "-";
                        }
                        else
                        {
                            return "收到";
                        }

                    case "novelcontenttype":
                        // Unlike the three cases after it, a list holding a single 0 is not
                        // treated specially here and is looked up like any other code.
                        List<int> novelContentTypes = MyJson.Deserialize<List<int>>(value.ToString());
                        if (novelContentTypes == null || novelContentTypes.Count == 0)
                        {
                            return "-";
                        }
                        string novelContentTypeStr = string.Empty;
                        foreach (var v in novelContentTypes)
                        {
                            novelContentTypeStr += BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.NovelContentType, v);
                            novelContentTypeStr += ",";
                        }
                        int n1 = novelContentTypeStr.Length;
                        novelContentTypeStr = novelContentTypeStr.Substring(0, n1 - 1);
                        return novelContentTypeStr;

                    case "novellength":
                        List<int> novelLengths = MyJson.Deserialize<List<int>>(value.ToString());
                        if (novelLengths == null || novelLengths.Count == 0)
                        {
                            return "-";
                        }
                        // A list of exactly one 0 is treated like an empty list and shows a dash.
                        // A 0 inside a longer list is still looked up and joined.
                        if (novelLengths.Count == 1 && novelLengths[0] == 0)
                        {
                            return "-";
                        }
                        string novelLengthStr = string.Empty;
                        foreach (var v in novelLengths)
                        {
                            novelLengthStr += BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.NovelLength, v);
                            novelLengthStr += ",";
                        }
                        int n2 = novelLengthStr.Length;
                        novelLengthStr = novelLengthStr.Substring(0, n2 - 1);
                        return novelLengthStr;

                    case "dycontenttype":
                        // Same shape as novellength: a single 0 shows a dash, and other codes are
                        // looked up and comma-joined.
                        List<int> dyContentTypes = MyJson.Deserialize<List<int>>(value.ToString());
                        if (dyContentTypes == null || dyContentTypes.Count == 0)
                        {
                            return "-";
                        }
                        if (dyContentTypes.Count == 1 && dyContentTypes[0] == 0)
                        {
                            return "-";
                        }
                        string dyContentTypeStr = string.Empty;
                        foreach (var v in dyContentTypes)
                        {
                            dyContentTypeStr += BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.DyContentType, v);
                            dyContentTypeStr += ",";
                        }
                        int n3 = dyContentTypeStr.Length;
                        dyContentTypeStr = dyContentTypeStr.Substring(0, n3 - 1);
                        return dyContentTypeStr;

                    case "devicetype":
                        // Device types follow the same single-0 rule, so [0] shows a dash while
                        // [1, 2] gives the two descriptions joined by a comma.
                        List<int> deviceTypes = MyJson.Deserialize<List<int>>(value.ToString());
                        if (deviceTypes == null || deviceTypes.Count == 0)
                        {
                            return "-";
                        }
                        if (deviceTypes.Count == 1 && deviceTypes[0] == 0)
                        {
                            return "-";
                        }
                        string deviceTypeStr = string.Empty;
                        foreach (var v in deviceTypes)
                        {
                            deviceTypeStr += BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.DeviceType, v);
                            deviceTypeStr += ",";
                        }
                        int n4 = deviceTypeStr.Length;
                        deviceTypeStr = deviceTypeStr.Substring(0, n4 - 1);
                        return deviceTypeStr;

                    case "ostype":
                        // An empty or missing OS list shows 不限 rather than a dash. No other list
                        // case here does this.
                        List<int> osTypes = MyJson.Deserialize<List<int>>(value);
                        if (osTypes == null || osTypes.Count == 0)
                        {
                            return "不限";
                        }
                        string osTypeStr = string.Empty;
                        foreach (var v in osTypes)
                        {
                            osTypeStr += BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.OsType, v);
                            osTypeStr += ",";
                        }
                        int n5 = osTypeStr.Length;
                        osTypeStr = osTypeStr.Substring(0, n5 - 1);
                        return osTypeStr;

                    case "dycontentlifecycle":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.DyContentLifeCycle, MyConvert.ToInt(value));

                    case "groupid":
                        if (value.ToString().Equals(GroupState.Delete.ToString()))
                        {
                            return "-";
                        }
                        else {
                            return "收到";
                        }

                    case "pausestate":
                        if (string.IsNullOrEmpty(value.ToString()) || value.ToString().Equals(PauseState.Active.ToString()))
                        {
                            return "-";
                        }
                        else {
                            return "收到";
                        }
                    case "businesstype":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.BusinessType, MyConvert.ToInt(value));

                    case "appdowntitle":
                        // These three app text cases look codes up in BaiduFeedClassifyEnum
                        // instead of BaiduFeedEnum. Codes whose description is empty are skipped,
                        // so they add no empty segment.
                        List<int> dos = MyJson.Deserialize<List<int>>(value.ToString());
                        if (dos == null || dos.Count == 0)
                        {
                            return "-";
                        }
                        else {//0 的时候表示此类型不用展示
                            if (dos.Count == 1 && dos[0] == 0) {
                                return "-";
                            }
                        }

                        string str = string.Empty;
                        string s = string.Empty;
                        foreach (var v in dos)
                        {
                            s = BaiduFeedEnumManager.GetDescByCode(BaiduFeedClassifyEnum.DoTitle, v);
                            if (!string.IsNullOrEmpty(s)) {
                                str += s;
                                str += ",";
                            }                            
                        }
                        int j = str.Length;
                        // When every code was skipped nothing was appended, so a dash is returned
                        // here before Substring, which throws on a length of -1.
                        if (j == 0) { return "-"; }
                        str = str.Substring(0, j - 1);
                        return str;

                    case "appdesc":
                        List<int> des = MyJson.Deserialize<List<int>>(value.ToString());
                        if (des == null || des.Count == 0)
                        {
                            return "-";
                        }
                        else
                        {//0 的时候表示此类型不用展示
                            if (des.Count == 1 && des[0] == 0)
                            {
                                return "-";
                            }
                        }
                        string desStr = string.Empty;
                        string desS = string.Empty;
                        foreach (var v in des)
                        {
                            // Same rule as appdowntitle, using the DoDesc classification; codes
                            // without a description are skipped.
                            desS = BaiduFeedEnumManager.GetDescByCode(BaiduFeedClassifyEnum.DoDesc, v);
                            if (!string.IsNullOrEmpty(desS))
                            {
                                desStr += desS;
                                desStr += ",";
                            }
                           
                        }
                        int k = desStr.Length;
                        // With all codes skipped the string is still empty, and the dash returned
                        // here keeps Substring from getting a negative length.
                        if (k == 0) { return "-"; }
                        desStr = desStr.Substring(0, k - 1);
                        return desStr;

                    case "appbuttontitle":
                        List<int> buttons = MyJson.Deserialize<List<int>>(value.ToString());
                        if (buttons == null || buttons.Count == 0)
                        {
                            return "-";
                        }
                        else
                        {//0 的时候表示此类型不用展示
                            if (buttons.Count == 1 && buttons[0] == 0)
                            {
                                return "-";
                            }
                        }
                        string buttonStr = string.Empty;
                        string buttonS = string.Empty;
                        foreach (var v in buttons)
                        {
                            // Button titles use the DoButton classification and the same
                            // skip-empty rule as the two cases above.
                            buttonS = BaiduFeedEnumManager.GetDescByCode(BaiduFeedClassifyEnum.DoButton, v);
                            if (!string.IsNullOrEmpty(buttonS))
                            {
                                buttonStr += buttonS;
                                buttonStr += ",";
                            }
                        }
                        int b = buttonStr.Length;
                        // An empty result returns a dash before the trailing comma is trimmed.
                        if (b == 0) { return "-"; }
                        buttonStr = buttonStr.Substring(0, b - 1);
                        return buttonStr;

                    case "deeplinkdefined":
                        // As with groupid, the cell text is compared with the text of
                        // GroupState.Delete: only an exact match shows a dash, and anything else
                        // shows 收到.
                        if (value.ToString().Equals(GroupState.Delete.ToString()))
                        {
                            return "-";
                        }
                        else {
                            return "收到";
                        }

                    case "deeplinkdefinedswitch":
                        // Same Delete-text comparison as deeplinkdefined.
                        if (value.ToString().Equals(GroupState.Delete.ToString()))
                        {
                            return "-";
                        }
                        else {
                            return "收到";
                        }

                    case "autoexpansion":
                        // Same Delete-text comparison: an exact match shows a dash, and other text
                        // shows 收到.
                        if (value.ToString().Equals(GroupState.Delete.ToString()))
                        {
                            return "-";
                        }
                        else {
                            return "收到";
                        }

                    case "apptype":
                        List<int> apps = MyJson.Deserialize<List<int>>(value.ToString());
                        // A missing list, an empty list or a list holding a single 0 all show a
                        // dash; any other list shows 收到.
                        if (apps == null || apps.Count == 0 || (apps.Count == 1 && apps[0] == 0))
                        {
                            return "-";
                        }
                        else {
                            return "收到";
                        }

                    case "slidingscreentypecomplete":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.SlidingScreenTypeComplete,MyConvert.ToInt(value));

                    case "screendirection":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.ScreenDirection, MyConvert.ToInt(value));

                    case "windowbartype":
                        return BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.WindowBarType, MyConvert.ToInt(value));

                    case "protectadvdisplay":
                        // The raw cell text is parsed directly, and any non-empty list shows 收到,
                        // whatever it holds.
                        List<int> list = MyJson.Deserialize<List<int>>(value);
                        if (list == null || list.Count == 0)
                        {
                            return "-";
                        }
                        else {
                            return "收到";
                        }

                    case "age":
                        // The cell is read as "min,max", so "18,24" is shown as "18~24"; elements
                        // after the second are ignored.
                        string[] ages = value.ToString().Split(new char[] { ',' });
                        if (ages == null || ages.Length == 0)
                        {
                            return "-";
                        }
                        // A single "0" means no age range was set and shows a dash.
                        if (ages.Length == 1 && ages[0] == "0")
                        {
                            return "-";
                        }
                        return ages[0] + "~" + ages[1] + "";

                    case "autobid":
                        // autobid shows 关闭 only for 0 and 开启 for every other number, whereas
                        // useocpc below shows 启用 only for exactly 1.
                        if (MyConvert.ToInt(value) == 0)
                        {
                            return "关闭";
                        }
                        return "开启";

                    case "useocpc":
                        if (MyConvert.ToInt(value) == 1)
                        {
                            return "启用";
                        }
                        return "未启用";

                    case "excludeinstalled":
                        // Both exclusion flags show 否 for 0 and 是 for any other value.
                        if (MyConvert.ToInt(value) == 0)
                        {
                            return "否";
                        }
                        return "是";

                    case "excludeconverted":
                        if (MyConvert.ToInt(value) == 0)
                        {
                            return "否";
                        }
                        return "是";

                    case "discounttype":
                        // The cell content is not read: any non-empty value shows 全部.
                        return "全部";

                    case "reexposescene":
                        // The text is converted with 0.0 passed as the default, and zero returns
                        // an empty string, not a dash. The #.## format keeps at most two decimals
                        // and drops trailing zeros. So 1.5 gives "1.5秒", 2.0 gives "2秒" and 1.234
                        // gives "1.23秒", while 0.5 gives ".5秒" because # prints no leading zero.
                        double daty = MyConvert.ToDouble(value, 0.0);
                        if (daty == 0.0)
                        {
                            return "";
                        }
                        return $"{daty:#.##}" + "秒";
                    case "discountend":
                        // discountend uses the same conversion, zero rule and #.## seconds format
                        // as reexposescene.
                        double dat = MyConvert.ToDouble(value, 0.0);
                        if (dat == 0.0)
                        {
                            return "";
                        }
                        return $"{dat:#.##}" + "秒";
                    default:
                        // Columns without a case of their own show the cell text unchanged.
                        return value;


                }

            }
        }
    }
}
