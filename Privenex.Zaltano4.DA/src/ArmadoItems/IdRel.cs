/*
 * Pairs a string subitem Id with the long Id of a SubitemAgrupado.
 */
namespace Privenex.Zaltano4.ArmadoItems
{
    public class IdRel
    {
        public string SubitemId { get; set; }
        public string Descripcion { get; set; }
        public long SubitemAgrupadoId { get; set; }
    }
}
