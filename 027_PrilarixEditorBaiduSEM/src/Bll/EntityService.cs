using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    // The update request BIdea.UrlEdit's word-insert and URL edits send (new EntityService { parameter,
    // Where, EntityId }, then DateController.Instance().Update3(request, index)), which no part holds:
    // written from those callers on the built Table.Update.

    /// <summary> One update: the values to set, the key cells that pick the row, and its service id. </summary>
    public class EntityService
    {
        public ParameterArray parameter;
        public List<ParameterLink> Where { get; } = new List<ParameterLink>();
        public int EntityId;
    }

    /// <summary> A key cell of an update's where: the column equals the value. </summary>
    public class ParameterLink
    {
        public ParameterLink(Column column, object value)
        {
            Column = column;
            Value = value;
        }

        public Column Column { get; }
        public object Value { get; }
    }

    public enum EServiceType
    {
        Idea_Update = 0,
    }

    public static class EntityServiceSql
    {
        /// <summary> The service id of an update kind: its number. </summary>
        public static int ServiceID(EServiceType type) => (int)type;
    }

    public class DateController
    {
        private static readonly DateController instance = new DateController();

        public static DateController Instance() => instance;

        /// <summary>
        /// Sets the request's values on the rows of the where's table whose key cells equal the
        /// links (all of them), in the given database.
        /// </summary>
        public int Update3(EntityService request, DBIndex index)
        {
            WhereBuilder where = request.Where[0].Column.EqualValue(request.Where[0].Value);
            for (int i = 1; i < request.Where.Count; i++)
            {
                where.And(request.Where[i].Column.EqualValue(request.Where[i].Value));
            }
            return request.Where[0].Column.Table.Update(request.parameter, where).ExecuteNonQuery(index);
        }
    }
}
