/*
 * Lookup record that pairs a numeric ID with a Nombre string and holds no behaviour.
 */
namespace Privenex.VMService.Lib
{
    public class VMS_SistemasOperativos
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
    }
}
