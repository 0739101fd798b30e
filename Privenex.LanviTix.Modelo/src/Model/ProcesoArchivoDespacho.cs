/*
 * Process subtype stored in its own table, pointing to an ArchivoDespacho and a required
 * EstadoProcesoArchivoDespacho state, with shared fields from Proceso.
 */
using GarneRen.General.Entidades.Atributos.SQL;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LanviTix.Modelo.Model
{
    [Table("ProcesoArchivoDespacho")]
    public class ProcesoArchivoDespacho : Proceso
    {
        public int ArchivoDespachoID { get; set; }
        public virtual ArchivoDespacho ArchivoDespacho { get; set; }

        public int EstadoProcesoArchivoDespachoID { get; set; }
        public virtual EstadoProcesoArchivoDespacho EstadoProcesoArchivoDespacho { get; set; }
    }
}
