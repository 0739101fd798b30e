/*
 * Pairs a column name with a value held as text and a value type.
 */
namespace GarneRen.General.Entidades.BaseDatos
{
    public class Valor
    {
        public string NombreColumna { get; set; }
        public string ValorColumna { get; set; }
        public TipoValorEnum Tipo { get; set; }
    }
}
