/*
 * Reflection helpers that read a type's public static members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Privenex.JaldeMex.GeneralLIb.Util
{
    public static class TypeExtensions
    {
        public static Dictionary<String, String> GetStaticFieldValues(this Type TheType)
        {
            // Every public static field must hold a string or null, or the cast throws; the field
            // names become the keys.
            return TheType.GetFields(BindingFlags.Static | BindingFlags.Public).
                ToDictionary(f => f.Name, f => (String)f.GetValue(null));
        }

        public static IEnumerable<String> GetStaticPropertiesNames(this Type TheType)
        {
            // Only the names are returned, and no getter is run.
            return TheType.GetProperties(BindingFlags.Static | BindingFlags.Public).
                Select(p => p.Name);
        }
    }
}
