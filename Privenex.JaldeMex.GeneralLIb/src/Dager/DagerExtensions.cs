using System;
using System.Data.Common;

namespace Dager
{
    public static class DagerExtensions
    {
        /// <summary>
        /// Convierte un valor leido de la base al tipo de la propiedad (incluye Nullable y enums).
        /// </summary>
        public static object ChangeType(this object Value, Type TheType)
        {
            Type tipo = Nullable.GetUnderlyingType(TheType) ?? TheType;
            if (tipo.IsEnum)
            {
                return Enum.ToObject(tipo, Value);
            }
            return Convert.ChangeType(Value, tipo);
        }

        /// <summary>
        /// Valor de una clave del string de conexion ("Initial Catalog", ...), o null si no esta.
        /// </summary>
        public static string GetConnectionStringValue(this string ConnectionString, string Key)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder() { ConnectionString = ConnectionString };
            return builder.TryGetValue(Key, out object valor) ? valor as string : null;
        }
    }
}
