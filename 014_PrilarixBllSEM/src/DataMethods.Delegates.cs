/*
 * Small helpers that wrap values for data access and map rows into image records. The nested
 * DelegateCache class turns longs, ints, enum values and fields of a SearchwordReport into Value
 * objects, casts raw objects to string or long, passes a ParameterArray on as Parameters, and maps
 * a DataReaderItem row from the ImagesMd5 table into an ImageMd5Info. ImageFileInfoMapper keeps
 * one piece of state, materialPath, which must be assigned before MapImageFileInfo is called,
 * because that method joins it with each row's MD5 and extension to build the image's full file
 * path. Every helper is marked NoInlining, so each stays a separate call that is never merged into
 * its caller.
 */
using System.Data;
using System.IO;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Model;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// WrapLong1 through WrapLong20 all have the same body, which passes the long to the
            /// Value constructor. Whichever one a caller picks, the result is the same.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong1(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong2(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong3(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong4(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong5(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong6(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong7(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            /// <summary>
            /// Builds an ImageMd5Info from the Id, MD5 and Extension columns of the ImagesMd5
            /// table. Each value goes through a plain cast with no fallback, so a column whose
            /// value is not of the cast type makes the mapping fail instead of producing a default.
            /// MapImageFileInfo is different: it turns height and width into numbers through
            /// MyConvert.ToInt.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::QuaveNor.Model.ImageMd5Info ToImageMd5Info(global::Prilarix.Data.V3.DataReaderItem o)
            {
                return new global::QuaveNor.Model.ImageMd5Info
                {
                    ImageId = (long)o[global::Prilarix.Data.V3.ReportTables.ImagesMd5.Id],
                    Md5 = (string)o[global::Prilarix.Data.V3.ReportTables.ImagesMd5.MD5],
                    Extension = (string)o[global::Prilarix.Data.V3.ReportTables.ImagesMd5.Extension],
                };
            }

            /// <summary>
            /// A null argument comes back as null. Any object that is not a string throws
            /// InvalidCastException.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal string CastToString(object o)
            {
                return (string)o;
            }

            /// <summary>
            /// This is an unboxing cast, so it succeeds only for a boxed long. A boxed int, for
            /// example, throws InvalidCastException instead of being widened, and null throws
            /// NullReferenceException.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal long CastToLong(object o)
            {
                return (long)o;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong8(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong9(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            /// <summary>
            /// CastToParameters1 and CastToParameters2 do the same thing. Each returns its argument
            /// typed as Parameters through the language's conversion from ParameterArray and does
            /// no other work.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Parameters CastToParameters1(global::Prilarix.Data.V3.ParameterArray o)
            {
                return o;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Parameters CastToParameters2(global::Prilarix.Data.V3.ParameterArray o)
            {
                return o;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong10(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong11(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong12(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong13(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong14(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong15(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong16(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong17(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong18(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong19(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapLong20(long o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            /// <summary>
            /// The only wrapper here that takes an int. It hands the int straight to the Value
            /// constructor without first converting it to long.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapInt(int o)
            {
                return new global::Prilarix.Data.V3.Value(o);
            }

            /// <summary>
            /// WrapPlanId, WrapGroupId and WrapKeyword each build a Value from a single property of
            /// the report. This lets one SearchwordReport supply the plan id, group id and keyword
            /// as separate values.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapPlanId(global::QuaveNor.Model.SearchwordReport o)
            {
                return new global::Prilarix.Data.V3.Value(o.PlanId);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapGroupId(global::QuaveNor.Model.SearchwordReport o)
            {
                return new global::Prilarix.Data.V3.Value(o.GroupId);
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::Prilarix.Data.V3.Value WrapKeyword(global::QuaveNor.Model.SearchwordReport o)
            {
                return new global::Prilarix.Data.V3.Value(o.Keyword);
            }

            /// <summary>
            /// ReportTypeToInt1 and ReportTypeToInt2 return the enum's numeric value unchanged. A
            /// value that matches no named EReportType member still converts without error.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal int ReportTypeToInt1(global::QuaveNor.EReportType o)
            {
                return (int)o;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal int ReportTypeToInt2(global::QuaveNor.EReportType o)
            {
                return (int)o;
            }
        }
        /// <summary>
        /// Maps joined image rows into ImageFileInfo objects. The caller sets materialPath once,
        /// and MapImageFileInfo then reuses it for every row it maps.
        /// </summary>
        private sealed class ImageFileInfoMapper
        {
            /// <summary>
            /// The base directory used for FullFile. Path.Combine throws ArgumentNullException when
            /// this is null. When it is an empty string, FullFile is only the file name with no
            /// directory.
            /// </summary>
            public string materialPath;

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal global::QuaveNor.Model.ImageFileInfo MapImageFileInfo(global::Prilarix.Data.V3.DataReaderItem o)
            {
                // The MD5 and extension are read into locals once because each is used twice: once
                // for its own property and once to build FullFile.
                string val = (string)o[global::Prilarix.Data.V3.ReportTables.ImagesMd5.MD5];
                string val2 = (string)o[global::Prilarix.Data.V3.ReportTables.ImagesMd5.Extension];
                // Height and width are read as strings and converted by MyConvert.ToInt with a
                // second argument of 0. FullFile is built from the MD5, the string from
                // StringTable.GetString(5568) and the extension, joined under materialPath. For
                // example, materialPath "C:\mat", MD5 "abc" and extension "jpg" give
                // Path.Combine("C:\mat", "abc" + s + "jpg"), where s is that table string. The
                // file name comes from the MD5 and not from picId, so two pictures with the same
                // MD5 and extension get the same FullFile.
                return new global::QuaveNor.Model.ImageFileInfo
                {
                    // The picture id is read as a long, as ToImageMd5Info reads the id of the
                    // ImagesMd5 table; the two mappers read different columns and are not
                    // interchangeable.
                    ImageId = o.AsInt64(global::Prilarix.Data.V3.ReportTables.Picture.picId),
                    Md5 = val,
                    Extension = val2,
                    Height = global::Prilarix.Common.MyConvert.ToInt((string)o[global::Prilarix.Data.V3.ReportTables.Picture.height], 0),
                    Width = global::Prilarix.Common.MyConvert.ToInt((string)o[global::Prilarix.Data.V3.ReportTables.Picture.width], 0),
                    FullFile = global::System.IO.Path.Combine(materialPath, val + global::StringTable.StringTable.GetString(5568) + val2),
                    PicUrl = (string)o[global::Prilarix.Data.V3.ReportTables.Picture.url],
                };
            }
        }
    }
}
