namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Data.OleDb;
    using System.Data.Odbc;
    using System.Dynamic;
    using System.Linq;
    using System.Net.Http;
    using System.Runtime.Caching;
    using System.Runtime.Caching.Hosting;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Policy;
    using System.Security.Principal;
    using System.Timers;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using GarneRen.General;
    using GarneRen.General.BaseDatos;
    using GarneRen.General.Entidades;
    using GarneRen.General.Sesion;
    using GarneRen.WebUtils.Entidades.Parametros;
    using Microsoft.Reporting.WinForms;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_MisOrganizaciones.cshtml")]
    public partial class _Views_Shared__MisOrganizaciones_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialMisOrganizaciones> {
        public _Views_Shared__MisOrganizaciones_cshtml() {
        }
        public override void Execute() {



WriteLiteral("\r\n");




WriteLiteral("\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n\r\n        Select2Datos");

Write(Model.ID);

WriteLiteral("();\r\n\r\n    });\r\n\r\n</script>\r\n\r\n");


            
            #line 17 "..\..\Views\Shared\_MisOrganizaciones.cshtml"
  
    GarneRen.General.Entidades.Login.UtilidadesUsuario Usuario = (GarneRen.General.Entidades.Login.UtilidadesUsuario)Session["WebUtilsUsuario"];
    List<GarneRen.General.Entidades.Login.UtilidadesOrganizacion> Organizaciones = new List<GarneRen.General.Entidades.Login.UtilidadesOrganizacion>();

    //Pregunto si tiene un perfil asociado para obtener las organizaciones
    if (Usuario.Persona != null)
    {
        if (Usuario.Persona.Organizaciones != null)
        {
            Organizaciones = Usuario.Persona.Organizaciones.Select(O => O.Organizacion).ToList();
        }
    }

    //Si no tiene organizaciones, obtengo todas las organizaciones del Usuario
    if ((Organizaciones == null || Organizaciones.Count == 0) || (Organizaciones.FirstOrDefault().CUIT.Trim() == ""))
    {
        Organizaciones = Usuario.Organizaciones;
    }

    //Si tiene organizaciones renderizo el Select2 con los datos
    if (Organizaciones.Count > 0 && Organizaciones.FirstOrDefault().CUIT.Trim() != "")
    {
        Write(Html.Partial("_Select2Multiple", new ViewDataDictionary
                            {              
                                {"ID",Model.ID},
                                {"Datos", Organizaciones.Select(O => new Select2Item { id = O.CUIT, text = O.Nombre }).ToList()},
                                {"Mensaje", Model.Mensaje},
                                {"CantidadMinimaCaracteresBusqueda", 0},
                                {"Multiple", Model.Multiple},
                                {"Width", Model.Width}
                            }));
    }
    else
    {
        //Si no hay ninguna organizacion obtenida renderizo un label
        WriteLiteral("        ");
        WriteLiteral("\r\n            No se encontraron Organizaciones asociadas\r\n        ");
        WriteLiteral("\r\n");
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");


        }
    }
}
