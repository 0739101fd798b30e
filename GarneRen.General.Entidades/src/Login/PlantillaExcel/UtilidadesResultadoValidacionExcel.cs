using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;

namespace GarneRen.General.Entidades.Login.PlantillaExcel
{
    /// <summary>
    /// One line of a validation report.
    /// </summary>
    public class UtilidadesResultadoValidacionExcel
    {
        /// <summary>
        /// Indica si algo se valido como valido o no
        /// True: Valido
        /// False: No Valido
        /// </summary>
        public bool Resultado { get; set; }

        /// <summary>
        /// Indica la razon del resultado de la validacion
        /// </summary>
        public string Descripcion { get; set; }
    }
}
