/*
 * Validation error record pairing a dispatch ID with an error code and description.
 */
namespace Privenex.LanviTix.Modelo.RensatixModel
{

    public class ResultadoValidacionError
    {

        public int DespachoID { get; set; }

        public int CodigoError { get; set; }

        public string DescripcionError { get; set; }
               
    }
}
