/*
 * Names one column for a WHERE filter; the constructor sets the comparison to Igual, though it
 * stays nullable.
 */
namespace GarneRen.General.BaseDatos
{
    public class FiltroWhere
    {
        public string NombreColumna { get; set; }
        public TipoComparacionFiltroWhereEnum? TipoComparacion { get; set; }

        public FiltroWhere()
        {
            TipoComparacion = TipoComparacionFiltroWhereEnum.Igual;
        }

    }
}
