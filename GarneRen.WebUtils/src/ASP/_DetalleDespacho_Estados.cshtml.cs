#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using GarneRen.General;
    using GarneRen.General.Entidades.Despacho;
    using GarneRen.General.Entidades.Enums.WebUtils;
    using GarneRen.General.Entidades.WebUtils;
    using GarneRen.WebUtils.Entidades;
    using GarneRen.WebUtils.Entidades.Parametros;
    using GarneRen.WebUtils.Utils;
    
    #line 2 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Estados.cshtml"
    using GarneRen.General.Entidades.WebUtils;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/UtilidadesDespacho/_DetalleDespacho_Estados.cshtml")]
    public class _Views_UtilidadesDespacho__DetalleDespacho_Estados_cshtml : System.Web.Mvc.WebViewPage<GarneRen.General.Entidades.Despacho.UtilidadesDespacho>
    {
        public _Views_UtilidadesDespacho__DetalleDespacho_Estados_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n\r\n\r\n\r\n<div");

WriteLiteral(" id=\"divDetalleEstados\"");

WriteLiteral(">\r\n\r\n    <br />\r\n\r\n");

            
            #line 6 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Estados.cshtml"
    
        ParametrosVistaParcialLineaTiempo ParLineaTiempo = new ParametrosVistaParcialLineaTiempo();
        ParLineaTiempo.Titulo = "Estado Actual: " + Model.EstadoDeclaracion;
        ParLineaTiempo.OrdenamientoAutomatico = false;

        List<WebUtilsEventoLineaTiempo> ListaEventos = new List<WebUtilsEventoLineaTiempo>();
        WebUtilsEventoLineaTiempo Actual = null;

        if (Model.FechaEstadoANUL.HasValue)
        {
            WebUtilsEventoLineaTiempo Nuevo = new WebUtilsEventoLineaTiempo();
            Nuevo.Fecha = Model.FechaEstadoANUL.Value;
            Nuevo.Descripcion = "ANUL";

            if (Model.EstadoDeclaracion.Trim().ToUpper() != "ANUL")
            {
                ListaEventos.Add(Nuevo);
            }
            else
            {
                Actual = Nuevo;       
            }
        }

        if (Model.FechaEstadoAUTO.HasValue)
        {
            WebUtilsEventoLineaTiempo Nuevo = new WebUtilsEventoLineaTiempo();
            Nuevo.Fecha = Model.FechaEstadoAUTO.Value;
            Nuevo.Descripcion = "AUTO";

            if (Model.EstadoDeclaracion.Trim().ToUpper() != "AUTO")
            {
                ListaEventos.Add(Nuevo);
            }
            else
            {
                Actual = Nuevo;
            }
        }

        if (Model.FechaEstadoBLOQ.HasValue)
        {
            WebUtilsEventoLineaTiempo Nuevo = new WebUtilsEventoLineaTiempo();
            Nuevo.Fecha = Model.FechaEstadoBLOQ.Value;
            Nuevo.Descripcion = "BLOQ";

            if (Model.EstadoDeclaracion.Trim().ToUpper() != "BLOQ")
            {
                ListaEventos.Add(Nuevo);
            }
            else
            {
                Actual = Nuevo;
            }
        }

        if (Model.FechaEstadoCANC.HasValue)
        {
            WebUtilsEventoLineaTiempo Nuevo = new WebUtilsEventoLineaTiempo();
            Nuevo.Fecha = Model.FechaEstadoCANC.Value;
            Nuevo.Descripcion = "CANC";

            if (Model.EstadoDeclaracion.Trim().ToUpper() != "CANC")
            {
                ListaEventos.Add(Nuevo);
            }
            else
            {
                Actual = Nuevo;
            }
        }

        if (Model.FechaEstadoDENU.HasValue)
        {
            WebUtilsEventoLineaTiempo Nuevo = new WebUtilsEventoLineaTiempo();
            Nuevo.Fecha = Model.FechaEstadoDENU.Value;
            Nuevo.Descripcion = "DENU";

            if (Model.EstadoDeclaracion.Trim().ToUpper() != "DENU")
            {
                ListaEventos.Add(Nuevo);
            }
            else
            {
                Actual = Nuevo;
            }
        }

        if (Model.FechaEstadoOBSR.HasValue)
        {
            WebUtilsEventoLineaTiempo Nuevo = new WebUtilsEventoLineaTiempo();
            Nuevo.Fecha = Model.FechaEstadoOBSR.Value;
            Nuevo.Descripcion = "OBSR";

            if (Model.EstadoDeclaracion.Trim().ToUpper() != "OBSR")
            {
                ListaEventos.Add(Nuevo);
            }
            else
            {
                Actual = Nuevo;
            }
        }

        if (Model.FechaEstadoPRES.HasValue)
        {
            WebUtilsEventoLineaTiempo Nuevo = new WebUtilsEventoLineaTiempo();
            Nuevo.Fecha = Model.FechaEstadoPRES.Value;
            Nuevo.Descripcion = "PRES";

            if (Model.EstadoDeclaracion.Trim().ToUpper() != "PRES")
            {
                ListaEventos.Add(Nuevo);
            }
            else
            {
                Actual = Nuevo;
            }
        }

        if (Model.FechaEstadoSALI.HasValue)
        {
            WebUtilsEventoLineaTiempo Nuevo = new WebUtilsEventoLineaTiempo();
            Nuevo.Fecha = Model.FechaEstadoSALI.Value;
            Nuevo.Descripcion = "SALI";

            if (Model.EstadoDeclaracion.Trim().ToUpper() != "SALI")
            {
                ListaEventos.Add(Nuevo);
            }
            else
            {
                Actual = Nuevo;
            }
        }

        if (Model.FechaEstadoVENC.HasValue)
        {
            WebUtilsEventoLineaTiempo Nuevo = new WebUtilsEventoLineaTiempo();
            Nuevo.Fecha = Model.FechaEstadoVENC.Value;
            Nuevo.Descripcion = "VENC";

            if (Model.EstadoDeclaracion.Trim().ToUpper() != "VENC")
            {
                ListaEventos.Add(Nuevo);
            }
            else
            {
                Actual = Nuevo;
            }
        }

        // Ordenamos los Eventos de la lista por fecha
        ListaEventos = ListaEventos.OrderByDescending(E => E.Fecha).ToList();
        if (Actual != null)
        {
            ParLineaTiempo.Eventos.Add(Actual);
        }
        ParLineaTiempo.Eventos.AddRange(ListaEventos);

        if (Model.FechaOficializacion.HasValue)
        {
            WebUtilsEventoLineaTiempo Oficializacion = new WebUtilsEventoLineaTiempo();
            Oficializacion.Fecha = Model.FechaOficializacion.Value;
            Oficializacion.Descripcion = "OFIC";
            ParLineaTiempo.Eventos.Add(Oficializacion);
        }
        

    
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n");

WriteLiteral("    ");

            
            #line 190 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Estados.cshtml"
Write(Html.Partial("_LineaTiempo", ParLineaTiempo));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n</div>\r\n\r\n\r\n");
        }
    }
}
#pragma warning restore 1591
