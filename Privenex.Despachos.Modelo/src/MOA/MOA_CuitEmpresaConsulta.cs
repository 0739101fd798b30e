/*
 * Links a company CUIT and name to a user, recorded both by CuitUsuario and by the numeric
 * UsuarioID.
 */
namespace Privenex.Despachos.Modelo.MOA
{
    public class MOA_CuitEmpresaConsulta
    {
        public int ID { get; set; }
        public string Cuit { get; set; }
        public string Nombre { get; set; }
        public string CuitUsuario { get; set; }
        public int UsuarioID { get; set; }
    }
}
