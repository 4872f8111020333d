using System;
using System.Linq.Expressions;

namespace NORSATIX.Isor.Common.Data
{
    /// <summary>
    /// Helpery datové vrstvy
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public static class DataHelper<T> where T : ZakladniEntita
    {
        /// <summary>
        /// Vrátí název sloupce v DB pro vlastnost <typeparamref name="T"/>, která je zadaná pomocí Lambda Výrazu.
        /// </summary>
        /// <typeparam name="R"></typeparam>
        /// <param name="expr">Výraze pro reprezentaci vlastnosti. Lambda Expression Tree! Vzor: `() => obj.PropertyName`</param>
        /// <returns></returns>
        public static string GetColumnName_By_Property<R>(Expression<Func<T, R>> expr)
        {
            // Only a direct member access body such as x => x.Name passes. A value-type property
            // used with R = object is wrapped in a Convert node, so the cast gives null and the
            // call throws.
            MemberExpression memberExpression = expr.Body as MemberExpression;

            if (ReferenceEquals(null, memberExpression))
            {
                throw new InvalidOperationException("Expression must be of member access");
            }

            // Only the member name is passed on, so x => x.A.B resolves column "B" on T, not on
            // the type of A.
            return DataHelper.GetColumnName_By_PropertyName<T>(memberExpression.Member.Name);
        }

        /// <summary>
        /// Vrací název DB sloupce pro vlastnost <typeparamref name="T"/> <paramref name="expr"/>. Hledá i v typech předků, ale nejdřív bázový typ.
        /// </summary>
        /// <typeparam name="T">Typ</typeparam>
        /// <typeparam name="R"></typeparam>
        /// <param name="expr">Výraze pro reprezentaci vlastnosti. Lambda Expression Tree! Vzor: `() => obj.PropertyName`</param>
        /// <returns></returns>
        public static string GetColumnName_By_PropertyInclInherited<R>(Expression<Func<T, R>> expr)
        {
            // Same member-access rule as GetColumnName_By_Property; Convert-wrapped or method-call
            // bodies throw.
            MemberExpression membEx = expr.Body as MemberExpression;
            if (ReferenceEquals(null, membEx))
            {
                throw new InvalidOperationException("Expression must be of member access");
            }

            return DataHelper.GetColumnName_By_PropertyNameInclInherited<T>(membEx.Member.Name);
        }
    }
}
