/*
 * Links a NroDespacho to one ListaPendientesGOPEstados row through ListaPendientesGOPEstadosID,
 * which Entity Framework pairs by name with the virtual navigation property.
 */
namespace Privenex.Despachos.Modelo.Model.Despacho
{
    public class DespachosListaPendientesGOPEstados
    {
        public int ID { get; set; }

        public string NroDespacho { get; set; }

        public int ListaPendientesGOPEstadosID { get; set; }

        public virtual ListaPendientesGOPEstados ListaPendientesGOPEstados { get; set; }
    }
}
