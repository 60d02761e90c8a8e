/*
 * Adds OrderBy and OrderByDescending overloads that sort by a property named in a string. Each
 * overload looks up the public property on T by exact name and builds a lambda that reads it. It
 * then finds the two-parameter Enumerable or Queryable method by reflection, closes it over T and
 * the property type, and invokes it on the source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
    
namespace Prilarix.Baidu.Feed.Client
{
  public static  class LinqExtensions
    {

        /// <summary>
        /// Names are matched case-sensitively among the public properties that GetProperties
        /// returns. An unknown name throws ArgumentException before any sorting is set up.
        /// </summary>
        static PropertyInfo GetProperty(Type t, string name)
        {
            var prop = t.GetProperties().FirstOrDefault(p => p.Name == name);
            if (prop == null)
                throw new ArgumentException("lambda must operate on a publically accessible instance field, method or property of TElement.");
            return prop;
        }

        /// <summary>
        /// The lambda is built without a stated delegate type, so its type is inferred from the
        /// property. For a string Name on T it becomes Func&lt;T, string&gt;, which matches the key
        /// type later passed to MakeGenericMethod.
        /// </summary>
        static LambdaExpression GetExpression(Type t, PropertyInfo prop)
        {
            var param = System.Linq.Expressions.Expression.Parameter(t);
            return System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.PropertyOrField(param, prop.Name), param);
        }

        public static IEnumerable<T> OrderBy<T>(this IEnumerable<T> query, string name)
        {
            var prop = GetProperty(typeof(T), name);
            var expr = GetExpression(typeof(T), prop);
            // Enumerable.OrderBy needs a delegate, so the expression is compiled first. The
            // two-parameter overload is the one without an IComparer, and its ordered result is
            // cast back to IEnumerable<T>.
            return typeof(Enumerable).GetMethods().FirstOrDefault(m => m.Name == "OrderBy" && m.GetParameters().Length == 2)
                .MakeGenericMethod(typeof(T), prop.PropertyType)
                .Invoke(null, new object[] { query, expr.Compile() })
                as IEnumerable<T>;
        }

        public static IQueryable<T> OrderBy<T>(this IQueryable<T> query, string name)
        {
            var prop = GetProperty(typeof(T), name);
            var expr = GetExpression(typeof(T), prop);
            // Queryable takes the expression tree itself, uncompiled, so the query provider
            // receives the property access as an expression rather than as compiled code.
            return typeof(Queryable).GetMethods().FirstOrDefault(m => m.Name == "OrderBy" && m.GetParameters().Length == 2)
                .MakeGenericMethod(typeof(T), prop.PropertyType)
                .Invoke(null, new object[] { query, expr })
                as IQueryable<T>;
        }

        public static IEnumerable<T> OrderByDescending<T>(this IEnumerable<T> query, string name)
        {
            var prop = GetProperty(typeof(T), name);
            var expr = GetExpression(typeof(T), prop);
            // Works like the ascending form, except that OrderByDescending is the method looked
            // up.
            return typeof(Enumerable).GetMethods().FirstOrDefault(m => m.Name == "OrderByDescending" && m.GetParameters().Length == 2)
                .MakeGenericMethod(typeof(T), prop.PropertyType)
                .Invoke(null, new object[] { query, expr.Compile() }) 
                as IEnumerable<T>;
        }

        public static IQueryable<T> OrderByDescending<T>(this IQueryable<T> query, string name)
        {
            var prop = GetProperty(typeof(T), name);
            var expr = GetExpression(typeof(T), prop);
            return typeof(Queryable).GetMethods().FirstOrDefault(m => m.Name == "OrderByDescending" && m.GetParameters().Length == 2)
                .MakeGenericMethod(typeof(T), prop.PropertyType)
                .Invoke(null, new object[] { query, expr }) as IQueryable<T>;
        }
    }
}
