/*
 * Reflection helpers for Entity Framework entities: a null guard for the context, null-safe
 * ToString, a field-by-field equality test, a flag-based delete and a copy of scalar values from
 * one entity onto another. IsEqual and UpdateAttributesCA share the static processedTypes list.
 * Only properties whose type has a base type named in that list take part in scalar comparison or
 * copying. For example, int and string properties take part, while enums (base System.Enum) and
 * related-entity collections are passed over.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Reflection;

namespace NORSATIX.Isor.CreditAnalysis.DAL
{
    public static class ExtensionMethods
    {
        static ExtensionMethods()
        {
            // Built once by the static constructor before any member runs. Matched against
            // BaseType.ToString(), so each entry must be a full type name.
            processedTypes = new List<string>() { "System.ValueType", "System.ObjectType", "System.Object" };
        }
        private static List<string> processedTypes;

        /// <summary>
        /// Guard called at the start of each context-taking query in RegisterLogic, so that a null
        /// context fails right away.
        /// </summary>
        public static void CheckContext(this CaEntities context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("CaEntities object context cannot be null.");
            }
        }

        public static string ToStringOrEmpty(this object obj)
        {
            return obj == null ? string.Empty : obj.ToString();
        }

        /// <summary>
        /// Returns true when every public property of entity matches the same-named property of
        /// comparedEntity. Values are compared by their ToString() text, so a decimal 1.0 against
        /// 1.00 counts as different. A property missing on comparedEntity makes Single throw
        /// outside the try blocks, so the exception reaches the caller.
        /// </summary>
        public static bool IsEqual(this EntityObject entity, EntityObject comparedEntity)
        {
            PropertyInfo[] comparedEntityProperties = comparedEntity.GetType().GetProperties();
            PropertyInfo[] entityProperties = entity.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            for (int i = 0; i < entityProperties.Length; i++)
            {
                PropertyInfo newProperty = entityProperties[i];
                if (newProperty.PropertyType.BaseType == typeof(EntityKey))
                {
                    continue;
                }

                // A related entity is compared by its EntityKey values, not by its own fields:
                // null on both sides passes, and null on one side fails.
                if (newProperty.PropertyType.BaseType == typeof(EntityObject))
                {
                    PropertyInfo collectProperty = comparedEntityProperties.Single(pi => pi.Name == newProperty.Name);
                    EntityObject oldEntity = (EntityObject)collectProperty.GetValue(comparedEntity, null);
                    EntityObject newEntity = (EntityObject)newProperty.GetValue(entity, null);
                    if (oldEntity == null || newEntity == null)
                    {
                        if (oldEntity != newEntity)
                        {
                            return false;
                        }
                        continue;
                    }
                    EntityKeyMember[] oldValues = oldEntity.EntityKey.EntityKeyValues;
                    EntityKeyMember[] newValues = newEntity.EntityKey.EntityKeyValues;
                    for (int j = 0; j < newValues.Length; j++)
                    {
                        EntityKeyMember newValue = newValues[j];
                        try
                        {
                            // Key members are matched by name; a missing or repeated name makes
                            // Single throw, which the catch turns into a false result.
                            EntityKeyMember oldValue = oldValues.Where(result => result.Key == newValue.Key).Single();
                            if (oldValue.Value.ToString() != newValue.Value.ToString())
                            {
                                return false;
                            };
                        }
                        catch
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (processedTypes.IndexOf(newProperty.PropertyType.BaseType.ToString()) < 0)
                        continue;
                    PropertyInfo collectProperty = comparedEntityProperties.Single(pi => pi.Name == newProperty.Name);
                    // Skipped only when both values are null. If just one is null, its ToString()
                    // throws, and the catch reports the pair as unequal.
                    if (newProperty.GetValue(entity, null) != null || collectProperty.GetValue(comparedEntity, null) != null)
                    {
                        try
                        {
                            if (newProperty.GetValue(entity, null).ToString() != collectProperty.GetValue(comparedEntity, null).ToString())
                            {
                                return false;
                            }
                        }
                        catch
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Marks the object as deleted by setting its IsActive property to false instead of
        /// removing it; persisting the change is up to the caller. Single throws if the type has no
        /// IsActive property.
        /// </summary>
        public static void Delete<T>(this CaEntities context, T entityObject) where T : class
        {
            PropertyInfo collectProperty = entityObject.GetType().GetProperties().Single(pi => pi.Name == "IsActive");
            collectProperty.SetValue(entityObject, false, null);
        }

        /// <summary>
        /// Copies each writable scalar property value from modifiedEntity onto entity;
        /// reference-type values are assigned, not cloned.
        /// </summary>
        public static void UpdateAttributesCA(this EntityObject entity, EntityObject modifiedEntity)
        {
            List<string> propertiesToIgnore = new List<string>();

            PropertyInfo[] entityProperties = entity.GetType().GetProperties();
            PropertyInfo[] modifiedEntityProperties = modifiedEntity.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            for (int i = 0; i < modifiedEntityProperties.Length; i++)
            {
                PropertyInfo newProperty = modifiedEntityProperties[i];
                if (newProperty.PropertyType == typeof(EntityKey))
                {
                    continue;
                }

                // Properties named as members of the entity key are never overwritten, so the
                // target keeps its identity.
                if (modifiedEntity.EntityKey != null && modifiedEntity.EntityKey.EntityKeyValues != null)
                {
                    if (modifiedEntity.EntityKey.EntityKeyValues.ToList().Find(x => x.Key == newProperty.Name) != null)
                    {
                        continue;
                    }
                }

                if (newProperty.CanWrite == false)
                {
                    continue;
                }

                // Related entities are left untouched; only scalar values are copied.
                if (newProperty.PropertyType.BaseType == typeof(EntityObject))
                {
                    continue;
                }
                else
                {
                    if (processedTypes.IndexOf(newProperty.PropertyType.BaseType.ToString()) < 0)
                        continue;

                    PropertyInfo collectProperty = entityProperties.Single(pi => pi.Name == newProperty.Name);
                    collectProperty.SetValue(entity, newProperty.GetValue(modifiedEntity, null), null);
                }
            }
        }

    }
}
