/*
 * Truncates a DateTime down to a multiple of roundTicks, keeping its Kind; a roundTicks of zero
 * throws.
 */
using System;

namespace Privenex.Despachos.Datos.DA.SoporteDA.Helpers
{
    public static class DateTimeExtensions
    {
        public static DateTime Trim(this DateTime date, long roundTicks)
        {
            return new DateTime(date.Ticks - date.Ticks % roundTicks, date.Kind);
        }
    }
}
