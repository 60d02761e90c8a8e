/*
 * Reads and writes HuiChuan material records through a query builder: video and logo MD5 details,
 * logo MD5 rows, word packages, targeting settings and the plans that use them, deleted images,
 * and a nested interest tree. Every method picks its database with GetAuthDBIndex(auth), so one
 * auth sends both reads and writes to the same store. Readers build a Command with Select and an
 * optional InnerJoin, set WhereBuilder only when ids are given, execute it, and map each row into
 * a model. Writers turn each model into a ParameterArray through a private helper and send the
 * whole batch in a single Insert.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed;
using QuaveNor.Feed.Lanmenia.Model;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Feed.Lanmenia;
using EGender = QuaveNor.Feed.Lanmenia.EGender;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        #region 获取素材MD5
        /// <summary>
        /// Returns video details joined with their MD5 rows and excludes rows whose audit state is
        /// Delete. The ids narrow the result by MD5 when they are strings or by video id when they
        /// are ints. The runtime type of the first element decides which filter applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<VideoFileInfo> GetVideoMd5DetailEvent( Auth auth, params object[] ids ) {
            var query = HuiChuan.MaterialMcVideo.Select( HuiChuan.MaterialMcVideo.HcVideoId, HuiChuan.VideosMd5.MD5, HuiChuan.VideosMd5.Extension, HuiChuan.VideosMd5.CoverExtension, HuiChuan.MaterialMcVideo.VideoName, HuiChuan.MaterialMcVideo.Duration, HuiChuan.MaterialMcVideo.Width, HuiChuan.MaterialMcVideo.Height, HuiChuan.MaterialMcVideo.AuditState, HuiChuan.MaterialMcVideo.VideoSize, HuiChuan.MaterialMcVideo.VideoUrl, HuiChuan.MaterialMcVideo.Key );
            // The inner join keeps only videos that have a VideosMd5 row, so a video without an
            // MD5 row is never returned.
            query.InnerJoin( HuiChuan.MaterialMcVideo, HuiChuan.VideosMd5, new ColumnPair( HuiChuan.MaterialMcVideo.HcVideoId, HuiChuan.VideosMd5.HcVideoId ) );
            query.WhereBuilder = HuiChuan.MaterialMcVideo.AuditState != (int)EAuditStatus.Delete;
            // The first element decides the filter kind, and every element is then cast to that
            // type, so mixing strings and ints throws InvalidCastException. Any other element
            // type, such as long, adds no id filter at all.
            if ( ids.Length > 0 ) {
                if ( ids[ 0 ].GetType( ) == typeof( string ) ) {
                    query.WhereBuilder = HuiChuan.VideosMd5.MD5 == ids.Select( s => (string)s ).ToArray( );
                } else if ( ids[ 0 ].GetType( ) == typeof( int ) ) {
                    query.WhereBuilder = HuiChuan.VideosMd5.HcVideoId == ids.Select( s => (int)s ).ToArray( );
                }
            }
            // Base folder for video files on this platform. It is combined with each row's MD5 and
            // extensions below to form the local file and thumbnail paths.
            var materialPath = QuaveNor.Config.GetUserMaterialPath( QuaveNor.EPlatform.HuiChuan, EForderType.Video );
            query.GetSqlText( GetAuthDBIndex( auth ) );
            var reader = query.ExecuteDataReader( GetAuthDBIndex( auth ) );
            // A null reader or a null row set returns null rather than an empty list, so callers
            // must check for null.
            if ( reader == null ) return null;
            var items = reader.Read( );
            if ( items == null ) return null;
            var data =
                from c in items
                select new VideoFileInfo {
                    // These are direct casts, so each column must hold exactly this type; a null
                    // or differently typed value throws. VideoSize is cast to long? and may
                    // therefore be null.
                    Id = (int)c[ HuiChuan.MaterialMcVideo.HcVideoId ],
                    Name = (string)c[ HuiChuan.MaterialMcVideo.VideoName ],
                    Md5 = (string)c[ HuiChuan.VideosMd5.MD5 ],
                    Extension = (string)c[ HuiChuan.VideosMd5.Extension ],                    
                    AuditState = c[ HuiChuan.MaterialMcVideo.AuditState ].ToEnum<EAuditStatus>( null ),
                    Duration = (int)c[ HuiChuan.MaterialMcVideo.Duration ],
                    Width = (int)c[ HuiChuan.MaterialMcVideo.Width ],
                    Height = (int)c[ HuiChuan.MaterialMcVideo.Height ],
                    VideoSize = (long?)c[ HuiChuan.MaterialMcVideo.VideoSize ],
                    Url = (string)c[ HuiChuan.MaterialMcVideo.VideoUrl ],
                    Key = (string)c[ HuiChuan.MaterialMcVideo.Key ],
                    FullFile = $"{materialPath}/{c[ HuiChuan.VideosMd5.MD5 ]}.{c[ HuiChuan.VideosMd5.Extension ]}",
                    ThumbnailImagePath = $"{materialPath}/{c[ HuiChuan.VideosMd5.MD5 ]}.{c[ HuiChuan.VideosMd5.CoverExtension ]}",
                };
            // ToList runs the deferred projection here, so any cast error in the mapping surfaces
            // at this call.
            return data.ToList( );
        }

        #endregion

        #region 保存素材Md5
        /// <summary>
        /// 添加素材Md5
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent( Auth auth, LogoMd5Info[] datas ) {
            // Builds one parameter set per logo in input order and inserts the batch with a single
            // Insert. A null datas array throws in the foreach. The method returns whatever
            // ExecuteNonQuery reports.
            List<Parameters> parameters = new List<Parameters>( );
            foreach ( var data in datas )
                parameters.Add( Create( data ) );
            return HuiChuan.LogosMd5.Insert( parameters.ToArray( ) ).ExecuteNonQuery( GetAuthDBIndex( auth ) );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters Create( LogoMd5Info c ) {
            ParameterArray cs = new ParameterArray( );
            cs.Add( HuiChuan.LogosMd5.LogoId, c.Id );
            cs.Add( HuiChuan.LogosMd5.MD5, c.Md5 );
            cs.Add( HuiChuan.LogosMd5.Extension, c.Extension );
            return cs;
        }
        #endregion

        #region 删除素材Md5
        /// <summary>
        /// 删除素材Md5
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <param name="isEqual"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteLogoMd5Event( Auth auth, long[] ids, bool isEqual = true ) {
            // Null or empty ids pass a null condition to Delete. Otherwise, isEqual true targets
            // rows whose LogoId matches ids, and isEqual false targets rows whose LogoId does not
            // match them.
            return HuiChuan.LogosMd5.Delete( ids == null || ids.Length == 0 ? null : isEqual ? HuiChuan.LogosMd5.LogoId == ids : HuiChuan.LogosMd5.LogoId != ids ).ExecuteNonQuery( GetAuthDBIndex( auth ) );
        }
        #endregion

        #region 获取素材Md5
        /// <summary>
        /// 获取数据库中的md5
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<LogoMd5Info> GetLogoMd5ByLogoIdEvent( Auth auth, params long[] ids ) {
            Command cmd = HuiChuan.LogosMd5.Select( HuiChuan.LogosMd5.LogoId, HuiChuan.LogosMd5.MD5, HuiChuan.LogosMd5.Extension );
            // With no ids, every LogosMd5 row is read.
            if ( ids.Length > 0 )
                cmd.WhereBuilder = HuiChuan.LogosMd5.LogoId == ids;
            DataReader dr = cmd.ExecuteDataReader( GetAuthDBIndex( auth ) );
            if ( dr == null ) return null;
            var items = dr.Read( );
            if ( items == null ) return null;
            // Values here are read by literal column names rather than by column objects, so these
            // strings must match the names the reader returns. LogoId must come back as a long for
            // the cast to succeed.
            return items.Select( c => new LogoMd5Info { Id = (long)c[ "LogoId" ], Md5 = (string)c[ "Md5" ], Extension = (string)c[ "Extension" ] } ).ToList( );
        }
        #endregion

        #region 获取素材详情
        /// <summary>
        /// Returns logo details joined with their MD5 rows, with no audit-state filter. The filter
        /// is built from ids[0] alone: a string filters by MD5 and a long by LogoId, and both are
        /// compared as text. Other types, or an empty ids array, leave the join unfiltered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ImageFileInfo> GetLogoMd5DetailEvent( Auth auth, params object[] ids ) {
            var query = HuiChuan.MaterialMcLogo.Select( HuiChuan.MaterialMcLogo.LogoId, HuiChuan.LogosMd5.MD5, HuiChuan.LogosMd5.Extension, HuiChuan.MaterialMcLogo.LogoName );
            query.InnerJoin( HuiChuan.MaterialMcLogo, HuiChuan.LogosMd5, new ColumnPair( HuiChuan.MaterialMcLogo.LogoId, HuiChuan.LogosMd5.LogoId ) );
            if ( ids.Length > 0 ) {
                if ( ids[ 0 ].GetType( ) == typeof( string ) ) {
                    query.WhereBuilder = HuiChuan.LogosMd5.MD5 == ids[ 0 ].ToString( );
                } else if ( ids[ 0 ].GetType( ) == typeof( long ) ) {
                    query.WhereBuilder = HuiChuan.LogosMd5.LogoId == ids[ 0 ].ToString( );
                }
            }
            // Logo files sit under the logo material folder, so FullFile is that folder plus the
            // MD5 and extension, the same pattern as in the video method.
            var materialPath = QuaveNor.Config.GetUserMaterialPath( QuaveNor.EPlatform.HuiChuan, EForderType.Logo );
            var reader = query.ExecuteDataReader( GetAuthDBIndex( auth ) );
            // A null reader or null rows return null, the same as in the video method.
            if ( reader == null ) return null;
            var items = reader.Read( );
            if ( items == null ) return null;
            var data =
                from c in items
                select new ImageFileInfo {
                    Id = (long)c[ HuiChuan.MaterialMcLogo.LogoId ],
                    Name = (string)c[ HuiChuan.MaterialMcLogo.LogoName ],
                    Md5 = (string)c[ HuiChuan.LogosMd5.MD5 ],
                    Extension = (string)c[ HuiChuan.LogosMd5.Extension ],
                    FullFile = $"{materialPath}/{c[ HuiChuan.LogosMd5.MD5 ]}.{c[ HuiChuan.LogosMd5.Extension ]}"
                };
            return data.ToList( );
        }
        #endregion

        #region 保存-素材包
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent( Auth auth, WordPackageType[] datas ) {
            List<Parameters> ps = new List<Parameters>( );
            foreach ( var data in datas )
                ps.Add( CreateWordPackage( data ) );
            return HuiChuan.MaterialWordPackage.Insert( ps.ToArray( ) ).ExecuteNonQuery( GetAuthDBIndex( auth ) );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters CreateWordPackage( WordPackageType c ) {
            ParameterArray cs = new ParameterArray( );
            cs.Add( HuiChuan.MaterialWordPackage.Id, c.Id );
            cs.Add( HuiChuan.MaterialWordPackage.PackageName, c.PackageName );
            cs.Add( HuiChuan.MaterialWordPackage.PackageType, c.PackageType );
            cs.Add( HuiChuan.MaterialWordPackage.PackageTypeDesc, c.PackageTypeDesc );
            cs.Add( HuiChuan.MaterialWordPackage.DefaultWord, c.DefaultWord );
            cs.Add( HuiChuan.MaterialWordPackage.PackageSize, c.PackageSize );
            // ConverageRate is converted to double before it is added as a parameter.
            cs.Add( HuiChuan.MaterialWordPackage.ConverageRate, (double)c.ConverageRate );
            cs.Add( HuiChuan.MaterialWordPackage.DetailWords, c.DetailWords );
            return cs;
        }
        #endregion

        #region 删除素材包
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteWordPackageEvent( Auth auth, params long[] ids ) {
            // With ids, the condition targets rows whose Id matches them. Null or no ids pass a
            // null condition to Delete.
            return HuiChuan.MaterialWordPackage.Delete( ids != null && ids.Length > 0 ? HuiChuan.MaterialWordPackage.Id == ids : null ).ExecuteNonQuery( GetAuthDBIndex( auth ) );
        }
        #endregion

        #region 获取定向包
        /// <summary>
        /// 所有的计划对应的定向
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="planIds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<long, List<Targeting>> DicTargetingEvent( Auth auth, params long[] planIds ) {
            // Collects targeting settings per plan. Each PlanTargeting row is joined on TargetMd5
            // to its MaterialTargeting row, and the results are grouped under their plan id in
            // read order. Unlike the detail readers, this returns an empty dictionary, never null,
            // when nothing is read. Plans without a match are absent from the result.
            Dictionary<long, List<Targeting>> dic = new Dictionary<long, List<Targeting>>( );
            Command cmd = HuiChuan.PlanTargeting.Select(
                HuiChuan.PlanTargeting.PlanId, HuiChuan.PlanTargeting.TargetMd5, HuiChuan.PlanTargeting.PlanId, HuiChuan.PlanTargeting.PackageId,
                HuiChuan.MaterialTargeting.TargetMd5, HuiChuan.MaterialTargeting.ObjectiveType,
                HuiChuan.MaterialTargeting.OptTarget, HuiChuan.MaterialTargeting.Audiences, HuiChuan.MaterialTargeting.AudiencesCount, HuiChuan.MaterialTargeting.AudienceTargeting, HuiChuan.MaterialTargeting.AllRegion, HuiChuan.MaterialTargeting.RegionPeople, HuiChuan.MaterialTargeting.Region, HuiChuan.MaterialTargeting.Gender,
                HuiChuan.MaterialTargeting.Age, HuiChuan.MaterialTargeting.Interest, HuiChuan.MaterialTargeting.Word, HuiChuan.MaterialTargeting.Url,
                HuiChuan.MaterialTargeting.App, HuiChuan.MaterialTargeting.Appcategory, HuiChuan.MaterialTargeting.NetworkEnv, HuiChuan.MaterialTargeting.IntelliTargeting, HuiChuan.MaterialTargeting.Platform
                , HuiChuan.MaterialTargeting.ConvertFilter, HuiChuan.MaterialTargeting.AutoExpand );
            // The inner join drops plan rows whose TargetMd5 has no MaterialTargeting entry.
            cmd.InnerJoin( HuiChuan.PlanTargeting, HuiChuan.MaterialTargeting, new ColumnPair( HuiChuan.PlanTargeting.TargetMd5, HuiChuan.MaterialTargeting.TargetMd5 ) );
            // An empty planIds array reads the targeting of every plan.
            if ( planIds.Length > 0 ) {
                cmd.WhereBuilder = HuiChuan.PlanTargeting.PlanId == planIds;
            }
            DataReader dr = cmd.ExecuteDataReader( GetAuthDBIndex( auth ) );
            if ( dr != null && dr.Count > 0 ) {
                foreach ( var a in dr.Read( ) ) {
                    // PlanId and PackageId are read as strings and parsed with ToLong, which is
                    // given 0 as its fallback value.
                    long planId = ( (string)a[ HuiChuan.PlanTargeting.PlanId ] ).ToLong( 0 );
                    Targeting b = new Targeting {
                        TargetingPackageId = ( (string)a[ HuiChuan.PlanTargeting.PackageId ] ).ToLong( 0 ),
                        TargetMd5 = (string)a[ HuiChuan.MaterialTargeting.TargetMd5 ],
                        ObjectiveType = (EObjectiveType?)EnumHelper.ToInt( a[ HuiChuan.MaterialTargeting.ObjectiveType ] ),
                        OptTarget = (EOptTarget?)EnumHelper.ToInt( a[ HuiChuan.MaterialTargeting.OptTarget ] ),
                        Audiences = ( (string)a[ HuiChuan.MaterialTargeting.Audiences ] ).Deserialize<AudienceType[]>( ),
                        AudienceTargeting = (EAudienceTargeting?)EnumHelper.ToInt( a[ HuiChuan.MaterialTargeting.AudienceTargeting ] ),
                        AllRegion = (ERegionType?)EnumHelper.ToInt( a[ HuiChuan.MaterialTargeting.AllRegion ] ),
                        RegionPeople = (string)a[ HuiChuan.MaterialTargeting.RegionPeople ],
                        Region = ( (string)a[ HuiChuan.MaterialTargeting.Region ] ).Deserialize<int[]>( ),
                        Gender = (EGender?)EnumHelper.ToInt( a[ HuiChuan.MaterialTargeting.Gender ] ),
                        Age = (string)a[ HuiChuan.MaterialTargeting.Age ],
                        Interest = ( (string)a[ HuiChuan.MaterialTargeting.Interest ] ).Deserialize<int[]>( ),
                        Word = ( (string)a[ HuiChuan.MaterialTargeting.Word ] ).Deserialize<string[]>( ),
                        Url = ( (string)a[ HuiChuan.MaterialTargeting.Url ] ).Deserialize<string[]>( ),
                        App = ( (string)a[ HuiChuan.MaterialTargeting.App ] ).Deserialize<string[]>( ),
                        Appcategory = ( (string)a[ HuiChuan.MaterialTargeting.Appcategory ] ).Deserialize<long[]>( ),
                        NetworkEnv = (string)a[ HuiChuan.MaterialTargeting.NetworkEnv ],
                        IntelliTargeting = (EIntelliTargeting?)EnumHelper.ToInt( a[ HuiChuan.MaterialTargeting.IntelliTargeting ] ),
                        Platform = (string)a[ HuiChuan.MaterialTargeting.Platform ],
                        ConvertFilter = (EConvertFilter?)EnumHelper.ToInt( a[ HuiChuan.MaterialTargeting.ConvertFilter ] ),
                        AutoExpand = (EAutoExpand?)EnumHelper.ToInt( a[ HuiChuan.MaterialTargeting.AutoExpand ] ),
                    };
                    // The first row for a plan creates its list, and later rows for the same plan
                    // are appended to it, so one plan can hold several targeting entries.
                    if ( dic.TryGetValue( planId, out var tods ) ) {
                        tods.Add( b );
                    } else {
                        dic[ planId ] = new List<Targeting> { b };
                    }
                }
            }
            return dic;
        }
        /// <summary>
        /// 定向包对应的定向MD5
        /// </summary>
        /// <param name="c"></param>
        /// <param name="o"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string GetTargetMd5( Auth c, long o ) {
            // Wraps the single id in an array and calls the dictionary overload. An id with no
            // package row yields string.Empty rather than null.
            if ( GetTargetMd5( c, new long[] { o } ).TryGetValue( o, out string b1 ) ) {
                return b1;
            } else {
                return string.Empty;
            }
        }

        /// <summary>
        /// 各定向包对应的定向MD5
        /// </summary>
        /// <param name="c"></param>
        /// <param name="packageIds"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Dictionary<long, string> GetTargetMd5( Auth c, params long[] packageIds ) {
            // Null or empty packageIds read every package. When two rows share a PackageId, the
            // later one overwrites the earlier one, so each id maps to exactly one MD5.
            var md5 = new Dictionary<long, string>( );
            Command cmd = HuiChuan.MaterialTargetingPackage.Select( HuiChuan.MaterialTargetingPackage.TargetMd5, HuiChuan.MaterialTargetingPackage.PackageId );
            if ( packageIds != null && packageIds.Length > 0 ) cmd.WhereBuilder = HuiChuan.MaterialTargetingPackage.PackageId == packageIds;
            DataReader dr1 = cmd.ExecuteDataReader( GetAuthDBIndex( c ) );
            if ( dr1 != null && dr1.Count > 0 ) {
                foreach ( var a1 in dr1.Read( ) ) {
                    // PackageId must come back as a long for this cast, while TargetMd5 is cast to
                    // string.
                    md5[ (long)a1[ HuiChuan.MaterialTargetingPackage.PackageId ] ] = (string)a1[ HuiChuan.MaterialTargetingPackage.TargetMd5 ];
                }
            }
            return md5;
        }
        #endregion

        #region 计划与定向包
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<long, List<long>> GetTargetingRelationEvent( Auth auth, params long[] datas ) {
            // Maps each plan to the package ids linked to it in PlanTargeting, in read order and
            // keeping duplicates. Null or empty datas read all plans, and a plan with no link is
            // absent from the result.
            Dictionary<long, List<long>> pas = new Dictionary<long, List<long>>( );
            Command cmd = HuiChuan.PlanTargeting.Select( HuiChuan.PlanTargeting.PlanId, HuiChuan.PlanTargeting.PackageId );
            if ( datas != null && datas.Length > 0 )
                cmd.WhereBuilder = HuiChuan.PlanTargeting.PlanId == datas;
            foreach ( DataReaderItem item in cmd.ExecuteDataReader( GetAuthDBIndex( auth ) ).Read( ) ) {
                // Both ids are cast directly to long here, so these columns must be returned as
                // long values.
                long planId = (long)item[ HuiChuan.PlanTargeting.PlanId ];
                long packageId = (long)item[ HuiChuan.PlanTargeting.PackageId ];
                if ( pas.TryGetValue( planId, out var packageIds ) ) {
                    packageIds.Add( packageId );
                } else {
                    pas[ planId ] = new List<long> { packageId };
                }
            }
            return pas;
        }
        #endregion

        #region 已删除图片
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent( Auth auth, DeletedImageInfo[] datas ) {
            List<Parameters> ps = new List<Parameters>( );
            foreach ( var data in datas )
                ps.Add( CreateDeletedImage( data ) );
            return HuiChuan.MaterialDeletedImage.Insert( ps.ToArray( ) ).ExecuteNonQuery( GetAuthDBIndex( auth ) );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters CreateDeletedImage( DeletedImageInfo c ) {
            ParameterArray cs = new ParameterArray( );
            cs.Add( HuiChuan.MaterialDeletedImage.HcImageUrl, c.HcImageUrl );
            cs.Add( HuiChuan.MaterialDeletedImage.MD5, c.Md5 );
            cs.Add( HuiChuan.MaterialDeletedImage.Extension, c.Extension );
            cs.Add( HuiChuan.MaterialDeletedImage.Width, c.Width );
            cs.Add( HuiChuan.MaterialDeletedImage.Height, c.Height );
            return cs;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, DeletedImageInfo> GetDeletedImageEvent( Auth auth, params string[] urls ) {
            Command cmd = HuiChuan.MaterialDeletedImage.Select( HuiChuan.MaterialDeletedImage.HcImageUrl, HuiChuan.MaterialDeletedImage.MD5, HuiChuan.MaterialDeletedImage.Extension, HuiChuan.MaterialDeletedImage.Width, HuiChuan.MaterialDeletedImage.Height );
            if ( urls.Length > 0 ) cmd.WhereBuilder = HuiChuan.MaterialDeletedImage.HcImageUrl == urls;
            DataReader dr = cmd.ExecuteDataReader( GetAuthDBIndex( auth ) );
            if ( dr == null ) return null;
            var items = dr.Read( );
            if ( items == null ) return null;
            var querys =
                from c in items
                select new DeletedImageInfo( ) {
                    // Text fields are converted with ToString, and width and height with ToInt,
                    // which is given 0 as its fallback argument.
                    HcImageUrl = c[ HuiChuan.MaterialDeletedImage.HcImageUrl ].ToString( ),
                    Extension = c[ HuiChuan.MaterialDeletedImage.Extension ].ToString( ),
                    Md5 = c[ HuiChuan.MaterialDeletedImage.MD5 ].ToString( ),
                    Height = c[ HuiChuan.MaterialDeletedImage.Height ].ToInt( 0 ),
                    Width = c[ HuiChuan.MaterialDeletedImage.Width ].ToInt( 0 ),
                };
            // ToDictionary throws ArgumentException if two rows share an HcImageUrl, so each URL
            // may appear only once in the rows read.
            return querys.ToDictionary( c => c.HcImageUrl );
        }
        #endregion

        #region 保存-兴趣细分
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent( Auth auth, UmInterestInfo[] datas ) {
            return HuiChuan.MaterialUmInterest.Insert( CreateUmInterests( datas ).ToArray( ) ).ExecuteNonQuery( GetAuthDBIndex( auth ) );
        }
        /// <summary>
        /// 保存数据库
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<Parameters> CreateUmInterests( UmInterestInfo[] c ) {
            // A null or empty array returns an empty list. This is also the base case that ends
            // the recursion at leaves that have no Children.
            if ( c == null || c.Length == 0 ) return new List<Parameters>( );
            List<Parameters> ps = new List<Parameters>( );
            // The tree is walked depth-first, with each parent before its children. For example, a
            // parent A with children B and C, where B has a child D, yields rows in the order A,
            // B, D, C. The model's Value is stored in the Id column.
            foreach ( var data in c ) {
                ParameterArray cs = new ParameterArray( );
                cs.Add( HuiChuan.MaterialUmInterest.Id, data.Value );
                cs.Add( HuiChuan.MaterialUmInterest.Name, data.Name );
                cs.Add( HuiChuan.MaterialUmInterest.ParentId, data.ParentId );
                ps.Add( cs );
                ps.AddRange( CreateUmInterests( data.Children ) );
            }
            return ps;
        }
        #endregion
    }
}
