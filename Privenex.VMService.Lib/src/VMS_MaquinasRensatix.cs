/*
 * Plain record of one machine with settable ID, ID_SistemaOperativo, Nombre, IP, Usuario and
 * Contraseña properties, and no validation or defaults.
 */
namespace Privenex.VMService.Lib
{
    public class VMS_MaquinasRensatix
    {
        public int ID { get; set; }
        public int ID_SistemaOperativo { get; set; }
        public string Nombre { get; set; }
        public string IP { get; set; }
        public string Usuario { get; set; }
        public string Contraseña { get; set; }
    }
}
