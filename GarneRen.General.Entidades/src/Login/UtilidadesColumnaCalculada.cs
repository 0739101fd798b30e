/*
 * A named report column holding a Formula string, a column type, its report ID and an order
 * position.
 */
namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesColumnaCalculada
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Formula { get; set; }
        public UtilidadesTipoColumnaEnum TipoColumna { get; set; }
        public int ReporteID { get; set; }
        public int Orden { get; set; }
    }
}
