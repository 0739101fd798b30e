/*
 * A currency entry with a numeric ID, its own and SIM codes and names, and Compra and Venta values
 * with their TipoPase counterparts, all stored as doubles.
 */
namespace GarneRen.General.Entidades.DatosGenericos
{
    public class UtilidadesDatosGenericosDivisa
    {
        public int ID { get; set; }
        public string Codigo { get; set; }
        public string CodigoSIM { get; set; }
        public string Nombre { get; set; }
        public string NombreSIM { get; set; }
        public double Compra { get; set; }
        public double TipoPaseCompra { get; set; }
        public double Venta { get; set; }
        public double TipoPaseVenta { get; set; }
    }
}
