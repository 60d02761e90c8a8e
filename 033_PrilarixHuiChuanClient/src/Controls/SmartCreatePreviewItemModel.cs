/*
 * Holds one grid row (an ExGridMemItem) with display strings for the account, plan, group,
 * targeting and idea columns, plus the template and edit objects those strings go with. The grid
 * base class reads cells through GetColumnValue and identifies the row through GetKey, which
 * returns a key created once in the constructor. Most display strings raise change notifications
 * so bound cells refresh, while ids, templates and edit objects are plain storage with no
 * notification. SetStatus and SetDisabled queue their updates through InvokeHelper.BeginInvoke, so
 * the new values appear only after the queued delegate runs, not when the call returns.
 */
using Prilarix.Control;
using System.Collections.Generic;
using System.Windows;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls.SmartCreate;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class SmartCreatePreviewItemModel : ExGridMemItem
    {
        /// <summary>
        /// Set only in the constructor and with no setter anywhere, so a row keeps the same key for
        /// its whole lifetime.
        /// </summary>
        string _key;

        #region override
        public override string GetKey()
        {
            return _key;
        }
        #endregion

        #region property

        long _accId;
        /// <summary>
        /// The AccId and AccName setters raise no change notification, so values changed after the
        /// row is displayed are not announced to bindings; set them before the row is shown.
        /// </summary>
        public long AccId
        {
            get
            {
                return _accId;
            }
            set
            {
                _accId = value;
            }
        }

        string _accName;
        public string AccName
        {
            get
            {
                return _accName;
            }
            set
            {
                _accName = value;
            }
        }

        string _groupName;
        public string GroupName
        {
            get
            {
                return _groupName;
            }
            set
            {
                _groupName = value;
                // The notified name is a string literal and must match the property name exactly;
                // renaming the property without updating the literal leaves bound cells stale.
                NotifyPropertyChanged("GroupName");
            }
        }
        string _schemeUrl;
        public string SchemeUrl
        {
            get
            {
                return _schemeUrl;
            }
            set
            {
                _schemeUrl = value;
                NotifyPropertyChanged("SchemeUrl");  
            }
        }

        string _planName;
        public string PlanName
        {
            get
            {
                return _planName;
            }
            set
            {
                _planName = value;
                NotifyPropertyChanged("PlanName");
            }
        }

        string _vOptTarget;
        public string VOptTarget
        {
            get
            {
                return _vOptTarget;
            }
            set
            {
                _vOptTarget = value;
                NotifyPropertyChanged("VOptTarget");
            }
        }

        EOptTarget _optTarget;
        /// <summary>
        /// Kept apart from VOptTarget, which holds the display text; setting one does not update
        /// the other, and PlandBid checks Plan.OptTarget rather than this value.
        /// </summary>
        public EOptTarget OptTarget
        {
            get
            {
                return _optTarget;
            }
            set
            {
                _optTarget = value;
            }
        }

        string _publicConfigName;
        public string PublicConfigName
        {
            get
            {
                return _publicConfigName;
            }
            set
            {
                _publicConfigName = value;
                NotifyPropertyChanged("PublicConfigName");
            }
        }


        string _planObjName;
        public string PlanObjName
        {
            get
            {
                return _planObjName;
            }
            set
            {
                _planObjName = value;
                NotifyPropertyChanged("PlanObjName");
            }
        }

        string _planBudget;
        public string PlanBudget
        {
            get
            {
                return _planBudget;
            }
            set
            {
                _planBudget = value;
                NotifyPropertyChanged("PlanBudget");
            }
        }
        string _planBid;
        /// <summary>
        /// The getter decides between the stored text and the first bid of the attached Plan, so
        /// the shown bid can differ from what was last assigned.
        /// </summary>
        public string PlandBid
        {
            get
            {
                if (this.Plan != null)
                {
                    // For example, with Plan.OptTarget equal to TargetingClickConversion and a
                    // first bid whose OptBid is 150, the getter returns "150" even if "80" was
                    // stored; with any other target, or with no Plan, it returns the stored "80".
                    if (this.Plan.OptTarget == EOptTarget.TargetingClickConversion)
                    {
                        // Only the first entry of Bids is read; a null Bids or a null OptBid
                        // yields null through the null-conditional operators instead of falling
                        // back to the stored text.
                        return this.Plan.Bids?[0].OptBid?.ToString();
                    }
                    else
                    {
                        return _planBid;
                    }
                }
                return _planBid;
            }
            set
            {
                // The value is stored and notified even when the getter will ignore it because the
                // click-conversion branch applies.
                _planBid = value;
                NotifyPropertyChanged("PlandBid");
            }
        }

        string _targetingName;
        public string TargetingName
        {
            get
            {
                return _targetingName;
            }
            set
            {
                _targetingName = value;
                NotifyPropertyChanged("TargetingName");
            }
        }

        string _ideaGroupName;
        public string IdealGroupName
        {
            get 
            { 
                return _ideaGroupName; 
            }
            set 
            {  
                _ideaGroupName = value;
                NotifyPropertyChanged("IdealGroupName");
            }
        }

        string _ideaContentStr;
        public string IdealContentStr
        {
            get
            {
                return _ideaContentStr;
            }
            set
            {
                _ideaContentStr = value;
                NotifyPropertyChanged("IdealContentStr");
            }
        }

        string _ideaLabelAndIndustry;
        public string IdeaLabelAndIndustry
        {
            get
            {
                return _ideaLabelAndIndustry;
            }
            set
            {
                _ideaLabelAndIndustry = value;
                NotifyPropertyChanged("IdeaLabelAndIndustry");
            }
        }

        string _ideaLogo;
        public string IdeaLogo
        {
            get
            {
                return _ideaLogo;
            }
            set
            {
                _ideaLogo = value;
                NotifyPropertyChanged("IdeaLogo");
            }
        }

        string _ideaPause;
        public string IdeaPause
        {
            get
            {
                return _ideaPause;
            }
            set
            {
                _ideaPause = value;
                NotifyPropertyChanged("IdeaPause");
            }
        }

        string _groupPause;
        public string GroupPause
        {
            get
            {
                return _groupPause;
            }
            set
            {
                _groupPause = value;
                NotifyPropertyChanged("GroupPause");
            }
        }

        string _planPause;
        public string PlanPause
        {
            get
            {
                return _planPause;
            }
            set
            {
                _planPause = value;
                NotifyPropertyChanged("PlanPause");
            }
        }

        SmartCreatePlanModel _planTemplate;
        /// <summary>
        /// The template properties store references only and raise no notification; the row holds
        /// whatever objects the caller assigns.
        /// </summary>
        public SmartCreatePlanModel PlanTemplate
        {
            get
            {
                return _planTemplate;
            }
            set
            {
                _planTemplate = value;
            }
        }

        SmartCreateTargetingModel _targetingTemplate;
        public SmartCreateTargetingModel TargetingTemplate
        {
            get
            {
                return _targetingTemplate;
            }
            set
            {
                _targetingTemplate = value;
            }
        }

        SmartCreateObjectiveModel _objectiveTemplate;
        public SmartCreateObjectiveModel ObjectiveTemplate
        {
            get
            {
                return _objectiveTemplate;
            }
            set
            {
                _objectiveTemplate = value;
            }
        }

        SmartCreateIdeaCommonModel _ideaCommonTemplate;
        public SmartCreateIdeaCommonModel IdeaCommonTemplate
        {
            get
            {
                return _ideaCommonTemplate;
            }
            set
            {
                _ideaCommonTemplate = value;
            }
        }

        SmartCreateIdeaModel _ideaTemplate;
        public SmartCreateIdeaModel IdeaTemplate
        {
            get
            {
                return _ideaTemplate;
            }
            set
            {
                _ideaTemplate = value;
            }
        }

        EObjectiveType _vObjective;//目标
        public EObjectiveType VObjective
        {
            get
            {
                return _vObjective;
            }
            set
            {
                _vObjective = value;
            }
        }

        string[] _ideaLabels;
        /// <summary>
        /// The setter stores the array reference as given, so later changes to that array by the
        /// caller are seen through this property.
        /// </summary>
        public string[] IdeaLabels
        {
            get
            {
                return _ideaLabels;
            }
            set
            {
                _ideaLabels = value;
            }
        }
        int[] _ideaIndustry;
        public int[] IdeaIndustry
        {
            get
            {
                return _ideaIndustry;
            }
            set
            {
                _ideaIndustry = value;
            }
        }


        string _commonSource;
        public string CommonSource
        {
            get 
            { 
                return _commonSource; 
            }
            set 
            { 
                _commonSource = value; 
            }
        }

        PlanEdit _plan;
        /// <summary>
        /// Replacing Plan can change what PlandBid returns, but no notification is raised for
        /// PlandBid, so a bound bid cell is not told of the change.
        /// </summary>
        public PlanEdit Plan
        {
            get 
            { 
                return _plan; 
            }
            set 
            { 
                _plan = value; 
            }
        }
        GroupEdit _group;
        public GroupEdit Group 
        {
            get
            {
                return _group;
            }
            set
            {
                _group = value;
            }
        }

        /// <summary>
        /// Starts as an empty list so callers can add ideas without a null check; the setter,
        /// however, accepts any list, including null.
        /// </summary>
        List<IdeaEdit> _idea= new List<IdeaEdit>();//创意列表
        public List<IdeaEdit> Idea
        {
            get
            {
                return _idea;
            }
            set
            {
                _idea = value;
            }
        }

        List<IdeaGridItem> _ideaGridItems = new List<IdeaGridItem>();
        public List<IdeaGridItem> IdeaGridItems
        {
            get
            {
                return _ideaGridItems;
            }
            set
            {
                _ideaGridItems = value;
            }
        }

        /// <summary>
        /// Created with the row so that reading ProceduralIdeaGrid never yields null unless a
        /// caller assigns null.
        /// </summary>
        ProceduralIdeaGridItem _proceduralIdeaGridItem = new ProceduralIdeaGridItem();
        public ProceduralIdeaGridItem ProceduralIdeaGrid
        {
            get
            {
                return _proceduralIdeaGridItem;
            }
            set
            {
                _proceduralIdeaGridItem = value;
            }
        }

        long _logoId;
        public long LogoId
        {
            get
            {
                return _logoId;
            }
            set
            {
                _logoId = value;
            }
        }

        int _status;
        /// <summary>
        /// Holds the integer value of an EBachAddState, as cast in SetStatus.
        /// </summary>
        public int Status
        {
            get 
            { 
                return _status; 
            }
            set 
            { 
                _status = value;
                NotifyPropertyChanged(nameof(Status));
            }
        }

        string _vStatus;
        public string VStatus
        {
            get
            {
                return _vStatus;
            }
            set
            {
                _vStatus = value;
                NotifyPropertyChanged(nameof(VStatus));
            }
        }

        #endregion

        #region internal function

        /// <summary>
        /// Queues the update through InvokeHelper.BeginInvoke instead of assigning directly, so
        /// Status and VStatus still hold their old values when this method returns.
        /// </summary>
        public void SetStatus(EBachAddState status, string erroMsg = "")
        {
            InvokeHelper.BeginInvoke(() =>
            {
                Status = (int)status;
                // Because erroMsg defaults to an empty string, calling SetStatus without a message
                // clears any earlier error text.
                VStatus = erroMsg;
            });   
        }

        /// <summary>
        /// Sets the base-class RowIsDisabled flag through the same queued path as SetStatus, so the
        /// row is marked disabled only after the delegate runs.
        /// </summary>
        public void SetDisabled()
        {
            InvokeHelper.BeginInvoke(() =>
            {
                RowIsDisabled = true;
            });
        }

        /// <summary>
        /// Maps a column name to the matching property value by exact, case-sensitive string
        /// comparison; value-type properties such as AccId and OptTarget are returned boxed.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case "AccId":
                    return AccId;
                case "AccName":
                    return AccName;
                case "GroupName":
                    return GroupName;
                case "PlanName":
                    return PlanName;
                case "VOptTarget":
                    return VOptTarget;
                case "OptTarget":
                    return OptTarget;
                case "PublicConfigName":
                    return PublicConfigName;
                case "PlanObjName":
                    return PlanObjName;
                case "SchemeUrl":
                    return SchemeUrl;

                case "PlanBudget":
                    return PlanBudget;
                case "PlandBid":
                    // Goes through the PlandBid getter, so the cell shows the plan's first bid
                    // when the click-conversion branch applies.
                    return PlandBid;
                case "TargetingName":
                    return TargetingName;
                case "IdealContentStr":
                    return IdealContentStr;
                case "IdeaLabelAndIndustry":
                    return IdeaLabelAndIndustry;
                case "Plan":
                    return Plan;
                case "Group":
                    return Group;
                case "Idea":
                    return Idea;
                case "IdeaGridItems":
                    return IdeaGridItems;
                case "IdealGroupName":
                    return IdealGroupName;
                case "IdeaLogo":
                    return IdeaLogo;
                default:
                    break;
            }
            // Any name not listed, including Status, VStatus, the pause columns, LogoId and the
            // templates, yields an empty string rather than null or an exception.
            return string.Empty;
        }

        #endregion

        #region private member
        /// <summary>
        /// Sets up the per-row key and the default pause texts before any caller fills in the other
        /// properties.
        /// </summary>
        public SmartCreatePreviewItemModel()
        {
            // A fresh key per instance means two rows built from the same data still have
            // different keys.
            _key = MyGuid.NewGuid();
            // The three pause fields get the same default text and are assigned directly to the
            // fields, so no change notification is raised during construction.
            _ideaPause = "否";
            _groupPause = "否";
            _planPause = "否";
        }
        #endregion

    }
}
