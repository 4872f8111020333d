/*
 * Reports whether a property carries an attribute of the given type.
 */
using System;
using System.Reflection;

namespace NORSATIX.Isor.Common.Data
{
    public static class ReflectionExtensions
    {
        public static bool HasAttribute(this PropertyInfo propertyInfo, Type attributeType)
        {
            // Attributes derived from attributeType also match, and any non-empty result means
            // true.
            object[] attrs = propertyInfo.GetCustomAttributes(attributeType, false);

            if (attrs.Length > 0)
            {
                return true;
            }
            return false;
        }
    }
}
