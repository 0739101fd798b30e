#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc.Html;
    #line hidden


    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/WebUtilsLogin/Tareas/_Tareas.cshtml")]
    public class _Views_WebUtilsLogin_Tareas__Tareas_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.VistaParcialTareas>
    {
        public _Views_WebUtilsLogin_Tareas__Tareas_cshtml()
        {
        }
        public override void Execute()
        {








WriteLiteral("\r\n<style>\r\n    .TareaAplicacion {\r\n        border-style: solid;\r\n        border-width: thin;\r\n        border-color: #808080;\r\n        padding: 8px;\r\n        cursor: pointer;\r\n        opacity: 0.9;\r\n    }\r\n\r\n        .TareaAplicacion:hover {\r\n            opacity: 1;\r\n        }\r\n\r\n    .TareaAplicacionPendiente {\r\n        background-color: #e4ddb7;\r\n    }\r\n\r\n    .TareaAplicacionTerminada {\r\n        background-color: #a2de9d;\r\n    }\r\n\r\n    .FechaTarea {\r\n        border-top-style: solid;\r\n        border-top-width: thin;\r\n        border-top-color: #949494;\r\n    }\r\n\r\n    .UsuarioTarea {\r\n        border-top-style: solid;\r\n        border-top-width: thin;\r\n        border-top-color: #949494;\r\n    }\r\n\r\n    .ContenedorTareasAplicacion {\r\n        padding-bottom: 600px;\r\n        background-color: #808080;\r\n        border-style: solid;\r\n        border-width: thin;\r\n        border-color: #2a2a2a;\r\n        /*display: inline-block;*/\r\n        width: 400px;\r\n    }\r\n\r\n    .MarcarTareaTerminada{\r\n        width:60px;        \r\n        vertical-align:central;\r\n        text-align:center;\r\n        background-color:#45c23c;\r\n        cursor:pointer;\r\n        padding:5px;\r\n    }\r\n\r\n    .MarcarTareaTerminada:hover{\r\n        background-color:#6aef61;\r\n    }\r\n\r\n    .ModificarTarea{\r\n        width:60px;        \r\n        vertical-align:central;\r\n        text-align:center;\r\n        background-color:#4a5df7;\r\n        cursor:pointer;\r\n        padding:5px;\r\n    }\r\n\r\n    .ModificarTarea:hover{\r\n        background-color:#909cff;\r\n    }\r\n\r\n    .ElementoTarea{\r\n        width:60px;        \r\n        vertical-align:central;\r\n        text-align:center;        \r\n        cursor:pointer;\r\n        padding:5px;\r\n    }\r\n\r\n    .AreaBaseDatos{\r\n        background-color:#c3b72d;\r\n    }\r\n    /*.AreaBaseDatos:hover{\r\n        background-color:#d9cf56;\r\n    }*/\r\n\r\n    .AreaFuncionalidad{\r\n        background-color:#5ea4cc;\r\n    }\r\n\r\n    /*.AreaFuncionalidad:hover{\r\n        background-color:#87c4e6;\r\n    }*/\r\n\r\n    .AreaDiseño{\r\n        background-color:#49cb7b;\r\n    }\r\n\r\n    .AreaConfiguracionUsuario{\r\n        background-color:#a788d3;\r\n    }\r\n\r\n    /*.AreaDiseño:hover{\r\n        background-color:#7df6ac;\r\n    }*/\r\n\r\n    .EncabezadoAplicacionTarea{\r\n        width:100%;\r\n        color:#ffffff;\r\n        padding:7px;\r\n        border-top-left-radius:10px;\r\n    }\r\n    \r\n</style>\r\n\r\n<script>\r\n    \r\n\r\n    \r\n\r\n\r\n\r\n</script>\r\n\r\n");


  
    string Proyecto = (string)Session["Proyecto"];
    GarneRen.General.Entidades.Login.UtilidadesAplicacion Aplicacion = ((GarneRen.General.Entidades.Login.UtilidadesUsuario)Session["WebUtilsUsuario"]).Aplicaciones.Where(A => A.Proyecto.Trim().ToUpper() == Proyecto.Trim().ToUpper()).FirstOrDefault();



    string Color = "#000000";
    if (Aplicacion != null)
    {
        Color = GarneRen.General.AplicacionUtils.ObtenerColorHexadecimal(Aplicacion.ID);
    }



WriteLiteral("\r\n\r\n\r\n<div");

WriteLiteral(" class=\"EncabezadoAplicacionTarea\"");

WriteAttribute("style", Tuple.Create(" style=\"", 3277), Tuple.Create("\"", 3320)
, Tuple.Create(Tuple.Create("", 3285), Tuple.Create("background-color:", 3285), true)
, Tuple.Create(Tuple.Create("", 3302), Tuple.Create<System.Object, System.Int32>(Color

#line default
#line hidden
, 3302), false)
);

WriteLiteral(">\r\n\r\n    <table");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n        <tr>\r\n            <td");

WriteLiteral(" style=\"width:80%\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" style=\"color:#ffffff;font-size:20px;\"");

WriteLiteral(">\r\n                    Tareas\r\n                </div>\r\n            </td>\r\n            <td");

WriteLiteral(" style=\"width:90%;text-align:right;\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

Write(Html.Partial("_BotonIcono", new System.Web.Mvc.ViewDataDictionary{{ "ID", "btnCrearTarea" },{ "SizeIcono", "35px" },{ "OnClick",  "InicializarCrearTarea();MostrarVentana('divVentanaCrearTarea',500,400);" },{ "ClaseGoogleIcons", "add_circle_outline" },{ "Color", "#ffffff" },{ "Compatibilidad", false },}));

WriteLiteral("\r\n            </td>\r\n        </tr>\r\n    </table>\r\n\r\n</div>\r\n\r\n\r\n");



    List<GarneRen.WebUtils.Entidades.WebUtilsTab> Tabs = new List<GarneRen.WebUtils.Entidades.WebUtilsTab>();
    Tabs.Add(new GarneRen.WebUtils.Entidades.WebUtilsTab() { Nombre = "Pendientes", ID = "TabTareasPendientes", Activo = true, div = "divListaTareasAplicacionPendientes" });
    Tabs.Add(new GarneRen.WebUtils.Entidades.WebUtilsTab() { Nombre = "Terminadas", ID = "TabTareasTerminadas", Activo = false, div = "divListaTareasAplicacionTerminadas" });



WriteLiteral("\r\n\r\n");

Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Tabs(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialTabs()
{
    ID = "TabsTareas",
    Tabs = Tabs,
    Orientacion = GarneRen.WebUtils.Entidades.Enums.OrientacionTabsEnum.Horizontal
}));

WriteLiteral("\r\n\r\n\r\n<div");

WriteLiteral(" id=\"divListaTareasAplicacionPendientes\"");

WriteLiteral(" style=\"display:block\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"ContenedorTareasAplicacion\"");

WriteLiteral(">\r\n\r\n");




foreach (GarneRen.General.Entidades.Login.UtilidadesTareaAplicacion Tarea in Model.Tareas.Where(T => T.FechaTerminada == null))
{

WriteLiteral("            ");

WriteLiteral("\r\n                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 5125), Tuple.Create("\"", 5149)
, Tuple.Create(Tuple.Create("", 5130), Tuple.Create("divTarea", 5130), true)
, Tuple.Create(Tuple.Create("", 5138), Tuple.Create<System.Object, System.Int32>(Tarea.ID

#line default
#line hidden
, 5138), false)
);

WriteLiteral(" class=\"TareaAplicacion TareaAplicacionPendiente\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" style=\"height:100%\"");

WriteLiteral(">\r\n                        <tr");

WriteLiteral(" style=\"height:100%\"");

WriteLiteral(">\r\n                            <td");

WriteLiteral(" valign=\"top\"");

WriteLiteral(">\r\n");

                                foreach (GarneRen.General.Entidades.Login.UtilidadesAreaDesarrollo AreaDesarrollo in Tarea.AreasDesarrollo)
                                {
                                    string Clase = "";
                                    string Icono = "";
                                    if (AreaDesarrollo.ID == 1) { Clase = "AreaBaseDatos"; Icono = "fas fa-database"; }
                                    else if (AreaDesarrollo.ID == 2) { Clase = "AreaDiseño"; Icono = "fas fa-paint-brush"; }
                                    else if (AreaDesarrollo.ID == 3) { Clase = "AreaFuncionalidad"; Icono = "fas fa-wrench"; }
                                    else if (AreaDesarrollo.ID == 4) { Clase = "AreaConfiguracionUsuario"; Icono = "fas fa-users-cog"; }



WriteLiteral("                                        ");

WriteLiteral("\r\n                                            <div");

WriteAttribute("class", Tuple.Create(" class=\"", 7385), Tuple.Create("\"", 7415)
, Tuple.Create(Tuple.Create("", 7393), Tuple.Create("ElementoTarea", 7393), true)
, Tuple.Create(Tuple.Create(" ", 7406), Tuple.Create<System.Object, System.Int32>(Clase

#line default
#line hidden
, 7407), false)
);

WriteLiteral(" onclick=\"\"");

WriteLiteral(">\r\n                                                <i");

WriteAttribute("class", Tuple.Create(" class=\"", 7480), Tuple.Create("\"", 7496)
, Tuple.Create(Tuple.Create("", 7488), Tuple.Create<System.Object, System.Int32>(Icono

#line default
#line hidden
, 7488), false)
);

WriteLiteral(" style=\"font-size:30px;color:#054000\"");

WriteLiteral("></i>\r\n                                            </div>\r\n                                        ");

WriteLiteral("\r\n");

                                }

WriteLiteral("\r\n                            </td>\r\n                            <td");

WriteLiteral(" style=\"padding-left:15px\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" style=\"font-weight:bold;font-size:16px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

Write(Tarea.Nombre);

WriteLiteral("\r\n                                </div>\r\n                                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 8019), Tuple.Create("\"", 8049)
, Tuple.Create(Tuple.Create("", 8024), Tuple.Create("divDescripcion", 8024), true)
, Tuple.Create(Tuple.Create("", 8038), Tuple.Create<System.Object, System.Int32>(Tarea.ID

#line default
#line hidden
, 8038), false)
);

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" style=\"font-size:13px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

Write(Tarea.Descripcion);

WriteLiteral("\r\n                                    </div>\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"FechaTarea\"");

WriteLiteral(">\r\n                                    <i");

WriteLiteral(" class=\"far fa-calendar-alt\"");

WriteLiteral("></i> Fecha Creacion: ");

Write(Tarea.FechaCreacion);

WriteLiteral("\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"FechaTarea\"");

WriteLiteral(">\r\n                                    <i");

WriteLiteral(" class=\"far fa-calendar-alt\"");

WriteLiteral("></i> Fecha Entrega: ");

Write(Tarea.FechaEntrega);

WriteLiteral("\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"FechaTarea\"");

WriteLiteral(">\r\n");


                                    string NombreCreador = "";
                                    if (Tarea.UsuarioCreador != null)
                                    {
                                        if (Tarea.UsuarioCreador.Persona != null && (Tarea.UsuarioCreador.Persona.Nombre != null || Tarea.UsuarioCreador.Persona.Apellido != null))
                                            NombreCreador = Tarea.UsuarioCreador.Persona.Nombre + " " + Tarea.UsuarioCreador.Persona.Apellido;
                                        else
                                            NombreCreador = Tarea.UsuarioCreador.UserName;
                                    }



WriteLiteral("\r\n\r\n\r\n                                    <i");

WriteLiteral(" class=\"fas fa-user\"");

WriteLiteral("></i> Creador: ");

Write(NombreCreador);

WriteLiteral("\r\n\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"FechaTarea\"");

WriteLiteral(">\r\n\r\n");


                                    string NombreResponsable = "";
                                    if (Tarea.UsuarioResponsable != null)
                                    {
                                        if (Tarea.UsuarioResponsable.Persona != null && (Tarea.UsuarioResponsable.Persona.Nombre != null || Tarea.UsuarioResponsable.Persona.Apellido != null))
                                            NombreResponsable = Tarea.UsuarioResponsable.Persona.Nombre + " " + Tarea.UsuarioResponsable.Persona.Apellido;
                                        else
                                            NombreResponsable = Tarea.UsuarioResponsable.UserName;
                                    }



WriteLiteral("\r\n\r\n\r\n                                    <i");

WriteLiteral(" class=\"fas fa-user\"");

WriteLiteral("></i> Responsable: ");

Write(NombreResponsable);

WriteLiteral("\r\n\r\n                                </div>\r\n                            </td>\r\n                            <td");

WriteLiteral(" style=\"padding-left:15px;text-align:right\"");

WriteLiteral(" valign=\"top\"");

WriteLiteral(">\r\n\r\n                                <div");

WriteLiteral(" class=\"MarcarTareaTerminada\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 11238), Tuple.Create("\"", 11292)
, Tuple.Create(Tuple.Create("", 11248), Tuple.Create("MarcarTareaAplicacionTerminada(", 11248), true)
, Tuple.Create(Tuple.Create("", 11279), Tuple.Create<System.Object, System.Int32>(Tarea.ID

#line default
#line hidden
, 11279), false)
, Tuple.Create(Tuple.Create("", 11290), Tuple.Create(");", 11290), true)
);

WriteLiteral(">\r\n                                    <i");

WriteLiteral(" class=\"fas fa-check\"");

WriteLiteral(" style=\"font-size:30px;color:#054000\"");

WriteLiteral("></i>\r\n                                </div>\r\n\r\n                                <div");

WriteLiteral(" class=\"ModificarTarea\"");

WriteLiteral(" onclick=\"\"");

WriteLiteral(">\r\n                                    <i");

WriteLiteral(" class=\"fas fa-pen\"");

WriteLiteral(" style=\"font-size:30px;color:#054000\"");

WriteLiteral("></i>                                    \r\n                                </div>\r\n\r\n                            </td>\r\n                        </tr>\r\n                    </table>\r\n\r\n                </div>\r\n\r\n\r\n            ");

WriteLiteral("\r\n");

}

WriteLiteral("\r\n\r\n    </div>\r\n    \r\n\r\n</div>\r\n\r\n<div");

WriteLiteral(" id=\"divListaTareasAplicacionTerminadas\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n    \r\n    <div");

WriteLiteral(" class=\"ContenedorTareasAplicacion\"");

WriteLiteral(">\r\n\r\n");




foreach (GarneRen.General.Entidades.Login.UtilidadesTareaAplicacion Tarea in Model.Tareas.Where(T => T.FechaTerminada != null))
{

WriteLiteral("                ");

WriteLiteral("\r\n                    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 12197), Tuple.Create("\"", 12221)
, Tuple.Create(Tuple.Create("", 12202), Tuple.Create("divTarea", 12202), true)
, Tuple.Create(Tuple.Create("", 12210), Tuple.Create<System.Object, System.Int32>(Tarea.ID

#line default
#line hidden
, 12210), false)
);

WriteLiteral(" class=\"TareaAplicacion TareaAplicacionTerminada\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" style=\"font-weight:bold;font-size:16px\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

Write(Tarea.Nombre);

WriteLiteral("\r\n                        </div>\r\n                        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 12450), Tuple.Create("\"", 12480)
, Tuple.Create(Tuple.Create("", 12455), Tuple.Create("divDescripcion", 12455), true)
, Tuple.Create(Tuple.Create("", 12469), Tuple.Create<System.Object, System.Int32>(Tarea.ID

#line default
#line hidden
, 12469), false)
);

WriteLiteral(">\r\n                            <div");

WriteLiteral(" style=\"font-size:13px\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

Write(Tarea.Descripcion);

WriteLiteral("\r\n                            </div>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"FechaTarea\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"far fa-calendar-alt\"");

WriteLiteral("></i>Fecha Creacion: ");

Write(Tarea.FechaCreacion);

WriteLiteral("\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"FechaTarea\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"far fa-calendar-alt\"");

WriteLiteral("></i>Fecha Entrega: ");

Write(Tarea.FechaEntrega);

WriteLiteral("\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"FechaTarea\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"far fa-calendar-alt\"");

WriteLiteral("></i>Fecha Terminada: ");

Write(Tarea.FechaTerminada);

WriteLiteral("\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"FechaTarea\"");

WriteLiteral(">\r\n");


                            string NombreCreador = "";
                            if (Tarea.UsuarioCreador != null)
                            {
                                if (Tarea.UsuarioCreador.Persona != null && (Tarea.UsuarioCreador.Persona.Nombre != null || Tarea.UsuarioCreador.Persona.Apellido != null))
                                    NombreCreador = Tarea.UsuarioCreador.Persona.Nombre + " " + Tarea.UsuarioCreador.Persona.Apellido;
                                else
                                    NombreCreador = Tarea.UsuarioCreador.UserName;
                            }



WriteLiteral("\r\n\r\n\r\n                            <i");

WriteLiteral(" class=\"fas fa-user\"");

WriteLiteral("></i> Creador: ");

Write(NombreCreador);

WriteLiteral("\r\n\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"FechaTarea\"");

WriteLiteral(">\r\n\r\n");


                            string NombreResponsable = "";
                            if (Tarea.UsuarioResponsable != null)
                            {
                                if (Tarea.UsuarioResponsable.Persona != null && (Tarea.UsuarioResponsable.Persona.Nombre != null || Tarea.UsuarioResponsable.Persona.Apellido != null))
                                    NombreResponsable = Tarea.UsuarioResponsable.Persona.Nombre + " " + Tarea.UsuarioResponsable.Persona.Apellido;
                                else
                                    NombreResponsable = Tarea.UsuarioResponsable.UserName;
                            }



WriteLiteral("\r\n\r\n\r\n                            <i");

WriteLiteral(" class=\"fas fa-user\"");

WriteLiteral("></i> Responsable: ");

Write(NombreResponsable);

WriteLiteral("\r\n\r\n                        </div>\r\n                    </div>\r\n\r\n\r\n                ");

WriteLiteral("\r\n");

}

WriteLiteral("\r\n\r\n    </div>\r\n\r\n\r\n\r\n\r\n    \r\n</div>\r\n\r\n\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
