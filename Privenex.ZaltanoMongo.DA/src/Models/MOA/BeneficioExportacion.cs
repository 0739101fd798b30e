/*
 * Holds an export benefit record: descriptive strings and dates, query and modification tracking,
 * and a list of BloqueoBeneficioExportacion entries. Its only derived value,
 * FechaCierrePermisoEmbarque, is read from that list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace Privenex.ZaltanoMongo.DA.Models.MOA
{
    public class BeneficioExportacion
    {
        // ============== datos de afip ========================

        public int ID { get; set; }
        public string? cuitDsp { get; set; }
        public string? descDsp { get; set; }
        public string? cuitImEx { get; set; }
        public string? descImEx { get; set; }
        public decimal? reint_habituales { get; set; } // importe remanente.
        public string? razon { get; set; }
        public DateTime? FechaOficializacion { get; set; }
        public string? declaracion { get; set; }
        public string? postembarque { get; set; }
        public string? cruceManifiesto { get; set; }
        public string? estReintegro { get; set; } // habilitado o no habilitado
        public string? autorizacion { get; set; }
        public string? cumplido { get; set; }
        public string? cumplidaCerrada { get; set; }
        public string? factAutoriz { get; set; } // nro de factura.

        // ============== fin datos de afip ========================

        public DateTime? FechaConsulta { get; set; }
        public int? NroConsulta { get; set; }
        public DateTime? FechaModificacion { get; set; }
        public int? IdUsuario { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value reads as 0.
        /// </summary>
        public int DescargarBloqueos { get; set; }
        public DateTime? FechaDescargarBloqueos { get; set; }
        /// <summary>
        /// Computed on every read. It takes the first entry in list order whose CodBloqueo is
        /// exactly "CIPE" and returns its FechaFin. The result is null if Bloqueos is null, has no
        /// such entry, or that entry's FechaFin is null. Later "CIPE" entries are ignored.
        /// </summary>
        public DateTime? FechaCierrePermisoEmbarque
        {
            get
            {
                var b = Bloqueos?.FirstOrDefault(b => b.CodBloqueo == "CIPE");
                return b?.FechaFin;
            }
        }
        public List<BloqueoBeneficioExportacion> Bloqueos { get; set; }
    }
}
