namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.General.Entidades.Login;
    using System.Collections.Generic;
    using System.Web;

    /// <summary>
    /// Parametros para construir un controlwebcocampobusqueda
    /// </summary>
    public class ParametrosVistaParcialFiltrosBusqueda {

        /// <summary>
        /// Campos de busqueda a ser dibujados
        /// </summary>
        public List<UtilidadesCampoBusqueda> CamposBusqueda { get; set; }

        /// <summary>
        /// Nombre de la gril
        /// </summary>
        public string NombreGrilla { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialFiltrosBusqueda() {
        }
    }
}
