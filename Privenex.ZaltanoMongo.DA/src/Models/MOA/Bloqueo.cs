/*
 * Defines two block shapes: Bloqueo, whose intervention date is raw text, and
 * BloqueoBeneficioExportacion, whose dates are typed.
 */
using System;

namespace Privenex.ZaltanoMongo.DA.Models.MOA
{
    public class Bloqueo
    {
        public string? IdDecla { get; set; }
        public string? codBloqueo { get; set; }
        public string? descBloqueo { get; set; }
        public string? codEstadoInt { get; set; }
        public string? descEstadoInt { get; set; }
        /// <summary>
        /// Kept as text. DeclaracionMOA.FechaVencimientoSIMI parses it with MOA.ParsearFecha, which
        /// accepts only dd/MM/yyyy and yields null otherwise.
        /// </summary>
        public string? fInterv { get; set; }
        public string? mostrarMotivo { get; set; }
        public string? descRech_part { get; set; }
        public string? descRech { get; set; }
        public string? entidadbloq{ get; set; }
        public DateTime? FechaCreacion { get; set; }
        public DateTime? FechaModificado { get; set; }
    }

    public class BloqueoBeneficioExportacion
    {
        public int ID { get; set; }
        public string? Declaracion { get; set; }
        public string? CodBloqueo { get; set; }
        public string? Descripcion { get; set; }
        public string? Motivo { get; set; }
        public string? DescMotivo { get; set; }
        public DateTime? FechaInicio { get; set; }
        /// <summary>
        /// BeneficioExportacion.FechaCierrePermisoEmbarque returns this value from its first "CIPE"
        /// entry.
        /// </summary>
        public DateTime? FechaFin { get; set; }
        public string? Observaciones { get; set; }
        public DateTime? FechaConsulta { get; set; }
        public DateTime? FechaModificacion { get; set; }
    }
}
