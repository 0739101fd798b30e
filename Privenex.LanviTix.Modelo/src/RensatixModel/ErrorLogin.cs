/*
 * Pairs a numeric Codigo with a Descripcion for a login error.
 */
namespace Privenex.LanviTix.Modelo.RensatixModel
{
    public class ErrorLogin
    {
        public int Codigo { get; set; }
        public string Descripcion { get; set; }
    }
}
