/*
 * Reports required text properties of an entity that are still null by reflecting over its public
 * instance properties and their EdmScalarPropertyAttribute metadata. It returns one message per
 * offending property, and an empty list when nothing is wrong.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Reflection;

namespace NORSATIX.Isor.Common.DAL
{
    public static class EntityObjectExtensions
    {
        public static List<string> Validate(this EntityObject entity)
        {
            List<string> validateResult = new List<string>();
            PropertyInfo[] pInfo = entity.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

            foreach (PropertyInfo item in pInfo)
            {
                // Compares the type's full name, so only plain string properties are checked and
                // everything else is passed over.
                switch (item.PropertyType.ToString())
                {
                    case "System.String":
                        object[] objAtt = item.GetCustomAttributes(true);
                        
                        foreach (object objA in objAtt)
                        {
                            if (objA.GetType() == typeof(EdmScalarPropertyAttribute))
                            {
                                if (item.GetValue(entity,null)==null)
                                {
                                    if (!((EdmScalarPropertyAttribute)objA).IsNullable)
                                    {
                                        // Example: a new DrawingPowerType whose Name was never set
                                        // yields one entry for Name; an empty string is not null
                                        // and passes.
                                        validateResult.Add(string.Format("Vlastnost {0} nesmí být NULL", item.Name));
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            
            return validateResult;

        }
    }
}
