namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.General.Entidades.Login;
    using System.Web;

    /// <summary>
    /// Parametros para construir un controlwebcocampobusqueda
    /// </summary>
    public class ParametrosVistaParcialCampoBusqueda {

        /// <summary>
        /// ID de la vista generada
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Nombre de la vista
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Tipo del campo busqueda a generar (CajaTexto, CajaSeleccion, etc)
        /// </summary>
        public UtilidadesTipoCampoBusquedaEnum TipoCampoBusqueda { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialCampoBusqueda() {
        }
    }
}
