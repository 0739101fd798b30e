namespace GarneRen.WebUtils.Entidades.Parametros {
    using GarneRen.General.Entidades;
    using GarneRen.WebUtils.Entidades.Enums;
    using Microsoft.AspNet.SignalR;
    using System.Collections.Generic;
    using System.Web;

    /// <summary>
    /// Parametros para generar un campo
    /// </summary>
    public class ParametrosVistaParcialCampo {

        /// <summary>
        /// ID
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Estilo
        /// </summary>
        public WebUtilsEstiloCampoEnum Estilo { get; set; }

        /// <summary>
        /// Tipo de campo
        /// </summary>
        public WebUtilsTipoCampoEnum Tipo { get; set; }

        /// <summary>
        /// Nombre del campo
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Ayuda del campo
        /// </summary>
        public string Ayuda { get; set; }

        /// <summary>
        /// Valor mostrado en el campo
        /// </summary>
        public string Valor { get; set; }

        /// <summary>
        /// Ancho a mostrar en el campo
        /// </summary>
        public string Ancho { get; set; }

        /// <summary>
        /// Valor en caso de ser un campo Select 2
        /// </summary>
        public List<GarneRen.General.Entidades.Select2Item> ValoresSelect2 { get; set; }

        /// <summary>
        /// Valor en caso de ser un campo Select 2
        /// </summary>
        public List<GarneRen.General.Entidades.Select2Item> ValoresSelect2Posibles { get; set; }

        /// <summary>
        /// Indicador si un campo de selección debe mostrarse con múltiples opciones
        /// </summary>
        public bool Multiple { get; set; }

        /// <summary>
        /// Indica la máxima cantidad de caracteres el cuadro de texto
        /// </summary>
        public int? Maximo { get; set; }

        /// <summary>
        /// Indica la minima cantidad de caracteres el cuadro de texto
        /// </summary>
        public int? Minimo { get; set; }

        /// <summary>
        /// Indica si se permite solo números
        /// </summary>
        public bool? PermitirNumeros { get; set; }

        /// <summary>
        /// Indica si se permite solo letras
        /// </summary>
        public bool? PermitirLetras { get; set; }

        /// <summary>
        /// Indica los caracteres mínimos habilitados en el campo, diferenciado de PermitirLetras y del Expresiones regulares
        /// </summary>
        public List<string> CaracteresHabilitados { get; set; }

        /// <summary>
        /// Indica los caracteres mínimos deshabilitados en el campo, diferenciado de PermitirLetras y del Expresiones regulares
        /// </summary>
        public List<string> CaracteresDeshabilitados { get; set; }

        /// <summary>
        /// Indica si el campo es obligatorio
        /// </summary>
        public bool Obligatorio { get; set; }

        /// <summary>
        /// Color del encabezado
        /// </summary>
        public string ColorEncabezado { get; set; }

        /// <summary>
        /// Color del encabezado en caso de error
        /// </summary>
        public string ColorEncabezadoError { get; set; }

        /// <summary>
        /// Color del encabezado en caso de exito
        /// </summary>
        public string ColorEncabezadoOK { get; set; }

        /// <summary>
        /// Define si el campo es modificable por el usuario, solo válido para campos tipo Select2
        /// </summary>
        public bool Modificable { get; set; }

        /// <summary>
        /// Función Actualizar
        /// </summary>
        public string FuncionActualizar { get; set; }

        /// <summary>
        /// URL de datos del Select2
        /// </summary>
        public string UrlDatosSelect2 { get; set; }

        /// <summary>
        /// OnChange
        /// </summary>
        public string OnChange { get; set; }

        /// <summary>
        /// Inicializar el componente de select2, solo válido para componentes Select2
        /// </summary>
        public bool Inicializar { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public ParametrosVistaParcialCampo() {
            // Header colours for the neutral, error and success states.
            this.ColorEncabezado = "#1c679c";
            this.ColorEncabezadoError = "#ae0404";
            this.ColorEncabezadoOK = "#41921f";
            // Modificable and Inicializar default to true. The XML comments limit both to Select2
            // fields.
            this.Modificable = true;
            // Only ValoresSelect2 is initialised. ValoresSelect2Posibles, CaracteresHabilitados
            // and CaracteresDeshabilitados stay null until set.
            this.ValoresSelect2 = new List<Select2Item>();
            // OnChange starts as an empty string, not null, while FuncionActualizar stays null.
            this.OnChange = "";
            this.Inicializar = true;
            // The default field style is Caja. Maximo and Minimo stay null, and PermitirNumeros
            // and PermitirLetras are nullable so that "not set" can be told apart from false.
            this.Estilo = WebUtilsEstiloCampoEnum.Caja;
        }
    }
}
