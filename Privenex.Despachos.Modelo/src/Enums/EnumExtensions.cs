/*
 * Looks up an enum value's member by reflection and returns its DescriptionAttribute text, or an
 * empty string when the member has none.
 */
using System.ComponentModel;

namespace Privenex.Despachos.Modelo.Enums
{
    public static class EnumExtensions
    {
        public static string ToDescriptionString<T>(this T val)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])val.GetType().GetField(val.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : string.Empty;
        }
    }
}
