/*
 * Status snapshot for one dispatch: three nullable state IDs, a nullable DatosValidos and six
 * non-nullable validity flags.
 */
namespace Privenex.LanviTix.Modelo.View
{
    public class EstadoDespachoView
    {
        public int DespachoID { get; set; }
        public int? EstadoValidacionID { get; set; }
        public int? EstadoOficializacionID { get; set; }
        public int? EstadoConversionLicenciaID { get; set; }
        /// <summary>
        /// DatosValidos can be null, true or false, unlike the bool flags below, which are always
        /// one or the other.
        /// </summary>
        public bool? DatosValidos { get; set; }
        public bool CaratulaValida { get; set; }
        public bool ItemsValidos { get; set; }
        public bool CPLValidos { get; set; }
        public bool MontosValidos { get; set; }
        public bool ItemSeleccionadoCPLValidos { get; set; }
        public bool ItemSeleccionadoSRGValidos { get; set; }

        /// <summary>
        /// Every non-nullable flag starts true, as in DespachoRensatixView. DatosValidos and the
        /// three state IDs start null.
        /// </summary>
        public EstadoDespachoView()
        {
            CaratulaValida = true;
            ItemsValidos = true;
            CPLValidos = true;
            MontosValidos = true;
            ItemSeleccionadoCPLValidos = true;
            ItemSeleccionadoSRGValidos = true;
        }
    }
}
