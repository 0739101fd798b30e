using GarneRen.General.Entidades.Enums;
using GarneRen.General.Entidades.Enums.WebUtils;
using GarneRen.General.Entidades.WebUtils;
using System;

namespace GarneRen.General.Entidades.Atributos.WebUtils
{
    /// <summary>
    /// Describe cómo se muestra una propiedad en las listas (columnas, filtros, grupos, diseño).
    /// MostrarEnLista arranca en true; el resto de las marcas en false.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class WebUtilsListaAtributo : Attribute
    {
        public bool MostrarEnLista { get; set; }
        public string NombreColumna { get; set; }
        public bool MostrarNombreColumna { get; set; }
        public bool Filtro { get; set; }
        public bool FiltroOculto { get; set; }
        public WebUtilsAlineacionEnum Alineacion { get; set; }
        public int Orden { get; set; }
        public string Grupo { get; set; }
        public WebUtilsDisposicionGrupoListaEnum DisposicionGrupo { get; set; }
        public bool MostrarNombreEnValor { get; set; }
        public bool EsIdentificador { get; set; }
        public bool NombreIdentificador { get; set; }
        public bool EsAutonumerico { get; set; }
        public WebUtilsTipoDatosListaEnum TipoDato { get; set; }
        public TipoSeparacionListaEnum TipoSeparacionLista { get; set; }
        public bool Totalizar { get; set; }
        public bool MostrarSoloSiTieneValor { get; set; }
        public bool MostrarTextoCheck { get; set; }
        public bool ModificarPredeterminado { get; set; }
        public bool AgregarPredeterminado { get; set; }
        public string PropiedadJoinOrigen { get; set; }
        public string PropiedadJoinDestino { get; set; }
        public string TextoTrue { get; set; }
        public string TextoFalse { get; set; }
        public string TextoNull { get; set; }
        public string ClaseFontAwesomeIcono { get; set; }
        public string ColorIcono { get; set; }
        public string UrlImagenIcono { get; set; }
        public string DiseñoTexto_FontSize { get; set; }
        public string DiseñoTexto_FontWeight { get; set; }
        public string DiseñoIcono_FontSize { get; set; }
        public string DiseñoIcono_Color { get; set; }
        public string Width { get; set; }
        public int Ancho { get; set; }
        public int ColSpan { get; set; }
        public string Css { get; set; }
        public string OnClick { get; set; }
        public string FuncionClick { get; set; }
        public string FuncionOnCheck { get; set; }
        public string VistaParcial { get; set; }
        public string ExcluirCodificacionUrl { get; set; }

        /// <summary>
        /// Diseño del icono armado con DiseñoIcono_FontSize y DiseñoIcono_Color (un atributo no admite objetos como argumento).
        /// </summary>
        public ParametrosDiseño DiseñoIcono
        {
            get { return new ParametrosDiseño() { FontSize = DiseñoIcono_FontSize, Color = DiseñoIcono_Color }; }
        }

        public WebUtilsListaAtributo()
        {
            MostrarEnLista = true;
            Alineacion = WebUtilsAlineacionEnum.Izquierda;
            TipoDato = WebUtilsTipoDatosListaEnum.Texto;
            ColSpan = 1;
        }
    }
}
