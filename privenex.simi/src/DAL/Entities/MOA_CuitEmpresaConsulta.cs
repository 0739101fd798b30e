/*
 * Plain record linking a Cuit and a Nombre to a CuitUsuario, keyed by an int Id.
 */
namespace privenex.simi.DAL.Entities
{
    public class MOA_CuitEmpresaConsulta
    {
        public int Id { get; set; }
        public string Cuit { get; set; }
        public string Nombre { get; set; }
        public string CuitUsuario { get; set; }
    }
}
