/*
 * Writes and removes links between materials (images and videos) and tag ids, and creates new
 * tags, through the MainDatabase tables reached by the XiaoLu alias. The methods are static and
 * share no state. Every command runs against the database index from XiaoLu.GetDBIndex(). Inserts
 * are sent one row per tag id, while deletions are gathered into one batch per material kind and
 * sent together. Text materials are accepted but cause no database work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using static QuaveNor.Ellanix.Material;
using QuaveNor.Feed.Baidu;
using System.Linq;
using QuaveNor.Ellanix;
using XiaoLu = Prilarix.Data.V3.MainDatabase;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class TagsAdd
    {
        //添加tag
        public static void ImageTagAdd(long imgId, List<long> Addtags)
        {
            
            // A null list throws here. An empty list skips the loop, which the foreach would do
            // anyway.
            if (Addtags.Count > 0)
            {
                foreach (var tagId in Addtags)
                {
                  // One insert runs per tag id, so ids [3, 4] for image 7 give the rows (7, 3) and
                  // (7, 4). A repeated id is inserted twice.
                  XiaoLu.ImageTagRelation.Insert
                          (
                                  XiaoLu.ImageTagRelation.ImageId == imgId,
                                  XiaoLu.ImageTagRelation.TagId == tagId
                          )
                          .ExecuteNonQuery(XiaoLu.GetDBIndex());

                }
            }


        }

        //选中素材tag形式
        public static void biaoqianTagAdds(List<TextSetTextTagItems> tagList)
        {
            if (tagList.Count > 0)
            {
                foreach (var textset in tagList)
                {
                  foreach (var tagId in textset.TagIds)
                  {
                    
                      // The kind belongs to the item, not to the tag, so all ids of one item go to
                      // the same relation table.
                      switch (textset.MaterialTagType)
                      {
                        case MaterialTagType.Image:
                          { XiaoLu.ImageTagRelation.Insert
                          (
                                  XiaoLu.ImageTagRelation.ImageId == textset.MaterialId,
                                  XiaoLu.ImageTagRelation.TagId == tagId
                          )
                          .ExecuteNonQuery(XiaoLu.GetDBIndex());}
                          break;

                        case MaterialTagType.Video:
                          {
                        XiaoLu.VideoTagRelation.Insert
                            (
                                XiaoLu.VideoTagRelation.VideoId == textset.MaterialId,
                                XiaoLu.VideoTagRelation.TagId == tagId
                            )
                            .ExecuteNonQuery(XiaoLu.GetDBIndex());
                          }
                          break;

                        // Text materials have no relation table here, so their tag ids are
                        // skipped.
                        case MaterialTagType.Text:
                          break;
                      }
                  }             
                }
            }
        }


        //删除素材tag
        public static void DelectTag(List<TextSetTextTagItems> textSets)
        {
            // Image and video deletes are kept in separate lists so each kind goes to the database
            // as one batch call.
            List<Command> cmditemCom = new List<Command>();
            List<Command> cmdvidsCom = new List<Command>();
            bool videotag = false;
            bool imgtag = false;
            foreach (var Ti in textSets)
            {
                switch (Ti.MaterialTagType)
                {
                    case MaterialTagType.Image:
                        imgtag = true;
                        // Each item yields one delete command, whose condition pairs its material
                        // id with its whole tag-id array.
                        cmditemCom.Add(
                           XiaoLu.ImageTagRelation.Delete
                            (
                            XiaoLu.ImageTagRelation.ImageId == Ti.MaterialId & XiaoLu.ImageTagRelation.TagId == Ti.TagIds.ToArray()
                            )
                        );
                        break;
                    case MaterialTagType.Video:
                        videotag = true;
                        cmdvidsCom.Add(
                            XiaoLu.VideoTagRelation.Delete
                             (
                             XiaoLu.VideoTagRelation.VideoId == Ti.MaterialId & XiaoLu.VideoTagRelation.TagId == Ti.TagIds.ToArray()
                             )
                        );
                        break;
                    case MaterialTagType.Text:
                        break;

                }
            }
            // The flags stop an empty batch from being executed when no item of that kind was
            // present. Text items set neither flag.
            if (imgtag)
                Operation.ExecuteNonQuery(XiaoLu.GetDBIndex(), cmditemCom.ToArray());
            if (videotag)
                Operation.ExecuteNonQuery(XiaoLu.GetDBIndex(), cmdvidsCom.ToArray());
        }


        //添加新素材标签
        public static List<long> AddTag(string Name)
        {
            List<long> idlist = new List<long>();
            List<string> namelist = new List<string>();

            ParameterArray parameterArray = new ParameterArray();
            // The name is stored without checking for an existing tag of the same name.
            parameterArray.Add(XiaoLu.ArticleTag.Name, Name, false);
            parameterArray.Add(XiaoLu.ArticleTag.UpdateTime, DateTime.Now, false);
            XiaoLu.ArticleTag.Insert(parameterArray).ExecuteNonQuery(XiaoLu.GetDBIndex());
            var ixd = XiaoLu.ArticleTag.Select(XiaoLu.ArticleTag.Id, XiaoLu.ArticleTag.Name);
            ixd.Sort = new Sort(XiaoLu.ArticleTag.UpdateTime, false);
            // The filter is by name only, so ids of earlier tags with this name are returned too,
            // sorted by UpdateTime, along with the row just inserted.
            ixd.WhereBuilder = XiaoLu.ArticleTag.Name == Name;
            foreach (var item in ixd.ExecuteDataReader(XiaoLu.GetDBIndex()).Read())
            {
                // The casts assume Id is read as long and Name as string. Any other stored type
                // throws InvalidCastException.
                idlist.Add((long)item[XiaoLu.ArticleTag.Id]);
                namelist.Add((string)item[XiaoLu.ArticleTag.Name]);
            }
            return idlist;
        }



        //视频添加tag
        public static void VideoTagAdd(long videoid, List<long> Addtags)
        {
      
            // This follows the ImageTagAdd pattern against VideoTagRelation: one insert per id,
            // and a null list throws.
            if (Addtags.Count > 0)
            {
                foreach (var tagId in Addtags)
                {
                    XiaoLu.VideoTagRelation.Insert
                   (
                           XiaoLu.VideoTagRelation.VideoId == videoid,
                           XiaoLu.VideoTagRelation.TagId == tagId
                   )
                   .ExecuteNonQuery(XiaoLu.GetDBIndex());
                 }
            }
         
        }

    }
}
