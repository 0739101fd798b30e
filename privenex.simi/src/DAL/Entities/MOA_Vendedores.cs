/*
 * Plain record of a seller's name, Pais and Domicilio, grouped under a CuitConsulta string, with
 * an int Id.
 */
namespace privenex.simi.DAL.Entities
{
    public class MOA_Vendedores
    {
        public int Id { get; set; }
        public string NombreVendedor { get; set; }
        public string Pais { get; set; }
        public string Domicilio { get; set; }
        public string CuitConsulta { get; set; }
    }
}
