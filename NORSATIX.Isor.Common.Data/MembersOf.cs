/*
 * Turns a lambda that reads a member of T into that member's name, e.g. x => x.Code gives "Code".
 */
using System;
using System.Linq.Expressions;

namespace NORSATIX.Isor.Common.Data
{
    public static class MembersOf<T>
    {
        public static string GetName<R>(Expression<Func<T, R>> expr)
        {
            MemberExpression membEx = expr.Body as MemberExpression;
            // Method calls and members wrapped in a conversion are rejected.
            if (ReferenceEquals(null, membEx))
            {
                throw new InvalidOperationException("Expression must be of member access");
            }

            return membEx.Member.Name;
        }
    }
}
