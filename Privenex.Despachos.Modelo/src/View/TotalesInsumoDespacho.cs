/*
 * Holds two double totals for imported inputs, and the empty constructor leaves both at 0.
 */
namespace Privenex.Despachos.Modelo.View
{
   public class TotalesInsumoDespacho
    {
        public double InsumosImportadosConsumoTotal { get; set; }
        public double InsumosImportadosTemporariosTotal { get; set; }


        public TotalesInsumoDespacho()
        {

        }
    }
}
