/*
 * Popup control that turns three pairs of radio buttons into one ModuleBatchMarketing choice. The
 * pairs set the marketing goal (video or live), the scene (feed or search) and the promotion way
 * (standard site promotion or simple instant). ResultFilter passes the call to GetValue, which
 * reads the buttons when it is called and returns the filled model through the control's Result
 * object.
 */
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor.Feed.Qianchuan;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    ///批量创建
    /// </summary>
    public partial class BatchAddType : UserControlPopup, IResultFilter<ModuleBatchMarketing>
    {
        public Result<ModuleBatchMarketing> Result { get; private set; } =
                       new Result<ModuleBatchMarketing>();


        public BatchAddType()
        {
            InitializeComponent();
        }




        public Result<ModuleBatchMarketing> GetValue()
        {
            ModuleBatchMarketing datas = new ModuleBatchMarketing();


            // IsChecked is a nullable bool, so comparing it with true treats null like unchecked.
            // If neither button of a pair is checked, that member keeps the model's default value.
            if (RadioButton_Video.IsChecked == true)
            {

                datas.mMarketingGoal = EMarketingGoal.VIDEO_PROM_GOODS;
            }
            else if (RadioButton_Live.IsChecked == true)
            {
                datas.mMarketingGoal = EMarketingGoal.LIVE_PROM_GOODS;
            }
            // Each pair is read on its own, so the choices combine freely: Live, Search and Simple
            // give LIVE_PROM_GOODS, SCENE_SEARCH and INSTANT.
            if (RadioButton_Feed.IsChecked == true)
            {

                datas.mMarketingScene = EMarketingScene.SCENE_FEED;
            }
            else if (RadioButton_Search.IsChecked == true)
            {
                datas.mMarketingScene = EMarketingScene.SCENE_SEARCH;
            }

            if (RadioButton_Standard.IsChecked == true)
            {

                datas.mPromotionWay = EPromotionWay.SITE_PROMOTION;
            }
            else if (RadioButton_Simple.IsChecked == true)
            {
                datas.mPromotionWay = EPromotionWay.INSTANT;
            }


            return Result.Success(datas);
        }
       
        public void SetValue(ModuleBatchMarketing data)
        {
           
        }





        //请确保此处是立刻执行返回结果的代码
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
