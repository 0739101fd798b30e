/*
 * One row of a refunds report with every column held as a string, so the class applies no number
 * or date formatting of its own.
 */
using System;

namespace Privenex.Despachos.Modelo.Reportes
{
    public class ReporteReintegros
    {

        public String Interno { get; set; }
        public String Referencia { get; set; }
        public String CuitImpoExpo { get; set; }
        public String NombreImpoExpo { get; set; }
        public String EstadoDeclaracion { get; set; }
        public String NombreEstado { get; set; }
        public String EstadoReintegro { get; set; }
        public String Destinacion { get; set; }
        public String Aduana { get; set; }
        public String Destino { get; set; }
        /// <summary>
        /// Monto is text, so sorting compares characters ("100" comes before "20") and summing
        /// needs parsing first.
        /// </summary>
        public String Monto { get; set; }
        /// <summary>
        /// FechaOficializacion is text too, so its order and format are whatever the source
        /// supplied.
        /// </summary>
        public String FechaOficializacion { get; set; }
        public String Autorizado { get; set; }
        public String DevolucionGenerada { get; set; }
        public String Cobrado { get; set; }
        public String Observaciones { get; set; }
        public String Facturas { get; set; }

        /// <summary>
        /// The remaining columns are also plain strings, and nothing here restricts their values.
        /// </summary>
        public String BloqAutoReintegros { get; set; }
        public String BloqBeneficios { get; set; }
        public String LiqManBen { get; set; }
        public String Cierre { get; set; }
        public String DigLegajo { get; set; }
        public String ModFactCierre { get; set; }
        public String DecretoFC { get; set; }
        public String DecretoRR { get; set; }
        public String Otro { get; set; }
        public String Res15002 { get; set; }
        public String RegProm { get; set; }
        public String PresBen { get; set; }
        public String DocPres { get; set; }
    }
}
