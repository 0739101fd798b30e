namespace ASP {
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc.Html;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/General/Soporte.cshtml")]
    public class _Views_General_Soporte_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.Vistas.General.ParametrosVistaSoporte>
    {
        public _Views_General_Soporte_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

  
    WriteLiteral(@"<style>

    body {
        background-color: #e1e1e1;
    }
</style>

<script>


    $(document).ready(function () {



    });


</script>


<div id=""divWebUtils_Soporte_Reportes"" style=""padding:20px;border-bottom-style:solid;border-bottom-width:thin;border-bottom-color:#808080"">
            
");

WriteLiteral("    ");

            
            #line 37 "..\..\_Views\General\Soporte.cshtml"
Write(Html.Partial("~/Views/General/_Reportes.cshtml", Model.ParametrosVistaParcialReportes));

            
            #line default
            #line hidden
WriteLiteral("    \r\n\r\n</div>\r\n\r\n\r\n");

            
            #line 47 "..\..\_Views\General\Soporte.cshtml"
  
    var _ParametrosVistaParcialWebUtilsTabsSoporte = new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialWebUtilsTabs();
    _ParametrosVistaParcialWebUtilsTabsSoporte.ID = "TabsWebUtilsSoporte";
    _ParametrosVistaParcialWebUtilsTabsSoporte.TipoDiseñoTabs = GarneRen.WebUtils.Entidades.Enums.TipoDiseñoTabEnum.Pestañas;




    var _TabListas = new GarneRen.WebUtils.Entidades.WebUtilsTab();
    _TabListas.ID = "tabWebUtilsListas";
    _TabListas.Nombre = "Listas";
    _TabListas.div = "divWebUtilsSoporte_Listas";
    _TabListas.Activo = true;

    _ParametrosVistaParcialWebUtilsTabsSoporte.Tabs.Add(_TabListas);





    var _TabNotificaciones = new GarneRen.WebUtils.Entidades.WebUtilsTab();
    _TabNotificaciones.ID = "tabWebUtilsNotificaciones";
    _TabNotificaciones.Nombre = "Notificaciones";
    _TabNotificaciones.div = "divWebUtilsSoporte_Notificaciones";
    _TabNotificaciones.OnPrimerClick = "WebUtilsListaBusquedaListaWebUtilsTiposNotificaciones();";

    _ParametrosVistaParcialWebUtilsTabsSoporte.Tabs.Add(_TabNotificaciones);






    var _TabReportes = new GarneRen.WebUtils.Entidades.WebUtilsTab();
    _TabReportes.ID = "tabWebUtilsReportes";
    _TabReportes.Nombre = "Reportes";
    _TabReportes.div = "divWebUtilsSoporte_Reportes";
    _TabReportes.OnPrimerClick = "WebUtilsListaBusquedaListaWebUtilsReportes();";

    _ParametrosVistaParcialWebUtilsTabsSoporte.Tabs.Add(_TabReportes);





    var _TabMantenimientoTablas = new GarneRen.WebUtils.Entidades.WebUtilsTab();
    _TabMantenimientoTablas.ID = "tabWebUtilsMantenimientoTablas";
    _TabMantenimientoTablas.Nombre = "Mantenimiento Tablas";
    _TabMantenimientoTablas.div = "divWebUtilsSoporte_MantenimientoTablas";
    _TabMantenimientoTablas.OnPrimerClick = "WebUtilsListaBusquedaListaWebUtilsMantenimientosTabla();";

    _ParametrosVistaParcialWebUtilsTabsSoporte.Tabs.Add(_TabMantenimientoTablas);




    
    
    
    
    
    

#line default
#line hidden
WriteLiteral("\r\n\r\n");

            
            #line 108 "..\..\_Views\General\Soporte.cshtml"
Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.WebUtilsTabs(), _ParametrosVistaParcialWebUtilsTabsSoporte));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 110 "..\..\_Views\General\Soporte.cshtml"
  
    


#line default
#line hidden
WriteLiteral("\r\n\r\n<div id=\"divWebUtilsSoporte_Listas\">\r\n\r\n");

            
            #line 114 "..\..\_Views\General\Soporte.cshtml"
    var _ParametrosVistaParcialWebUtilsTabsListas = new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialWebUtilsTabs();
    _ParametrosVistaParcialWebUtilsTabsListas.ID = "TabsWebUtilsSoporte_Listas";
    _ParametrosVistaParcialWebUtilsTabsListas.TipoDiseñoTabs = GarneRen.WebUtils.Entidades.Enums.TipoDiseñoTabEnum.Pestañas;


    var _TabListas_Definidas = new GarneRen.WebUtils.Entidades.WebUtilsTab();
    _TabListas_Definidas.ID = "tabWebUtilsListas_Definidas";
    _TabListas_Definidas.Nombre = "Definidas";
    _TabListas_Definidas.Activo = true;
    _TabListas_Definidas.div = "divWebUtilsSoporte_Listas_Definidas";

    _ParametrosVistaParcialWebUtilsTabsListas.Tabs.Add(_TabListas_Definidas);


    var _TabListas_Busquedas = new GarneRen.WebUtils.Entidades.WebUtilsTab();
    _TabListas_Busquedas.ID = "tabWebUtilsListas_Busquedas";
    _TabListas_Busquedas.Nombre = "Busquedas";
    _TabListas_Busquedas.div = "divWebUtilsSoporte_Listas_Busquedas";
    _TabListas_Busquedas.OnPrimerClick = "WebUtilsListaBusquedaListaWebUtilsListasBusquedas();";

    _ParametrosVistaParcialWebUtilsTabsListas.Tabs.Add(_TabListas_Busquedas);


    var _TabListas_OrigenesBusquedas = new GarneRen.WebUtils.Entidades.WebUtilsTab();
    _TabListas_OrigenesBusquedas.ID = "tabWebUtilsListas_OrigenesBusquedas";
    _TabListas_OrigenesBusquedas.Nombre = "Origenes de Busquedas";
    _TabListas_OrigenesBusquedas.div = "divWebUtilsSoporte_Listas_OrigenesBusquedas";
    _TabListas_OrigenesBusquedas.OnPrimerClick = "WebUtilsListaBusquedaListaWebUtilsListasOrigenesBusquedas();";

    _ParametrosVistaParcialWebUtilsTabsListas.Tabs.Add(_TabListas_OrigenesBusquedas);

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("    ");

            
            #line 116 "..\..\_Views\General\Soporte.cshtml"
Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.WebUtilsTabs(), _ParametrosVistaParcialWebUtilsTabsListas));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    <div id=\"divWebUtilsSoporte_Listas_Definidas\">\r\n");

            
            #line 122 "..\..\_Views\General\Soporte.cshtml"
        List<GarneRen.General.Entidades.WebUtils.Lista.WebUtilsLista> _WebUtilsListas = new List<GarneRen.General.Entidades.WebUtils.Lista.WebUtilsLista>();
        _WebUtilsListas.Add(new GarneRen.General.Entidades.WebUtils.Lista.WebUtilsLista());

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 125 "..\..\_Views\General\Soporte.cshtml"
   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Lista(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista()
                    {
                        ID = "ListaWebUtilsListas",
                        Enlace = new GarneRen.WebUtils.Entidades.WebUtilsLista_Enlace
                        {
                            ConnectionString = GarneRen.General.Sesion.SesionUtilidades.ConnectionStringPrincipal,
                            Tabla = "WebUtilsLista",
                        },
                        Objetos = _WebUtilsListas.Cast<object>().ToList(),
                        TipoObjeto = typeof(GarneRen.General.Entidades.WebUtils.Lista.WebUtilsLista),
                        NombreIdentificador = "Lista",
                        NombreIdentificadorPlural = "Listas",
                        MostrarBotonEliminar = false,
                        MostrarBotonAgregar = false,
                        MostrarBotonModificar = false,
                        MostrarBotonVer = false,
                        MostrarBotonDescargar = false,
                        MostrarNombresColumnas = true,
                        CantidadResultadosPorPagina = 20,
                        Diseño = GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista,
                        DiseñoBotones = GarneRen.WebUtils.Entidades.Enums.DiseñoListaBotonesEnum.IconosInternos,
                        FuncionAgregar = "",
                        FuncionVer = "",
                        WidthCeldaBotones = "50px",
                        BusquedaAutomatica = false,
                        MostrarTitulo=true,

                        PermitirConfigurarBusqueda = false,
                        PermitirDesagruparBusqueda = false
                    }
                    ));

#line default
#line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div id=\"divWebUtilsSoporte_Listas_Busquedas\" style=\"display:none\">\r\n");

            
            #line 159 "..\..\_Views\General\Soporte.cshtml"
        List<GarneRen.General.Entidades.WebUtils.Lista.WebUtilsListaBusqueda> _WebUtilsListaBusqueda = new List<GarneRen.General.Entidades.WebUtils.Lista.WebUtilsListaBusqueda>();
        _WebUtilsListaBusqueda.Add(new GarneRen.General.Entidades.WebUtils.Lista.WebUtilsListaBusqueda());


        List<GarneRen.WebUtils.Entidades.WebUtilsParametro_Query_Store> NuevosParametros = new List<GarneRen.WebUtils.Entidades.WebUtilsParametro_Query_Store>();
        var NuevoParametro = new GarneRen.WebUtils.Entidades.WebUtilsParametro_Query_Store();
        NuevoParametro.Nombre = "NombreLista";
        NuevoParametro.Valor = "WebUtils";
        NuevoParametro.TipoComparacionSql = GarneRen.General.Entidades.SQL.TipoComparacionSqlEnum.Igual;

        NuevosParametros.Add(NuevoParametro);

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 172 "..\..\_Views\General\Soporte.cshtml"
   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Lista(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista()
                    {
                        ID = "ListaWebUtilsListasBusquedas",
                        Enlace = new GarneRen.WebUtils.Entidades.WebUtilsLista_Enlace
                        {
                            ConnectionString = GarneRen.General.Sesion.SesionUtilidades.ConnectionStringPrincipal,
                            Tabla = "WebUtilsListaBusqueda",
                            ParametrosQuery = NuevosParametros
                        },
                        Objetos = _WebUtilsListaBusqueda.Cast<object>().ToList(),
                        TipoObjeto = typeof(GarneRen.General.Entidades.WebUtils.Lista.WebUtilsListaBusqueda),
                        NombreIdentificador = "Busqueda",
                        NombreIdentificadorPlural = "Busquedas",
                        MostrarBotonEliminar = false,
                        MostrarBotonAgregar = false,
                        MostrarBotonModificar = false,
                        MostrarBotonVer = false,
                        MostrarBotonDescargar = false,
                        MostrarNombresColumnas = true,
                        MostrarBotonInformacionElemento = true,
                        MostrarBotonDescargarExcel = false,
                        CantidadResultadosPorPagina = 20,
                        Diseño = GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista,
                        DiseñoBotones = GarneRen.WebUtils.Entidades.Enums.DiseñoListaBotonesEnum.IconosInternos,
                        FuncionAgregar = "",
                        FuncionVer = "",
                        WidthCeldaBotones = "50px",
                        BusquedaAutomatica = false,
                        MostrarTitulo = true,

                        PermitirConfigurarBusqueda = false,
                        PermitirDesagruparBusqueda = false,
                        CargarAlIniciar=false,
                    }
                    ));

#line default
#line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div id=\"divWebUtilsSoporte_Listas_OrigenesBusquedas\" style=\"display:none\">\r\n");

            
            #line 208 "..\..\_Views\General\Soporte.cshtml"
        List<GarneRen.General.Entidades.WebUtils.Lista.WebUtilsListaOrigenBusqueda> _WebUtilsListaOrigenBusqueda = new List<GarneRen.General.Entidades.WebUtils.Lista.WebUtilsListaOrigenBusqueda>();
        _WebUtilsListaOrigenBusqueda.Add(new GarneRen.General.Entidades.WebUtils.Lista.WebUtilsListaOrigenBusqueda());

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 211 "..\..\_Views\General\Soporte.cshtml"
   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Lista(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista()
                    {
                        ID = "ListaWebUtilsListasOrigenesBusquedas",
                        Enlace = new GarneRen.WebUtils.Entidades.WebUtilsLista_Enlace
                        {
                            ConnectionString = GarneRen.General.Sesion.SesionUtilidades.ConnectionStringPrincipal,
                            Tabla = "WebUtilsListaOrigenBusqueda",
                        },
                        Objetos = _WebUtilsListaOrigenBusqueda.Cast<object>().ToList(),
                        TipoObjeto = typeof(GarneRen.General.Entidades.WebUtils.Lista.WebUtilsListaOrigenBusqueda),
                        NombreIdentificador = "Origen",
                        NombreIdentificadorPlural = "Origenes",
                        MostrarBotonEliminar = false,
                        MostrarBotonAgregar = false,
                        MostrarBotonModificar = true,
                        MostrarBotonVer = false,
                        MostrarBotonDescargar = false,
                        MostrarNombresColumnas = true,
                        CantidadResultadosPorPagina = 20,
                        Diseño = GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista,
                        DiseñoBotones = GarneRen.WebUtils.Entidades.Enums.DiseñoListaBotonesEnum.IconosInternos,
                        FuncionAgregar = "",
                        FuncionVer = "",
                        WidthCeldaBotones = "50px",
                        BusquedaAutomatica = false,
                        MostrarTitulo = true,
                        PermitirConfigurarBusqueda = false,
                        PermitirDesagruparBusqueda = false,
                        CargarAlIniciar = false,
                        VentanaPredeterminadaModificar=true
                    }
                    ));

#line default
#line hidden
WriteLiteral("\r\n    </div>\r\n\r\n\r\n</div>\r\n\r\n<div id=\"divWebUtilsSoporte_Notificaciones\" style=\"padding-left:15px;display:none\">\r\n\r\n\r\n");

            
            #line 250 "..\..\_Views\General\Soporte.cshtml"
    var _ParametrosVistaParcialWebUtilsTabsNotificaciones = new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialWebUtilsTabs();
    _ParametrosVistaParcialWebUtilsTabsNotificaciones.ID = "TabsWebUtilsSoporte_Notificaciones";
    _ParametrosVistaParcialWebUtilsTabsNotificaciones.TipoDiseñoTabs = GarneRen.WebUtils.Entidades.Enums.TipoDiseñoTabEnum.Pestañas;




    var _TabTiposNotificaciones = new GarneRen.WebUtils.Entidades.WebUtilsTab();
    _TabTiposNotificaciones.ID = "tabWebUtilsNotificaciones_Tipos";
    _TabTiposNotificaciones.Nombre = "Tipos";
    _TabTiposNotificaciones.Activo = true;
    _TabTiposNotificaciones.div = "divWebUtilsSoporte_Notificaciones_Tipos";


    _ParametrosVistaParcialWebUtilsTabsNotificaciones.Tabs.Add(_TabTiposNotificaciones);




    var _TabNotificacionesGeneradas = new GarneRen.WebUtils.Entidades.WebUtilsTab();
    _TabNotificacionesGeneradas.ID = "tabWebUtilsNotificaciones_Generadas";
    _TabNotificacionesGeneradas.Nombre = "Generadas";
    _TabNotificacionesGeneradas.div = "divWebUtilsSoporte_Notificaciones_Generadas";
    _TabNotificacionesGeneradas.OnPrimerClick = "WebUtilsListaBusquedaListaWebUtilsNotificaciones();";

    _ParametrosVistaParcialWebUtilsTabsNotificaciones.Tabs.Add(_TabNotificacionesGeneradas);




    var _TabTiposUsuariosNotificaciones = new GarneRen.WebUtils.Entidades.WebUtilsTab();
    _TabTiposUsuariosNotificaciones.ID = "tabWebUtilsNotificaciones_TiposUsuarios";
    _TabTiposUsuariosNotificaciones.Nombre = "Tipos/Usuarios";
    _TabTiposUsuariosNotificaciones.div = "divWebUtilsSoporte_Notificaciones_TiposUsuarios";
    _TabTiposUsuariosNotificaciones.OnPrimerClick = "WebUtilsListaBusquedaListaWebUtilsTiposUsuariosNotificaciones();";


    _ParametrosVistaParcialWebUtilsTabsNotificaciones.Tabs.Add(_TabTiposUsuariosNotificaciones);




    var _TabConfiguracionesMailsUsuarios = new GarneRen.WebUtils.Entidades.WebUtilsTab();
    _TabConfiguracionesMailsUsuarios.ID = "tabWebUtilsNotificaciones_ConfiguracionesMailsUsuarios";
    _TabConfiguracionesMailsUsuarios.Nombre = "Config. Email Usuarios";
    _TabConfiguracionesMailsUsuarios.div = "divWebUtilsSoporte_Notificaciones_ConfiguracionEmailsUsuario";
    _TabConfiguracionesMailsUsuarios.OnPrimerClick = "WebUtilsListaBusquedaListaWebUtilsConfiguracionesUsuarioEmail();";

    _ParametrosVistaParcialWebUtilsTabsNotificaciones.Tabs.Add(_TabConfiguracionesMailsUsuarios);




    
    
    

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("    ");

            
            #line 297 "..\..\_Views\General\Soporte.cshtml"
Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.WebUtilsTabs(), _ParametrosVistaParcialWebUtilsTabsNotificaciones));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n    <div id=\"divWebUtilsSoporte_Notificaciones_Tipos\">\r\n\r\n");

            
            #line 307 "..\..\_Views\General\Soporte.cshtml"
        List<GarneRen.General.Entidades.WebUtils.Notificaciones.WebUtilsTipoNotificacion> _WebUtilsTipoNotificacion = new List<GarneRen.General.Entidades.WebUtils.Notificaciones.WebUtilsTipoNotificacion>();
        _WebUtilsTipoNotificacion.Add(new GarneRen.General.Entidades.WebUtils.Notificaciones.WebUtilsTipoNotificacion());

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 310 "..\..\_Views\General\Soporte.cshtml"
   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Lista(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista()
                    {
                        ID = "ListaWebUtilsTiposNotificaciones",
                        Enlace = new GarneRen.WebUtils.Entidades.WebUtilsLista_Enlace
                        {
                            ConnectionString = GarneRen.General.Sesion.SesionUtilidades.ConnectionStringPrincipal,
                            Tabla = "WebUtilsTipoNotificacion",
                        },
                        Objetos = _WebUtilsTipoNotificacion.Cast<object>().ToList(),
                        TipoObjeto = typeof(GarneRen.General.Entidades.WebUtils.Notificaciones.WebUtilsTipoNotificacion),
                        Titulo = "Tipos de notificaciones",
                        NombreIdentificador = "Tipo",
                        NombreIdentificadorPlural = "Tipos",
                        MostrarBotonEliminar = false,
                        MostrarBotonAgregar = true,
                        MostrarBotonModificar = true,
                        MostrarBotonVer = false,
                        MostrarBotonDescargar = false,
                        MostrarBotonDescargarExcel = false,
                        MostrarBotonInformacionElemento = true,
                        MostrarNombresColumnas = true,
                        CantidadResultadosPorPagina = 20,
                        Diseño = GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista,
                        DiseñoBotones = GarneRen.WebUtils.Entidades.Enums.DiseñoListaBotonesEnum.IconosInternos,
                        BusquedaAutomatica = false,
                        MostrarTitulo = true,
                        PermitirConfigurarBusqueda = false,
                        PermitirDesagruparBusqueda = false,
                        CargarAlIniciar=false,
                        VentanaPredeterminadaModificar=true,
                        VentanaPredeterminadaAgregar=true
                    }
                    ));

#line default
#line hidden
WriteLiteral("\r\n\r\n    </div>\r\n\r\n    <div id=\"divWebUtilsSoporte_Notificaciones_Generadas\" style=\"display:none\">\r\n\r\n");

            
            #line 352 "..\..\_Views\General\Soporte.cshtml"
        List<GarneRen.General.Entidades.WebUtils.Notificaciones.WebUtilsNotificacion> _WebUtilsNotificacion = new List<GarneRen.General.Entidades.WebUtils.Notificaciones.WebUtilsNotificacion>();
        _WebUtilsNotificacion.Add(new GarneRen.General.Entidades.WebUtils.Notificaciones.WebUtilsNotificacion());

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 355 "..\..\_Views\General\Soporte.cshtml"
   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Lista(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista()
                    {
                        ID = "ListaWebUtilsNotificaciones",
                        Enlace = new GarneRen.WebUtils.Entidades.WebUtilsLista_Enlace
                        {
                            ConnectionString = GarneRen.General.Sesion.SesionUtilidades.ConnectionStringPrincipal,
                            Tabla = "WebUtilsNotificacion",
                        },
                        Objetos = _WebUtilsNotificacion.Cast<object>().ToList(),
                        TipoObjeto = typeof(GarneRen.General.Entidades.WebUtils.Notificaciones.WebUtilsNotificacion),
                        NombreIdentificador = "Notificacion",
                        NombreIdentificadorPlural = "Notificaciones",
                        MostrarBotonEliminar = false,
                        MostrarBotonAgregar = false,
                        MostrarBotonModificar = false,
                        MostrarBotonVer = false,
                        MostrarBotonDescargar = false,
                        MostrarBotonDescargarExcel = false,
                        MostrarBotonInformacionElemento = true,
                        MostrarNombresColumnas = true,
                        CantidadResultadosPorPagina = 20,
                        Diseño = GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista,
                        DiseñoBotones = GarneRen.WebUtils.Entidades.Enums.DiseñoListaBotonesEnum.IconosInternos,
                        BusquedaAutomatica = false,
                        MostrarTitulo = true,
                        PermitirConfigurarBusqueda = false,
                        PermitirDesagruparBusqueda = true,
                        CargarAlIniciar=false,

                    }
                    ));

#line default
#line hidden
WriteLiteral("\r\n\r\n    </div>\r\n\r\n    <div id=\"divWebUtilsSoporte_Notificaciones_TiposUsuarios\" style=\"display:none\">\r\n\r\n");

            
            #line 398 "..\..\_Views\General\Soporte.cshtml"
        List<GarneRen.General.Entidades.WebUtils.Notificaciones.WebUtilsUsuarioTipoNotificacion> _WebUtilsUsuarioTipoNotificacion = new List<GarneRen.General.Entidades.WebUtils.Notificaciones.WebUtilsUsuarioTipoNotificacion>();
        _WebUtilsUsuarioTipoNotificacion.Add(new GarneRen.General.Entidades.WebUtils.Notificaciones.WebUtilsUsuarioTipoNotificacion());

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 401 "..\..\_Views\General\Soporte.cshtml"
   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Lista(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista()
                    {
                        ID = "ListaWebUtilsTiposUsuariosNotificaciones",
                        Enlace = new GarneRen.WebUtils.Entidades.WebUtilsLista_Enlace
                        {
                            ConnectionString = GarneRen.General.Sesion.SesionUtilidades.ConnectionStringPrincipal,
                            Tabla = "WebUtilsUsuarioTipoNotificacion",
                        },
                        
                        Objetos = _WebUtilsUsuarioTipoNotificacion.Cast<object>().ToList(),
                        TipoObjeto = typeof(GarneRen.General.Entidades.WebUtils.Notificaciones.WebUtilsUsuarioTipoNotificacion),
                        Titulo = "Tipos de notificaciones con usuarios",
                        NombreIdentificador = "Tipo",
                        NombreIdentificadorPlural = "Tipos",
                        MostrarBotonEliminar = true,
                        MostrarBotonAgregar = true,
                        MostrarBotonModificar = true,
                        MostrarBotonVer = false,
                        MostrarBotonDescargar = false,
                        MostrarBotonDescargarExcel = false,
                        MostrarBotonInformacionElemento = true,
                        MostrarNombresColumnas = true,
                        PermitirSeleccionar=false,
                        CantidadResultadosPorPagina = 20,
                        Diseño = GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista,
                        DiseñoBotones = GarneRen.WebUtils.Entidades.Enums.DiseñoListaBotonesEnum.IconosInternos,
                        BusquedaAutomatica = false,
                        MostrarTitulo = true,
                        PermitirConfigurarBusqueda = false,
                        PermitirDesagruparBusqueda = true,
                        CargarAlIniciar=false,
                        VentanaPredeterminadaModificar=true,
                        VentanaPredeterminadaAgregar=true,
                    }
                    ));

#line default
#line hidden
WriteLiteral("\r\n\r\n    </div>\r\n\r\n    <div id=\"divWebUtilsSoporte_Notificaciones_ConfiguracionEmailsUsuario\" style=\"display:none\">" +
"\r\n\r\n");

            
            #line 451 "..\..\_Views\General\Soporte.cshtml"
        List<GarneRen.General.Entidades.WebUtils.Notificaciones.WebUtilsNotificacionConfiguracionUsuarioEmails> _WebUtilsNotificacionConfiguracionUsuarioEmails = new List<GarneRen.General.Entidades.WebUtils.Notificaciones.WebUtilsNotificacionConfiguracionUsuarioEmails>();
        _WebUtilsNotificacionConfiguracionUsuarioEmails.Add(new GarneRen.General.Entidades.WebUtils.Notificaciones.WebUtilsNotificacionConfiguracionUsuarioEmails());

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 454 "..\..\_Views\General\Soporte.cshtml"
   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Lista(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista()
                    {
                        ID = "ListaWebUtilsConfiguracionesUsuarioEmail",
                        Enlace = new GarneRen.WebUtils.Entidades.WebUtilsLista_Enlace
                        {
                            ConnectionString = GarneRen.General.Sesion.SesionUtilidades.ConnectionStringPrincipal,
                            Tabla = "WebUtilsNotificacionConfiguracionUsuarioEmails",
                        },

                        Objetos = _WebUtilsNotificacionConfiguracionUsuarioEmails.Cast<object>().ToList(),
                        TipoObjeto = typeof(GarneRen.General.Entidades.WebUtils.Notificaciones.WebUtilsNotificacionConfiguracionUsuarioEmails),
                        Titulo = "Config. Email Usuario",
                        NombreIdentificador = "Configuracion",
                        NombreIdentificadorPlural = "Configuraciones",
                        MostrarBotonEliminar = false,
                        MostrarBotonAgregar = true,
                        MostrarBotonModificar = true,
                        MostrarBotonVer = false,
                        MostrarBotonDescargar = false,
                        MostrarBotonDescargarExcel = false,
                        MostrarBotonInformacionElemento = true,
                        MostrarNombresColumnas = true,

                        CantidadResultadosPorPagina = 20,
                        Diseño = GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista,
                        DiseñoBotones = GarneRen.WebUtils.Entidades.Enums.DiseñoListaBotonesEnum.IconosInternos,
                        BusquedaAutomatica = false,
                        MostrarTitulo = true,
                        PermitirConfigurarBusqueda = false,
                        PermitirDesagruparBusqueda = false,
                        CargarAlIniciar=false,
                        VentanaPredeterminadaAgregar=true,
                        VentanaPredeterminadaModificar=true,

                    }
                    ));

#line default
#line hidden
WriteLiteral("\r\n\r\n    </div>\r\n\r\n\r\n\r\n\r\n</div>\r\n\r\n\r\n<div id=\"divWebUtilsSoporte_Reportes\" style=\"display:none\">" +
"\r\n\r\n");

            
            #line 510 "..\..\_Views\General\Soporte.cshtml"
    var _ParametrosVistaParcialWebUtilsTabsReportes = new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialWebUtilsTabs();
    _ParametrosVistaParcialWebUtilsTabsReportes.ID = "TabsWebUtilsSoporte_Reportes";
    _ParametrosVistaParcialWebUtilsTabsReportes.TipoDiseñoTabs = GarneRen.WebUtils.Entidades.Enums.TipoDiseñoTabEnum.Pestañas;




    var _TabReportes_Generados = new GarneRen.WebUtils.Entidades.WebUtilsTab();
    _TabReportes_Generados.ID = "tabWebUtilsReportes_Generados";
    _TabReportes_Generados.Nombre = "Definidos";
    _TabReportes_Generados.Activo = true;
    _TabReportes_Generados.div = "divWebUtilsSoporte_Reportes_Definidos";


    _ParametrosVistaParcialWebUtilsTabsReportes.Tabs.Add(_TabReportes_Generados);





    var _TabReportes_TiposElementos = new GarneRen.WebUtils.Entidades.WebUtilsTab();
    _TabReportes_TiposElementos.ID = "tabWebUtilsReportes_TiposElementos";
    _TabReportes_TiposElementos.Nombre = "Tipos de Elementos";
    _TabReportes_TiposElementos.div = "divWebUtilsSoporte_Reportes_TiposElementos";
    _TabReportes_TiposElementos.OnPrimerClick = "WebUtilsListaBusquedaListaWebUtilsTiposElementosReportes();";

    _ParametrosVistaParcialWebUtilsTabsReportes.Tabs.Add(_TabReportes_TiposElementos);




    var _TabReportes_NivelesProcesamiento = new GarneRen.WebUtils.Entidades.WebUtilsTab();
    _TabReportes_NivelesProcesamiento.ID = "tabWebUtilsReportes_NivelesProcesamiento";
    _TabReportes_NivelesProcesamiento.Nombre = "Niveles Procesamiento";
    _TabReportes_NivelesProcesamiento.div = "divWebUtilsSoporte_Reportes_NivelesProcesamiento";
    _TabReportes_NivelesProcesamiento.OnPrimerClick = "WebUtilsListaBusquedaListaWebUtilsNivelesProcesamientoReportes();";

    _ParametrosVistaParcialWebUtilsTabsReportes.Tabs.Add(_TabReportes_NivelesProcesamiento);




    
    
    
    

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("    ");

            
            #line 541 "..\..\_Views\General\Soporte.cshtml"
Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.WebUtilsTabs(), _ParametrosVistaParcialWebUtilsTabsReportes));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    <div id=\"divWebUtilsSoporte_Reportes_Definidos\">\r\n\r\n");

            
            #line 547 "..\..\_Views\General\Soporte.cshtml"
        List<GarneRen.General.Entidades.WebUtils.Reportes.WebUtilsReporte> _WebUtilsUsuarioReporte = new List<GarneRen.General.Entidades.WebUtils.Reportes.WebUtilsReporte>();
        _WebUtilsUsuarioReporte.Add(new GarneRen.General.Entidades.WebUtils.Reportes.WebUtilsReporte());

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 550 "..\..\_Views\General\Soporte.cshtml"
   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Lista(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista()
                    {
                        ID = "ListaWebUtilsReportes",
                        Enlace = new GarneRen.WebUtils.Entidades.WebUtilsLista_Enlace
                        {
                            ConnectionString = GarneRen.General.Sesion.SesionUtilidades.ConnectionStringPrincipal,
                            Tabla = "WebUtilsReporte",
                        },

                        Objetos = _WebUtilsUsuarioReporte.Cast<object>().ToList(),
                        TipoObjeto = typeof(GarneRen.General.Entidades.WebUtils.Reportes.WebUtilsReporte),
                        NombreIdentificador = "Reporte",
                        NombreIdentificadorPlural = "Reportes",
                        MostrarBotonEliminar = false,
                        MostrarBotonAgregar = true,
                        MostrarBotonModificar = true,
                        MostrarBotonVer = false,
                        MostrarBotonDescargar = false,
                        MostrarNombresColumnas = true,
                        CantidadResultadosPorPagina = 20,
                        Diseño = GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista,
                        DiseñoBotones = GarneRen.WebUtils.Entidades.Enums.DiseñoListaBotonesEnum.IconosInternos,
                        FuncionAgregar = "",
                        FuncionVer = "",
                        BusquedaAutomatica = false,
                        MostrarTitulo = true,
                        PermitirConfigurarBusqueda = false,
                        PermitirDesagruparBusqueda = false,
                        VentanaPredeterminadaModificar=true,
                        VentanaPredeterminadaAgregar=true,
                        CargarAlIniciar=false,

                    }
                    ));

#line default
#line hidden
WriteLiteral("\r\n\r\n    </div>\r\n\r\n    <div id=\"divWebUtilsSoporte_Reportes_TiposElementos\" style=\"display:none\">\r\n\r\n");

            
            #line 601 "..\..\_Views\General\Soporte.cshtml"
        List<GarneRen.General.Entidades.WebUtils.Reportes.WebUtilsTipoElementoReporte> _Reportes_TiposElementos = new List<GarneRen.General.Entidades.WebUtils.Reportes.WebUtilsTipoElementoReporte>();
        _Reportes_TiposElementos.Add(new GarneRen.General.Entidades.WebUtils.Reportes.WebUtilsTipoElementoReporte());

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 604 "..\..\_Views\General\Soporte.cshtml"
   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Lista(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista()
                    {
                        ID = "ListaWebUtilsTiposElementosReportes",
                        Enlace = new GarneRen.WebUtils.Entidades.WebUtilsLista_Enlace
                        {
                            ConnectionString = GarneRen.General.Sesion.SesionUtilidades.ConnectionStringPrincipal,
                            Tabla = "WebUtilsTipoElementoReporte",
                        },

                        Objetos = _Reportes_TiposElementos.Cast<object>().ToList(),
                        TipoObjeto = typeof(GarneRen.General.Entidades.WebUtils.Reportes.WebUtilsTipoElementoReporte),
                        NombreIdentificador = "Tipo",
                        NombreIdentificadorPlural = "Tipos",
                        MostrarBotonEliminar = false,
                        MostrarBotonAgregar = true,
                        MostrarBotonModificar = true,
                        MostrarBotonVer = false,
                        MostrarBotonDescargar = false,
                        MostrarNombresColumnas = true,
                        CantidadResultadosPorPagina = 20,
                        Diseño = GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista,
                        DiseñoBotones = GarneRen.WebUtils.Entidades.Enums.DiseñoListaBotonesEnum.IconosInternos,
                        FuncionAgregar = "",
                        FuncionVer = "",
                        BusquedaAutomatica = false,
                        MostrarTitulo = true,
                        PermitirConfigurarBusqueda = false,
                        PermitirDesagruparBusqueda = false,
                        CargarAlIniciar=false,
                        VentanaPredeterminadaAgregar=true,
                        VentanaPredeterminadaModificar=true
                    }
                    ));

#line default
#line hidden
WriteLiteral("\r\n\r\n    </div>\r\n\r\n    <div id=\"divWebUtilsSoporte_Reportes_NivelesProcesamiento\" style=" +
"\"display:none\">\r\n\r\n");

            
            #line 654 "..\..\_Views\General\Soporte.cshtml"
        List<GarneRen.General.Entidades.WebUtils.Reportes.WebUtilsNivelProcesamientoReporte> _Reportes_NivelesProcesamiento = new List<GarneRen.General.Entidades.WebUtils.Reportes.WebUtilsNivelProcesamientoReporte>();
        _Reportes_NivelesProcesamiento.Add(new GarneRen.General.Entidades.WebUtils.Reportes.WebUtilsNivelProcesamientoReporte());

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("        ");

            
            #line 657 "..\..\_Views\General\Soporte.cshtml"
   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Lista(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista()
                    {
                        ID = "ListaWebUtilsNivelesProcesamientoReportes",
                        Enlace = new GarneRen.WebUtils.Entidades.WebUtilsLista_Enlace
                        {
                            ConnectionString = GarneRen.General.Sesion.SesionUtilidades.ConnectionStringPrincipal,
                            Tabla = "WebUtilsNivelProcesamientoReporte",
                        },

                        Objetos = _Reportes_NivelesProcesamiento.Cast<object>().ToList(),
                        TipoObjeto = typeof(GarneRen.General.Entidades.WebUtils.Reportes.WebUtilsNivelProcesamientoReporte),
                        NombreIdentificador = "Nivel",
                        NombreIdentificadorPlural = "Niveles",
                        MostrarBotonEliminar = false,
                        MostrarBotonAgregar = false,
                        MostrarBotonModificar = false,
                        MostrarBotonVer = false,
                        MostrarBotonDescargar = false,
                        MostrarNombresColumnas = true,
                        CantidadResultadosPorPagina = 20,
                        Diseño = GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista,
                        DiseñoBotones = GarneRen.WebUtils.Entidades.Enums.DiseñoListaBotonesEnum.IconosInternos,
                        FuncionAgregar = "",
                        FuncionVer = "",
                        BusquedaAutomatica = false,
                        MostrarTitulo = true,
                        PermitirConfigurarBusqueda = false,
                        PermitirDesagruparBusqueda = false,
                        CargarAlIniciar=false,
                    }
                    ));

#line default
#line hidden
WriteLiteral("\r\n\r\n    </div>\r\n\r\n\r\n\r\n</div>\r\n\r\n\r\n\r\n<div id=\"divWebUtilsSoporte_MantenimientoTablas\" styl" +
"e=\"display:none\">\r\n\r\n");

            
            #line 713 "..\..\_Views\General\Soporte.cshtml"
    List<GarneRen.General.Entidades.WebUtils.Mantenimiento.WebUtilsMantenimientoTabla> _WebUtilsMantenimientoTabla = new List<GarneRen.General.Entidades.WebUtils.Mantenimiento.WebUtilsMantenimientoTabla>();
    _WebUtilsMantenimientoTabla.Add(new GarneRen.General.Entidades.WebUtils.Mantenimiento.WebUtilsMantenimientoTabla());

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("    ");

            
            #line 715 "..\..\_Views\General\Soporte.cshtml"
Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Lista(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista()
                {
                    ID = "ListaWebUtilsMantenimientosTabla",
                    Enlace = new GarneRen.WebUtils.Entidades.WebUtilsLista_Enlace
                    {
                        ConnectionString = GarneRen.General.Sesion.SesionUtilidades.ConnectionStringPrincipal,
                        Tabla = "WebUtilsMantenimientoTabla",
                    },

                    Objetos = _WebUtilsMantenimientoTabla.Cast<object>().ToList(),
                    TipoObjeto = typeof(GarneRen.General.Entidades.WebUtils.Mantenimiento.WebUtilsMantenimientoTabla),
                    NombreIdentificador = "Mantenimiento",
                    NombreIdentificadorPlural = "Mantenimientos",
                    MostrarBotonEliminar = false,
                    MostrarBotonAgregar = true,
                    MostrarBotonModificar = true,
                    MostrarBotonVer = false,
                    MostrarBotonDescargar = false,
                    MostrarNombresColumnas = true,
                    CantidadResultadosPorPagina = 20,
                    Diseño = GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista,
                    DiseñoBotones = GarneRen.WebUtils.Entidades.Enums.DiseñoListaBotonesEnum.IconosInternos,
                    FuncionAgregar = "",
                    FuncionVer = "",
                    BusquedaAutomatica = false,
                    MostrarTitulo = true,
                    PermitirConfigurarBusqueda = false,
                    PermitirDesagruparBusqueda = false,
                    CargarAlIniciar = false,
                    VentanaPredeterminadaAgregar = true,
                    VentanaPredeterminadaModificar = true
                }
                ));

#line default
#line hidden
WriteLiteral("\r\n\r\n</div>\r\n\r\n\r\n\r\n\r\n<div id=\"divVentanaWebUtilsReporte\" title=\"Reporte\" style=\"display" +
":none\">\r\n\r\n\r\n    <div id=\"divWebUtilsReporteSeleccionado\">\r\n\r\n    </div>\r\n\r\n\r\n</div>");

        }
    }
}
