using System;
using System.Collections.Generic;
using GarneRen.General.Entidades.General;
using GarneRen.WebUtils.Entidades.Enums;
using GarneRen.WebUtils.Entidades.Lista;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    /// <summary>
    /// Parámetros de la lista (_Lista): objetos o enlace a la base, columnas, botones, búsqueda y paginado. Las listas de botones,
    /// campos, objetos y mapeos de iconos y la configuración de género arrancan vacías; se muestran los botones de eliminar y la página actual es la primera.
    /// </summary>
    public class ParametrosVistaParcialLista
    {
        public string ID { get; set; }
        public string Titulo { get; set; }
        public string IdVentana { get; set; }
        public string Width { get; set; }
        public string WidthCeldaBotones { get; set; }
        public List<object> Objetos { get; set; }
        public Type TipoObjeto { get; set; }
        public WebUtilsLista_Enlace Enlace { get; set; }
        public bool ValidarSqlInjection { get; set; }
        public string NombreIdentificador { get; set; }
        public bool NombreIdentificadorFemenino { get; set; }
        public string NombreIdentificadorPlural { get; set; }
        public ConfiguracionGenero ConfiguracionGenero { get; set; }
        public WebUtilsListaIconoIdentificador IconoIdentificador { get; set; }
        public List<WebUtilsListaMapeoIconoID> MapeosIconoID { get; set; }
        public DiseñoListaEnum Diseño { get; set; }
        public DiseñoListaBotonesEnum DiseñoBotones { get; set; }
        public List<ParametrosVistaParcialBoton> Botones { get; set; }
        public List<ParametrosVistaParcialBoton> BotonesFila { get; set; }
        public List<ParametrosVistaParcialBoton> BotonesBusqueda { get; set; }
        public List<ParametrosVistaParcialBoton> BotonesSeleccion { get; set; }
        public bool MostrarBotonAgregar { get; set; }
        public bool MostrarBotonModificar { get; set; }
        public bool MostrarBotonEliminar { get; set; }
        public bool MostrarBotonEliminarTodo { get; set; }
        public bool MostrarBotonVer { get; set; }
        public bool MostrarBotonDescargar { get; set; }
        public bool MostrarBotonDescargarExcel { get; set; }
        public bool MostrarBotonDescargarExcelBusqueda { get; set; }
        public bool MostrarBotonCompartir { get; set; }
        public bool MostrarBotonInformacionElemento { get; set; }
        public bool MostrarTitulo { get; set; }
        public bool MostrarBusqueda { get; set; }
        public bool MostrarPie { get; set; }
        public bool MostrarNombresColumnas { get; set; }
        public bool MostrarTooltipNombresColumnas { get; set; }
        public bool MostrarMensajeSinResultados { get; set; }
        public bool PermitirSeleccionar { get; set; }
        public bool SeleccionarAlModificar { get; set; }
        public bool PermitirConfigurarBusqueda { get; set; }
        public bool PermitirDesagruparBusqueda { get; set; }
        public bool BusquedaAutomatica { get; set; }
        public bool CargarAlIniciar { get; set; }
        public bool VentanaPredeterminadaAgregar { get; set; }
        public bool VentanaPredeterminadaModificar { get; set; }
        public object ValoresPredeterminadosAgregar { get; set; }
        public string FuncionAgregar { get; set; }
        public string FuncionModificar { get; set; }
        public string FuncionEliminar { get; set; }
        public string FuncionEliminarSeleccionados { get; set; }
        public string FuncionVer { get; set; }
        public string FuncionCompartir { get; set; }
        public string FuncionCargar { get; set; }
        public string FuncionClickFila { get; set; }
        public string ControladorAccionAgregar { get; set; }
        public string ControladorAccionModificar { get; set; }
        public string ControladorAccionObtenerModificar { get; set; }
        public string ControladorAccionDescargar { get; set; }
        public List<WebUtilsListaCampoBusqueda> CamposBusqueda { get; set; }
        public int CantidadFiltros { get; set; }
        public List<WebUtilsListaTab> Tabs { get; set; }
        public string VistaParcialFilas { get; set; }
        public int? CantidadResultadosPorPagina { get; set; }
        public int? PaginaActual { get; set; }
        public int CantidadRegistros { get; set; }
        public int CantidadRegistrosBusqueda { get; set; }
        public bool Navegacion { get; set; }
        public List<WebUtilsListaNavegacion> RutaNavegacionInicial { get; set; }
        public bool CargarUltimaNavegacion { get; set; }
        public string ListaIDUltimaNavegacion { get; set; }
        public string ColorHexadecimalTabNavegacion { get; set; }
        public string ColorHexadecimalIconoNavegacion { get; set; }

        public ParametrosVistaParcialLista()
        {
            Objetos = new List<object>();
            Botones = new List<ParametrosVistaParcialBoton>();
            BotonesFila = new List<ParametrosVistaParcialBoton>();
            BotonesBusqueda = new List<ParametrosVistaParcialBoton>();
            BotonesSeleccion = new List<ParametrosVistaParcialBoton>();
            CamposBusqueda = new List<WebUtilsListaCampoBusqueda>();
            ConfiguracionGenero = new ConfiguracionGenero();
            MapeosIconoID = new List<WebUtilsListaMapeoIconoID>();
            MostrarBotonEliminar = true;
            MostrarBotonEliminarTodo = true;
            PaginaActual = 1;
        }

        /// <summary>
        /// Indica si las filas llevan la casilla para seleccionarlas.
        /// </summary>
        public bool Seleccionables()
        {
            return PermitirSeleccionar;
        }
    }
}
