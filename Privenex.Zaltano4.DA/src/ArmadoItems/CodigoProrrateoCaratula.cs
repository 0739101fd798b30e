/*
 * Named prorating code carrying a decimal value, linked to a Caratula through CaratulaId.
 */
namespace Privenex.Zaltano4.ArmadoItems
{
    public class CodigoProrrateoCaratula
    {
        public string CaratulaId { get; set; }

        public string Codigo { get; set; }

        public string Descripcion { get; set; }

        public decimal Valor { get; set; }
    }
}
