/*
 * Wraps an AdGroupType from the Api layer and exposes its fields as typed properties, which
 * ToModel copies into a GroupHcInfo; GetGroupType goes the other way and builds AdGroupType
 * objects from GroupHcEdit edits. AccountId is not read from the wrapped value, so callers set it
 * before ToModel, or the model carries 0.
 */
using System;
using Prilarix.Common;
using QuaveNor.Model;
using static QuaveNor.Lanmenia.Api.AdGroupService;

namespace QuaveNor.Lanmenia
{
    public class AdapterGroup : BasicAdapterHuichuan<AdGroupType>,global::QuaveNor.Interface.ISDKModel<GroupHcInfo>
    {
        public AdapterGroup(AdGroupType value) : base(value)
        { }
        
        public long AccountId { get; set; }

        public long? GroupId
        {
            get
            {
                return Value.id;
            }
        }

        public string GroupName
        {
            get
            {
                return Value.name;
            }
        }

        public EObjectiveType ObjectiveType
        {
            get
            {
                // The raw objectiveType integer is cast directly to EObjectiveType; ToModel then
                // wraps the result in a non-null EObjectiveType?.
                return (EObjectiveType)Value.objectiveType;
            }
        }

        public bool? Pause
        {
            get
            {
                return Value.paused;
            }
        }

        public int? Index
        {
            get
            {
                return Value.index;
            }
        }

      

        public GroupHcInfo ToModel()
        {
            return new GroupHcInfo()
            {
                AccountId = new long?(AccountId),
                GroupId = this.GroupId,
                GroupName = this.GroupName,
                ObjectiveType=new EObjectiveType?(ObjectiveType),
                Pause=Pause,
                Index=Index
            };
        }

        
        public static AdGroupType[] GetGroupType(GroupHcEdit[] datas)
        {
            // A null input yields an empty array rather than null, so callers can iterate the
            // result directly.
            if (datas == null)
            {
                return new AdGroupType[0];
            }
            AdGroupType[] array = new AdGroupType[datas.Length];
            for (int i = 0; i < datas.Length; i++)
            {
                // Each edit maps to one AdGroupType at the same position, with ObjectiveType
                // written back as its integer value.
                array[i] = new AdGroupType
                {
                    id = datas[i].GroupId,
                    name = datas[i].GroupName,
                    objectiveType=(int)datas[i].ObjectiveType,
                    paused=datas[i].Pause,
                    index=datas[i].Index
                };
            }
            return array;
        }
    }
}
