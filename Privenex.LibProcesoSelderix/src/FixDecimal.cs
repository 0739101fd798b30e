/*
 * Wraps a decimal in a struct so Dapper can use a dedicated type handler, which parses string
 * column values with the es-AR culture. Implicit conversions let FixDecimal and decimal be used
 * interchangeably.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Linq;

namespace Privenex.LibProcesoSelderix 
{
    public struct FixDecimal
    {
        public decimal Valor;

        public FixDecimal(decimal Valor) {
            this.Valor = Valor;
        }

        public static implicit operator decimal(FixDecimal obj) {
            return obj.Valor;
        }

        public static implicit operator FixDecimal(decimal valor) {
            return new FixDecimal(valor);
        }

        /// <summary>
        /// Explicit because it reads valor.Value, which throws InvalidOperationException when the
        /// nullable has no value.
        /// </summary>
        public static explicit operator FixDecimal(decimal? valor)
        {
            
            return new FixDecimal(valor.Value);
        }
    }
    /// <summary>
    /// We need to make Dapper use the correct culture in all cases which
    /// means replacing the TypeHandler for 
    /// </summary>
    public class FixDecimalTypeHandler : Dapper.SqlMapper.TypeHandler<FixDecimal>
    {
        
        public override FixDecimal Parse(object value)
        {
            var valueAsString = value as string;

            if (valueAsString != null)
            {
                decimal result;
                // es-AR uses a comma for decimals and a period for thousands, so "1.234,56" parses
                // to 1234.56. When parsing fails, result stays 0 and that is returned.
                decimal.TryParse(valueAsString, System.Globalization.NumberStyles.Any ,System.Globalization.CultureInfo.CreateSpecificCulture("es-AR"), out result);
                return new FixDecimal(result);
            }
            return new FixDecimal(Convert.ToDecimal(value));

           
        }

        public override void SetValue(IDbDataParameter parameter, FixDecimal value)
        {
            parameter.Value = value.Valor;
        }
    }
}
