/*
 * Stores a despachante and importer/exporter CUIT pair under a numeric ID.
 */
namespace Privenex.Despachos.Modelo.Model.Despacho
{
    public class RelacionesNoMostrar
    {
        public int ID { get; set; }

        public string CuitDespachante { get; set; }
        public string CuitImpoExpo { get; set; }
    }
}
