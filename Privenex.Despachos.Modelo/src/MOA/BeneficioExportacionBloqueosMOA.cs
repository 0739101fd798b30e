using System;

namespace Privenex.Despachos.Modelo.MOA
{
    /// <summary>
    /// One block returned by the query for a declaration; the dates are nullable because the
    /// response may leave them out.
    /// </summary>
    public class BeneficioExportacionBloqueosMOA
    {
        public int ID { get; set; }
        /// <summary>
        /// Despacho
        /// </summary>
        public string Declaracion { get; set; }
        /// <summary>
        /// Cod Bloq
        /// </summary>
        public string CodBloqueo { get; set; }
        /// <summary>
        /// Desc Bloqueo Boletería
        /// </summary>
        public string Descripcion { get; set; }
        /// <summary>
        /// Motivo Bloqueo Material
        /// </summary>
        public string Motivo { get; set; }
        public string DescMotivo { get; set; }
        /// <summary>
        /// Fecha Ini Bloqueo
        /// </summary>
        public DateTime? FechaInicio { get; set; }
        /// <summary>
        /// Fecha Fin Bloqueo
        /// </summary>
        public DateTime? FechaFin { get; set; }
        public string Observaciones { get; set; }
        /// <summary>
        /// Fecha de Consulta
        /// </summary>
        public DateTime? FechaConsulta { get; set; }
        /// <summary>
        /// Fecha de Modificación
        /// </summary>
        public DateTime? FechaModificacion { get; set; }

    }
}
