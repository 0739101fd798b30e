/*
 * Turns enum members into display text and builds value/text pairs for a whole enum type. A
 * member's text comes from its Display attribute Name, otherwise its Description attribute,
 * otherwise its own name. GetEnumList runs every distinct value through GetDescription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Privenex.Zaltano4
{
    public static class EnumHelper
    {
        public static string GetDescription(this Enum value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // For a combination of flags or an undefined number such as 5, ToString gives text
            // that names no field, so GetField returns null and that text is returned unchanged.
            string description = value.ToString();
            FieldInfo fieldInfo = value.GetType().GetField(description);
            if (fieldInfo == null)
            {
                return description;
            }

            DescriptionAttribute[] attributesD =
                (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributesD != null && attributesD.Length > 0)
            {
                description = attributesD[0].Description;
            }

            DisplayAttribute[] attributesDA =
                (DisplayAttribute[])fieldInfo.GetCustomAttributes(typeof(DisplayAttribute), false);

            // This check runs after the Description check, so a member that carries both
            // attributes shows the Display Name.
            if (attributesDA != null && attributesDA.Length > 0)
            {
                description = attributesDA[0].Name;
            }

            return description;
        }

        public static IList<KeyValuePair<Enum, string>> GetEnumList(this Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            List<KeyValuePair<Enum, string>> list = new List<KeyValuePair<Enum, string>>();

            // Throws ArgumentException for a non-enum type. Members sharing a value (the names the
            // screens use for a member of the service) yield one entry.
            foreach (Enum value in Enum.GetValues(type).Cast<Enum>().Distinct())
            {
                list.Add(new KeyValuePair<Enum, string>(value, value.GetDescription()));
            }

            return list;
        }
    }
}
