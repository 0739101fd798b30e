/*
 * Plain record linking a RespuestaID to an item, a title and a TipoVentanaRensatixID.
 */
namespace Privenex.LanviTix.Modelo.View
{
    public class RespuestaItemView
    {
        public int RespuestaID { get; set; }

        public int Item { get; set; }

        public string Titulo { get; set; }

        public int TipoVentanaRensatixID { get; set; }
    }
}
