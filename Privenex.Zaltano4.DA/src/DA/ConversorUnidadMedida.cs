using System;
using System.Collections.Generic;

namespace Privenex.Zaltano4.DA
{
    /// <summary>
    /// Conversor de unidades de medida al estandar ZALTANO
    /// </summary>
    public static class ConversorUnidadMedida
    {
        #region Escalas de conversión de unidades
        /// <summary>
        /// Escala de conversion para la medida de unidad
        /// </summary>
        private static readonly Dictionary<string, decimal> escalasUnidad = new Dictionary<string, decimal>
        {
            { "07", 1 },
            { "08", 2 },            
            { "09", 12 },
            { "54", 12 * 12 },
        };

        /// <summary>
        /// Escala de conversion para la medida de masa (kilogramos)
        /// </summary>
        private static readonly Dictionary<string, decimal> escalasMasa = new Dictionary<string, decimal>
        {
            { "29",  1_000_000 }, // Miligramos
            { "01",  1 }, // Kilogramo
            { "14",  1000 }, // Gramos
            { "41",  1_000_000_000 }, // Microgramos
            { "33",  0.001m }, // Toneladas
            { "34",  0.01m }, // Quintales
            { "35",  1 / 0.45359237m }, // Libra
        };

        /// <summary>
        /// Escala de conversion para la medida de longitud (metros)
        /// </summary>
        private static readonly Dictionary<string, decimal> escalasLongitud = new Dictionary<string, decimal>
        {
            { "17", 1000 }, // Milimetros
            { "02", 1 }, // Metros
            { "20", 100 }, // Centimetros
            { "15", 10 }, // Decimetros
        };

        /// <summary>
        /// Escala de conversion para la medida de area (metros cuadrados)
        /// </summary>
        private static readonly Dictionary<string, decimal> escalasArea = new Dictionary<string, decimal>
        {
            { "03",  1 }, // Metros cuadrados
        };

        /// <summary>
        /// Escala de conversion para la medida de volumen (metros cubicos)
        /// </summary>
        private static readonly Dictionary<string, decimal> escalasVolumen = new Dictionary<string, decimal>
        {
            { "32", 1_000_000_000 }, // Microlitros
            { "31", 1_000_000 }, // Mililitros
            { "30", 1_000 }, // Centimetros (c3)
            { "04", 1 }, // Metros cubicos
            { "18", 1_000 }, // Decimetros
            { "05", 1_000 }, // Litros
            { "27", 0 }, // Kiloncalorias
            { "47", 0 }, // TEP
            { "16", 0 }, // Cientos de estereos
        };
        #endregion

        /// <summary>
        /// Determina si es posible la conversión entre las unidades de medida especificadas <br/>
        /// Las conversiones de unidad de medida válidas son:<br/>
        /// - unidades, docenas, gruesas (cod 07, 08, 09, 54)<br/>
        /// - Miligramos, kilogramos, gramos, microgramos, toneladas, quintales, Libra (cod 29, 01, 14, 41, 33, 34, 35)<br/>
        /// - Milimetros, metros, centimetros, decímetros (cod 17, 02, 20, 15)<br/>
        /// - Metros cuadrados (cod 03)<br/>
        /// - Microlitros, mililitros, centimetros, metros cúbicos, Decímetros, Litros, Kilocalorías, TEP, Ciento de estéreos (cod 32,31,30,04,18,05,27,47,16)<br/>
        /// </summary>
        /// <param name="codigoDesde">Unidad de medida de origen ZALTANO</param>
        /// <param name="codigoHasta">Unidad de medida de destino ZALTANO</param>
        /// <returns>true si es posible convertir la unidad de origen al destino, false en caso contrario</returns>
        public static bool SePuedeConvertir(string codigoDesde, string codigoHasta)
        {
            if (String.IsNullOrWhiteSpace(codigoDesde))
            {
                throw new ArgumentException("Codigo desde esta null o vacio", nameof(codigoDesde));
            }

            if (String.IsNullOrWhiteSpace(codigoHasta))
            {
                throw new ArgumentException("Codigo hasta esta null o vacio", nameof(codigoHasta));
            }

            // Identical codes are always convertible, even codes that appear in no table.
            if (codigoDesde == codigoHasta)
            {
                return true;
            }

            // Conversion is allowed only within one family of measures, never across tables.
            if (escalasUnidad.ContainsKey(codigoDesde) && escalasUnidad.ContainsKey(codigoHasta))
            {
                return true;
            }

            if (escalasMasa.ContainsKey(codigoDesde) && escalasMasa.ContainsKey(codigoHasta))
            {
                return true;
            }

            if (escalasLongitud.ContainsKey(codigoDesde) && escalasLongitud.ContainsKey(codigoHasta))
            {
                return true;
            }

            if (escalasArea.ContainsKey(codigoDesde) && escalasArea.ContainsKey(codigoHasta))
            {
                return true;
            }

            if (escalasVolumen.ContainsKey(codigoDesde) && escalasVolumen.ContainsKey(codigoHasta))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Obtiene la escala para convertir una unidad de medida a la otra
        /// </summary>
        /// <param name="codigoDesde">Unidad de medida de origen ZALTANO</param>
        /// <param name="codigoHasta">Unidad de medida de destino ZALTANO</param>
        /// <returns>Cantidad de unidades de medida de destino correspondientes a una unidad de medida de origen</returns>
        public static decimal ObtenerEscala(string codigoDesde, string codigoHasta)
        {
            if (String.IsNullOrWhiteSpace(codigoDesde))
            {
                throw new ArgumentException("Codigo desde esta null o vacio", nameof(codigoDesde));
            }

            if (String.IsNullOrWhiteSpace(codigoHasta))
            {
                throw new ArgumentException("Codigo hasta esta null o vacio", nameof(codigoHasta));
            }

            if (codigoDesde == codigoHasta)
            {
                return 1;
            }

            if (escalasUnidad.TryGetValue(codigoDesde, out decimal origen) &&
                escalasUnidad.TryGetValue(codigoHasta, out decimal destino))
            {
                // For example, from 08 to 07 gives 2/1 = 2.
                return origen / destino;
            }

            if (escalasMasa.TryGetValue(codigoDesde, out origen) &&
                escalasMasa.TryGetValue(codigoHasta, out destino))
            {
                return destino / origen;
            }

            if (escalasLongitud.TryGetValue(codigoDesde, out origen) &&
                escalasLongitud.TryGetValue(codigoHasta, out destino))
            {
                return destino / origen;
            }

            if (escalasArea.TryGetValue(codigoDesde, out origen) &&
                escalasArea.TryGetValue(codigoHasta, out destino))
            {
                return destino / origen;
            }

            if (escalasVolumen.TryGetValue(codigoDesde, out origen) &&
                escalasVolumen.TryGetValue(codigoHasta, out destino))
            {
                return destino / origen;
            }

            // Reached for codes in different families or codes that are unknown; SePuedeConvertir
            // lets callers check first.
            throw new Exception($"No hay conversion entre las unidades {codigoDesde} y {codigoHasta}");
        }
    }
}
