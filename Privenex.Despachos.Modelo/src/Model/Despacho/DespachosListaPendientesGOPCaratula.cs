/*
 * Links a NroDespacho to one ListaPendientesGOPCaratula row through ListaPendientesGOPCaratulaID,
 * which Entity Framework pairs by name with the virtual navigation property.
 */
namespace Privenex.Despachos.Modelo.Model.Despacho
{
    public class DespachosListaPendientesGOPCaratula
    {
        public int ID { get; set; }

        public string NroDespacho { get; set; }

        public int ListaPendientesGOPCaratulaID { get; set; }

        public virtual ListaPendientesGOPCaratula ListaPendientesGOPCaratula { get; set; }
    }
}
