/*
 * Wraps one recommended keyword package from the search feed service and maps it onto the SDK
 * model, flattening its keyword array into a single comma-separated string.
 */
using System;
using System.Linq;

namespace QuaveNor.Baidu.Feed
{
    public class AdapterSearchRecmWordPackage : BasicAdapterBaiduFeed<QuaveNor.Baidu.Feed.Api.SearchFeedService.getRecmWordPackagesFeedResponse>, global::QuaveNor.Interface.ISDKModel<SDK.Model.RecmWordPackage>
    {
        public AdapterSearchRecmWordPackage(QuaveNor.Baidu.Feed.Api.SearchFeedService.getRecmWordPackagesFeedResponse value) : base(value)
        {

        }

        public string PackageName { get { return this.Value.packageName; } }
        public string[] KeyWords { get { return this.Value.keyWords; } }
        public double Estimate { get { return this.Value.estimate; } }

        public SDK.Model.RecmWordPackage ToModel()
        {
            SDK.Model.RecmWordPackage Result = new SDK.Model.RecmWordPackage()
            {
                packageName = this.PackageName,
                keyWords = this.KeyWords == null ? "" : String.Join(",", this.KeyWords),
                estimate = this.Estimate
            };
            return Result;
        }
    }
}
