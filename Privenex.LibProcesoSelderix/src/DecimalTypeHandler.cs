using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;

namespace Privenex.LibProcesoSelderix
{
    /// <summary>
    /// We need to make Dapper use the correct culture in all cases which
    /// means replacing the TypeHandler for 
    /// </summary>
    public class DecimalTypeHandler : Dapper.SqlMapper.TypeHandler<decimal>
    {
        
        /// <summary>
        /// Strings are parsed with the invariant culture, so "1234.5" means 1234.5 and a
        /// comma-decimal string throws.
        /// </summary>
        public override decimal Parse(object value)
        {
            var valueAsString = value as string;

            if (valueAsString != null)
            {
                return decimal.Parse(valueAsString , System.Globalization.CultureInfo.InvariantCulture);
            }
            return Convert.ToDecimal(value);

           
        }

        /// <summary>
        /// Passes the decimal unchanged; the provider decides how it is sent.
        /// </summary>
        public override void SetValue(IDbDataParameter parameter, decimal value)
        {
            parameter.Value = value;
        }
    }
}
