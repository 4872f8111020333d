/*
 * Marks entity properties that must be filled in, and collects them across a type and all its
 * ancestors. Each entry also carries whether a numeric zero counts as not filled in.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace NORSATIX.Isor.Common.Data
{
    /// <summary>
    /// Povinna vlastnost entity (kontroluje ZakladniEntita.Validate)
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class MandatoryPropertyAttribute : Attribute
    {
        /// <summary>
        /// Zda ciselna nula znamena nezadanou hodnotu
        /// </summary>
        public bool NulaJeNezadana { get; set; }

        /// <summary>
        /// NulaJeNezadana starts false unless it is set in the attribute usage.
        /// </summary>
        public MandatoryPropertyAttribute() { }

        /// <summary>
        /// Povinne vlastnosti typu i predku (vlastnost -> nula znamena nezadano)
        /// </summary>
        public static Dictionary<PropertyInfo, bool> GetMandatoryPropertiesInclInherited(Type type)
        {
            // Entries are keyed by property name first, so a property redeclared in a derived type
            // replaces its ancestor's entry. For example, a base Amount marked false and a derived
            // Amount marked true leave only the derived PropertyInfo, mapped to true.
            Dictionary<string, KeyValuePair<PropertyInfo, bool>> byName = new Dictionary<string, KeyValuePair<PropertyInfo, bool>>();
            List<Type> types = new List<Type>();
            // Walks up to, but not including, object, inserting at the front so the farthest
            // ancestor comes first. A null type gives an empty list and an empty result.
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                types.Insert(0, t);
            foreach (Type t in types)
            {
                foreach (PropertyInfo info in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    MandatoryPropertyAttribute attr = (MandatoryPropertyAttribute)Attribute.GetCustomAttribute(info, typeof(MandatoryPropertyAttribute), true);
                    if (attr != null)
                        byName[info.Name] = new KeyValuePair<PropertyInfo, bool>(info, attr.NulaJeNezadana);
                }
            }
            // Rekeyed by PropertyInfo for callers. Names are already unique at this point, so no
            // entry collides.
            Dictionary<PropertyInfo, bool> result = new Dictionary<PropertyInfo, bool>();
            foreach (KeyValuePair<PropertyInfo, bool> kv in byName.Values)
                result[kv.Key] = kv.Value;
            return result;
        }
    }
}
