/*
 * Describes one document row per dispatch number, item number and code, with its description,
 * reference, status, nullable presentation date and two presence strings.
 */
using System;
using GarneRen.General.Entidades.Atributos.SQL;

namespace Privenex.Despachos.Modelo.Model
{
    public class Documentos
    {
        /// <summary>
        /// NroDespacho, NroItem and Codigo are the only members flagged WhereUpdate = true and
        /// Actualizable = false; the other six properties carry no attribute.
        /// </summary>
        [SqlAttribute(WhereUpdate = true, Actualizable = false)]
        public string NroDespacho { get; set; }
        [SqlAttribute(WhereUpdate = true, Actualizable = false)]
        public int NroItem { get; set; }
        [SqlAttribute(WhereUpdate = true, Actualizable = false)]
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public string Referencia { get; set; }
        public string Estado { get; set; }
        public DateTime? FechaPresentacion { get; set; }
        public string Presencia { get; set; }
        public string PresenciaReal { get; set; }
    }
}
