using System;
using System.Data.SqlClient;

namespace Privenex.JaldeMex.GeneralLIb.Util
{
    public static class SqlExtensions
    {
        /// <summary>
        /// If value received is null, adds DBNull.Value as object, else adds Value 
        /// </summary>
        public static void AddWithNullableValue(this SqlParameterCollection Collection, 
            string parameterName, Object value)
        {
            // A null Value on a parameter is not sent at all, so null is replaced with DBNull.
            // AddWithValue infers the SQL type from the value.
            if (value == null) Collection.AddWithValue(parameterName, DBNull.Value);
            else Collection.AddWithValue(parameterName, value);
        }

        /// <summary>
        /// Checks all the source entity properties.
        /// Adds who aren't null or DbNull.Value 
        /// The names in SqlParameter have to match the SP's
        /// </summary>
        public static void AddReflectiveWithNullableValue<T>(this SqlParameterCollection Collection, T Entity)
        {
            // Uses the runtime type, so derived-class properties are included. Every public
            // property becomes a parameter with the same name, and nulls are sent as DBNull.
            Type SrcType = Entity.GetType();

            System.Reflection.PropertyInfo[] srcMiPropCollection = SrcType.GetProperties();

            foreach (System.Reflection.PropertyInfo miProp in srcMiPropCollection)
                Collection.AddWithNullableValue(miProp.Name, miProp.GetValue(Entity, null));
        }
    }
}
