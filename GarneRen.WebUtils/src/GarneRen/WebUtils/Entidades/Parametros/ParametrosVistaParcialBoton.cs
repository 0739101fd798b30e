namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.General.Entidades.WebUtils;
    using GarneRen.WebUtils.Entidades.Enums;
    using System.Collections.Generic;
    using System.Web;

    /// <summary>
    /// Parametros para crear un botón
    /// </summary>
    public class ParametrosVistaParcialBoton {

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// ID del icono en caso de que el botón tenga icono
        /// </summary>
        public string IDIcono { get; set; }

        /// <summary>
        /// Texto mostrado en el botón
        /// </summary>
        public string Texto { get; set; }

        /// <summary>
        /// Descripción del botón
        /// </summary>
        public string Descripcion { get; set; }

        /// <summary>
        /// Texto tooltip que será mostrado
        /// </summary>
        public string TextoTooltip { get; set; }

        /// <summary>
        /// Valor que será ejecutado en el onclick del botón
        /// </summary>
        public string OnClick { get; set; }

        /// <summary>
        /// Onclick que llama a una función parametrizada
        /// </summary>
        public string FuncionClick { get; set; }

        /// <summary>
        /// Diseño del icono
        /// </summary>
        public ParametrosDiseño DiseñoIcono { get; set; }

        /// <summary>
        /// Disposicion del Botón
        /// </summary>
        public DisposicionBotonEnum DisposicionBoton { get; set; }

        /// <summary>
        /// Parámetros del diseño del botón
        /// </summary>
        public ParametrosDiseño DiseñoBoton { get; set; }

        /// <summary>
        /// Tipo de botón
        /// </summary>
        public ParametrosTipoBotonEnum TipoBoton { get; set; }

        /// <summary>
        /// Tipo de tooltip
        /// </summary>
        public TipoTooltipEnum TipoTooltip { get; set; }

        /// <summary>
        /// Id del módulo al que está asociado el botón
        /// </summary>
        public int? ModuloID { get; set; }

        /// <summary>
        /// Nombre del archivo a descargar
        /// </summary>
        public string NombreArchivo { get; set; }

        /// <summary>
        /// Ruta del archivo temporal a descargar
        /// </summary>
        public string RutaArchivo { get; set; }

        /// <summary>
        /// Indicador si el botón es de descarga
        /// </summary>
        public bool BotonDescarga { get; set; }

        /// <summary>
        /// Mensaje que será mostrado en las ventanas de descargando
        /// </summary>
        public string MensajeVentanaDescargando { get; set; }

        /// <summary>
        /// Indica si el botón es cliqueable
        /// </summary>
        public bool Cliqueable { get; set; }

        /// <summary>
        /// Clase del efecto hover del botón
        /// </summary>
        public string hvrClass { get; set; }

        /// <summary>
        /// Establece el div que será abierto en caso de que se abra una ventana u opción
        /// </summary>
        public string divVentana { get; set; }

        /// <summary>
        /// Establece si la ventana o divVentana será abierta en una nueva versión
        /// </summary>
        public bool NuevaVersionVentana { get; set; }

        /// <summary>
        /// Estados que serán asociados a este botón
        /// </summary>
        public List<int> EstadosAsociadosID { get; set; }

        /// <summary>
        /// Efecto
        /// </summary>
        public bool Efecto { get; set; }


        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialBoton() {
            // DiseñoIcono starts as an empty design object, so the view can read it without a null
            // check.
            DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño();
            DisposicionBoton = DisposicionBotonEnum.Horizontal;
            DiseñoBoton = new ParametrosDiseño();
            // Default look: white 16px text on #6a97bd, auto width, left aligned.
            DiseñoBoton.BackgroundColor = "#6a97bd";
            DiseñoBoton.Color = "#ffffff";
            DiseñoBoton.FontSize = "16px";
            DiseñoBoton.Width = "auto";
            DiseñoBoton.Alineacion = GarneRen.General.Entidades.WebUtils.Enums.ParametrosAlineacionEnum.Izquierda;
            // IconoTexto4 is the default button type, and Efecto is on by default.
            TipoBoton = ParametrosTipoBotonEnum.IconoTexto4;
            this.MensajeVentanaDescargando = "Preparando Descarga";
            this.NuevaVersionVentana = true;
            // This hover class is applied unless the caller replaces it.
            this.hvrClass = "hvr-float-shadow";
            // Starts empty so that no states are associated by default.
            this.EstadosAsociadosID = new List<int>();
            IDIcono = ID + "_Icono";
            this.Efecto = true;
        }

        /// <summary>
        /// Retorna la alineacion del botón
        /// </summary>
        /// <returns></returns>
        public string ObtenerAlineacionStyle() {
            if (DiseñoBoton.Alineacion == GarneRen.General.Entidades.WebUtils.Enums.ParametrosAlineacionEnum.Izquierda) {
                return "left";
            }
            else if (DiseñoBoton.Alineacion == GarneRen.General.Entidades.WebUtils.Enums.ParametrosAlineacionEnum.Derecha) {
                return "right";
            }
            else if (DiseñoBoton.Alineacion == GarneRen.General.Entidades.WebUtils.Enums.ParametrosAlineacionEnum.Centrado) {
                return "center";
            }
            else {
                return "left";
            }
        }
    }
}
