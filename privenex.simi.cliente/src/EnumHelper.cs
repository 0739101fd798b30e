/*
 * Extension methods that turn enum values into display text taken from their DescriptionAttribute,
 * falling back to the member name, and that list every value of an enum type paired with that
 * text.
 */
namespace privenex.simi.cliente
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    public static class EnumHelper
    {
        public static string GetDescription(this Enum value)
        {
            // Needed because an extension method can be called on a null reference.
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            string description = value.ToString();
            // For values that are not a single defined member (combined flags or undefined
            // numbers) no field is found, and the name is returned as is.
            var fieldInfo = value.GetType().GetField(description);
            if (fieldInfo == null)
            {
                return description;
            }
            var attributes = (DescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes != null && attributes.Length > 0)
            {
                description = attributes[0].Description;
            }

            return description;
        }

        public static IList<KeyValuePair<Enum, string>> ToList(this Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            var list = new List<KeyValuePair<Enum, string>>();

            // Enum.GetValues throws ArgumentException when type is not an enum; the values come
            // sorted by their underlying numbers.
            foreach (Enum value in Enum.GetValues(type))
            {
                list.Add(new KeyValuePair<Enum, string>(value, value.GetDescription()));
            }

            return list;
        }
    }
}
