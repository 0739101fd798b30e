/*
 * Options for a pie chart filled from a stored procedure over a connection string, with a
 * no-results message, title, size and a MostrarSinCantidad flag; only ConsultarAlCargar gets a
 * default, true.
 */
namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialWebUtilsGraficoTortaEnlazado
    {
        public string ID { get; set; }
        public WebUtilsStoredProcedure StoredProcedure { get; set; }
        public string ConnectionString { get; set; }
        public string MensajeSinResultados { get; set; }
        public bool ConsultarAlCargar { get; set; }
        public string Titulo { get; set; }
        public int Ancho { get; set; }
        public int Alto { get; set; }
        public bool MostrarSinCantidad { get; set; }

        public ParametrosVistaParcialWebUtilsGraficoTortaEnlazado()
        {
            ConsultarAlCargar = true;
        }
    }
}
