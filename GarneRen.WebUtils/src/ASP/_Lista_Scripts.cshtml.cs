/*
 * Builds the client script for one list instance and writes it as a single script block. On the
 * server it first reads the list attributes of the model's object type to find filterable,
 * hidden-filter and identifier properties. It also works out the page count and any saved
 * navigation trail kept in session, and those results decide which JavaScript text is emitted. The
 * list's state globals and functions carry Model.ID in their names, so each instance keeps its own
 * state. In the browser, the ready handler wires the search boxes and starts the first load. Later
 * actions filter, page, select, delete, export and navigate through those globals.
 */
namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices.WindowsRuntime;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;

    ///<summary>
    ///Clase para la vista ~/Views/Shared/_Lista_Scripts.cshtml
    ///</summary>
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Lista_Scripts.cshtml")]
    public partial class _Views_Shared__Lista_Scripts_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista>
    {
        /// <summary>
        /// Runs once per render. The C# statements between the literal writes are evaluated on the
        /// server and only choose or fill in text. Every if on Model below therefore fixes the
        /// shape of the JavaScript for that render, and the browser receives one flat script that
        /// never re-evaluates those conditions. Write HTML-encodes its argument, while Html.Raw and
        /// WriteLiteral insert text unchanged. This matters wherever a value lands inside a
        /// JavaScript string or identifier.
        /// </summary>
        public override void Execute()
        {
WriteLiteral("\r\n");

            
            #line 1 "..\..\Views\Shared\_Lista_Scripts.cshtml"
  
    // Holds every property of the sample instance as ObjetoUtils.ObtenerPropiedades describes it,
    // including properties without a list attribute. Only the mouse-over and mouse-out column
    // highlighters further down read it. Each of them scans an entry's Atributos for a
    // WebUtilsListaAtributo.
    List<GarneRen.General.Entidades.Objeto.InformacionPropiedad> Propiedades = new List<GarneRen.General.Entidades.Objeto.InformacionPropiedad>();
    // Pairs of property information and list attribute for the sample instance. This list drives
    // almost everything emitted below: which properties are search filters, which are hidden
    // filters, which become spreadsheet columns, and which one is the identifier used to match
    // client objects by value.
    List<GarneRen.WebUtils.Models.InformacionPropiedad_WebUtilsListaAtributo> WebUtilsListaAtributos = new List<GarneRen.WebUtils.Models.InformacionPropiedad_WebUtilsListaAtributo>();

    // Stays empty when no attribute has EsIdentificador set. When several properties are marked,
    // the loop below keeps the last one in the order of WebUtilsListaAtributos, because each match
    // overwrites the previous name. The value is pasted into the script as a bare property name,
    // as in Objetos[i].<name> == ID, so it must be a valid JavaScript member name.
    string NombreIdentificador = "";

    // When objects were passed in, the runtime type of the first one replaces Model.TipoObjeto. A
    // list of mixed types is therefore described entirely by its first element, and any type the
    // caller set is overwritten. With an empty Objetos, the caller's TipoObjeto is the only source
    // of column information.
    if (Model.Objetos.Count > 0)
    {
        Model.TipoObjeto = Model.Objetos.First().GetType();
    }



    object Objeto = null;


    // A fresh instance is created only so its properties and attributes can be read; its values
    // are never used. Activator.CreateInstance needs an accessible parameterless constructor and
    // throws without one. When TipoObjeto is null, Objeto stays null and is passed on to both
    // helpers as is.
    if (Model.TipoObjeto != null)
    {
        Objeto = Activator.CreateInstance(Model.TipoObjeto);
    }

    Propiedades = GarneRen.General.ObjetoUtils.ObtenerPropiedades(Objeto);
    // The sample instance is wrapped in a one-element list because this helper takes a collection
    // of objects. Only that instance is inspected, never the real rows in Model.Objetos.
    WebUtilsListaAtributos = GarneRen.WebUtils.Utils.WebUtilsListaUtils.ObtenerPropiedadesListaAtributo(new List<object>() { Objeto });


    // Collects the distinct group names of columns shown in the list. Null, empty or
    // whitespace-only names are skipped. Contains uses ordinal, case-sensitive equality, so
    // 'Datos' and 'datos' would both be kept as separate groups.
    List<string> Grupos = new List<string>();

    // One pass collects both the group names and the identifier property. A property counts toward
    // groups only when MostrarEnLista is set. The identifier test applies to every attribute,
    // whether or not its column is shown.
    foreach (var item in WebUtilsListaAtributos)
    {
        if (item.ListaAtributo.MostrarEnLista)
        {
            if (item.ListaAtributo.Grupo != null && item.ListaAtributo.Grupo.Trim() != "")
            {
                if (!Grupos.Contains(item.ListaAtributo.Grupo))
                {
                    Grupos.Add(item.ListaAtributo.Grupo);
                }
            }
        }

        if (item.ListaAtributo.EsIdentificador)
        {
            NombreIdentificador = item.InformacionPropiedad.Nombre;
        }
    }

    // Defaults to one page when no page size is set. The count is taken from Model.Objetos.Count,
    // so it reflects only the objects rendered with the page. It later decides whether client-side
    // searching has a pager to hide or restore, and how many page blocks the page-hiding function
    // unrolls.
    int CantidadPaginas = 1;

    if (Model.CantidadResultadosPorPagina != null)
    {
        CantidadPaginas = GarneRen.General.PaginadorUtils.CantidadPaginas(Model.Objetos.Count, Model.CantidadResultadosPorPagina.Value);
    }

    // Counts visible filters only and stores the result on the model itself, so anything that
    // reads Model.CantidadFiltros after this point sees this value. Example: three properties with
    // Filtro set, one of them also FiltroOculto, gives 2.
    Model.CantidadFiltros = WebUtilsListaAtributos.Where(P => P.ListaAtributo.Filtro && !P.ListaAtributo.FiltroOculto).Count();

    List<string> CamposOcultos = new List<string>();

    // Names of hidden-filter properties, used three ways below. Their values are read from their
    // own text boxes and sent to the server as named parameters. Client filter objects built for
    // them are flagged Oculto. The clear-search function leaves their boxes untouched because it
    // iterates only non-hidden filters.
    foreach (var item in WebUtilsListaAtributos)
    {
        if (item.ListaAtributo.FiltroOculto)
        {
            CamposOcultos.Add(item.InformacionPropiedad.Nombre);
        }
    }

    // The session keeps every saved list under one key. A missing key yields null, which the cast
    // lets through and the check below handles. An entry of any other type would make the cast
    // throw InvalidCastException during rendering.
    List<GarneRen.WebUtils.Entidades.Lista.WebUtilsListaGuardada> ListasGuardadas = (List<GarneRen.WebUtils.Entidades.Lista.WebUtilsListaGuardada>)Session[GarneRen.WebUtils.Utils.WebUtilsSession.ObtenerSessionListasGuardadas()];

    int? IDUltimaNavegacionEncontrada = null;

    List<GarneRen.WebUtils.Entidades.Lista.WebUtilsListaNavegacion> RutaNavegacion = null;

    // A trail is restored when the model asks for this list's last navigation or names a list
    // explicitly. A non-null ListaIDUltimaNavegacion takes the first branch below even when it is
    // blank. That can happen when CargarUltimaNavegacion is also set, and the blank string itself
    // then becomes the lookup key.
    if (Model.CargarUltimaNavegacion || (Model.ListaIDUltimaNavegacion != null && Model.ListaIDUltimaNavegacion.Trim()!=""))
    {

        if (ListasGuardadas != null)
        {

            GarneRen.WebUtils.Entidades.Lista.WebUtilsListaGuardada ListaRutaNavegacion;

            // A list named explicitly takes precedence over this list's own ID, so this list can
            // reopen at the folder where another saved list was last left.
            if (Model.ListaIDUltimaNavegacion != null)
            {
                ListaRutaNavegacion = ListasGuardadas.Where(L => L.ID == Model.ListaIDUltimaNavegacion).FirstOrDefault();
            }
            else
            {
                ListaRutaNavegacion = ListasGuardadas.Where(L => L.ID == Model.ID).FirstOrDefault();
            }


            // A saved list with an empty trail is treated like no saved list at all: no entries
            // are emitted and the current folder falls back to 0 below. Otherwise the last entry
            // is the folder that was open, and the whole trail is replayed into the client array.
            if (ListaRutaNavegacion != null && ListaRutaNavegacion.Navegaciones.Count > 0)
            {
                IDUltimaNavegacionEncontrada = ListaRutaNavegacion.Navegaciones.Last().ID;
                RutaNavegacion = ListaRutaNavegacion.Navegaciones;
            }
        }
    }



    

#line default
#line hidden
// Opens the script block with the per-instance globals. They are declared at script top level, so
// any script on the page can reach them by name. The functions below read and write them instead
// of passing state as arguments.
WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n<script>\r\n\r\n    var WebUtilsListaElementosSeleccionados_");


            
            #line 111 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = [];\r\n    var WebUtilsListaCampoFiltroSeleccionado_");


            
            #line 112 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                         Write(Model.ID);

#line default
#line hidden
// Row IDs that matched the last client-side search. WebUtilsListaBusqueda empties it, and
// WebUtilsListaBuscar refills it while scanning rows. Select-all uses it while a search is
// applied, so that only rows found by the search are ticked.
WriteLiteral(" = \'\';\r\n    var WebUtilsListaIdsEncontrados_");


            
            #line 113 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                Write(Model.ID);

#line default
#line hidden
// Names of the properties the search applies to. The ready handler seeds it with every filter
// property, hidden ones included. The radio and checkbox handlers rebuild it, and
// WebUtilsListaBusqueda turns each entry into one filter object.
WriteLiteral(" = [];\r\n\r\n    var WebUtilsListaCampoFiltroSeleccionados_");


            
            #line 115 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
// Declared without a value and set to 1 in the ready handler, so it is undefined until the DOM is
// ready. Server paging, client paging, reload and the step-back for empty pages all read and write
// this one variable.
WriteLiteral(" = [];\r\n\r\n    var WebUtilsListaPaginaActual");


            
            #line 117 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                            Write(Model.ID);

#line default
#line hidden
// Debounce timer handles: this one is for the general search box, and the next one is shared by
// all per-field boxes. Because the per-field boxes share a handle, typing in two different field
// boxes within 500 ms collapses into a single search.
WriteLiteral(";\r\n\r\n    var globalTimeout");


            
            #line 119 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                   Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = null;\r\n    var globalTimeoutDividida");


            
            #line 120 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                          Write(Model.ID);

#line default
#line hidden
// Filter objects of the shape {Propiedad, Valor, Oculto}, where Oculto is set only for hidden
// filters. The array is rebuilt from scratch on every WebUtilsListaBusqueda call. Both the client
// row filter and the server parameter builder read it.
WriteLiteral(" = null;\r\n\r\n    var WebUtilsListaFiltros");


            
            #line 122 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                       Write(Model.ID);

#line default
#line hidden
// True while one general box searches all selected fields. In that mode a row matches when any
// field contains the text, and the server receives one BusquedaGeneral parameter. The false
// branches below treat fields as independent and require every filled field to match.
WriteLiteral(" = [];\r\n\r\n    var WebUtilsListaFiltrosAgrupados");


            
            #line 124 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
// Records whether a non-empty search is in effect. It changes how paging, select-all, the folder
// parameter, the navigation trail and the linked export behave, so every search path sets it
// before rows are shown or loaded.
WriteLiteral(" = true;\r\n\r\n    var WebUtilsListaBusquedaAplicada");


            
            #line 126 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
// Client copy of the list's objects, with each property stored as a string. The add, delete and
// update functions change it. Selection looks up the matching object here by the identifier
// property.
WriteLiteral(" = false\r\n\r\n    var WebUtilsListaObjetos");


            
            #line 128 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                       Write(Model.ID);

#line default
#line hidden
// Tracks whether a first server load has been requested. WebUtilsListaObtenerParametrosBusqueda
// sets it on the first call where Primero was not given, so that call alone reports Primero true.
WriteLiteral(" = [];\r\n\r\n    var WebUtilsListaObjetosPrimerCarga");


            
            #line 130 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
// ID of the highlighted row. It is remembered so WebUtilsListaActualizacionObjetos can apply the
// highlight again after the rows are replaced.
WriteLiteral(" = false;\r\n\r\n    var WebUtilsListaObjetosSeleccionadoID");


            
            #line 132 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                      Write(Model.ID);

#line default
#line hidden
// Caches of each row's and each cell's own colours, keyed by element id. WebUtilsListaSeleccionar
// uses them to restore the original look when the highlight moves to another row.
WriteLiteral(" = null;\r\n\r\n\r\n    var WebUtilsListaObjetosCeldasEstilos");


            
            #line 135 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = [];\r\n    var WebUtilsListaObjetosFilasEstilos");


            
            #line 136 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = [];\r\n\r\n    var WebUtilsListaObjetosGrupoPaginasActual");


            
            #line 138 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                         Write(Model.ID);

#line default
#line hidden
// Folder trail: entries {ID, Nombre, DivID}, ordered from the outermost folder inward, with the
// last entry being the folder shown. Restored entries are pushed just below, and the navigation
// functions at the end keep the array and the on-screen buttons in step.
WriteLiteral(" = null;\r\n\r\n\r\n\r\n    var WebUtilsListaNavegacion");


            
            #line 142 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = [];\r\n\r\n");


            
            #line 144 "..\..\Views\Shared\_Lista_Scripts.cshtml"
      
        // Replays a saved trail into the client array. Nombre is HTML-encoded first and then
        // escaped for a single-quoted JavaScript string, so quotes and backslashes cannot end the
        // literal and markup characters arrive as entities. item.ID is written without quotes, so
        // it must print as a JavaScript literal such as a number.
        if (RutaNavegacion != null && RutaNavegacion.Count > 0)
        {
            foreach (var item in RutaNavegacion)
            {
#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    var Navegacion = {};\r\n                    Navegacion.ID = ");


            
            #line 149 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                               Write(item.ID);

#line default
#line hidden
WriteLiteral(";\r\n                    Navegacion.Nombre = \'");


            
            #line 150 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Html.Raw(HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(item.Nombre))));

#line default
#line hidden
WriteLiteral("\';\r\n                    Navegacion.DivID = \'divNavegacionLista_");


            
            #line 151 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                            Write(item.ID);

#line default
#line hidden
WriteLiteral("_");


            
            #line 151 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("\';\r\n                    WebUtilsListaNavegacion");


            
            #line 152 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral(".push(Navegacion);\r\n                ");
WriteLiteral("\r\n");


            
            #line 154 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }
        }
    

            
            #line 157 "..\..\Views\Shared\_Lista_Scripts.cshtml"
      // The current folder starts at the restored last entry, or at 0 when nothing was restored.
      // Later loads send it as WebUtilsNavegacionID. A value of null, set by the all-folders
      // marker, means no folder is sent at all.
      if (IDUltimaNavegacionEncontrada != null)
      {

#line default
#line hidden
WriteLiteral("            ");
WriteLiteral("\r\n                var WebUtilsListaNavegacionActualID");


            
            #line 160 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                            Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = ");


            
            #line 160 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                           Write(IDUltimaNavegacionEncontrada);

#line default
#line hidden
WriteLiteral(";\r\n            ");
WriteLiteral("\r\n");


            
            #line 162 "..\..\Views\Shared\_Lista_Scripts.cshtml"
      }
      else
      {

#line default
#line hidden
WriteLiteral("            ");
WriteLiteral("\r\n                var WebUtilsListaNavegacionActualID");


            
            #line 165 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                            Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = 0;\r\n            ");
WriteLiteral("\r\n");


            
            #line 167 "..\..\Views\Shared\_Lista_Scripts.cshtml"
      }

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n    var WebUtilsListaCantidadGruposPagina");


            
            #line 171 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   Write(Model.ID);

#line default
#line hidden
// Search scope mode, starting at 1. With 1, the folder ID is not sent while a search is applied,
// and the trail shows a marker for all folders. With 2, the current folder's ID is sent and the
// marker names that folder.
WriteLiteral(" = null;\r\n\r\n    var WebUtilsListaTipoBusquedaCarpeta");


            
            #line 173 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = 1;\r\n\r\n    var WebUtilsListaIdsActuales");


            
            #line 175 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                             Write(Model.ID);

#line default
#line hidden
// Parameters of the last server load. They are kept so WebUtilsListaObtenerIDsBusqueda can send
// the same search again without rebuilding it.
WriteLiteral(" = [];\r\n\r\n    var WebUtilsListaParametrosBusqueda");


            
            #line 177 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
// Everything inside runs once the DOM is ready and the list markup exists. The first statement
// gives the page counter its starting value before any load reads it.
WriteLiteral(";\r\n\r\n    $(document).ready(function () {\r\n\r\n        WebUtilsListaPaginaActual");


            
            #line 181 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                            Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = 1;\r\n\r\n\r\n\r\n");


            
            #line 185 "..\..\Views\Shared\_Lista_Scripts.cshtml"
        

            // For each filterable property, hidden ones included, the name is registered as a
            // searched field. A keyup handler is bound to that property's own box, whose id is
            // txtBusquedaLista + Model.ID + '_' + property name. If the box is absent, jQuery
            // binds to an empty set without error.
            foreach (var Propiedad in WebUtilsListaAtributos.Where(P => P.ListaAtributo.Filtro))
            {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    WebUtilsListaCampoFiltroSeleccionados_");


            
            #line 189 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral(".push(\'");


            
            #line 189 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                        Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral("\');\r\n                ");
WriteLiteral("\r\n");


            
            #line 191 "..\..\Views\Shared\_Lista_Scripts.cshtml"

                // Automatic mode debounces. Each keyup shows a spinner, cancels the pending timer
                // and starts a new 500 ms one, so the search runs once typing pauses. Example:
                // keys at 0, 200 and 400 ms produce a single search at about 900 ms, after which
                // the icon goes back to the search glyph.
                if (Model.BusquedaAutomatica)
                {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n\r\n                        $(\'#txtBusquedaLista");


            
            #line 195 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral("_");


            
            #line 195 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                               Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral("\').keyup(function () {\r\n\r\n                            WebListaIconoBusquedaDividida");


            
            #line 197 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral(".className = \'fas fa-spinner fa-spin\';\r\n\r\n                            if (globalTimeoutDividida");


            
            #line 199 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral(" != null) {\r\n                                clearTimeout(globalTimeoutDividida");


            
            #line 200 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral(");\r\n                            }\r\n                            globalTimeoutDividida");


            
            #line 202 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = setTimeout(function () {\r\n                                globalTimeoutDividida");


            
            #line 203 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = null;\r\n\r\n                                WebUtilsListaBusqueda");


            
            #line 205 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n                                WebListaIconoBusquedaDividida");


            
            #line 206 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(".className = \'fas fa-search\';\r\n\r\n                            }, 500);\r\n                        });\r\n\r\n                    ");
WriteLiteral("\r\n");


            
            #line 210 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }
                else
                {

#line default
#line hidden
WriteLiteral("                    ");
// Manual mode searches only on Enter; event.key covers current browsers and keyCode 13 older ones.
// Any other key does nothing, so typed text stays unapplied until Enter is pressed or another
// search runs.
WriteLiteral("\r\n                        $(\'#txtBusquedaLista");


            
            #line 213 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral("_");


            
            #line 213 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                               Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral("\').keyup(function (event) {\r\n\r\n                            if (event.key === \'Enter\' || event.keyCode === 13) {\r\n                                WebListaIconoBusqueda");


            
            #line 216 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral(".className = \'fas fa-search\';\r\n                                WebUtilsListaBusqueda");


            
            #line 217 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                               Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n                            }\r\n                        });\r\n                    ");
WriteLiteral("\r\n");


            
            #line 220 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }
                
            

            }
            // The general box follows the same two modes with its own timer handle. Typing there
            // therefore never cancels a pending per-field search, and per-field typing never
            // cancels a pending general one.
            if (Model.BusquedaAutomatica)
            {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n\r\n                    $(\'#txtBusquedaGeneralLista");


            
            #line 227 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral("\').keyup(function () {\r\n\r\n                        WebListaIconoBusqueda");


            
            #line 229 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral(".className = \'fas fa-spinner fa-spin\';\r\n\r\n                        if (globalTimeout");


            
            #line 231 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                            Write(Model.ID);

#line default
#line hidden
WriteLiteral(" != null) {\r\n                            clearTimeout(globalTimeout");


            
            #line 232 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(");\r\n                        }\r\n                        globalTimeout");


            
            #line 234 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = setTimeout(function () {\r\n                            globalTimeout");


            
            #line 235 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = null;\r\n\r\n                            WebUtilsListaBusqueda");


            
            #line 237 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n                            WebListaIconoBusqueda");


            
            #line 238 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral(".className = \'fas fa-search\';\r\n\r\n                        }, 500);\r\n                    });\r\n\r\n                ");
WriteLiteral("\r\n");


            
            #line 242 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }
            else
            {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    $(\'#txtBusquedaGeneralLista");


            
            #line 245 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral("\').keyup(function (event) {\r\n\r\n                        if (event.key === \'Enter\' || event.keyCode === 13) {\r\n                            WebListaIconoBusqueda");


            
            #line 248 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral(".className = \'fas fa-search\';\r\n                            WebUtilsListaBusqueda");


            
            #line 249 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n                        }\r\n                    });\r\n                ");
WriteLiteral("\r\n");


            
            #line 252 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }
        

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n\r\n        ");
WriteLiteral("\r\n\r\n\r\n");


            
            #line 260 "..\..\Views\Shared\_Lista_Scripts.cshtml"
   
        // Prefills the per-field boxes from the first tab's search parameters. Each assignment
        // sits in its own try, because getElementById returns null for a field without a box and
        // setting value on null throws. Without the try, one missing box would stop the rest of
        // the ready handler. The value is escaped for a single-quoted string.
        if (Model.Tabs != null && Model.Tabs.Count > 0)
        {
            foreach (var Campo in Model.Tabs.First().ParametrosBusqueda)
            {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n                        try {\r\n                            document.getElementById(\'txtBusquedaLista");


            
            #line 264 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("_");


            
            #line 264 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                       Write(Campo.NombrePropiedad);

#line default
#line hidden
WriteLiteral("\').value = \'");


            
            #line 264 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                       Write(Html.Raw(HttpUtility.JavaScriptStringEncode(Convert.ToString(Campo.Valor))));

#line default
#line hidden
WriteLiteral("\';\r\n                        } catch (e) {\r\n\r\n                        }\r\n\r\n                    ");
WriteLiteral("\r\n");


            
            #line 270 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }
        }
    

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n");


            
            #line 274 "..\..\Views\Shared\_Lista_Scripts.cshtml"
        // Picks the first load, fixed at render time. Store- or table-backed lists that load on
        // start either open their initial folder or run a search, and for a linked list that
        // search becomes a server load. Everything else, including linked lists with
        // CargarAlIniciar off, only copies Model.Objetos into the client array.
        if (Model.Enlace != null && (Model.Enlace.StoreProcedureCarga != null || Model.Enlace.Tabla != null) && Model.CargarAlIniciar)
        {

            if (Model.Navegacion && Model.RutaNavegacionInicial != null && Model.RutaNavegacionInicial.Count > 0)
            {

                // The target folder is the last entry of the initial route. The whole route is
                // joined with '/////' for both IDs and names, and the separator is added only
                // after the first entry. Example: entries 3 'A', 8 'B', 12 'C' give ID '12',
                // RutaID '3/////8/////12' and RutaNombre 'A/////B/////C'.
                string ID = Model.RutaNavegacionInicial.Last().ID.ToString();
                string Nombre = Model.RutaNavegacionInicial.Last().Nombre;

                string RutaID = "";
                string RutaNombre = "";

                foreach (var item in Model.RutaNavegacionInicial)
                {
                    if (RutaID != "")
                    {
                        RutaID += "/////";
                        RutaNombre += "/////";
                    }

                    RutaID += item.ID.ToString();
                    RutaNombre += item.Nombre.Replace("'", "'");

                }

#line default
#line hidden
WriteLiteral("                    ");
// At startup WebUtilsListaBusquedaAplicada is still false. WebUtilsListaNavegar therefore ignores
// the joined route and only appends the last folder as a trail entry before searching. The route
// strings matter only when the same function runs during an applied all-folders search.
WriteLiteral("\r\n                        WebUtilsListaNavegar");


            
            #line 299 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("(\'");


            
            #line 299 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     Write(ID);

#line default
#line hidden
WriteLiteral("\',\'");


            
            #line 299 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                               Write(Html.Raw(HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(Nombre))));

#line default
#line hidden
WriteLiteral("\',\'");


            
            #line 299 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                            Write(Html.Raw(HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(RutaNombre))));

#line default
#line hidden
WriteLiteral("\',\'");


            
            #line 299 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                  Write(RutaID);

#line default
#line hidden
WriteLiteral("\');\r\n                    ");
WriteLiteral("\r\n");


            
            #line 300 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }
            else
            {

#line default
#line hidden
WriteLiteral("                    ");
// Runs the normal search path. With empty boxes it reaches WebUtilsListaBuscarStore with Vacio
// true, which loads the current page, page 1 at this point. Primero is left undefined, so it is
// resolved to true as the first load.
WriteLiteral("\r\n                    //WebUtilsListaCargarStore");


            
            #line 303 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("(1,true);\r\n                        WebUtilsListaBusqueda");


            
            #line 304 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n                    ");
WriteLiteral("\r\n");


            
            #line 305 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

        }
        else
        {

#line default
#line hidden
// Lists without a store or table only copy the server objects into WebUtilsListaObjetos here; no
// rows are requested from the server.
WriteLiteral("                ");
WriteLiteral("\r\n                    WebUtilsListaCargarObjetos");


            
            #line 309 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n                ");
WriteLiteral("\r\n");


            
            #line 310 "..\..\Views\Shared\_Lista_Scripts.cshtml"
        }


#line default
#line hidden
// Highlights one row and restores all the others. Rows carry the class WebUtilsListaFila +
// Model.ID and ids of the form WebUtilsListaFila_<ID>_<Model.ID>. Cells are found through the
// class <row id>_ComponenteCelda. The selected ID is stored first, so a later row refresh can call
// this again to restore the highlight.
WriteLiteral("\r\n\r\n\r\n\r\n\r\n    });\r\n\r\n    function WebUtilsListaSeleccionar");


            
            #line 320 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                               Write(Model.ID);

#line default
#line hidden
WriteLiteral("(ID) {\r\n\r\n        WebUtilsListaObjetosSeleccionadoID");


            
            #line 322 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = ID;\r\n\r\n        var Filas = document.getElementsByClassName(\'WebUtilsListaFila");


            
            #line 324 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral("\');\r\n\r\n        var IdFila = \'WebUtilsListaFila_\' + ID + \'_");


            
            #line 326 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                             Write(Model.ID);

#line default
#line hidden
// The selected row gets fixed colours, and all of its cells get white text. Every other row, and
// each of its cells, gets its cached colours back. The caches must therefore have been filled
// while those rows were not highlighted, which the guards in the two cache functions ensure.
WriteLiteral("\';\r\n\r\n        for (var i = 0; i < Filas.length; i++) {\r\n            //document.get" +
"ElementById(Filas[i].id).style.backgroundColor = \'#ffffff\';\r\n            //d" +
"ocument.getElementById(Filas[i].id).style.color = \'#000000\';\r\n\r\n\r\n         " +
"   //document.getElementById(Filas[i].id).style = ObtenerAgregarEstiloFila");


            
            #line 333 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Filas[i].id, Filas[i].style);\r\n            //var Actualizar = true;\r\n\r\n    " +
"        //if (Filas[i].id == IdFila) {\r\n            //    Actualizar = fals" +
"e;\r\n            //}\r\n\r\n\r\n\r\n            var Celdas = document.getElementsByC" +
"lassName(Filas[i].id + \'_ComponenteCelda\');\r\n\r\n            if (Filas[i].id == I" +
"dFila) {\r\n                document.getElementById(Filas[i].id).style.backgroun" +
"dColor = \'#517797\';\r\n                document.getElementById(Filas[i].id).style" +
".color = \'#ffffff\';\r\n\r\n                for (var j = 0; j < Celdas.length; j++) {" +
"\r\n                    document.getElementById(Celdas[j].id).style.color = \'#ff" +
"ffff\';\r\n                    /*document.getElementById(Celdas[j].id).style = Ob" +
"tenerAgregarEstiloFila(Celdas[j].id, Celdas[j].style);*/\r\n                }\r\n    " +
"        } else {\r\n\r\n                var EstiloFila = ObtenerAgregarEstiloFila");


            
            #line 347 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                 // Passing the live style records it when the row is
                                                                                 // first seen and retrieves the stored copy
                                                                                 // afterwards. A row that was highlighted a moment
                                                                                 // ago gets its original colours back rather than the
                                                                                 // highlight.
                                                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Filas[i].id, Filas[i].style);\r\n                document.getElementById(Filas" +
"[i].id).style.backgroundColor = EstiloFila.backgroundColor;\r\n                d" +
"ocument.getElementById(Filas[i].id).style.color = EstiloFila.color;\r\n\r\n    " +
"            for (var j = 0; j < Celdas.length; j++) {\r\n                    /*" +
"document.getElementById(Celdas[j].id).style.color = \'#000000\';*/\r\n            " +
"        ");
WriteLiteral("\r\n                    var EstiloCelda = ObtenerAgregarEstiloCelda");


            
            #line 357 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Celdas[j].id, Celdas[j].style);\r\n                    document.getElementBy" +
"Id(Celdas[j].id).style.color = EstiloCelda.color;\r\n                    ");
WriteLiteral("\r\n\r\n                }\r\n            }\r\n\r\n\r\n\r\n\r\n        }\r\n\r\n\r\n\r\n    }\r\n" +
"\r\n    function ObtenerAgregarEstiloFila");


            
            #line 372 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   // Returns the remembered colours for a row, recording them the
                                   // first time the row is seen. Later calls refresh the cache
                                   // from the current style unless the row shows the highlight
                                   // background, which the browser reports as rgb(81, 119, 151)
                                   // for '#517797'. That guard keeps highlight colours out of the
                                   // cache. The first call returns the live style object; later
                                   // calls return the cached copy.
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral("(ID, Estilo) {\r\n        for (var i = 0; i < WebUtilsListaObjetosFilasEstilos");


            
            #line 373 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                             Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; i++) {\r\n            if (WebUtilsListaObjetosFilasEstilos");


            
            #line 374 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                             Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].ID == ID) {\r\n                if (Estilo.backgroundColor != \'rgb(81, 119, 15" +
"1)\') {\r\n                    WebUtilsListaObjetosFilasEstilos");


            
            #line 376 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].Estilo.color = Estilo.color;\r\n                    WebUtilsListaObjetos" +
"FilasEstilos");


            
            #line 377 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].Estilo.backgroundColor = Estilo.backgroundColor;\r\n                }\r\n " +
"               return WebUtilsListaObjetosFilasEstilos");


            
            #line 379 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].Estilo;\r\n            }\r\n        }\r\n\r\n        var Fila = {};\r\n        Fi" +
"la.ID = ID;\r\n        Fila.Estilo = { color: Estilo.color, backgroundColor: Estilo.backgroundColor };\r\n        WebUtilsListaObjetosFilas" +
"Estilos");


            
            #line 385 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                             Write(Model.ID);

#line default
#line hidden
WriteLiteral(".push(Fila);\r\n\r\n        return Estilo;\r\n\r\n    }\r\n\r\n    function ObtenerAgrega" +
"rEstiloCelda");


            
            #line 391 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   // Same scheme for cells, but the guard is on text colour.
                                   // rgb(255, 255, 255) is how the browser reports the '#ffffff'
                                   // set on cells of the highlighted row, so a cell seen while
                                   // highlighted does not overwrite its stored colour.
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral("(ID, Estilo) {\r\n        for (var i = 0; i < WebUtilsListaObjetosCeldasEstilos");


            
            #line 392 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                             Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; i++) {\r\n            if (WebUtilsListaObjetosCeldasEstilos");


            
            #line 393 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                             Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].ID == ID) {\r\n                if (Estilo.color != \'rgb(255, 255, 255)\') {\r\n     " +
"               WebUtilsListaObjetosCeldasEstilos");


            
            #line 395 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].Estilo.color = Estilo.color;\r\n                    WebUtilsListaObjetos" +
"CeldasEstilos");


            
            #line 396 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].Estilo.backgroundColor = Estilo.backgroundColor;\r\n                }\r\n " +
"               return WebUtilsListaObjetosCeldasEstilos");


            
            #line 398 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].Estilo;\r\n            }\r\n        }\r\n\r\n        var Celda = {};\r\n        Cel" +
"da.ID = ID;\r\n        Celda.Estilo = { color: Estilo.color, backgroundColor: Estilo.backgroundColor };\r\n        WebUtilsListaObjetosCeldas" +
"Estilos");


            
            #line 404 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                Write(Model.ID);

#line default
#line hidden
WriteLiteral(".push(Celda);\r\n\r\n        return Estilo;\r\n\r\n    }\r\n\r\n    function WebUtilsList" +
"aCambiarGrupoPaginas");


            
            #line 410 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                               // Relabels the ten page buttons to show one group of ten pages. The
                               // current page, group count and page count are read as strings from
                               // textboxes; <= and == convert them to numbers when comparing. If
                               // the current-page textbox is absent, nothing at all happens.
                               Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Grupo) {\r\n\r\n        if (document.getElementById(\'txtWebUtilsListaPaginaActual_" +
"");


            
            #line 412 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("\') != null) {\r\n            var PaginaActual = txtWebUtilsListaPaginaActual_");


            
            #line 413 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                         Write(Model.ID);

#line default
#line hidden
WriteLiteral(".value;\r\n            var CantidadGrupos = txtWebUtilsListaCantidadGruposPagina_");


            
            #line 414 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                               Write(Model.ID);

#line default
#line hidden
WriteLiteral(".value;\r\n            var CantidadPaginas = txtWebUtilsListaCantidadCantidadPaginas_");


            
            #line 415 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral(".value;\r\n\r\n            txtWebUtilsListaGrupoPaginasActual_");


            
            #line 417 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
// Group g covers pages 10(g-1)+1 to 10g. Example: Grupo 3 with 25 pages gives PrimeraPagina 21, so
// buttons 0 to 4 show 21 to 25 and buttons 5 to 9 are hidden. Each shown button's parent gets the
// class Pagina + page number and is displayed inline-block.
WriteLiteral(".value = Grupo;\r\n\r\n            var PrimeraPagina = (10 * (Grupo - 1)) + 1;\r\n\r\n " +
"           for (var i = 0; i < 10; i++)\r\n            {\r\n                va" +
"r Pagina = PrimeraPagina + i;\r\n\r\n\r\n                if (Pagina <= CantidadPaginas)" +
" {\r\n                    window[\'WebUtilsCirculoCambiarTexto_WebUtilsListaBotonPa" +
"gina_\' + i + \'_");


            
            #line 424 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral("\'](Pagina);\r\n                    document.getElementById(\'WebUtilsListaBotonP" +
"agina_\' + i + \'_");


            
            #line 425 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral("\').parentElement.className = \'Pagina\' + Pagina;\r\n                    docume" +
"nt.getElementById(\'WebUtilsListaBotonPagina_\' + i + \'_");


            
            #line 426 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral("\').parentElement.style.display = \'inline-block\';\r\n                } else {\r\n" +
"                    document.getElementById(\'WebUtilsListaBotonPagina_\' + i + " +
"\'_");


            
            #line 428 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                        Write(Model.ID);

#line default
#line hidden
// The button holding the current page turns blue and is marked selected; all others turn grey and
// are unmarked. After switching to a group that does not contain the current page, no button is
// marked.
WriteLiteral("\').parentElement.style.display = \'none\';\r\n                }\r\n\r\n               " +
" if (Pagina == PaginaActual) {\r\n\r\n                    window[\'WebUtilsCirculoCam" +
"biarColorFondo_WebUtilsListaBotonPagina_\' + i + \'_");


            
            #line 432 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral("\'](\'#3371a3\');\r\n                    window[\'WebUtilsCirculoMarcarSeleccionado_W" +
"ebUtilsListaBotonPagina_\' + i + \'_");


            
            #line 433 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("\']();\r\n                } else {\r\n                    window[\'WebUtilsCircul" +
"oCambiarColorFondo_WebUtilsListaBotonPagina_\' + i + \'_");


            
            #line 435 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral("\'](\'#adadad\');\r\n                    window[\'WebUtilsCirculoDesmarcarSeleccionado_" +
"WebUtilsListaBotonPagina_\' + i + \'_");


            
            #line 436 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                    Write(Model.ID);

#line default
#line hidden
// Font size shrinks with the number of digits: pages 1 to 99 use 20px, 100 to 999 use 15px, and
// 1000 or more use 10px. Example: page 999 gets 15px and page 1000 gets 10px.
WriteLiteral("\']();\r\n                }\r\n\r\n\r\n                if (Pagina >= 1000) {\r\n          " +
"          window[\'WebUtilsCirculoCambiarFontSize_WebUtilsListaBotonPagina_\' + i" +
" + \'_");


            
            #line 440 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral("\'](\'10px\');\r\n                } else if (Pagina >= 100) {\r\n                 " +
"   window[\'WebUtilsCirculoCambiarFontSize_WebUtilsListaBotonPagina_\' + i + \'" +
"_");


            
            #line 442 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral("\'](\'15px\');\r\n                } else {\r\n                    window[\'WebUtilsCircul" +
"oCambiarFontSize_WebUtilsListaBotonPagina_\' + i + \'_");


            
            #line 444 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                      Write(Model.ID);

#line default
#line hidden
// The previous-group arrow is hidden on group 1, and the next-group arrow on the last group. With
// a single group both are hidden. Grupo must be a number or a numeric string for == to match
// CantidadGrupos.
WriteLiteral("\'](\'20px\');\r\n                }\r\n\r\n            }\r\n\r\n            if (Grupo == 1) {\r\n" +
"                divGrupoPaginasAnterior");


            
            #line 450 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.display = \'none\';\r\n            } else {\r\n                divGrupoP" +
"aginasAnterior");


            
            #line 452 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.display = \'inline-block\';\r\n            }\r\n\r\n            if (Grupo =" +
"= CantidadGrupos) {\r\n                divGrupoPaginasSiguiente");


            
            #line 455 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.display = \'none\';\r\n            } else {\r\n                divGrupo" +
"PaginasSiguiente");


            
            #line 457 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.display = \'inline-block\';\r\n            }\r\n        }\r\n\r\n\r\n    }\r\n\r\n    ");
WriteLiteral("\r\n\r\n    ");
WriteLiteral("\r\n\r\n    function WebUtilsListaCargarObjetos");


            
            #line 469 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     // Emits one object literal per server object and assigns
                                     // every attributed property, shown or not, as a string
                                     // escaped for single quotes. Numbers and dates arrive in
                                     // their server string form. Identifier comparisons elsewhere
                                     // rely on == converting types, as in '5' == 5 being true.
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n");


            
            #line 470 "..\..\Views\Shared\_Lista_Scripts.cshtml"
        

            foreach (var item in Model.Objetos)
            {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    var Objeto = {};\r\n                ");
WriteLiteral("\r\n");


            
            #line 474 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                

                    foreach (var Propiedad in WebUtilsListaAtributos)
                    {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n                        Objeto.");


            
            #line 477 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                           Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral(" = \'");


            
            #line 477 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                             Write(Html.Raw(HttpUtility.JavaScriptStringEncode(Convert.ToString(GarneRen.General.ObjetoUtils.ObtenerValorPropiedad(Propiedad.InformacionPropiedad.Nombre, item)))));

#line default
#line hidden
WriteLiteral("\';\r\n                    ");
WriteLiteral("\r\n");


            
            #line 478 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                    }

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    WebUtilsListaObjetos");


            
            #line 479 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral(".push(Objeto);\r\n                ");
WriteLiteral("\r\n");


            
            #line 480 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n    }\r\n\r\n    function WebUtilsListaMostrarSeleccionados");


            
            #line 483 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                  // Fills and opens a 400 by 300 window that lists the
                                                  // selected entries, one line each. Each line joins
                                                  // the entry's NombresIdentificadores with ' - ', as
                                                  // in ['Ana', '12'] giving 'Ana - 12'. When the list
                                                  // is itself inside a window, that window is closed
                                                  // first and the new one opens as a child.
                                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n        divWebUtilsListaSeleccionados");


            
            #line 485 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".innerHTML = \'\';\r\n\r\n\r\n        var VentanaHija = false;\r\n\r\n");


            
            #line 489 "..\..\Views\Shared\_Lista_Scripts.cshtml"
          
            if (Model.IdVentana != null)
            {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    WebUtilsCerrarVentana(false);\r\n                    Ve" +
"ntanaHija = true;\r\n                ");
WriteLiteral("\r\n");


            
            #line 493 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n        WebUtilsMostrarVentana(\'divWebUtilsListaVentanaSeleccionados");


            
            #line 496 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                 Write(Model.ID);

#line default
#line hidden
// The container is emptied before filling, so each call shows only the current selection. The
// order follows WebUtilsListaElementosSeleccionados, which is the order in which rows were ticked.
WriteLiteral("\', 400, 300,null,null,VentanaHija);\r\n\r\n\r\n\r\n        for (var i = 0; i < WebUt" +
"ilsListaElementosSeleccionados_");


            
            #line 499 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; i++) {\r\n            var Identificador = \'\';\r\n            for (var z =" +
" 0; z < WebUtilsListaElementosSeleccionados_");


            
            #line 501 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"[i].NombresIdentificadores.length; z++) {
                if (Identificador != '') {
                    Identificador += ' - ';
                }
                Identificador += WebUtilsListaElementosSeleccionados_");


            
            #line 504 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].NombresIdentificadores[z];\r\n            }\r\n            divWebUtilsListaSele" +
"ccionados");


            
            #line 506 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".innerHTML += \'<div style=\"width:100%;padding:7px;border-bottom-style:so" +
"lid;border-bottom-width:thin;border-bottom-color:#c3c3c3;\">\' + Identificador +" +
" \'</div>\';\r\n        }\r\n    }\r\n\r\n    function WebUtilsListaRecargar");


            
            #line 509 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  // Reloads from page 1 with Primero true, which tells the server
                                  // this is a first load regardless of
                                  // WebUtilsListaObjetosPrimerCarga.
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n        WebUtilsListaCargarStore");


            
            #line 510 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                             Write(Model.ID);

#line default
#line hidden
WriteLiteral("(1,true);\r\n    }\r\n\r\n    function WebUtilsListaRecargarActual");


            
            #line 512 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                    // Clears every selection, then reloads the current page with
                                    // Recargar set. If deleting emptied that page,
                                    // WebUtilsListaCargarStore steps back to an earlier page.
                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n        WebUtilsListaDeseleccionarTodos");


            
            #line 513 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n        WebUtilsListaCargarStore");


            
            #line 514 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                             Write(Model.ID);

#line default
#line hidden
WriteLiteral("(WebUtilsListaPaginaActual");


            
            #line 514 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral(",false,true);\r\n    }\r\n\r\n    function WebUtilsListaMostrarCargando");


            
            #line 516 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                             Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n        WebUtilsMostrarMensajeCargandoDiv(\'Cargando\', divWebUtilsLista");


            
            #line 517 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral(");\r\n    }\r\n\r\n    function WebUtilsListaCerrarCargando");


            
            #line 519 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n        WebUtilsCerrarMensajeCargandoDiv(divWebUtilsLista");


            
            #line 520 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(");\r\n    }\r\n\r\n    function WebUtilsListaCargarStore");


            
            #line 522 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                       // Loads one page from the server. The parameters built for
                                       // it are kept in WebUtilsListaParametrosBusqueda. The
                                       // server replies with the rows' HTML, which replaces the
                                       // table body through jQuery's html, so scripts inside the
                                       // reply run. Selected rows are then re-checked, the overlay
                                       // closes and the list container is shown.
                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"(Pagina,Primero, Recargar) {

        WebUtilsListaIdsActuales");


            
            #line 524 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = [];\r\n\r\n        WebUtilsMostrarMensajeCargandoDiv(\'Cargando\', divWebUtilsLista");


            
            #line 526 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral(");\r\n\r\n        var Parametros = WebUtilsListaObtenerParametrosBusqueda");


            
            #line 528 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("(false,Pagina,Primero);\r\n        WebUtilsListaParametrosBusqueda");


            
            #line 529 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
// The trail is attached after the object has been stored. Both names refer to the same object, so
// the stored parameters used later for ID requests include the trail as well.
WriteLiteral(" = Parametros;\r\n\r\n        Parametros.Navegaciones = WebUtilsListaNavegacion");


            
            #line 531 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral(";\r\n\r\n        NavegarAjax(\'/WebUtilsLista/SeleccionarStoredProcedure\', JSON.strin" +
"gify(Parametros), function (Filas) {\r\n\r\n            tbodyWebUtilsListaFilas");


            
            #line 533 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral(".innerHTML = \'\';\r\n            $(\'#tbodyWebUtilsListaFilas");


            
            #line 534 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("\').html(Filas);\r\n\r\n            WebUtilsListaMarcarSeleccionados");


            
            #line 536 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                         Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n\r\n            WebUtilsCerrarMensajeCargandoDiv(divWebUtilsLista");


            
            #line 538 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(");\r\n            divWebUtilsLista");


            
            #line 539 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                         Write(Model.ID);

#line default
#line hidden
// After a reload, a page with zero rows steps back one page and loads again. Example: deleting the
// only row on page 4 returns zero rows, so page 3 becomes current and loads with Recargar still
// true. This repeats until rows appear or page 1 is reached. The count is read from
// txtWebUtilsListaCantidadRegistrosPaginaActual after the new rows are inserted.
WriteLiteral(".style.display = \'inline-block\';\r\n\r\n            if (Recargar && txtWebUtilsL" +
"istaCantidadRegistrosPaginaActual");


            
            #line 541 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral(".value == \'0\' && WebUtilsListaPaginaActual");


            
            #line 541 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral(" != 1) {\r\n                WebUtilsListaCambiarPaginaAnterior");


            
            #line 542 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                               Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n                WebUtilsListaCargarStore");


            
            #line 543 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("(WebUtilsListaPaginaActual");


            
            #line 543 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(",false,true);\r\n            }\r\n\r\n        }, \'application/json; charset=utf-8\', n" +
"ull, \'html\', \'POST\');\r\n\r\n\r\n\r\n    }\r\n\r\n    function WebUtilsListaObtenerIDsBusque" +
"da");


            
            #line 551 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                      // Sends the parameters of the last server load to the IDs
                                      // endpoint and passes the reply to the global function whose
                                      // name is given. Nothing is returned to the caller, because
                                      // the reply arrives asynchronously. It depends on
                                      // WebUtilsListaCargarStore having run at least once to fill
                                      // the stored parameters.
                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"(NombreFuncion) {

        WebUtilsMostrarVentanaCargando();

        NavegarAjax('/WebUtilsLista/ObtenerIDsBusqueda', JSON.stringify(WebUtilsListaParametrosBusqueda");


            
            #line 554 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral("), function (IDs) {\r\n\r\n            WebUtilsCerrarVentana();\r\n\r\n            window" +
"[NombreFuncion](IDs);\r\n\r\n            /*return IDs;*/\r\n\r\n        }, \'applicati" +
"on/json; charset=utf-8\', null, null, \'POST\');\r\n\r\n    }\r\n\r\n    function WebUtilsLis" +
"taObtenerParametrosBusqueda");


            
            #line 563 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     // Builds the request object shared by server loads and the
                                     // linked spreadsheet export. With Excel true, page and
                                     // Primero are left out. When Primero is not given, the first
                                     // such call reports true and sets
                                     // WebUtilsListaObjetosPrimerCarga, and later calls report
                                     // false. An explicit true or false is passed through
                                     // unchanged.
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Excel, Pagina, Primero) {\r\n\r\n        var Parametros = {};\r\n        Paramet" +
"ros.ID = \'");


            
            #line 566 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                               Write(Model.ID);

#line default
#line hidden
WriteLiteral("\';\r\n\r\n        if (!Excel) {\r\n\r\n            Parametros.Pagina = Pagina;\r\n\r\n         " +
"   if (Primero == null) {\r\n                if (!WebUtilsListaObjetosPrimerC" +
"arga");


            
            #line 574 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                         Write(Model.ID);

#line default
#line hidden
WriteLiteral(") {\r\n                    Primero = true;\r\n                    WebUtilsLis" +
"taObjetosPrimerCarga");


            
            #line 576 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                               Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = true;\r\n                } else {\r\n                    Primero = false;\r" +
"\n                }\r\n            }\r\n\r\n            Parametros.Primero = Primero;" +
"\r\n\r\n        }\r\n\r\n\r\n        Parametros.BusquedaAplicada = WebUtilsListaBusqueda" +
"Aplicada");


            
            #line 584 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                           // The applied-search flag is always sent. The filter,
                                           // folder and hidden-field parameters below are added
                                           // only when the filter array is non-empty, which
                                           // requires a prior WebUtilsListaBusqueda with at least
                                           // one selected field. Before that, not even
                                           // TipoBusquedaCarpeta is sent.
                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral(";\r\n\r\n        if (WebUtilsListaFiltros");


            
            #line 586 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                            Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length > 0) {\r\n            Parametros.ParametrosStoreBusqueda = [];\r\n\r\n       " +
"     if (WebUtilsListaFiltrosAgrupados");


            
            #line 589 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
// With independent fields, one parameter per filter is sent, each with its own value. Grouped mode
// sends a single BusquedaGeneral parameter holding the first filter's value. That value is the
// general box text unless the first selected field is a hidden filter, which reads its own box.
WriteLiteral(" == false) {\r\n                for (var i = 0; i < WebUtilsListaFiltros");


            
            #line 590 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                         Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; i++) {\r\n                    var ParametroStore = {};\r\n                   " +
" ParametroStore.Nombre = WebUtilsListaFiltros");


            
            #line 592 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].Propiedad;\r\n                    ParametroStore.Valor = WebUtilsListaFi" +
"ltros");


            
            #line 593 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].Valor;\r\n                    Parametros.ParametrosStoreBusqueda.push(Par" +
"ametroStore);\r\n                }\r\n            } else {\r\n                var" +
" ParametroStore = {};\r\n                ParametroStore.Nombre = \'BusquedaGenera" +
"l\';\r\n                ParametroStore.Valor = WebUtilsListaFiltros");


            
            #line 597 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral("[0].Valor;\r\n                Parametros.ParametrosStoreBusqueda.push(Param" +
"etroStore);\r\n            }\r\n\r\n\r\n");


            
            #line 600 "..\..\Views\Shared\_Lista_Scripts.cshtml"
             // The folder ID is sent whenever no search is applied; during a search it is sent
             // only in current-folder mode. An all-folders search is therefore not limited to the
             // open folder. A current ID of 0 is still sent, since only null is skipped. The trail
             // marker is then updated to match the mode.
             if (Model.Navegacion)
            {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n\r\n                        if (WebUtilsListaNavegacionActualID");


            
            #line 603 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral(" != null) {\r\n\r\n                            var ParametroStore = {};\r\n       " +
"                     ParametroStore.Nombre = \'WebUtilsNavegacionID\';\r\n       " +
"                     ParametroStore.Valor = WebUtilsListaNavegacionActualID");


            
            #line 606 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral(@";

                            if (WebUtilsListaBusquedaAplicada");


            
            #line 608 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(" == true) {\r\n                                if (WebUtilsListaTipoBusquedaCarpeta" +
"");


            
            #line 609 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(" == 2) {\r\n                                    Parametros.ParametrosStoreBusqueda.p" +
"ush(ParametroStore);\r\n                                }\r\n                            " +
"} else {\r\n                                Parametros.ParametrosStoreBusqueda.pu" +
"sh(ParametroStore);\r\n                            }\r\n                        }\r\n\r\n\r\n" +
"                        if (WebUtilsListaBusquedaAplicada");


            
            #line 616 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(" == true) {\r\n\r\n                            if (WebUtilsListaTipoBusquedaCarpeta" +
"");


            
            #line 618 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(" == 1) {\r\n                                WebUtilsListaMarcarNavegacionBusquedaTo" +
"dasCarpetas");


            
            #line 619 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n                            } else if (WebUtilsListaTipoBusquedaCarpeta");


            
            #line 620 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                         Write(Model.ID);

#line default
#line hidden
WriteLiteral(" == 2) {\r\n                                WebUtilsListaMarcarNavegacionBusquedaCar" +
"petaActual");


            
            #line 621 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n                            }\r\n\r\n                        } else {\r\n        " +
"                    WebUtilsListaDesmarcarNavegacionBusqueda");


            
            #line 624 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n                        }\r\n                    ");
WriteLiteral("\r\n");


            
            #line 626 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n            Parametros.TipoBusquedaCarpeta = WebUtilsListaTipoBusquedaCarpet" +
"a");


            
            #line 629 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral(";\r\n\r\n");


            
            #line 631 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            // Hidden filters always travel as their own named parameters, read from their boxes,
            // trimmed and upper-cased, whatever the grouping mode. Their boxes must exist, since a
            // null from getElementById would make the value access throw before the request is
            // sent.
            foreach (var item in CamposOcultos)
            {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n\r\n                        var ParametroStore = {};\r\n                        Par" +
"ametroStore.Nombre = \'");


            
            #line 635 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                            Write(item);

#line default
#line hidden
WriteLiteral("\';\r\n                        ParametroStore.Valor = document.getElementById(" +
"\'txtBusquedaLista");


            
            #line 636 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral("_");


            
            #line 636 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                               Write(item);

#line default
#line hidden
WriteLiteral("\').value.trim().toUpperCase();\r\n                        Parametros.Parametro" +
"sStoreBusqueda.push(ParametroStore);\r\n\r\n                    ");
WriteLiteral("\r\n");


            
            #line 639 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n        }\r\n\r\n\r\n\r\n        return Parametros;\r\n\r\n    }\r\n\r\n\r\n    funct" +
"ion WebUtilsListaMarcarSeleccionados");


            
            #line 650 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                  // Re-applies the checked icon and colour to selected
                                                  // rows after new rows are inserted. Selected rows
                                                  // that are not on the current page have no checkbox,
                                                  // so the failing access is caught and skipped.
                                                  // Checkbox ids follow
                                                  // WebUtilsListaCheckBox_<Model.ID>_<ID>.
                                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n\r\n        for (var i = 0; i < WebUtilsListaElementosSeleccionados_");


            
            #line 652 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; i++) {\r\n\r\n            try {\r\n                ");
WriteLiteral("\r\n                document.getElementById(\'WebUtilsListaCheckBox_");


            
            #line 655 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("_\' + WebUtilsListaElementosSeleccionados_");


            
            #line 655 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].ID).className = \'fas fa-check-square\';\r\n                document.getElemen" +
"tById(\'WebUtilsListaCheckBox_");


            
            #line 656 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral("_\' + WebUtilsListaElementosSeleccionados_");


            
            #line 656 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].ID).style.color = \'#349beb\';\r\n\r\n            } catch (e) {\r\n               " +
" //console.log(e.message)\r\n            }\r\n        }\r\n\r\n\r\n    }\r\n\r\n\r\n\r\n    funct" +
"ion WebUtilsListaCambiarPagina");


            
            #line 666 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                // Client-side paging: hides every page, then shows the rows whose
                                // class is WebUtilsListaPagina + page + Model.ID, such as
                                // WebUtilsListaPagina2Lista1 for page 2 of list 'Lista1'. Indice
                                // is the button's position, 0 to 9, within the current group. When
                                // it is omitted, as from the previous-page function, no button is
                                // found and only the rows change.
                                Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"(Pagina,Indice) {

        WebUtilsListaPaginaActual");


            
            #line 668 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                            Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = Pagina;\r\n        txtWebUtilsListaPaginaActual_");


            
            #line 669 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".value = Pagina;\r\n\r\n        WebUtilsListaEsconderPaginas");


            
            #line 671 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                Write(Model.ID);

#line default
#line hidden
// Hiding first also greys every page button, so only the button marked below ends up selected.
WriteLiteral("();\r\n\r\n        Elementos = document.getElementsByClassName(\"WebUtilsListaPagina\" + " +
"Pagina + \'");


            
            #line 673 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral("\');\r\n        for (var i = 0; i < Elementos.length; i++) {\r\n            //Elemen" +
"tos[i].style.visibility = \'visible\';\r\n            //$(Elementos[i]).show();" +
"\r\n            Elementos[i].style.display = \'table-row\';\r\n        }\r\n\r\n        ");
WriteLiteral("\r\n        var IdPagina = \'WebUtilsListaBotonPagina_\' + Indice + \'_");


            
            #line 680 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral("\';\r\n        var ElementoPagina = document.getElementById(IdPagina);\r\n\r\n        " +
"if (ElementoPagina != null) {\r\n            window[\'WebUtilsCirculoCambiarColo" +
"rFondo_WebUtilsListaBotonPagina_\' + Indice + \'_");


            
            #line 683 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral("\'](\'#3371a3\');\r\n            window[\'WebUtilsCirculoMarcarSeleccionado_WebUtilsLis" +
"taBotonPagina_\' + Indice + \'_");


            
            #line 684 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                               Write(Model.ID);

#line default
#line hidden
WriteLiteral("\']();\r\n            ");
WriteLiteral("\r\n        }\r\n\r\n    }\r\n\r\n    function WebUtilsListaCambiarPaginaAnterior");


            
            #line 689 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                      // Moves back one page but never below page 1; at page 1 it
                                      // does nothing.
                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n        if (WebUtilsListaPaginaActual");


            
            #line 691 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                            Write(Model.ID);

#line default
#line hidden
WriteLiteral(" > 1) {\r\n            WebUtilsListaCambiarPagina");


            
            #line 692 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                             Write(Model.ID);

#line default
#line hidden
WriteLiteral("(WebUtilsListaPaginaActual");


            
            #line 692 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral(" - 1);\r\n        }\r\n\r\n    }\r\n\r\n    function WebUtilsListaOnMouseOverCelda");


            
            #line 696 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                         // When column names are shown, the server unrolls one
                                         // reset per listed column, restoring each header's plain
                                         // class, and then highlights the header of the hovered
                                         // property. With MostrarNombresColumnas off, the emitted
                                         // function has an empty body. Each reset and the
                                         // highlight sit in try blocks, so a missing header
                                         // element is skipped.
                                         Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Propiedad, IdFila) {\r\n\r\n");


            
            #line 698 "..\..\Views\Shared\_Lista_Scripts.cshtml"
          
            if (Model.MostrarNombresColumnas)
            {
                foreach (var Propiedad in Propiedades)
                {
                    // If a property has several WebUtilsListaAtributo entries, the last one found
                    // wins. Properties without one, or with MostrarEnLista off, get no reset line.
                    GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo Atributo = null;
                    foreach (var item in Propiedad.Atributos)
                    {
                        if (item is GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo)
                        {
                            Atributo = (GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo)item;
                        }
                    }

                    if (Atributo != null && Atributo.MostrarEnLista)
                    {

#line default
#line hidden
WriteLiteral("                        ");
WriteLiteral("\r\n                            try {\r\n                                docume" +
"nt.getElementById(\'WebUtilsListaColumna");


            
            #line 718 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                            Write(Model.ID);

#line default
#line hidden
WriteLiteral("");


            
            #line 718 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                              Write(Propiedad.Nombre);

#line default
#line hidden
WriteLiteral("\').className = \'WebUtilsListaColumna");


            
            #line 718 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral("\';\r\n                            } catch (e) {\r\n\r\n                            " +
"}\r\n\r\n                        ");
WriteLiteral("\r\n");


            
            #line 722 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                    }
                }

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    try {\r\n                        document.getElementById" +
"(\'WebUtilsListaColumna");


            
            #line 725 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                         Write(Model.ID);

#line default
#line hidden
WriteLiteral("\' + Propiedad).className = \'WebUtilsListaColumnaSeleccionada");


            
            #line 725 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("\';\r\n                    } catch (e) {\r\n\r\n                    }\r\n                " +
"");
WriteLiteral("\r\n");


            
            #line 728 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n    }\r\n\r\n    function WebUtilsListaOnMouseOutCelda");


            
            #line 732 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                       // Emits the same per-column resets as the mouse-over
                                       // handler but without the highlight. Both functions walk
                                       // Propiedades under the same conditions, so a header
                                       // highlighted on mouse-over is always among those reset
                                       // here.
                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n");


            
            #line 734 "..\..\Views\Shared\_Lista_Scripts.cshtml"
          
            if (Model.MostrarNombresColumnas)
            {
                foreach (var Propiedad in Propiedades)
                {
                    GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo Atributo = null;
                    foreach (var item in Propiedad.Atributos)
                    {
                        if (item is GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo)
                        {
                            Atributo = (GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo)item;
                        }
                    }

                    if (Atributo != null && Atributo.MostrarEnLista)
                    {

#line default
#line hidden
WriteLiteral("                        ");
WriteLiteral("\r\n                            try {\r\n                                docume" +
"nt.getElementById(\'WebUtilsListaColumna");


            
            #line 754 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                            Write(Model.ID);

#line default
#line hidden
WriteLiteral("");


            
            #line 754 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                              Write(Propiedad.Nombre);

#line default
#line hidden
WriteLiteral("\').className = \'WebUtilsListaColumna");


            
            #line 754 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral("\';\r\n                            } catch (e) {\r\n\r\n                            " +
"}\r\n                        ");
WriteLiteral("\r\n");


            
            #line 757 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                    }
                }
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n    }\r\n\r\n    function WebUtilsListaLimpiarBusqueda");


            
            #line 762 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     // Empties the per-field boxes of visible filters through
                                     // their own clear functions, then empties the general box;
                                     // hidden-filter boxes keep their values. It neither runs a
                                     // search nor changes WebUtilsListaBusquedaAplicada, so
                                     // callers follow it with WebUtilsListaBusqueda. With
                                     // navigation on, the search marker is removed from the trail.
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n");


            
            #line 764 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                

                foreach(var Propiedad in WebUtilsListaAtributos.Where(P=> P.ListaAtributo.Filtro && !P.ListaAtributo.FiltroOculto))
                {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    LimpiarCampotxtBusquedaLista");


            
            #line 767 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral("_");


            
            #line 767 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                           Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral("();\r\n                ");
WriteLiteral("\r\n");


            
            #line 768 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }

#line default
#line hidden
WriteLiteral("\r\n\r\n        txtBusquedaGeneralLista");


            
            #line 771 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".value = \'\';\r\n\r\n        ");
WriteLiteral("\r\n\r\n");


            
            #line 774 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            if (Model.Navegacion)
            {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    WebUtilsListaDesmarcarNavegacionBusqueda");


            
            #line 776 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n                ");
WriteLiteral("\r\n");


            
            #line 777 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n    }\r\n\r\n    function WebUtilsListaBusqueda");


            
            #line 782 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                // Central search entry point. It rebuilds WebUtilsListaFiltros
                                // from the selected fields and decides whether anything was typed.
                                // It then hands off to the client filter for plain lists, or to
                                // the server load for linked ones.
                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n        WebUtilsListaCantidadGruposPagina");


            
            #line 784 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = null;\r\n        ");
WriteLiteral("\r\n\r\n        //WebUtilsListaDeseleccionarTodos");


            
            #line 787 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral("()\r\n        WebUtilsListaIdsEncontrados_");


            
            #line 788 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                Write(Model.ID);

#line default
#line hidden
// The page-group count and the previous matches are cleared first, so neither survives from an
// earlier search.
WriteLiteral(" = [];\r\n\r\n        WebUtilsListaFiltros");


            
            #line 790 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                           Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = [];\r\n\r\n\r\n\r\n        for (var j = 0; j < WebUtilsListaCampoFiltroSeleccionados_");


            
            #line 793 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; j++) {\r\n\r\n            var Filtro = {};\r\n\r\n            Filtro.Propieda" +
"d = WebUtilsListaCampoFiltroSeleccionados_");


            
            #line 796 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                               Write(Model.ID);

#line default
#line hidden
WriteLiteral("[j];\r\n\r\n            var Oculto = false;\r\n\r\n");


            
            #line 799 "..\..\Views\Shared\_Lista_Scripts.cshtml"
              
                // Emits one comparison per hidden-filter name, so a filter is flagged Oculto by
                // exact name match. Visible filters keep Oculto undefined.
                foreach (var item in CamposOcultos)
                {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n                        if (Filtro.Propiedad == \'");


            
            #line 801 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                            Write(item);

#line default
#line hidden
WriteLiteral(@"') {
                            Oculto = true;
                            Filtro.Oculto = true;
                        }
                    ");
WriteLiteral("\r\n");


            
            #line 805 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n            if (WebUtilsListaFiltrosAgrupados");


            
            #line 808 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
// In grouped mode each visible filter takes its value from the general box; otherwise, and always
// for hidden filters, it reads its own box. Values are trimmed and upper-cased. Example, grouped
// with Nombre and Codigo selected and ' ab ' typed: both filters get 'AB'. A missing box leaves
// Valor undefined because the exception is swallowed.
WriteLiteral(" == true && !Oculto) {\r\n                try {\r\n                    Filtro.Valor" +
" = txtBusquedaGeneralLista");


            
            #line 810 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(".value.trim().toUpperCase();\r\n                } catch (e) {\r\n\r\n                }" +
"\r\n            } else {\r\n                try {\r\n                    Filtro.Valo" +
"r = document.getElementById(\'txtBusquedaLista");


            
            #line 815 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("_\' + Filtro.Propiedad).value.trim().toUpperCase();\r\n                } cat" +
"ch (e) {\r\n\r\n                }\r\n                //console.log(\'Valor Filtro: " +
"\' + Filtro.Valor);\r\n            }\r\n\r\n            WebUtilsListaFiltros");


            
            #line 820 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
// Vacio stays true unless some filter that is not hidden has text. Visible filters have Oculto
// undefined, which == null accepts. A filter with an undefined Valor makes trim throw, which ends
// the check early with whatever had been found so far.
WriteLiteral(".push(Filtro);\r\n\r\n        }\r\n\r\n\r\n\r\n\r\n        var Vacio = true;\r\n\r\n        try " +
"{\r\n            for (var i = 0; i < WebUtilsListaFiltros");


            
            #line 827 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; i++) {\r\n                if (WebUtilsListaFiltros");


            
            #line 828 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].Valor.trim().toUpperCase() != \'\' && (WebUtilsListaFiltros");


            
            #line 828 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                             Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].Oculto == false || WebUtilsListaFiltros");


            
            #line 828 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"[i].Oculto == null) ) {
                    Vacio = false;
                }
            }
        } catch (e) {

        }


");


            
            #line 835 "..\..\Views\Shared\_Lista_Scripts.cshtml"
           // The dispatch target is fixed at render time. The filter array is passed as a second
           // argument, which neither target declares; both read the global directly.
           if (Model.Enlace == null)
           {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    WebUtilsListaBuscar");


            
            #line 837 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Vacio,WebUtilsListaFiltros");


            
            #line 837 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral(")\r\n                ");
WriteLiteral("\r\n");


            
            #line 838 "..\..\Views\Shared\_Lista_Scripts.cshtml"
           }
           else
           {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    WebUtilsListaBuscarStore");


            
            #line 841 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Vacio,WebUtilsListaFiltros");


            
            #line 841 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(")\r\n                ");
WriteLiteral("\r\n");


            
            #line 842 "..\..\Views\Shared\_Lista_Scripts.cshtml"
           }


#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n\r\n\r\n    }\r\n\r\n\r\n    function WebUtilsListaBuscar");


            
            #line 851 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                             // Filters the rows already in the table, without a server call. First
                             // it notes whether any hidden filter exists and whether any visible
                             // filter has text, since both feed the final show-or-hide rule.
                             Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Vacio){\r\n\r\n        var CantidadResultados = 0;\r\n        var HayFiltroOculto" +
" = false;\r\n        var HayFiltroNoOculto = false;\r\n\r\n        for (var z = 0; z" +
" < WebUtilsListaFiltros");


            
            #line 856 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; z++) {\r\n            if (WebUtilsListaFiltros");


            
            #line 857 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                               Write(Model.ID);

#line default
#line hidden
WriteLiteral("[z].Oculto == true) {\r\n                HayFiltroOculto = true;\r\n            } " +
"else {\r\n                if (WebUtilsListaFiltros");


            
            #line 859 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral("[z].Valor != null && WebUtilsListaFiltros");


            
            #line 859 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral("[z].Valor.trim() != \'\') {\r\n                    HayFiltroNoOculto = true;\r\n " +
"               }\r\n\r\n            }\r\n        }\r\n\r\n        if (Vacio) {\r\n\r\n       " +
"     WebUtilsListaBusquedaAplicada");


            
            #line 867 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = false;\r\n\r\n");


            
            #line 869 "..\..\Views\Shared\_Lista_Scripts.cshtml"
             // With no search: when there is more than one page, the pager is shown again and only
             // the current page's rows are displayed; otherwise every row is shown. In both cases
             // the details panel is hidden.
             if (CantidadPaginas > 1)
            {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n                        WebUtilsListaFilaPaginas");


            
            #line 871 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.visibility = \'visible\';\r\n                        WebUtilsListaEsconder" +
"Paginas");


            
            #line 872 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n                        WebUtilsListaCambiarPagina");


            
            #line 873 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("(WebUtilsListaPaginaActual");


            
            #line 873 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(");\r\n                    ");
WriteLiteral("\r\n");


            
            #line 874 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }
            else
            {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n                        var Filas = document.getElementsByClassName(\'WebUtil" +
"sListaFila");


            
            #line 877 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"');

                        for (var h = 0; h < Filas.length; h++) {
                            Filas[h].style.display = 'table-row';
                        }
                    ");
WriteLiteral("\r\n");


            
            #line 881 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n\r\n            divWebUtilsLista");


            
            #line 885 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                         Write(Model.ID);

#line default
#line hidden
WriteLiteral("DetallesBusqueda.style.display = \'none\';\r\n        } else {\r\n\r\n            Web" +
"UtilsListaBusquedaAplicada");


            
            #line 888 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = true;\r\n\r\n");


            
            #line 890 "..\..\Views\Shared\_Lista_Scripts.cshtml"
             // With a search applied, the pager row collapses so that matching rows from all pages
             // can appear together.
             if (CantidadPaginas > 1)
            {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n\r\n                        WebUtilsListaFilaPaginas");


            
            #line 893 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.visibility = \'collapse\';\r\n\r\n                    ");
WriteLiteral("\r\n");


            
            #line 895 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n            var PropiedadBusqueda = WebUtilsListaCampoFiltroSeleccionado_");


            
            #line 898 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(";\r\n\r\n            for(var i = 0; i < tableWebUtilsLista");


            
            #line 900 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral(".rows.length; i++){\r\n                var Fila = tableWebUtilsLista");


            
            #line 901 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
// Only table rows whose id contains WebUtilsListaFila_ are tested. In each such row, every cell
// whose id contains WebUtilsListaCelda_ is searched through its elements of class <cell
// id>Filtrable. A filter applies to an element when the element's upper-cased id contains
// 'FILTRABLE _' + property + '_'. Text is compared against innerHTML, so entities count: an '&' is
// matched as '&amp;'.
WriteLiteral(".rows[i];\r\n\r\n\r\n                if(Fila.id.includes(\'WebUtilsListaFila_\')){" +
"\r\n\r\n                    var FilaCorrecta = false;\r\n                    var" +
" FilaCorrectaOcultos = true;\r\n                    var DejarDeComparar = f" +
"alse;\r\n\r\n                    for(var j = 0; j < Fila.cells.length; j++){\r\n\r\n " +
"                       var Celda = Fila.cells[j];\r\n\r\n                       " +
" if (Celda.id.includes(\'WebUtilsListaCelda_\')) {\r\n\r\n                          " +
"  var Filtrables = document.getElementsByClassName(Celda.id + \'Filtrable\');\r\n\r" +
"\n                            for (var h = 0; h < Filtrables.length; h++) {\r\n\r\n" +
"                                var Filtrable = Filtrables[h];\r\n\r\n              " +
"                  for (var f = 0; f < WebUtilsListaFiltros");


            
            #line 918 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; f++) {\r\n\r\n                                    ");
WriteLiteral("\r\n\r\n                                    if (Filtrable.id.trim().toUpperCase().incl" +
"udes(\'FILTRABLE _\' + WebUtilsListaFiltros");


            
            #line 921 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("[f].Propiedad.trim().toUpperCase() + \'_\')) {\r\n\r\n                           " +
"             ");
WriteLiteral("\r\n\r\n                                        if (WebUtilsListaFiltros");


            
            #line 925 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral("[f].Valor.trim() != \'\') {\r\n                                            if (Filt" +
"rable.innerHTML.trim().toUpperCase().includes(WebUtilsListaFiltros");


            
            #line 926 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                                                                    Write(Model.ID);

#line default
#line hidden
// A match on a visible filter marks the row as found, unless an earlier miss stopped comparisons.
// With independent fields, a miss clears the row and stops further comparison, making every field
// required; in grouped mode misses are ignored, so one field is enough. A miss on a hidden filter
// always excludes the row. Empty filter values neither match nor miss.
WriteLiteral("[f].Valor.trim().toUpperCase())) {\r\n                                        " +
"        if (!DejarDeComparar) {\r\n                                              " +
"      if (WebUtilsListaFiltros");


            
            #line 928 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral("[f].Oculto != true) {\r\n                                              " +
"          ");
WriteLiteral("\r\n                                                        FilaCorrecta = true;\r\n                                                    }\r\n                                                }\r\n\r\n                                            } else {\r\n                                                if (!WebUtilsListaFiltrosAgrupados");


            
            #line 935 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                             Write(Model.ID);

#line default
#line hidden
WriteLiteral(") {\r\n                                                    FilaCorrecta = false;\r\n" +
"                                                    DejarDeComparar = true;\r\n   " +
"                                             }\r\n\r\n                              " +
"                  if (WebUtilsListaFiltros");


            
            #line 940 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral("[f].Oculto == true) {\r\n                                                 " +
"   FilaCorrectaOcultos = false;\r\n                                             " +
"   }\r\n                                            }\r\n                           " +
"             }\r\n\r\n                                    }\r\n                      " +
"          }\r\n\r\n\r\n                            }\r\n\r\n\r\n                       " +
" }\r\n\r\n                    }\r\n\r\n                    divWebUtilsLista");


            
            #line 957 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
// A row is shown when it passes the hidden filters and either matched a visible filter or no
// visible filter has text. Its ID, the second underscore-separated part of the row id, is
// recorded. Example: a grouped search 'AB' shows a row with Nombre 'XABY' and Codigo '12'. With
// independent fields and Codigo filtered by '9', that row is hidden.
WriteLiteral("DetallesBusqueda.style.display = \'block\';\r\n\r\n                    //console.lo" +
"g(\'HayFiltroNoOculto: \' + HayFiltroNoOculto);\r\n                    //console." +
"log(\'HayFiltroOculto: \' + HayFiltroOculto);\r\n                    //console.l" +
"og(\'FilaCorrecta: \' + FilaCorrecta);\r\n                    //console.log(\'Fila" +
"CorrectaOcultos: \' + FilaCorrectaOcultos);\r\n\r\n                    if ((FilaCorre" +
"cta && FilaCorrectaOcultos) || (!HayFiltroNoOculto && FilaCorrectaOcultos)) {\r" +
"\n                        //Fila.style.display = \'block\';\r\n                 " +
"       //$(Fila).show();\r\n                        Fila.style.display = \'table" +
"-row\';\r\n                        WebUtilsListaIdsEncontrados_");


            
            #line 967 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                               Write(Model.ID);

#line default
#line hidden
WriteLiteral(".push(Fila.id.split(\'_\')[1]);\r\n                        CantidadResultados++;" +
"\r\n                    }else{\r\n                        //Fila.style.display =" +
" \'\';\r\n                        //$(Fila).hide();\r\n                        Fila" +
".style.display = \'none\';\r\n                    }\r\n                }\r\n\r\n            }" +
"\r\n\r\n\r\n\r\n\r\n\r\n            if (CantidadResultados == 1) {\r\n                v" +
"ar TextoEncontrado = \'\';\r\n\r\n");


            
            #line 986 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                 // Exactly one result uses the singular name and ending; any other count, zero
                 // included, uses the plural name. Example: zero results print '0 <plural name>
                 // encontrados' with the masculine ending. The gender flag picks the ending in
                 // both branches.
                 if (Model.NombreIdentificadorFemenino)
                {

#line default
#line hidden
WriteLiteral("                        ");
WriteLiteral("\r\n                            TextoEncontrado = \'encontrada\';\r\n                    " +
"    ");
WriteLiteral("\r\n");


            
            #line 989 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }
                else
                {

#line default
#line hidden
WriteLiteral("                        ");
WriteLiteral("\r\n                            TextoEncontrado = \'encontrado\';\r\n                    " +
"    ");
WriteLiteral("\r\n");


            
            #line 992 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }

#line default
#line hidden
WriteLiteral("\r\n\r\n                divWebUtilsLista");


            
            #line 994 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                             Write(Model.ID);

#line default
#line hidden
WriteLiteral("CantidadResultadosBusqueda.innerHTML = CantidadResultados + \' ");


            
            #line 994 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                  Write(Model.NombreIdentificador);

#line default
#line hidden
WriteLiteral(" \' + TextoEncontrado;\r\n            } else {\r\n\r\n                var TextoEncont" +
"rado = \'\';\r\n\r\n");


            
            #line 999 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                 if (Model.NombreIdentificadorFemenino)
                {

#line default
#line hidden
WriteLiteral("                        ");
WriteLiteral("\r\n                            TextoEncontrado = \'encontradas\';\r\n                   " +
"     ");
WriteLiteral("\r\n");


            
            #line 1002 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }
                else
                {

#line default
#line hidden
WriteLiteral("                        ");
WriteLiteral("\r\n                            TextoEncontrado = \'encontrados\';\r\n                   " +
"     ");
WriteLiteral("\r\n");


            
            #line 1005 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }

#line default
#line hidden
WriteLiteral("\r\n\r\n                divWebUtilsLista");


            
            #line 1007 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                             Write(Model.ID);

#line default
#line hidden
WriteLiteral("CantidadResultadosBusqueda.innerHTML = CantidadResultados + \' ");


            
            #line 1007 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                  Write(Model.NombreIdentificadorPlural);

#line default
#line hidden
WriteLiteral(" \' + TextoEncontrado;\r\n            }\r\n\r\n        }\r\n\r\n    }\r\n\r\n    function" +
" WebUtilsListaBuscarStore");


            
            #line 1013 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                    // Server-side counterpart of the client filter. An empty
                                    // search clears the flag and reloads the current page. A real
                                    // search sets the flag and restarts at page 1. In both cases
                                    // Primero is omitted, so WebUtilsListaObjetosPrimerCarga
                                    // decides it.
                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Vacio) {\r\n\r\n        if (Vacio) {\r\n            WebUtilsListaBusquedaAplicad" +
"a");


            
            #line 1016 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = false;\r\n            WebUtilsListaCargarStore");


            
            #line 1017 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("(WebUtilsListaPaginaActual");


            
            #line 1017 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(");\r\n        } else {\r\n            WebUtilsListaBusquedaAplicada");


            
            #line 1019 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = true;\r\n            WebUtilsListaPaginaActual");


            
            #line 1020 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                            Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = 1;\r\n            WebUtilsListaCargarStore");


            
            #line 1021 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("(1);\r\n        }\r\n\r\n\r\n    }\r\n\r\n    function WebUtilsListaEliminar");


            
            #line 1025 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   // Asks for confirmation and then deletes. Each entry of IDs
                                   // contributes its ID to ListaIDs and its IDs array to
                                   // ListaIDs_Multiples, at the same index. When the list is
                                   // inside a window, that window closes first and the
                                   // confirmation opens as a child.
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral("(IDs) {\r\n\r\n        var VentanaHija = false;\r\n\r\n        var ListaIDs = [];\r\n   " +
"     var ListaIDs_Multiples = []; //Cada elemento de esta lista es una lista " +
"de Identificadores de un objeto. Sirve para cuando un objeto tiene varias pro" +
"piedades identificador\r\n\r\n        for (var i = 0; i < IDs.length; i++) {\r\n      " +
"      ListaIDs.push(IDs[i].ID);\r\n            ListaIDs_Multiples.push(IDs[i].ID" +
"s);\r\n        }\r\n\r\n");


            
            #line 1033 "..\..\Views\Shared\_Lista_Scripts.cshtml"
          
            if (Model.IdVentana != null)
            {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    WebUtilsCerrarVentana();\r\n                    Ve" +
"ntanaHija = true;\r\n                ");
WriteLiteral("\r\n");


            
            #line 1037 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
// The demonstrative word in the question depends on whether more than one object is selected and
// on the model's plural gender setting.
WriteLiteral("\r\n\r\n        var Genero = \'este\';\r\n        var NombreIdentificador = \'\';\r\n\r\n " +
"       if (ListaIDs.length > 1) {\r\n\r\n");


            
            #line 1045 "..\..\Views\Shared\_Lista_Scripts.cshtml"
              
                if (Model.ConfiguracionGenero.Plural == GarneRen.General.Entidades.Enums.GeneroEnum.Femenino)
                {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n                        Genero = \'estos\';\r\n                    ");
WriteLiteral("\r\n");


            
            #line 1048 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }
                else
                {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n                        Genero = \'estas\';\r\n                    ");
WriteLiteral("\r\n");


            
            #line 1051 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n        } else {\r\n\r\n");


            
            #line 1054 "..\..\Views\Shared\_Lista_Scripts.cshtml"
              
                if (Model.ConfiguracionGenero.Plural == GarneRen.General.Entidades.Enums.GeneroEnum.Femenino)
                {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n                        Genero = \'este\';\r\n                    ");
WriteLiteral("\r\n");


            
            #line 1057 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }
                else
                {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n                        Genero = \'esta\';\r\n                    ");
WriteLiteral("\r\n");


            
            #line 1060 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }

#line default
#line hidden
WriteLiteral("\r\n        }\r\n\r\n\r\n        WebUtilsMostrarVentanaConfirmacion(\'¿Esta segur" +
"o que desea eliminar \' + Genero + \' ");


            
            #line 1064 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.NombreIdentificador);

#line default
#line hidden
WriteLiteral(@"?<br/><br/><b>' + NombreIdentificador + '</b>',
            function () {

                WebUtilsCerrarVentanaConfirmacion(null,false);

");


            
            #line 1068 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                 // The deletion strategy is fixed at render time and checked in order. A linked
                 // list with a connection string and a delete action posts the plain ID array to
                 // that controller and action. A table-linked list posts composite keys to the
                 // generic delete endpoint. Anything else hands the IDs to a named client
                 // function, or removes them from the client array. Both server paths close the
                 // loading window and reload the current page on success.
                 if (Model.Enlace!=null && Model.Enlace.ConnectionString != null && Model.Enlace.ControladorAccionEliminarVarios != null)
                {

#line default
#line hidden
WriteLiteral("                        ");
WriteLiteral("\r\n\r\n                            if (VentanaHija) {\r\n                  " +
"              WebUtilsCerrarVentana();\r\n                            }\r\n" +
"\r\n                            WebUtilsMostrarVentanaCargando(\'Eliminando\', " +
"VentanaHija);\r\n\r\n                            NavegarAjax(\'/");


            
            #line 1077 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                    Write(Model.Enlace.ControladorAccionEliminarVarios.Controlador + "/" + Model.Enlace.ControladorAccionEliminarVarios.Accion);

#line default
#line hidden
WriteLiteral("\', JSON.stringify(ListaIDs), function () {\r\n                               " +
" //");


            
            #line 1078 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                Write(Model.FuncionCargar);

#line default
#line hidden
WriteLiteral("\r\n                                WebUtilsCerrarVentanaCargando();\r\n          " +
"                      WebUtilsListaRecargarActual");


            
            #line 1080 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n                            }, \'application/json; charset=utf-8\');\r\n        " +
"                ");
WriteLiteral("\r\n");


            
            #line 1082 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }
                else if (Model.Enlace != null && Model.Enlace.Tabla != null)
                {

#line default
#line hidden
WriteLiteral("                        ");
WriteLiteral("\r\n                            if (VentanaHija) {\r\n                  " +
"              WebUtilsCerrarVentana();\r\n                            }\r\n" +
"\r\n                            WebUtilsMostrarVentanaCargando(\'Eliminando\', " +
"VentanaHija);\r\n\r\n                            //var Parametros = {};\r\n          " +
"                  //Parametros.Objetos = [];\r\n\r\n                            //" +
"var Objeto = {};\r\n                            //Objeto.IDs = [];\r\n             " +
"               //Objeto.IDs.push(1);\r\n\r\n                            //Paramet" +
"ros.Objetos.push(Objeto);\r\n\r\n                            var Parametros = {};" +
"\r\n\r\n                            Parametros.ListaID = \'");


            
            #line 1108 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                             Write(Model.ID);

#line default
#line hidden
// Every key part is converted with String before sending, so the server always receives text.
// Example: IDs [{ID: 5, IDs: [5, 'A']}] becomes Objetos [{IDs: ['5', 'A']}], sent together with
// this list's ID.
WriteLiteral(@"';
                            /*Parametros.ObjetosID = ListaIDs;*/
                            Parametros.Objetos = [];

                            for (var i = 0; i < ListaIDs_Multiples.length; i++) {

                                var Objeto = {};

                                Objeto.IDs = [];

                                for (var j = 0; j < ListaIDs_Multiples[i].length; j++) {                                    
                                    /*console.log(ListaIDs_Multiples[i][j]);*/
                                    Objeto.IDs.push(String(ListaIDs_Multiples[i][j]));                                    
                                }

                                Parametros.Objetos.push(Objeto);
                            }

                        ");
WriteLiteral("\r\n");
WriteLiteral("                        ");
WriteLiteral("\r\n                            NavegarAjax(\'/WebUtilsLista/EliminarObjeto\', J" +
"SON.stringify(Parametros), function () {\r\n                                WebU" +
"tilsCerrarVentanaCargando();\r\n                                WebUtilsListaRecar" +
"garActual");


            
            #line 1132 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"();
                            }, 'application/json; charset=utf-8', null, null, 'POST');

                        ");
WriteLiteral("\r\n");


            
            #line 1135 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }
                else
                {

                    // A function for several selections takes precedence over the single-delete
                    // function. Either one is called by the name the model gives, which must be a
                    // global JavaScript function accepting the ID array.
                    if (Model.FuncionEliminarSeleccionados != null && Model.FuncionEliminarSeleccionados.Trim() != "")
                    {

#line default
#line hidden
WriteLiteral("                            ");
WriteLiteral("\r\n");
WriteLiteral("                                ");


                                Write(Model.FuncionEliminarSeleccionados);

#line default
#line hidden
WriteLiteral("(ListaIDs);\r\n                            ");
WriteLiteral("\r\n");


            
            #line 1140 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                    }
                    else if (Model.FuncionEliminar != null && Model.FuncionEliminar.Trim() != "")
                    {

#line default
#line hidden
WriteLiteral("                            ");
WriteLiteral("\r\n");
WriteLiteral("                                ");


                                Write(Model.FuncionEliminar);

#line default
#line hidden
WriteLiteral("(ListaIDs);\r\n                            ");
WriteLiteral("\r\n");


            
            #line 1144 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                    }
                    else
                    {

#line default
#line hidden
WriteLiteral("                            ");
WriteLiteral("\r\n                                WebUtilsListaEliminarObjetos");


            
            #line 1147 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("(ListaIDs);\r\n                            ");
WriteLiteral("\r\n");


            
            #line 1148 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                    }
                }

#line default
#line hidden
WriteLiteral("\r\n\r\n            },\r\n            function () {\r\n\r\n                WebUtilsC" +
"errarVentanaConfirmacion();\r\n\r\n            },\r\n            function () {\r\n\r" +
"\n\r\n            }\r\n        ,VentanaHija);\r\n\r\n\r\n    }\r\n\r\n\r\n\r\n    function WebUtilsLi" +
"staDescargarExcelEnlazado");


            
            #line 1165 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                 // Spreadsheet export produced on the server from the
                                                 // linked source. With Busqueda, the full search
                                                 // parameters are rebuilt without paging, and
                                                 // BusquedaAplicada is forced true. Otherwise only
                                                 // the list ID and, with navigation, the current
                                                 // folder are sent. Selected IDs are added when
                                                 // requested, and the download goes through this
                                                 // list's download-button function.
                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("(DescargarSeleccionados, Busqueda){\r\n\r\n");


            
            #line 1167 "..\..\Views\Shared\_Lista_Scripts.cshtml"
          
            if (Model.IdVentana != null)
            {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    WebUtilsCerrarVentana();\r\n                ");
WriteLiteral("\r\n");


            
            #line 1171 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n        ");
WriteLiteral("\r\n\r\n        var Parametros = {};\r\n\r\n        if (Busqueda) {\r\n            Para" +
"metros = WebUtilsListaObtenerParametrosBusqueda");


            
            #line 1178 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"(true);
            Parametros.BusquedaAplicada = true;
        } else {
            Parametros.ID = '");


            
            #line 1180 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("\';\r\n\r\n");


            
            #line 1182 "..\..\Views\Shared\_Lista_Scripts.cshtml"
             if (Model.Navegacion)
            {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n\r\n                        if (WebUtilsListaNavegacionActualID");


            
            #line 1185 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral(" != null) {\r\n\r\n                            Parametros.ParametrosStoreBusqueda = [" +
"];\r\n\r\n                            var ParametroStore = {};\r\n                 " +
"           ParametroStore.Nombre = \'WebUtilsNavegacionID\';\r\n                 " +
"           ParametroStore.Valor = WebUtilsListaNavegacionActualID");


            
            #line 1188 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral(@";
                            Parametros.ParametrosStoreBusqueda.push(ParametroStore);

                        }
                    ");
WriteLiteral("\r\n");


            
            #line 1192 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
// Only the ID of each selected entry is sent, in selection order. The names and attached objects
// stay in the browser.
WriteLiteral("\r\n\r\n        }\r\n\r\n\r\n        if (DescargarSeleccionados == true) {\r\n\r\n    " +
"        Parametros.Seleccionados = [];\r\n\r\n\r\n            var ListaSeleccionado" +
"s = WebUtilsListaElementosSeleccionados_");


            
            #line 1200 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral(";\r\n\r\n            for (var z = 0; z < ListaSeleccionados.length; z++) {\r\n\r\n   " +
"             Parametros.Seleccionados.push(ListaSeleccionados[z].ID);\r\n\r\n     " +
"       }\r\n\r\n        }\r\n\r\n\r\n        ");
WriteLiteral("\r\n\r\n        var EsVentanaHija = false;\r\n\r\n");


            
            #line 1210 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            if (Model.IdVentana != null && Model.IdVentana.Trim()!="")
            {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    EsVentanaHija = true;\r\n                ");
WriteLiteral("\r\n");


            
            #line 1213 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n        Parametros.TipoBusquedaCarpeta = WebUtilsListaTipoBusquedaCarpeta");


            
            #line 1215 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                            // The scope mode is sent on both paths, so the export
                                            // follows the same folder rule as the last load.
                                            Write(Model.ID);

#line default
#line hidden
WriteLiteral(";\r\n\r\n        DescargarArchivoPersonalizadobtnListaDescargarExcel");


            
            #line 1217 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral("(\'/WebUtilsLista/DescargarExcelStoredProcedure\', Parametros, true,EsVentanaHija" +
");\r\n\r\n    }\r\n\r\n\r\n\r\n\r\n\r\n    function WebUtilsSeleccionElementoLista");


            
            #line 1224 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                           // Toggles one row's selection. The names arrive joined
                                           // by ';;;;', so 'Ana;;;;12' becomes ['Ana', '12'], and
                                           // null or empty gives an empty array. An ID already
                                           // selected is removed. A new one is added together with
                                           // the client object whose identifier loosely equals it:
                                           // the last such object if several match, or none if
                                           // nothing matches.
                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral("(ID, NombresIdentificadores) {\r\n\r\n        var NombresIdentificadoresArray = " +
"[];\r\n\r\n        if (NombresIdentificadores != null && NombresIdentificadores" +
" != \'\') {\r\n            NombresIdentificadoresArray = NombresIdentificadores." +
"split(\';;;;\');\r\n        }\r\n\r\n        var Existe = false;\r\n\r\n        for (var " +
"i = 0; i < WebUtilsListaElementosSeleccionados_");


            
            #line 1232 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; i++) {\r\n            if (WebUtilsListaElementosSeleccionados_");


            
            #line 1233 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].ID == ID) {\r\n                Existe = true;\r\n                WebUtilsListaEl" +
"ementosSeleccionados_");


            
            #line 1235 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(".splice(i, 1);\r\n            }\r\n        }\r\n\r\n        if (!Existe) {\r\n         " +
"   var NuevoSeleccionado = {};\r\n            NuevoSeleccionado.ID = ID;\r\n     " +
"       NuevoSeleccionado.NombresIdentificadores = NombresIdentificadoresArra" +
"y;\r\n            for (var i = 0; i < WebUtilsListaObjetos");


            
            #line 1240 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; i++) {\r\n                if (WebUtilsListaObjetos");


            
            #line 1241 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].");


            
            #line 1241 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                    Write(NombreIdentificador);

#line default
#line hidden
WriteLiteral(" == ID) {\r\n                    NuevoSeleccionado.Objeto = WebUtilsListaObjetos");


            
            #line 1242 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i];\r\n                }\r\n            }\r\n            WebUtilsListaElementosSe" +
"leccionados_");


            
            #line 1245 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(".push(NuevoSeleccionado);\r\n        }\r\n\r\n        var CantidadSeleccionado" +
"s = WebUtilsListaElementosSeleccionados_");


            
            #line 1248 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                Write(Model.ID);

#line default
#line hidden
// The counter shows how many entries are selected and is hidden when the count is zero.
WriteLiteral(@".length;

        //var Texto = 'seleccionados';

        //if (CantidadSeleccionados == 1) {
        //    Texto = 'seleccionado';
        //}

        if (CantidadSeleccionados > 0) {
            divWebUtilsElementosSeleccionados");


            
            #line 1255 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.visibility = \'visible\';\r\n            divWebUtilsCantidadElementosSele" +
"ccionados");


            
            #line 1256 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral(".innerHTML = CantidadSeleccionados + \' Seleccionados\';\r\n        } else {\r\n" +
"            divWebUtilsElementosSeleccionados");


            
            #line 1258 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.visibility = \'hidden\';\r\n        }\r\n    }\r\n\r\n\r\n\r\n    function WebUti" +
"lsListaOnChangeRadioFiltro");


            
            #line 1262 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                      // Switches between searching all filter fields (1) and
                                      // chosen fields (2). Both options rebuild the field list
                                      // with every filter property; option 2 also shows the field
                                      // checkboxes and ticks each one. Any other value leaves the
                                      // list empty. The general box is then cleared and
                                      // relabelled, the details panel hidden, and a search run.
                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Opcion) {\r\n\r\n        WebUtilsListaCampoFiltroSeleccionados_");


            
            #line 1264 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = [];\r\n\r\n        if (Opcion == 1) {\r\n\r\n            divCamposEspecificosFiltro");


            
            #line 1267 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                         Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.display = \'none\';\r\n\r\n");


            
            #line 1269 "..\..\Views\Shared\_Lista_Scripts.cshtml"
             foreach (var Propiedad in WebUtilsListaAtributos.Where(P => P.ListaAtributo.Filtro))
            {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n\r\n\r\n                        WebUtilsListaCampoFiltroSeleccionados_");


            
            #line 1274 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(".push(\'");


            
            #line 1274 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                            Write(Propiedad.InformacionPropiedad.Nombre);

#line default
#line hidden
WriteLiteral("\');\r\n\r\n                    ");
WriteLiteral("\r\n");


            
            #line 1276 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n            ");
WriteLiteral("\r\n            ");
WriteLiteral("\r\n\r\n        } else if (Opcion == 2) {\r\n\r\n            divCamposEspecificosFil" +
"tro");


            
            #line 1285 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                         Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.display = \'block\';\r\n\r\n");


            
            #line 1287 "..\..\Views\Shared\_Lista_Scripts.cshtml"
             foreach (var Propiedad in WebUtilsListaAtributos.Where(P => P.ListaAtributo.Filtro))
            {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n                        ");
WriteLiteral("\r\n\r\n                        TildarDestildarCheckBoxchkWebUtilsListaFiltro");


            
            #line 1291 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                            Write(Model.ID);

#line default
#line hidden
WriteLiteral("");


            
            #line 1291 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                             Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral("(true);\r\n\r\n                        WebUtilsListaCampoFiltroSeleccionados_");


            
            #line 1293 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(".push(\'");


            
            #line 1293 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                        Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral("\');\r\n\r\n                    ");
WriteLiteral("\r\n");


            
            #line 1295 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n        }\r\n\r\n        txtBusquedaGeneralLista");


            
            #line 1298 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".placeholder = \'Busqueda por todos los campos\';\r\n        spanWebUtilsLista");


            
            #line 1299 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("CampoBusquedaSeleccionado.innerHTML = \'Todos los campos\';\r\n\r\n        divWebUtil" +
"sLista");


            
            #line 1301 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                          Write(Model.ID);

#line default
#line hidden
WriteLiteral("DetallesBusqueda.style.display = \'none\';\r\n        txtBusquedaGeneralLista");


            
            #line 1302 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".value = \'\';\r\n        WebUtilsListaBusqueda");


            
            #line 1303 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                             Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n\r\n    }\r\n\r\n    function WebUtilsListaOnChangeCheckFiltro");


            
            #line 1306 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        // Rebuilds the searched fields from the ticked checkboxes,
                                        // showing each ticked field's box and hiding the rest. The
                                        // display names are joined with ' / ' into the placeholder
                                        // and the label. Example: Nombre and Codigo ticked gives
                                        // 'Busqueda por <Nombre name> / <Codigo name>'. No search
                                        // runs here.
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n        WebUtilsListaCampoFiltroSeleccionados_");


            
            #line 1308 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = [];\r\n\r\n        var Campos = \'\';\r\n\r\n        var Primero = true;\r\n\r\n");


            
            #line 1313 "..\..\Views\Shared\_Lista_Scripts.cshtml"
             foreach (var Propiedad in WebUtilsListaAtributos.Where(P => P.ListaAtributo.Filtro))
            {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n\r\n                    var Tildado = CheckBoxTildadochkWebUtilsListaFiltro");


            
            #line 1316 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                         Write(Model.ID);

#line default
#line hidden
WriteLiteral("");


            
            #line 1316 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                           Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral("();\r\n\r\n                    if (Tildado) {\r\n                        WebUtilsL" +
"istaCampoFiltroSeleccionados_");


            
            #line 1319 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral(".push(\'");


            
            #line 1319 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                        Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral("\');\r\n                        if (!Primero) {\r\n                            Cam" +
"pos += \' / \';\r\n                        } else {\r\n                            P" +
"rimero = false;\r\n                        }\r\n                        Campos +=" +
" \'");


            
            #line 1325 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                           Write(Propiedad.ObtenerNombreValor());

#line default
#line hidden
WriteLiteral("\';\r\n\r\n                        divCampoBusqueda");


            
            #line 1327 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral("_");


            
            #line 1327 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                           Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral(".style.display = \'inline-block\';\r\n                    } else {\r\n              " +
"          divCampoBusqueda");


            
            #line 1329 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral("_");


            
            #line 1329 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                           Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral(".style.display = \'none\';\r\n                    }\r\n\r\n\r\n                ");
WriteLiteral("\r\n");


            
            #line 1333 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n        txtBusquedaGeneralLista");


            
            #line 1336 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                             Write(Model.ID);

#line default
#line hidden
WriteLiteral(".placeholder = \'Busqueda por \' + Campos;\r\n        spanWebUtilsLista");


            
            #line 1337 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                            Write(Model.ID);

#line default
#line hidden
WriteLiteral("CampoBusquedaSeleccionado.innerHTML =  Campos;\r\n\r\n    }\r\n\r\n\r\n    function We" +
"bUtilsListaSeleccionarTodos");


            
            #line 1342 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                    // Ticks every unticked row checkbox by clicking it, so the
                                    // checkbox's own click handling runs just as for a user. While
                                    // a search is applied, only rows whose ID is in
                                    // WebUtilsListaIdsEncontrados are clicked. The ID is the third
                                    // underscore-separated part of the checkbox id, which assumes
                                    // Model.ID contains no underscore.
                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n        var Checks = document.querySelectorAll(\'[id^=WebUtilsListaChec" +
"kBox_");


            
            #line 1344 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("_]\');\r\n\r\n        for (var i = 0; i < Checks.length; i++) {\r\n\r\n            if (" +
"Checks[i].className == \'far fa-square\') {\r\n                if (WebUtilsListaB" +
"usquedaAplicada");


            
            #line 1347 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral(" == true) {\r\n                    for (var j = 0; j < WebUtilsListaIdsEncontrados_");


            
            #line 1348 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; j++) {\r\n                        var idCheck = Checks[i].id.split(\'_\')[2]" +
";\r\n                        if (idCheck == WebUtilsListaIdsEncontrados_");


            
            #line 1350 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral("[j]) {\r\n                            Checks[i].click();\r\n                    " +
"    }\r\n                    }\r\n                } else {\r\n                   " +
" Checks[i].click();\r\n                }\r\n\r\n            }\r\n        }\r\n\r\n\r\n    }\r\n\r\n    " +
"function WebUtilsListaDeseleccionarTodos");


            
            #line 1361 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                           // Unticks rendered checked rows by clicking them. For
                                           // linked lists, selections can belong to rows on other
                                           // pages that have no checkbox on screen, so the
                                           // selection array is also cleared directly and the
                                           // counter hidden. The try covers a missing counter
                                           // element.
                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n        var Checks = document.querySelectorAll(\'[id^=WebUtilsListaChec" +
"kBox_");


            
            #line 1362 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("_]\');\r\n\r\n        for (var i = 0; i < Checks.length; i++) {\r\n            if (" +
"Checks[i].className == \'fas fa-check-square\') {\r\n                Checks[i].cl" +
"ick();\r\n\r\n            }\r\n        }\r\n\r\n");


            
            #line 1369 "..\..\Views\Shared\_Lista_Scripts.cshtml"
             if (Model.Enlace != null)
            {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    WebUtilsListaElementosSeleccionados_");


            
            #line 1371 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = [];\r\n                    try {\r\n                        divWebUtilsElemen" +
"tosSeleccionados");


            
            #line 1373 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral(".style.visibility = \'hidden\';\r\n                    } catch (e) {\r\n\r\n    " +
"                }\r\n                ");
WriteLiteral("\r\n");


            
            #line 1376 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n    }\r\n\r\n\r\n\r\n    function WebUtilsListaAgregarObjeto");


            
            #line 1380 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   // Adds the object to the client array at once, then posts it as
                                   // a JSON string nested inside the JSON body. The returned HTML
                                   // replaces the rows. The loading overlay is closed only in the
                                   // success callback.
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Objeto) {\r\n\r\n        WebUtilsMostrarMensajeCargandoDiv(\'Cargando\', divWebUtilsLi" +
"sta");


            
            #line 1382 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(");\r\n\r\n        WebUtilsListaObjetos");


            
            #line 1384 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(".push(Objeto);\r\n\r\n        var Parametros = {};\r\n\r\n        Parametros.ID = \'");


            
            #line 1387 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                       Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"';
        Parametros.Objeto = JSON.stringify(Objeto);

        NavegarAjax('/WebUtilsLista/AgregarObjeto', JSON.stringify(Parametros), function (Filas) {


            tbodyWebUtilsListaFilas");


            
            #line 1391 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(".innerHTML = \'\';\r\n            $(\'#tbodyWebUtilsListaFilas");


            
            #line 1392 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("\').html(Filas);\r\n\r\n            WebUtilsCerrarMensajeCargandoDiv(divWebUtilsLi" +
"sta");


            
            #line 1394 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(@");

        }, 'application/json; charset=utf-8', null, 'html', 'POST');

    }

    function WebUtilsListaEliminarObjetos");


            
            #line 1398 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                            // Removes from the client array every object whose
                                            // identifier loosely equals one of ListaIDs. The
                                            // remainder is sent through
                                            // WebUtilsListaActualizacionObjetos without that
                                            // function's overlay. This function's own overlay
                                            // closes as soon as that call returns, before the
                                            // server answers. Example: objects 1, 2, 3 with
                                            // ListaIDs ['2'] leave 1 and 3.
                                            Write(Model.ID);

#line default
#line hidden
WriteLiteral("(ListaIDs) {\r\n\r\n        WebUtilsMostrarMensajeCargandoDiv(\'Cargando\', divWebUtilsLi" +
"sta");


            
            #line 1400 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(");\r\n\r\n        var Definitivos = [];\r\n\r\n        for (var h = 0; h < WebUtilsListaO" +
"bjetos");


            
            #line 1403 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; h++) {\r\n            var Encontrado = false\r\n            for (var i = 0; i " +
"< ListaIDs.length; i++) {\r\n                if (WebUtilsListaObjetos");


            
            #line 1405 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral("[h].");


            
            #line 1405 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                  Write(NombreIdentificador);

#line default
#line hidden
WriteLiteral(" == ListaIDs[i]) {\r\n                    Encontrado = true;\r\n                }" +
"\r\n            }\r\n            if (!Encontrado) {\r\n                Definitivos" +
".push(WebUtilsListaObjetos");


            
            #line 1410 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral("[h]);\r\n            }\r\n\r\n        }\r\n\r\n        WebUtilsListaObjetos");


            
            #line 1414 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = Definitivos;\r\n\r\n        WebUtilsListaActualizacionObjetos");


            
            #line 1416 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("(WebUtilsListaObjetos");


            
            #line 1416 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral(",false);\r\n\r\n        WebUtilsCerrarMensajeCargandoDiv(divWebUtilsLista");


            
            #line 1418 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(");\r\n    }\r\n\r\n    function WebUtilsListaModificarObjetos");


            
            #line 1420 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Objetos, MostrarCargando) {\r\n\r\n        WebUtilsListaModificacionObjetos");


            
            #line 1422 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Objetos, MostrarCargando);\r\n\r\n    }\r\n\r\n    function WebUtilsListaModificarObj" +
"eto");


            
            #line 1426 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                         // Single-object form of WebUtilsListaModificarObjetos; it
                                         // wraps the object in an array and shares the same path.
                                         Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Objeto, MostrarCargando) {\r\n\r\n        var Objetos = [];\r\n\r\n        Objetos.p" +
"ush(Objeto);\r\n\r\n        WebUtilsListaModificacionObjetos");


            
            #line 1431 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Objetos, MostrarCargando);\r\n\r\n    }\r\n\r\n    function WebUtilsListaModificacion" +
"Objetos");


            
            #line 1435 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                    // Replaces each client object whose identifier equals that of
                                    // an incoming object; an incoming object with no match is not
                                    // added. The changed objects are posted, the returned rows
                                    // replace the table, the search is reapplied and selected rows
                                    // are re-checked. MostrarCargando null or true shows the
                                    // overlay; false leaves it to the caller. The try covers only
                                    // errors raised before the request is sent.
                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Objetos, MostrarCargando) {\r\n\r\n        try {\r\n            if (Mostrar" +
"Cargando == null || MostrarCargando == true) {\r\n                WebUtilsMos" +
"trarMensajeCargandoDiv(\'Cargando\', divWebUtilsLista");


            
            #line 1438 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(");\r\n            }\r\n\r\n            for (var h = 0; h < Objetos.length; h++" +
") {\r\n                /*var Encontrado = false;*/\r\n                for (var " +
"i = 0; i < WebUtilsListaObjetos");


            
            #line 1441 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; i++) {\r\n                    if (WebUtilsListaObjetos");


            
            #line 1442 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                         Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].");


            
            #line 1442 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                      Write(NombreIdentificador);

#line default
#line hidden
WriteLiteral(" == Objetos[h].");


            
            #line 1442 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                Write(NombreIdentificador);

#line default
#line hidden
WriteLiteral(") {\r\n                        WebUtilsListaObjetos");


            
            #line 1443 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                         Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i] = Objetos[h];\r\n                        /*Encontrado = true;*/\r\n           " +
"         }\r\n                }\r\n                ");
WriteLiteral("\r\n            }\r\n\r\n\r\n            var Parametros = {};\r\n\r\n            Parametr" +
"os.ID = \'");


            
            #line 1450 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"';

            Parametros.Objetos = [];

            for (var j = 0; j < Objetos.length; j++) {
                Parametros.Objetos.push(JSON.stringify(Objetos[j]));
            }


            NavegarAjax('/WebUtilsLista/ModificarObjeto', JSON.stringify(Parametros), function (Filas) {


                tbodyWebUtilsListaFilas");


            
            #line 1459 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral(".innerHTML = \'\';\r\n                $(\'#tbodyWebUtilsListaFilas");


            
            #line 1460 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("\').html(Filas);\r\n\r\n\r\n                WebUtilsListaBusqueda");


            
            #line 1462 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"();


                for (var i = 0; i < WebUtilsListaElementosSeleccionados_");


            
            #line 1465 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; i++) {\r\n\r\n                    var CheckBoxID = \'WebUtilsListaCheckBox_");


            
            #line 1467 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("_\' + WebUtilsListaElementosSeleccionados_");


            
            #line 1467 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                            Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].ID;\r\n\r\n                    document.getElementById(CheckBoxID).className = " +
"\'fas fa-check-square\';\r\n                    document.getElementById(CheckBox" +
"ID).style.color = \'#349beb\';\r\n\r\n\r\n                    //if (document.getElem" +
"entById(CheckBoxID).className == \'far fa-square\') {\r\n                    //" +
"    document.getElementById(CheckBoxID).click();\r\n                    //}\r\n" +
"\r\n                }\r\n                ;\r\n                if (MostrarCargando =" +
"= null || MostrarCargando == true) {\r\n                    WebUtilsCerrarMensaje" +
"CargandoDiv(divWebUtilsLista");


            
            #line 1480 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(@");
                }


            }, 'application/json; charset=utf-8', null, 'html', 'POST');
        } catch (e) {

        }

    }

    function WebUtilsListaActualizacionObjetos");


            
            #line 1490 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                               // Replaces the whole client array with the given
                                               // objects and sends them all for the server to
                                               // render. After the rows arrive, the highlighted row
                                               // is restored. When any objects remain, the search
                                               // is reapplied and the selected checkboxes are
                                               // marked again.
                                               Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Objetos, MostrarCargando) {\r\n\r\n        if (MostrarCargando == null || Mostra" +
"rCargando == true) {\r\n            WebUtilsMostrarMensajeCargandoDiv(\'Cargando" +
"\', divWebUtilsLista");


            
            #line 1492 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral(");\r\n        }\r\n\r\n        WebUtilsListaObjetos");


            
            #line 1494 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = [];\r\n\r\n        for (var h = 0; h < Objetos.length; h++) {\r\n\r\n            Web" +
"UtilsListaObjetos");


            
            #line 1497 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral(".push(Objetos[h]);\r\n        }\r\n\r\n\r\n        var Parametros = {};\r\n\r\n        P" +
"arametros.ID = \'");


            
            #line 1501 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                       Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"';

        Parametros.Objetos = [];

        for (var j = 0; j < Objetos.length; j++) {
            Parametros.Objetos.push(JSON.stringify(Objetos[j]));
        }


        NavegarAjax('/WebUtilsLista/ActualizacionObjetos', JSON.stringify(Parametros), function (Filas) {


            try {
                tbodyWebUtilsListaFilas");


            
            #line 1510 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral(".innerHTML = \'\';\r\n                $(\'#tbodyWebUtilsListaFilas");


            
            #line 1511 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(@"').html(Filas);
            } catch (e) {

            }

            WebUtilsListaSeleccionar");


            
            #line 1515 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral("(WebUtilsListaObjetosSeleccionadoID");


            
            #line 1515 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                            Write(Model.ID);

#line default
#line hidden
WriteLiteral(");\r\n\r\n            if (Objetos.length > 0) {\r\n\r\n                try {\r\n       " +
"             WebUtilsListaBusqueda");


            
            #line 1520 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n                } catch (e) {\r\n\r\n                }\r\n\r\n\r\n              " +
"  for (var i = 0; i < WebUtilsListaElementosSeleccionados_");


            
            #line 1525 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; i++) {\r\n\r\n                    var CheckBoxID = \'WebUtilsListaCheckBox_");


            
            #line 1527 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("_\' + WebUtilsListaElementosSeleccionados_");


            
            #line 1527 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                            Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].ID;\r\n\r\n                    try {\r\n                        document.getEleme" +
"ntById(CheckBoxID).className = \'fas fa-check-square\';\r\n                   " +
"     document.getElementById(CheckBoxID).style.color = \'#349beb\';\r\n           " +
"         } catch (e) {\r\n\r\n                    }\r\n\r\n\r\n                    //if" +
" (document.getElementById(CheckBoxID).className == \'far fa-square\') {\r\n       " +
"             //    document.getElementById(CheckBoxID).click();\r\n              " +
"      //}\r\n\r\n                }\r\n            }\r\n\r\n\r\n\r\n            if (MostrarCa" +
"rgando == null || MostrarCargando == true) {\r\n                WebUtilsCerrarMe" +
"nsajeCargandoDiv(divWebUtilsLista");


            
            #line 1548 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(");\r\n            }\r\n\r\n\r\n        }, \'application/json; charset=utf-8\', nul" +
"l, \'html\', \'POST\');\r\n\r\n    }\r\n\r\n    function WebUtilsListaObtenerObjetos");


            
            #line 1553 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        // Returns the live array, not a copy, so changes the
                                        // caller makes show up in later lookups.
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n        return WebUtilsListaObjetos");


            
            #line 1555 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(";\r\n\r\n\r\n    }\r\n\r\n    function WebUtilsListaObtenerObjeto");


            
            #line 1558 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     // Linear search that returns the first object whose
                                     // identifier loosely equals ID, or null when none does.
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("(ID){\r\n\r\n        var Objetos = WebUtilsListaObtenerObjetos");


            
            #line 1560 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n\r\n        for (var i = 0; i < Objetos.length; i++) {\r\n\r\n            if (Ob" +
"jetos[i].");


            
            #line 1563 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   Write(NombreIdentificador);

#line default
#line hidden
WriteLiteral(" == ID) {\r\n                return Objetos[i];\r\n            }\r\n        }\r\n\r\n    " +
"    return null;\r\n    }\r\n\r\n    function WebUtilsListaObtenerTodosID");


            
            #line 1569 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     // Returns the identifiers of Model.Objetos as they were at
                                     // render time, unaffected by later client additions or
                                     // removals. The values are written without quotes, so they
                                     // must print as JavaScript literals such as numbers.
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n        var TodosIDs = [];\r\n\r\n");


            
            #line 1572 "..\..\Views\Shared\_Lista_Scripts.cshtml"
              
                foreach (var item in Model.Objetos)
                {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    TodosIDs.push(");


            
            #line 1574 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                             Write(GarneRen.General.ObjetoUtils.ObtenerValorPropiedad(NombreIdentificador, item));

#line default
#line hidden
WriteLiteral(");\r\n                ");
WriteLiteral("\r\n");


            
            #line 1575 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }

#line default
#line hidden
WriteLiteral("\r\n\r\n        return TodosIDs;\r\n    }\r\n\r\n    function WebUtilsListaDescargarExcel");


            
            #line 1579 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                      // Spreadsheet export built in the browser from the rendered
                                      // rows. The file is named after the plural name when one is
                                      // set, otherwise Tabla.xlsx. It has one sheet whose columns
                                      // are the shown properties. Every row with the list's row
                                      // class is read, including rows hidden by paging or
                                      // filtering.
                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral("(DescargarSeleccionados) {\r\n\r\n");


            
            #line 1581 "..\..\Views\Shared\_Lista_Scripts.cshtml"
          
            if (Model.IdVentana != null)
            {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    WebUtilsCerrarVentana();\r\n                ");
WriteLiteral("\r\n");


            
            #line 1585 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n        var ParametrosExcel = {};\r\n\r\n        ParametrosExcel.NombreArchivo" +
" = \'Tabla.xlsx\';\r\n        ParametrosExcel.Hojas = [];\r\n\r\n\r\n");


            
            #line 1592 "..\..\Views\Shared\_Lista_Scripts.cshtml"
             if (Model.NombreIdentificadorPlural != null && Model.NombreIdentificadorPlural.Trim()!="")
            {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    ParametrosExcel.NombreArchivo = \'");


            
            #line 1594 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                               Write(Model.NombreIdentificadorPlural);

#line default
#line hidden
WriteLiteral(".xlsx\';\r\n                ");
WriteLiteral("\r\n");


            
            #line 1595 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n        var Hoja = {};\r\n        Hoja.Nombre = \'Hoja\';\r\n        Hoja.Tabl" +
"a = {};\r\n\r\n        Hoja.Tabla.Columnas = [];\r\n        Hoja.Tabla.Filas = [];\r\n" +
"\r\n");


            
            #line 1610 "..\..\Views\Shared\_Lista_Scripts.cshtml"
              
                foreach (GarneRen.WebUtils.Models.InformacionPropiedad_WebUtilsListaAtributo Propiedad in WebUtilsListaAtributos.Where(P => P.ListaAtributo.MostrarEnLista))
                { 
#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    var Columna = {};\r\n\r\n                    Columna.Nombre = \'");


            
            #line 1613 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Propiedad.ObtenerNombreColumnaExcel());

#line default
#line hidden
WriteLiteral("\';\r\n                    Hoja.Tabla.Columnas.push(Columna);\r\n                ");
WriteLiteral("\r\n");


            
            #line 1615 "..\..\Views\Shared\_Lista_Scripts.cshtml"

                }

#line default
#line hidden
// Each row's ID is the second underscore-separated part of its id; it is used only to test whether
// the row is selected.
WriteLiteral("\r\n\r\n        var Filas = document.getElementsByClassName(\'WebUtilsListaFila");


            
            #line 1618 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral("\');\r\n\r\n        for (var i = 0; i < Filas.length; i++) {\r\n\r\n            var FilaEx" +
"cel = {};\r\n            FilaExcel.Celdas = [];\r\n            var ID = Filas[i]" +
".id.split(\'_\')[1];\r\n\r\n            var Celdas = Filas[i].cells;\r\n            fo" +
"r (var j = 0; j < Celdas.length; j++) {\r\n");


            
            #line 1625 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                  
                    // For every cell, the server has unrolled one block per shown column. Each
                    // block looks up elements named from the cell id plus that column's property,
                    // so a cell yields a value only for columns whose elements it contains. A
                    // list-of-strings column joins its elements' trimmed text with ', ', as in 'a,
                    // b'; other columns copy the element's innerHTML unchanged.
                    foreach (GarneRen.WebUtils.Models.InformacionPropiedad_WebUtilsListaAtributo Propiedad in WebUtilsListaAtributos.Where(P => P.ListaAtributo.MostrarEnLista))
                    {
                        if (Propiedad.InformacionPropiedad.Tipo == typeof(System.Collections.Generic.List<string>))
                        {


#line default
#line hidden
WriteLiteral("                            ");
WriteLiteral("\r\n\r\n                                var CeldaExcel = {};\r\n\r\n                  " +
"              var Valores = document.getElementsByClassName(Celdas[j].id + \'Fi" +
"ltrable _");


            
            #line 1632 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                                                                                Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral("_\');\r\n                                if (Valores.length > 0) {\r\n                " +
"                    console.log(\'lista\');\r\n                                }" +
"\r\n\r\n\r\n                                for (x = 0; x < Valores.length; x++) {\r\n  " +
"                                  if (x > 0) {\r\n                              " +
"          CeldaExcel.Valor += \', \';\r\n                                    } else " +
"{\r\n                                        CeldaExcel.Valor = \'\';\r\n           " +
"                         }\r\n                                    CeldaExcel.Valo" +
"r += Valores[x].innerHTML.trim();\r\n                                    console" +
".log(\'Parcial:\' + CeldaExcel.Valor);\r\n                                }\r\n         " +
"                       if (Valores.length > 0) {\r\n                             " +
"       console.log(CeldaExcel.Valor);\r\n                                    Fil" +
"aExcel.Celdas.push(CeldaExcel);\r\n                                }\r\n\r\n          " +
"                  ");
WriteLiteral("\r\n");


            
            #line 1654 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                        }
                        else
                        {

#line default
#line hidden
WriteLiteral("                            ");
WriteLiteral("\r\n\r\n                                var Celda = document.getElementById(Cel" +
"das[j].id + \'Filtrable _");


            
            #line 1660 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                                                                   Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral("_\');\r\n                                if (Celda != null) {\r\n                     " +
"               console.log(\'no lista\');\r\n                                    v" +
"ar CeldaExcel = {};\r\n                                    CeldaExcel.Valor = Cel" +
"da.innerHTML;\r\n                                    console.log(CeldaExcel.Valo" +
"r);\r\n                                    FilaExcel.Celdas.push(CeldaExcel);\r\n  " +
"                              }\r\n                            ");
WriteLiteral("\r\n");


            
            #line 1673 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                        }
                    }

#line default
#line hidden
// Without DescargarSeleccionados every row goes into the sheet; with it, only rows whose ID
// appears in the selection.
WriteLiteral("\r\n\r\n            }\r\n\r\n            if (DescargarSeleccionados == null || Desc" +
"argarSeleccionados == false) {\r\n                Hoja.Tabla.Filas.push(FilaExc" +
"el);\r\n            } else {\r\n\r\n                var Seleccionado = false;\r\n\r\n   " +
"             var ListaSeleccionados = WebUtilsListaElementosSeleccionados_");


            
            #line 1683 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                               Write(Model.ID);

#line default
#line hidden
WriteLiteral(";\r\n\r\n                for (var z = 0; z < ListaSeleccionados.length; z++) {\r\n      " +
"              if (ListaSeleccionados[z].ID == ID) {\r\n                        S" +
"eleccionado = true;\r\n                    }\r\n                }\r\n\r\n                " +
"if (Seleccionado) {\r\n                    Hoja.Tabla.Filas.push(FilaExcel);\r\n  " +
"              }\r\n\r\n            }\r\n\r\n        }\r\n\r\n\r\n        ");
WriteLiteral("\r\n\r\n        ParametrosExcel.Hojas.push(Hoja);\r\n\r\n        var EsVentanaHija = fal" +
"se;\r\n\r\n");


            
            #line 1702 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            if (Model.IdVentana != null && Model.IdVentana.Trim()!="")
            {

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    EsVentanaHija = true;\r\n                ");
WriteLiteral("\r\n");


            
            #line 1705 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n        DescargarArchivoPersonalizadobtnListaDescargarExcel");


            
            #line 1707 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral("(\'/WebUtilsExcel/DescargarExcel\', ParametrosExcel, true,EsVentanaHija);\r\n\r\n    }" +
"\r\n\r\n    function WebUtilsListaEsconderPaginas");


            
            #line 1710 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                    // Hides every row of every page and resets the ten page
                                    // buttons to grey and unselected. The page loop runs on the
                                    // server and emits one block per page, so with CantidadPaginas
                                    // 3 the script contains three hiding blocks. Without a page
                                    // size, the function body is empty.
                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n");


            
            #line 1712 "..\..\Views\Shared\_Lista_Scripts.cshtml"
          
            if (Model.CantidadResultadosPorPagina != null)
            {
                for (int i = 1; i <= CantidadPaginas; i++)
                {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n                        var Elementos = document.getElementsByClassName(\"Web" +
"UtilsListaPagina");


            
            #line 1716 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                  Write(i);

#line default
#line hidden
WriteLiteral("");


            
            #line 1716 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral("\");\r\n                        for (var i = 0; i < Elementos.length; i++) {\r\n    " +
"                        //Elementos[i].style.visibility = \'collapse\';\r\n     " +
"                   //$(Elementos[i]).hide();\r\n                            Ele" +
"mentos[i].style.display = \'none\';\r\n                        }\r\n\r\n                  " +
"      ");
WriteLiteral("\r\n\r\n\r\n                    ");
WriteLiteral("\r\n");


            
            #line 1725 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }
                

#line default
#line hidden
WriteLiteral("                ");
// The button colour is reset both through the circle's own function and directly on the element,
// and buttons missing from the DOM are skipped.
WriteLiteral("\r\n\r\n                    for (var j = 0; j < 10; j++) {\r\n                        var" +
" CirculoPagina = document.getElementById(\'WebUtilsListaBotonPagina_\' + j + \'_" +
"");


            
            #line 1728 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("\');\r\n                        if (CirculoPagina != null) {\r\n            " +
"                window[\'WebUtilsCirculoCambiarColorFondo_WebUtilsListaBotonPa" +
"gina_\' + j + \'_");


            
            #line 1730 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral("\'](\'#adadad\');\r\n                            window[\'WebUtilsCirculoDesmarcarSelecc" +
"ionado_WebUtilsListaBotonPagina_\' + j + \'_");


            
            #line 1731 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral("\']();\r\n                            ");
WriteLiteral("\r\n                            CirculoPagina.style.backgroundColor = \'#adadad" +
"\';\r\n                        }\r\n                    }\r\n                ");
WriteLiteral("\r\n");


            
            #line 1736 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n    }\r\n\r\n    function WebUtilsListaDescargarObjeto");


            
            #line 1739 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     // Downloads one object through the download function
                                     // registered for that row's button, whose name combines
                                     // Model.ID and the ID. It posts {IDs: [ID]} to
                                     // ControladorAccionDescargar.
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("(ID) {\r\n\r\n        var Parametros = {};\r\n        Parametros.IDs = [];\r\n    " +
"    Parametros.IDs.push(ID);\r\n\r\n\r\n        window[\'DescargarArchivoPersonaliz" +
"ado\' + \'BotonDescargarObjetoLista_");


            
            #line 1744 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("_\' + ID](\'");


            
            #line 1744 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                             Write(Model.ControladorAccionDescargar);

#line default
#line hidden
WriteLiteral("\', Parametros,true,false);\r\n\r\n\r\n    }\r\n\r\n    function WebUtilsListaDescarg" +
"arObjetos");


            
            #line 1747 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                      // Same path for a selection: the ID of every entry is
                                      // collected, and the download goes through the
                                      // selected-objects button's function.
                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral("(IDs) {\r\n\r\n        var Parametros = {};\r\n        Parametros.IDs = [];\r\n\r\n    " +
"    for (var i = 0; i < IDs.length; i++) {\r\n            Parametros.IDs.push(" +
"IDs[i].ID);\r\n        }\r\n\r\n\r\n\r\n\r\n        window[\'DescargarArchivoPersonalizado\' +" +
" \'BotonDescargarSeleccionadosObjetoLista_");


            
            #line 1758 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("\'](\'");


            
            #line 1758 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                              Write(Model.ControladorAccionDescargar);

#line default
#line hidden
WriteLiteral("\', Parametros,true,false);\r\n\r\n\r\n    }\r\n\r\n    function WebUtilsListaNavegar");


            
            #line 1761 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   // Opens a folder. It resets to page 1, clears the search boxes,
                                   // updates the trail, makes ID the current folder, shows page
                                   // group 1 and searches again.
                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral("(ID, Nombre, RutaNavegacion, RutaNavegacionID) {\r\n\r\n        WebUtilsListaPagi" +
"naActual");


            
            #line 1763 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                           Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = 1;\r\n\r\n        ");
WriteLiteral("\r\n        WebUtilsListaLimpiarBusqueda");


            
            #line 1765 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n\r\n        if (WebUtilsListaBusquedaAplicada");


            
            #line 1767 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(" == true) {\r\n\r\n            if (WebUtilsListaTipoBusquedaCarpeta");


            
            #line 1769 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                   Write(Model.ID);

#line default
#line hidden
// During an all-folders search, the target is reached through its route. Both strings are split on
// '/////', and every element from index 1 on is appended, so the first is skipped. Example:
// '3/////8/////12' with names 'A/////B/////C' appends 8 'B' and 12 'C'. During a current-folder
// search, only the target itself is appended here.
WriteLiteral(" == 1) {\r\n                var Rutas = RutaNavegacion.split(\'/////\');\r\n              " +
"  var RutasID = RutaNavegacionID.split(\'/////\');\r\n\r\n                for (var " +
"i = 1; i < Rutas.length; i++) {\r\n                    WebUtilsListaAgregarNav" +
"egacion");


            
            #line 1773 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral("(RutasID[i], Rutas[i], true);\r\n                }\r\n            } else if (We" +
"bUtilsListaTipoBusquedaCarpeta");


            
            #line 1775 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                         Write(Model.ID);

#line default
#line hidden
WriteLiteral(" == 2) {\r\n                WebUtilsListaAgregarNavegacion");


            
            #line 1776 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral("(ID, Nombre, true);\r\n            }\r\n\r\n\r\n        }\r\n\r\n        WebUtilsListaNavega" +
"cionActualID");


            
            #line 1780 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                            Write(Model.ID);

#line default
#line hidden
// Outside a current-folder search, the target is appended as a clickable entry. Inside one it was
// already appended above, so it is not added a second time.
WriteLiteral(" = ID;\r\n\r\n        if (!(WebUtilsListaBusquedaAplicada");


            
            #line 1782 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral(" == true && WebUtilsListaTipoBusquedaCarpeta");


            
            #line 1782 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(" == 2)) {\r\n            WebUtilsListaAgregarNavegacion");


            
            #line 1783 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral("(ID, Nombre, true);\r\n        }\r\n\r\n\r\n\r\n        WebUtilsListaCambiarGrupoPagin" +
"as");


            
            #line 1787 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral("(1);\r\n\r\n        WebUtilsListaBusqueda");


            
            #line 1789 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                             Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n    }\r\n\r\n    function WebUtilsListaNavegarInicio");


            
            #line 1791 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  // Returns to the root: folder 0, page 1, cleared boxes, and an
                                  // empty trail with the start button selected. Page group 1 is
                                  // shown and a fresh search runs.
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n        WebUtilsListaNavegacionActualID");


            
            #line 1793 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = 0;\r\n\r\n        WebUtilsListaPaginaActual");


            
            #line 1795 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                            Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = 1;\r\n\r\n        WebUtilsListaLimpiarBusqueda");


            
            #line 1797 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n\r\n        divListaNavegacion_Inicio");


            
            #line 1799 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                            Write(Model.ID);

#line default
#line hidden
WriteLiteral(".className = \'WebUtilsListaBotonNavegacionSeleccionado");


            
            #line 1799 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("\';\r\n\r\n        WebUtilsListaNavegacionLimpiar");


            
            #line 1801 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral("()\r\n\r\n\r\n        WebUtilsListaCambiarGrupoPaginas");


            
            #line 1804 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                               Write(Model.ID);

#line default
#line hidden
WriteLiteral("(1);\r\n        ");
WriteLiteral("\r\n\r\n        WebUtilsListaBusqueda");


            
            #line 1806 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                             Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n\r\n    }\r\n\r\n    function WebUtilsListaNavegacionLimpiar");


            
            #line 1809 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                       // Empties the trail array and its container and resets the
                                       // folder to 0. It does not change the start button's class.
                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n        WebUtilsListaNavegacionActualID");


            
            #line 1811 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = 0;\r\n        divListaNavegacion");


            
            #line 1812 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(".innerHTML = \'\';\r\n        WebUtilsListaNavegacion");


            
            #line 1813 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = [];\r\n\r\n    }\r\n\r\n    function WebUtilsListaMarcarNavegacionBusquedaTodasCar" +
"petas");


            
            #line 1816 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                 // Sets the current folder to null, which stops
                                                 // WebUtilsListaObtenerParametrosBusqueda from
                                                 // sending any folder. The trail is then replaced
                                                 // with a single non-clickable marker whose ID is
                                                 // 'Busqueda'.
                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n        WebUtilsListaNavegacionActualID");


            
            #line 1818 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                        Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = null;\r\n\r\n        WebUtilsListaNavegacionLimpiar");


            
            #line 1820 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                  Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n\r\n        WebUtilsListaAgregarNavegacion");


            
            #line 1822 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral("(\'Busqueda\', \'Busqueda aplicada en todas las carpetas\', false);\r\n\r\n\r\n    }\r\n\r\n" +
"    function WebUtilsListaMarcarNavegacionBusquedaCarpetaActual");


            
            #line 1826 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                         // Replaces any old marker with one naming the last
                                                         // folder in the trail. With an empty trail, index -1
                                                         // gives undefined, which == null treats as missing,
                                                         // so the marker names the start instead.
                                                         Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n        WebUtilsListaDesmarcarNavegacionBusqueda");


            
            #line 1828 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n\r\n        var NavegacionActual = WebUtilsListaNavegacion");


            
            #line 1830 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("[WebUtilsListaNavegacion");


            
            #line 1830 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length - 1];\r\n\r\n        if (NavegacionActual != null) {\r\n            WebUt" +
"ilsListaAgregarNavegacion");


            
            #line 1832 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral("(\'Busqueda\', \'Busqueda aplicada en la carpeta: \' + NavegacionActual.Nombre," +
" false);\r\n        } else {\r\n            WebUtilsListaAgregarNavegacion");


            
            #line 1834 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral("(\'Busqueda\', \'Busqueda aplicada en Inicio\', false);\r\n        }\r\n\r\n\r\n    }\r\n\r\n  " +
"  function WebUtilsListaDesmarcarNavegacionBusqueda");


            
            #line 1838 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                            // Drops every entry whose ID is 'Busqueda' from the
                                            // array, and its div from the container. It then marks
                                            // the last remaining entry as selected, or the start
                                            // button when none remains. The last entry's div must
                                            // exist, since a null from getElementById would make
                                            // the class assignment throw.
                                            Write(Model.ID);

#line default
#line hidden
WriteLiteral("() {\r\n\r\n        var Navegaciones = [];\r\n\r\n        for (var i = 0; i < WebUtilsL" +
"istaNavegacion");


            
            #line 1841 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; i++) {\r\n\r\n            var Navegacion = WebUtilsListaNavegacion");


            
            #line 1843 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i];\r\n\r\n            if (Navegacion.ID != \'Busqueda\') {\r\n                Naveg" +
"aciones.push(Navegacion);\r\n            }\r\n        }\r\n\r\n        WebUtilsListaNav" +
"egacion");


            
            #line 1849 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = Navegaciones;\r\n\r\n        var divBusqueda = document.getElementById(\'" +
"divNavegacionLista_Busqueda_");


            
            #line 1851 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                            Write(Model.ID);

#line default
#line hidden
WriteLiteral("\');\r\n\r\n        if (divBusqueda != null) {\r\n            divListaNavegacion");


            
            #line 1853 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(".removeChild(divBusqueda);\r\n        }\r\n\r\n        if (WebUtilsListaNavegac" +
"ion");


            
            #line 1856 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length > 0) {\r\n            var UltimaNavegacion = WebUtilsListaNavegacion");


            
            #line 1857 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("[WebUtilsListaNavegacion");


            
            #line 1857 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                             Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length - 1];\r\n            var div = document.getElementById(UltimaNavegacion" +
".DivID);\r\n            div.className = \'WebUtilsListaBotonNavegacionSeleccion" +
"ado");


            
            #line 1859 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral("\';\r\n        } else {\r\n            divListaNavegacion_Inicio");


            
            #line 1861 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                Write(Model.ID);

#line default
#line hidden
WriteLiteral(".className = \'WebUtilsListaBotonNavegacionSeleccionado");


            
            #line 1861 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                           Write(Model.ID);

#line default
#line hidden
WriteLiteral("\';\r\n        }\r\n\r\n\r\n    }\r\n\r\n    function WebUtilsListaAgregarNavegacion");


            
            #line 1865 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                       // Appends a trail entry and its button. All existing
                                       // buttons and the start button lose the selected class, and
                                       // the new button gets it. Its element id is
                                       // divNavegacionLista_<ID>_<Model.ID>, so adding the same ID
                                       // twice produces two elements with the same id. With Click
                                       // true, clicking the button returns to this folder.
                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("(ID,Nombre,Click) {\r\n\r\n        var Navegacion = {};\r\n        Navegacion.ID" +
" = ID;\r\n        Navegacion.Nombre = Nombre;\r\n        Navegacion.DivID = \'divNav" +
"egacionLista_\' + ID + \'_");


            
            #line 1868 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("\';\r\n        WebUtilsListaNavegacion");


            
            #line 1869 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                          Write(Model.ID);

#line default
#line hidden
WriteLiteral(".push(Navegacion);\r\n\r\n        var divsNavegacion = divListaNavegacion");


            
            #line 1871 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                         Write(Model.ID);

#line default
#line hidden
WriteLiteral(".childNodes;\r\n\r\n        for (var i = 0; i < divsNavegacion.length; i++) {\r\n       " +
"     divsNavegacion[i].className = \'WebUtilsListaBotonNavegacion");


            
            #line 1873 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("\';\r\n        }\r\n\r\n        divListaNavegacion_Inicio");


            
            #line 1875 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                            Write(Model.ID);

#line default
#line hidden
WriteLiteral(".className = \'WebUtilsListaBotonNavegacion");


            
            #line 1875 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                                   Write(Model.ID);

#line default
#line hidden
WriteLiteral("\';\r\n\r\n        var divNavegacion = document.createElement(\'div\');\r\n        divNa" +
"vegacion.id = Navegacion.DivID;\r\n        divNavegacion.innerHTML = Nombre;\r\n  " +
"      divNavegacion.className = \'WebUtilsListaBotonNavegacionSeleccionado");


            
            #line 1879 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("\';\r\n\r\n        if (Click == true) {\r\n\r\n            divNavegacion.onclick = funct" +
"ion () {\r\n\r\n                OnClickDivNavegacion");


            
            #line 1883 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                       Write(Model.ID);

#line default
#line hidden
WriteLiteral("(ID);\r\n\r\n                ");
WriteLiteral("\r\n            }\r\n\r\n\r\n        }\r\n\r\n\r\n\r\n        divListaNavegacion");


            
            #line 1890 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(".appendChild(divNavegacion);\r\n    }\r\n\r\n    function OnClickDivNavegacion");


            
            #line 1892 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     // Cuts the trail back to the clicked entry. Entries are kept
                                     // up to and including the first whose ID equals ID, and later
                                     // ones are dropped. Example: trail A, B, C and a click on B
                                     // leaves A, B, with B current. An ID not found in the trail
                                     // keeps every entry and leaves the current folder unchanged.
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("(ID) {\r\n\r\n        WebUtilsListaPaginaActual");


            
            #line 1894 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                            Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = 1;\r\n\r\n        WebUtilsListaLimpiarBusqueda");


            
            #line 1896 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n\r\n        var Encontrado = false;\r\n        var ListaNavegacion = [];\r\n " +
"       var divs = [];\r\n\r\n        for (var i = 0; i < WebUtilsListaNavegacio" +
"n");


            
            #line 1900 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(".length; i++) {\r\n\r\n            if (!Encontrado) {\r\n\r\n                ListaNa" +
"vegacion.push(WebUtilsListaNavegacion");


            
            #line 1903 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i]);\r\n                divs.push(document.getElementById(WebUtilsListaNave" +
"gacion");


            
            #line 1904 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].DivID));\r\n\r\n                if (WebUtilsListaNavegacion");


            
            #line 1906 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                      Write(Model.ID);

#line default
#line hidden
WriteLiteral("[i].ID == ID) {\r\n                    Encontrado = true;\r\n                    We" +
"bUtilsListaNavegacionActualID");


            
            #line 1908 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                    Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = ID;\r\n                }\r\n            }\r\n\r\n        }\r\n        WebUtilsListaNav" +
"egacion");


            
            #line 1912 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = ListaNavegacion;\r\n\r\n        divListaNavegacion");


            
            #line 1914 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
// Clearing the container detaches the kept buttons, which are then appended again in order; the
// last one is marked selected.
WriteLiteral(".innerHTML = \'\';\r\n\r\n        for (var i = 0; i < divs.length; i++) {\r\n          " +
"  if (i == divs.length - 1) {\r\n                divs[i].className = \'WebUtilsLi" +
"staBotonNavegacionSeleccionado");


            
            #line 1917 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                               Write(Model.ID);

#line default
#line hidden
WriteLiteral("\';\r\n            }\r\n            divListaNavegacion");


            
            #line 1919 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral(".appendChild(divs[i]);\r\n\r\n        }\r\n\r\n        WebUtilsListaCambiarGrupoPagin" +
"as");


            
            #line 1922 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                              Write(Model.ID);

#line default
#line hidden
WriteLiteral("(1);\r\n\r\n\r\n        WebUtilsListaBusqueda");


            
            #line 1924 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                             Write(Model.ID);

#line default
#line hidden
WriteLiteral("();\r\n\r\n    }\r\n\r\n");


            
            #line 1927 "..\..\Views\Shared\_Lista_Scripts.cshtml"
    
            // For each filterable property, the server emits a pair of wrappers named CargarFiltro
            // and LimpiarFiltro plus the property and Model.ID. They forward to the functions of
            // that property's search box, so a filter can be filled or cleared knowing only its
            // property name and the list ID.
            foreach (GarneRen.WebUtils.Models.InformacionPropiedad_WebUtilsListaAtributo Propiedad in WebUtilsListaAtributos.Where(P => P.ListaAtributo.Filtro))
            {
                GarneRen.WebUtils.Entidades.Lista.WebUtilsListaCampoBusqueda CampoBusqueda = null;
                CampoBusqueda = Model.CamposBusqueda.Where(C => C.NombrePropiedad == Propiedad.InformacionPropiedad.Nombre).FirstOrDefault();


#line default
#line hidden
WriteLiteral("            ");
WriteLiteral("\r\n                function WebUtilsLista_CargarFiltro_");


            
            #line 1930 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                  Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral("_");


            
            #line 1930 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Valor,Texto){\r\n                    CargarValortxtBusquedaLista");


            
            #line 1931 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                          Write(Model.ID);

#line default
#line hidden
WriteLiteral("_");


            
            #line 1931 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                 Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral("(Valor, Texto);\r\n                }\r\n\r\n                function WebUtilsList" +
"a_LimpiarFiltro_");


            
            #line 1934 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                 Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral("_");


            
            #line 1934 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                                                             Write(Model.ID);

#line default
#line hidden
WriteLiteral("(){\r\n                    LimpiarCampo");


            
            #line 1935 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                Write(Model.ID);

#line default
#line hidden
WriteLiteral("_");


            
            #line 1935 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                       Write(Html.Raw(Propiedad.InformacionPropiedad.Nombre));

#line default
#line hidden
WriteLiteral("();\r\n                }\r\n\r\n            ");
WriteLiteral("\r\n");


            
            #line 1938 "..\..\Views\Shared\_Lista_Scripts.cshtml"
        }

#line default
#line hidden
WriteLiteral("\r\n\r\n\r\n    function WebUtilsListaCambiarTipoBusquedaCarpeta_");


            
            #line 1941 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                                 // Sets the search scope to 1 or 2 and ticks the
                                                 // matching radio button; any other value changes
                                                 // nothing. No search is rerun, so the new scope
                                                 // takes effect on the next load.
                                                 Write(Model.ID);

#line default
#line hidden
WriteLiteral("(Tipo) {\r\n        if (Tipo == 1) {\r\n            WebUtilsListaTipoBusquedaCarpet" +
"a");


            
            #line 1943 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = 1;\r\n            rdioWebUtilsListaBuscarTodasCarpetas");


            
            #line 1944 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                               Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked = true\r\n        } else if (Tipo == 2) {\r\n            WebUtilsListaTipoB" +
"usquedaCarpeta");


            
            #line 1946 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                     Write(Model.ID);

#line default
#line hidden
WriteLiteral(" = 2;\r\n            rdioWebUtilsListaBuscarCarpetaActual");


            
            #line 1947 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                             Write(Model.ID);

#line default
#line hidden
WriteLiteral(".checked = true\r\n        }\r\n    }\r\n\r\n    function WebUtilsListaModificarPredeterm" +
"inado_");


            
            #line 1950 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                             // Opens the default edit window for one row. It
                                             // closes the list's own window when the list is
                                             // inside one, shows a loading window and posts the
                                             // row and list IDs to the edit-view endpoint. The
                                             // returned HTML goes into the list's edit container,
                                             // and a 400 by 500 window opens whose accept button
                                             // calls WebUtilsListaConfirmarModificar_ + ListaID. A
                                             // custom endpoint replaces the default one and also
                                             // receives ControladorAccionModificar.
                                             Write(Model.ID);

#line default
#line hidden
WriteLiteral("(ID, ListaID, ControladorAccionObtenerModificar, ControladorAccionModificar) " +
"{\r\n\r\n");


            
            #line 1952 "..\..\Views\Shared\_Lista_Scripts.cshtml"
          
            // Kept as a string because it is pasted into the script as the literal true or false.
            string EsVentanaHija = "false";

            if (Model.IdVentana != null && Model.IdVentana.Trim()!="")
            {

                EsVentanaHija = "true";

#line default
#line hidden
WriteLiteral("                ");
WriteLiteral("\r\n                    WebUtilsCerrarVentana();\r\n                ");
WriteLiteral("\r\n");


            
            #line 1959 "..\..\Views\Shared\_Lista_Scripts.cshtml"
            }

#line default
#line hidden
WriteLiteral("\r\n\r\n        WebUtilsMostrarVentanaCargando(null,");


            
            #line 1961 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                                 Write(EsVentanaHija);

#line default
#line hidden
WriteLiteral(");\r\n\r\n        var Parametros = {};\r\n        Parametros.ID = ID;\r\n        Para" +
"metros.ListaID = ListaID;\r\n        Parametros.IdVentana = \'");


            
            #line 1964 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                           Write(Model.IdVentana);

#line default
#line hidden
WriteLiteral(@"';

        var UrlObtener = '/WebUtilsLista/ObtenerVistaModificar';

        if (ControladorAccionObtenerModificar != null && ControladorAccionObtenerModificar.trim() != '') {
            UrlObtener = ControladorAccionObtenerModificar;
            Parametros.ControladorAccionModificar = ControladorAccionModificar;
        }


        NavegarAjax(UrlObtener, JSON.stringify(Parametros), function (VistaModificar) {

            document.getElementById('divWebUtilsListaPredeterminadaModificar_' + ListaID).innerHTML = '';
            $('#divWebUtilsListaPredeterminadaModificar_' + ListaID).html(VistaModificar);
");


            
            #line 1973 "..\..\Views\Shared\_Lista_Scripts.cshtml"
              
                // Child windows close the loading window with false as the second argument; other
                // lists use the plain call.
                if (Model.IdVentana != null && Model.IdVentana.Trim()!="")
                {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n                        WebUtilsCerrarVentana(null,false);\r\n                    " +
"");
WriteLiteral("\r\n");


            
            #line 1978 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }
                else
                {

#line default
#line hidden
WriteLiteral("                    ");
WriteLiteral("\r\n                        WebUtilsCerrarVentana();\r\n                    ");
WriteLiteral("\r\n");


            
            #line 1982 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                }

#line default
#line hidden
WriteLiteral("\r\n\r\n            WebUtilsMostrarVentanaGeneral(\r\n                {\r\n                " +
"    div: \'divVentanaWebUtilsModificarElemento_\' + ListaID,\r\n                " +
"    Ancho: 400,\r\n                    Alto: 500,\r\n                    EsVentana" +
"Hija:");


            
            #line 1989 "..\..\Views\Shared\_Lista_Scripts.cshtml"
                     Write(EsVentanaHija);

#line default
#line hidden
WriteLiteral(",\r\n                    FuncionAceptar: function () {\r\n                        " +
"window[\'WebUtilsListaConfirmarModificar_\' + ListaID]();\r\n                   " +
" }\r\n                }\r\n            );\r\n\r\n        }, \'application/json; charset" +
"=utf-8\', null, \'html\', \'POST\');\r\n    }\r\n\r\n</script>\r\n\r\n\r\n\r\n            \r\n       " +
" ");
        }
    }
}
