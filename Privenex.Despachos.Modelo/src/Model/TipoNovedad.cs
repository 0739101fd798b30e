/*
 * Describes one novelty type by a description plus strings named for a table and for the date,
 * status, dispatch-number and two CUIT columns; Novedades rows point here through TipoNovedadID.
 */
namespace Privenex.Despachos.Modelo.Model
{
    public class TipoNovedad
    {
        public int ID { get; set; }
        public string Descripcion { get; set; }
        public string Tabla { get; set; }
        public string ColumnaFecha { get; set; }
        public string ColumnaEstado { get; set; }
        public string ColumnaNroDespacho { get; set; }
        public string ColumnaCuitDespachante { get; set; }
        public string ColumnaCuitImpoExpo { get; set; }
        /// <summary>
        /// GrupoTipoNovedadID is nullable, so a type may belong to no group.
        /// </summary>
        public int? GrupoTipoNovedadID { get; set; }
    }
}
