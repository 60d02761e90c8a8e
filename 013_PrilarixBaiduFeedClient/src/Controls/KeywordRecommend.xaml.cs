/*
 * Wraps a recommendation control in a popup and returns its recommended keyword list as the
 * popup's result. The account-id constructor stores the id before building the component so
 * InitControl can pass it to the inner control. The parameterless constructor leaves AccId at 0.
 * ResultFilter delegates to GetValue, which always reports success and does no count or emptiness
 * checks.
 */
using System.Collections.Generic;
using System.Windows;
using Prilarix.Common;
using QuaveNor.Feed.Baidu.Model;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// KeywordRecommend.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordRecommend : UserControlPopup, IResultFilter<List<string>>
    {


        public Result<List<string>> Result { get; private set; } = new Result<List<string>>();

        public long AccId { get; set; }
        public KeywordRecommend(long aAccId)
        {
   
            AccId = aAccId;
            InitializeComponent();
            InitControl(); 
        }

        public KeywordRecommend()
        {

            InitializeComponent();
            InitControl();
        }
        private void InitControl()
        {
            try
            {
                // AccId is copied to the inner control only once, at construction, so later
                // changes to this control's AccId are not passed on.
                this.Control_Recommend.AccId = AccId;
            }
            catch (System.Exception ex)
            {
                // Failures are logged and swallowed, so construction still completes.
                LogHelper.Log.Error(BusinessCowBard.GetStr(BusinessCowBardLan.jj_Bug), ex);
            }
        }

        #region IFilterResult
        public Result<List<string>> GetValue()
        {
            List<string> rtn = new List<string>();
            // The inner control's list replaces the empty list created above and is passed to
            // Success unchanged.
            rtn = this.Control_Recommend.GetRecommendList();
            return this.Result.Success(rtn);
        }

        public void SetValue(List<string> data)
        {
        }

        public override IResult ResultFilter()
        {
           return  GetValue();
        }
        #endregion
    }
}
