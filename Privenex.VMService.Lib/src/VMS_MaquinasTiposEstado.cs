/*
 * Lookup record that pairs a numeric ID with its Estado text and holds no logic.
 */
namespace Privenex.VMService.Lib
{
    public  class VMS_MaquinasTiposEstado
    {
        public int ID { get; set; }
        public string Estado { get; set; }
    }
}
