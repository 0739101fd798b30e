/*
 * Entity for a license-conversion request, identified by dispatch number, sub-regime and agent
 * CUIT, with a nullable status, error text, progress fields, an optional LanviTix_DDT link and the
 * requesting user; ToView turns it into a ConversionLicenciaView.
 */
using GarneRen.General.Entidades.Atributos.SQL;

namespace Privenex.LanviTix.Modelo.Model
{
    public class ConversionLicencia
    {
        [Sql(Actualizable = false, Insert = false, WhereDelete = true, WhereUpdate = true)]
        public int ID { get; set; }
        public string NroDespacho { get; set; }
        public string Subregimen { get; set; }
        public string CuitDespachante { get; set; }

        public int? EstadoConversionLicenciaID { get; set; }
        public EstadoConversionLicencia EstadoConversionLicencia { get; set; }
        public string Error { get; set; }

        public float Progreso { get; set; }
        public string DescripcionProgreso { get; set; }

        public virtual LanviTix_DDT LanviTix_DDT { get; set; }
        public int? LanviTix_DDTID { get; set; }

        public int UserId { get; set; }

        /// <summary>
        /// Copies only ID, the three identifying strings, the status ID and Error, so Progreso,
        /// DescripcionProgreso, the DDT link and UserId never reach the view.
        /// </summary>
        public ConversionLicenciaView ToView()
        {
            ConversionLicenciaView ret = new ConversionLicenciaView();

            ret.ID = ID;
            ret.NroDespacho = NroDespacho;
            ret.Subregimen = Subregimen;
            ret.CuitDespachante = CuitDespachante;
            ret.EstadoConversionLicenciaID = EstadoConversionLicenciaID;
            ret.Error = Error;

            return ret;
        }
    }
}
