/*
 * Converts between enum arrays and int arrays, and parses a string into an enum value, falling
 * back to a given default when nothing matches.
 */
using System;
using Privenex.SetiUploader.Http;

namespace Privenex.SetiUploader.Http
{
    public static class EnumHelper
    {

        public static int[] ToIntArray<T>(T[] value)
        {
            int[] result = new int[value.Length];
            for (int i = 0; i < value.Length; i++)
                result[i] = Convert.ToInt32(value[i]);
            return result;
        }

        public static T[] FromIntArray<T>(int[] value)
        {
            T[] result = new T[value.Length];
            for (int i = 0; i < value.Length; i++)
                result[i] = (T)Enum.ToObject(typeof(T), value[i]);
            return result;
        }


        internal static T Parse<T>(string value, T defaultValue)
        {
            // Try parsing as a member name
            if (Enum.IsDefined(typeof(T), value))
            {
                return (T)Enum.Parse(typeof(T), value);
            }

            // Now try parsing as a number
            int number;
            // A numeric string is accepted only when it equals a defined member. For example, "7"
            // returns the default when no member has value 7.
            if (int.TryParse(value, out number))
            {
                if (Enum.IsDefined(typeof(T), number))
                {
                    return (T)Enum.ToObject(typeof(T), number);
                }
            }

            return defaultValue;
        }
    }
}
