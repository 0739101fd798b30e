using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;

namespace Privenex.LibProcesoSelderix
{
    /// <summary>
    /// We need to make Dapper use the correct culture in all cases which
    /// means replacing the TypeHandler for 
    /// </summary>
    public class DateTimeTypeHandler : Dapper.SqlMapper.TypeHandler<System.DateTime>
    {
        
        /// <summary>
        /// Strings are read with the es-AR culture, so day comes before month; other values go
        /// through Convert.ToDateTime.
        /// </summary>
        public override DateTime Parse(object value)
        {
            var valueAsString = value as string;

            if (valueAsString != null)
            {
                return DateTime.Parse(valueAsString, new System.Globalization.CultureInfo("es-AR"));
            }
            return Convert.ToDateTime(value);

           
        }

        /// <summary>
        /// Writes the DateTime as is, with no culture conversion.
        /// </summary>
        public override void SetValue(IDbDataParameter parameter, DateTime value)
        {
            parameter.Value = value;
        }
    }

}
