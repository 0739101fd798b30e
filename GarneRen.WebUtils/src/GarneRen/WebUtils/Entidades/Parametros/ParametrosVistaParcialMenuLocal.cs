namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.General.Entidades.Enums.WebUtils;
    using GarneRen.General.Entidades.Login;
    using GarneRen.WebUtils.Entidades.Enums;
    using System.Collections.Generic;
    using System.Web;

    /// <summary>
    /// Mantiene los parámetros de construcción del menú local
    /// </summary>
    public class ParametrosVistaParcialMenuLocal {

        /// <summary>
        /// Color de la aplicación, haciendo referencia a los temas Web Utils
        /// </summary>
        public string ColorHexadecimalAplicacion { get; set; }

        /// <summary>
        /// Botones con los que se desea dibujar el menú
        /// </summary>
        public List<UtilidadesBotonNivel1Aplicacion> Botones { get; set; }

        /// <summary>
        /// Disposición final del menú en la pantalla
        /// </summary>
        public DisposicionMenuEnum DisposicionMenu { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialMenuLocal() {
            // Only Botones is initialised. ColorHexadecimalAplicacion stays null, and
            // DisposicionMenu takes the enum's default value.
            Botones = new List<UtilidadesBotonNivel1Aplicacion>();
        }
    }
}
