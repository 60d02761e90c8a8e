/*
 * Holds the request and response shapes nested inside the partial CpcIdeaService class, which
 * carry creative ("idea") records and their ids. Each shape is a Serializable class made only of
 * auto-properties, so it has no behaviour, validation or defaults beyond those of its property
 * types. cpcIdeaType is the shared record: add and update requests send arrays of it, and add,
 * update and by-id lookups return arrays of it. Group lookups come in two forms, one returning
 * only ids per group through idCpcGrpItem and one returning full records per group through
 * cpcGrpItem.
 */
using System;
using System.Security;
using System.Security.Cryptography;
namespace QuaveNor.Sogou.Api {
    public partial class CpcIdeaService:serviceBaisc {
        /// <summary>
        /// All properties are auto-properties, so on a new instance the string and array properties
        /// start as null and the long and int properties start at zero until assigned.
        /// </summary>
        [Serializable]
        public class cpcIdeaType {

            /**
             * 创意id  
             */
            public long cpcIdeaId {
                get;
                set;
            }

            /**
             * 创意组id  
             */
            public Nullable<long> cpcGrpId {
                // Nullable, unlike cpcIdeaId, so a record can leave its group unset; a new
                // instance has cpcGrpId null while cpcIdeaId is 0.
                get;
                set;
            }

            /**
             * title  
             */
            public string title {
                get;
                set;
            }

            /**
             * 描述1  
             */
            public string description1 {
                get;
                set;
            }

            /**
             * 描述2  
             */
            public string description2 {
                get;
                set;
            }

            /**
             * 访问url  
             */
            public string visitUrl {
                get;
                set;
            }

            /**
             * 展示url  
             */
            public string showUrl {
                get;
                set;
            }

            /**
             * 暂停推广  
             */
            public string pause {
                // Kept as a string rather than a bool, so whatever values are accepted are not
                // checked by this class.
                get;
                set;
            }

            /**
             * 无线访问url  
             */
            public string mobileVisitUrl {
                get;
                set;
            }

            /**
             * 无线显示url  
             */
            public string mobileShowUrl {
                get;
                set;
            }

            /**
             * 创意状态  
             */
            public int status {
                get;
                set;
            }

            /**
             * 操作类型  
             */
            public OptType opt {
                // OptType is declared outside this file, and this class places no limits on the
                // value set here.
                get;
                set;
            }
        }

        /// <summary>
        /// The update request and response both wrap a cpcIdeaType array, so the same record shape
        /// goes out and comes back; an unset array is null, not empty.
        /// </summary>
        [Serializable]
        public class updateCpcIdeaResponse {

            /**
             * updateCpcIdeaResponse  
             */
            public cpcIdeaType[] cpcIdeaTypes {
                get;
                set;
            }
        }

        [Serializable]
        public class updateCpcIdeaRequest {

            /**
             * updateCpcIdeaRequest  
             */
            public cpcIdeaType[] cpcIdeaTypes {
                get;
                set;
            }
        }


        /// <summary>
        /// Lookup by idea id: the request lists ids in cpcIdeaIds and the response returns full
        /// cpcIdeaType records.
        /// </summary>
        [Serializable]
        public class getCpcByCpcIdeaIdResponse {

            /**
             * getCpcByCpcIdeaIdResponse  
             */
            public cpcIdeaType[] cpcIdeaTypes {
                get;
                set;
            }
        }


        [Serializable]
        public class getCpcByCpcIdeaIdRequest {

            /**
             * 获取数据类型   
             */
            public int getTemp {
                get;
                set;
            }

            /**
             * 创意id列表  
             */
            public long[] cpcIdeaIds {
                get;
                set;
            }
        }


        /// <summary>
        /// Id-only group lookup: each idCpcGrpItem in the response pairs one group id with the idea
        /// ids under it, for example group 10 with ids 1 and 2.
        /// </summary>
        [Serializable]
        public class getCpcIdByCpcGrpIdResponse {

            /**
             * 根据创意组ID获取的创意ID列表  
             */
            public idCpcGrpItem[] cpcGrpIdeaIds {
                get;
                set;
            }
        }

        [Serializable]
        public class getCpcIdByCpcGrpIdRequest {

            /**
             * 获取数据类型  
             */
            public int getTemp {
                get;
                set;
            }

            /**
             * cpc创意组ID列表  
             */
            public long[] cpcGrpIds {
                get;
                set;
            }
        }

        /// <summary>
        /// Full-record group lookup: its request has the same fields as getCpcIdByCpcGrpIdRequest,
        /// but each cpcGrpItem in the response carries complete cpcIdeaType records rather than
        /// bare ids.
        /// </summary>
        [Serializable]
        public class getCpcByCpcGrpIdResponse {

            /**
             * getCpcByCpcGrpIdResponse  
             */
            public cpcGrpItem[] cpcIdeaGrpCpcs {
                get;
                set;
            }
        }

        [Serializable]
        public class idCpcGrpItem {

            /**
             * cpcGrpId  
             */
            public long cpcGrpId {
                get;
                set;
            }

            /**
             * cpcIdeaIds  
             */
            public long[] cpcIdeaIds {
                get;
                set;
            }
        }

        /// <summary>
        /// The group id here is named cpcIdeaGrpId, while idCpcGrpItem calls it cpcGrpId, so code
        /// that maps between the two items must use each name as it stands.
        /// </summary>
        [Serializable]
        public class cpcGrpItem {

            /**
             * cpcIdeaGrpId  
             */
            public long cpcIdeaGrpId {
                get;
                set;
            }

            /**
             * 创意组列表  
             */
            public cpcIdeaType[] cpcIdeaTypeDtos {
                get;
                set;
            }
        }

        [Serializable]
        public class getCpcByCpcGrpIdRequest {

            /**
             * 获取数据类型  
             */
            public int getTemp {
                get;
                set;
            }

            /**
             * cpc创意组ID列表  
             */
            public long[] cpcGrpIds {
                get;
                set;
            }
        }


        /// <summary>
        /// Both add types wrap the same cpcIdeaType array, so the response returns whole records
        /// rather than a bare id list.
        /// </summary>
        [Serializable]
        public class addCpcIdeaResponse {

            /**
             * 增加后的创意ID  
             */
            public cpcIdeaType[] cpcIdeaTypes {
                get;
                set;
            }
        }

        [Serializable]
        public class addCpcIdeaRequest {

            /**
             * 创意列表  
             */
            public cpcIdeaType[] cpcIdeaTypes {
                get;
                set;
            }
        }

        /// <summary>
        /// Delete sends only ids plus the temp flag, not full cpcIdeaType records.
        /// </summary>
        [Serializable]
        public class deleteCpcIdeaRequest {

            /**
             * 数据状态 0:正常 1:回收站  
             */
            public int temp {
                get;
                set;
            }

            /**
             * 创意ID列表  
             */
            public long[] cpcIdeaIds {
                get;
                set;
            }
        }
    }
}
