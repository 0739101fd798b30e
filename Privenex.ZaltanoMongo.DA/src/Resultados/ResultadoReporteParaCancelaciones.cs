/*
 * Row for the cancellations report with subitem Orden, article code, NCM, declared quantity and
 * nullable Rensatix item and subitem numbers.
 */
namespace Privenex.ZaltanoMongo.DA.Resultados
{
    public class ResultadoReporteParaCancelaciones
    {
        public int Orden { get; set; }

        public string CodigoArticulo { get; set; }

        public string Ncm { get; set; }

        public decimal CantidadDeclarada { get; set; }

        public int? NroItemRensatix { get; set; }

        public int? NroSubitemRensatix { get; set; }
    }
}
