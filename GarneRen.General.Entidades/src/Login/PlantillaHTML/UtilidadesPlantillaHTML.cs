using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda.Enums;

namespace GarneRen.General.Entidades.Login.PlantillaHTML
{
    /// <summary>
    /// Contiene los datos de una plantilla HTML correspodiente a la instancia de la Base de Datos
    /// </summary>
    public class UtilidadesPlantillaHTML
    {
        /// <summary>
        /// Id de la plantilla HTML
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Nombre de la plantilla HTML
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Descripcion de la plantilla HTML
        /// </summary>
        public string Descripcion { get; set; }

        /// <summary>
        /// Codigo HTML de la plantilla
        /// </summary>
        public string HTML { get; set; }

        /// <summary>
        /// ID del Producto
        /// </summary>
        public int? ProductoID { get; set; }

        /// <summary>
        /// ID de la Aplicacion
        /// </summary>
        public int? AplicacionID { get; set; }
    }
}
