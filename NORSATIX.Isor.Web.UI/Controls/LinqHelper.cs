/*
 * Sorts in-memory sequences by a property named as a string, which may be a dotted path, in either
 * direction. The public OrderBy and ThenBy choose ascending or descending from a SortDirection,
 * and the private overloads pass the matching Enumerable method name. ApplyOrder then builds a key
 * lambda by reflection and invokes that Enumerable method. Sorting stays deferred until the result
 * is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Web.UI.WebControls;

namespace NORSATIX.Isor.Web.UI.Controls
{
    public static class LinqHelper
    {
        public static IOrderedEnumerable<T> OrderBy<T>(this IEnumerable<T> source, string property, SortDirection direction)
        {
            // Any direction other than Ascending sorts descending.
            if (direction == SortDirection.Ascending)
            {
                // With a string argument this call resolves to the private overload below, not to
                // Enumerable.OrderBy.
                return source.OrderBy(property);
            }
            else
            {
                return source.OrderByDescending(property);
            }
        }

        public static IOrderedEnumerable<T> ThenBy<T>(this IOrderedEnumerable<T> source, string property, SortDirection direction)
        {
            if (direction == SortDirection.Ascending)
            {
                return source.ThenBy(property);
            }
            else
            {
                return source.ThenByDescending(property);
            }
        }

        private static IOrderedEnumerable<T> OrderBy<T>(this IEnumerable<T> source, string property)
        {
            return ApplyOrder<T>(source, property, "OrderBy");
        }

        private static IOrderedEnumerable<T> OrderByDescending<T>(this IEnumerable<T> source, string property)
        {
            return ApplyOrder<T>(source, property, "OrderByDescending");
        }

        private static IOrderedEnumerable<T> ThenBy<T>(this IOrderedEnumerable<T> source, string property)
        {
            return ApplyOrder<T>(source, property, "ThenBy");
        }

        private static IOrderedEnumerable<T> ThenByDescending<T>(this IOrderedEnumerable<T> source, string property)
        {
            return ApplyOrder<T>(source, property, "ThenByDescending");
        }

        private static IOrderedEnumerable<T> ApplyOrder<T>(IEnumerable<T> source, string property, string methodName)
        {
            // Each path segment becomes one property access; for example, "Customer.Name" gives x
            // => x.Customer.Name with a string key. Lookup is case-sensitive, and a missing name
            // leaves pi null, so building the expression throws.
            string[] props = property.Split('.');
            Type type = typeof(T);
            ParameterExpression arg = Expression.Parameter(type, "x");
            Expression expr = arg;
            foreach (string prop in props)
            {
                PropertyInfo pi = type.GetProperty(prop);
                expr = Expression.Property(expr, pi);
                type = pi.PropertyType;
            }
            Type delegateType = typeof(Func<,>).MakeGenericType(typeof(T), type);
            LambdaExpression lambda = Expression.Lambda(delegateType, expr, arg);

            // Picks the overload with two type arguments and two parameters, which leaves out the
            // one taking a comparer, then closes it over T and the key type found above.
            object result = typeof(Enumerable).GetMethods().Single(
                    method => method.Name == methodName
                            && method.IsGenericMethodDefinition
                            && method.GetGenericArguments().Length == 2
                            && method.GetParameters().Length == 2)
                    .MakeGenericMethod(typeof(T), type)
                    .Invoke(null, new object[] { source, lambda.Compile() });
            return (IOrderedEnumerable<T>)result;
        }
    }
}
