namespace ASP
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;    
    using GarneRen.WebUtils;
    using GarneRen.General;
    using GarneRen.WebUtils.Entidades.Enums;
    using GarneRen.WebUtils.Entidades;
    using GarneRen.General.Entidades;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_WebUtilsTabs.cshtml")]
    public class _Views_Shared__WebUtilsTabs_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialWebUtilsTabs>
    {
        public _Views_Shared__WebUtilsTabs_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n<style>\r\n\r\n");

            
            #line 5 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
         if(Model.TipoDiseñoTabs == null || Model.TipoDiseñoTabs == GarneRen.WebUtils.Entidades.Enums.TipoDiseñoTabEnum.Botones)  {
            
            #line default
            #line hidden
WriteLiteral("            ");

WriteLiteral("\r\n                .WebUtilsTabsContenedor");

            
            #line 7 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                     Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("{\r\n                    background-color:#d5d5d5;\r\n                    -webkit-touch-c" +
"allout: none;\r\n                    -webkit-user-select: none;\r\n                  " +
"  -khtml-user-select: none;\r\n                    -moz-user-select: none;\r\n        " +
"            -ms-user-select: none;\r\n                    user-select: none;\r\n    " +
"                font-family:\'roboto\';\r\n                }\r\n\r\n                .WebU" +
"tilsTab");

            
            #line 16 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                         Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("{\r\n                    background-color:");

            
            #line 17 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                Write(Model.DiseñoBoton.BackgroundColor);

            
            #line default
            #line hidden
WriteLiteral(";\r\n                    color:");

            
            #line 18 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                     Write(Model.DiseñoBoton.Color);

            
            #line default
            #line hidden
WriteLiteral(@";
                    padding:10px;
                    cursor:pointer;
                    vertical-align:top;
                    position:relative;
                    height:100%;
                    margin:0px;
                }

                .WebUtilsTab");

            
            #line 27 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                         Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@":hover{

                }

                .WebUtilsTabSeleccionado");

            
            #line 30 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                      Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("{\r\n                    background-color:");

            
            #line 31 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                Write(Model.DiseñoBotonSeleccionado.BackgroundColor);

            
            #line default
            #line hidden
WriteLiteral(";\r\n                    color:");

            
            #line 32 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                     Write(Model.DiseñoBotonSeleccionado.Color);

            
            #line default
            #line hidden
WriteLiteral(";\r\n                    padding:10px;\r\n                    margin:0px;\r\n       " +
"             cursor:pointer;\r\n                }\r\n\r\n                .WebUtilsTabIcon" +
"o");

            
            #line 39 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(" {\r\n                    color:");

            
            #line 40 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                     Write(Model.DiseñoIcono.Color);

            
            #line default
            #line hidden
WriteLiteral(";\r\n                    font-size:");

            
            #line 41 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                         Write(Model.DiseñoIcono.FontSize);

            
            #line default
            #line hidden
WriteLiteral(";\r\n                    margin:0px;\r\n                }\r\n\r\n            ");

            
            #line 45 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
       WriteLiteral("\r\n");

            
            #line 46 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
        }
        else if (Model.TipoDiseñoTabs == GarneRen.WebUtils.Entidades.Enums.TipoDiseñoTabEnum.Pestañas) {
            
            #line default
            #line hidden
WriteLiteral("            ");

WriteLiteral("\r\n                .WebUtilsTabsContenedor");

            
            #line 48 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                     Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@"{
                    padding:10px;
                    border-bottom-style:solid;
                    border-bottom-width:thin;
                    border-bottom-color:#d5d5d5;
                    -webkit-touch-callout: none;
                    -webkit-user-select: none;
                    -khtml-user-select: none;
                    -moz-user-select: none;
                    -ms-user-select: none;
                    user-select: none;
                    font-family:'roboto';
                    padding-top:10px;
                }

                .WebUtilsTab");

            
            #line 64 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                         Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@"{
                    display: inline-block;
                    margin-left: 10px;
                    margin-right: 10px;
                    margin-top:9px;
                    /*color: #c2c2c2;*/
                    color:#969696;
                    cursor: pointer;
                    font-size:");

            
            #line 71 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                         Write(Model.DiseñoBoton.FontSize);

            
            #line default
            #line hidden
WriteLiteral(@";
                    padding-bottom:10px;
                }

                    .WebUtilsTab");

            
            #line 74 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                             Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@":hover {
                        padding-bottom: 10px;
                        border-bottom-style: solid;
                        border-bottom-width: 2.5px;
                    }

                .WebUtilsTabSeleccionado");

            
            #line 79 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                      Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@"{
                    display: inline-block;
                    color: #3e95c1;
                    cursor: pointer;
                    margin-left: 10px;
                    margin-right: 10px;
                    padding-bottom: 10px;
                    border-bottom-style: solid;
                    border-bottom-width: 2.5px;
                    font-size:");

            
            #line 87 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                         Write(Model.DiseñoBotonSeleccionado.FontSize);

            
            #line default
            #line hidden
WriteLiteral(";\r\n                }\r\n\r\n                .WebUtilsTabIcono");

            
            #line 90 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(" {\r\n                    color:");

            
            #line 91 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                     Write(Model.DiseñoIcono.Color);

            
            #line default
            #line hidden
WriteLiteral(";\r\n                    font-size:");

            
            #line 92 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                         Write(Model.DiseñoIcono.FontSize);

            
            #line default
            #line hidden
WriteLiteral(";\r\n                }\r\n\r\n            ");

            
            #line 95 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
       WriteLiteral("\r\n");

            
            #line 96 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
        } else if (Model.TipoDiseñoTabs == GarneRen.WebUtils.Entidades.Enums.TipoDiseñoTabEnum.Botones2) {
            
            #line default
            #line hidden
WriteLiteral("            ");

WriteLiteral("\r\n                .WebUtilsTabsContenedor");

            
            #line 98 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                     Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@"{
                    /*padding:10px;
                    border-bottom-style:solid;
                    border-bottom-width:thin;
                    border-bottom-color:#d5d5d5;*/
                    -webkit-touch-callout: none;
                    -webkit-user-select: none;
                    -khtml-user-select: none;
                    -moz-user-select: none;
                    -ms-user-select: none;
                    user-select: none;
                    font-family:'roboto';
                    /*padding-top:10px;*/
                }

                .WebUtilsTab");

            
            #line 114 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                         Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@"{
                    padding: 20px;
                    font-family: 'roboto';
                    background-color: #e4e4e4;
                    display: inline-block;
                    margin: 0px;        
                    cursor:pointer;                   
                    font-size:");

            
            #line 120 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                         Write(Model.DiseñoBoton.FontSize);

            
            #line default
            #line hidden
WriteLiteral(@";
                    
                }

                    .WebUtilsTab");

            
            #line 123 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                             Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@":hover {
                        background-color: #f1f1f1;
                    }

                .WebUtilsTabSeleccionado");

            
            #line 126 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                      Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@"{
                    padding: 20px;
                    margin: 0px;
                    font-family: 'roboto';
                    background-color: #ffffff;
                    display: inline-block;
                    font-weight: bold;
                    cursor: pointer;
                    font-size:");

            
            #line 133 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                         Write(Model.DiseñoBotonSeleccionado.FontSize);

            
            #line default
            #line hidden
WriteLiteral(";\r\n                }\r\n\r\n                .WebUtilsTabIcono");

            
            #line 136 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(" {\r\n                    color:");

            
            #line 137 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                     Write(Model.DiseñoIcono.Color);

            
            #line default
            #line hidden
WriteLiteral(";\r\n                    font-size:");

            
            #line 138 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                         Write(Model.DiseñoIcono.FontSize);

            
            #line default
            #line hidden
WriteLiteral(";\r\n                }\r\n\r\n            ");

            
            #line 141 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
       WriteLiteral("\r\n");

            
            #line 142 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n</style>\r\n\r\n\r\n");

            
            #line 151 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
 if (Model.TipoDiseñoTabs == GarneRen.WebUtils.Entidades.Enums.TipoDiseñoTabEnum.Pestañas) {
	foreach (WebUtilsTab Tab in Model.Tabs) { 
		Tab.DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño ();
		Tab.DiseñoIcono.Color = "#969696";

		Tab.DiseñoIconoHover = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño ();
		Tab.DiseñoIconoHover.Color = "#969696";

		Tab.DiseñoIconoSeleccionado = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño ();
		Tab.DiseñoIconoSeleccionado.Color = "#3e95c1";

	}
}

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n<script>\r\n\r\n    var WebUtilsTabsTabSeleccionado");

            
            #line 165 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                            Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(" = \'");

            
            #line 165 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                                          Write(Model.Tabs.Where(T => T.Activo).Select(T => T.ID).FirstOrDefault());

            
            #line default
            #line hidden
WriteLiteral("\';\r\n\r\n    var WebUtilsTabsClicks_");

            
            #line 167 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                       Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(" = [];\r\n\r\n\r\n    function WebUtilsTabsMostrarTab");

            
            #line 170 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                               Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(TabID,div) {\r\n\r\n        WebUtilsTabsTabSeleccionado");

            
            #line 172 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                              Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(" = TabID;\r\n\r\n");

            
            #line 174 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
        foreach (WebUtilsTab Tab in Model.Tabs) {

			GarneRen.General.Entidades.WebUtils.ParametrosDiseño DiseñoIcono = Model.DiseñoIcono;
			GarneRen.General.Entidades.WebUtils.ParametrosDiseño DiseñoIconoSeleccionado = Model.DiseñoIconoSeleccionado;


			if (Tab.DiseñoIcono != null) {
				DiseñoIcono = Tab.DiseñoIcono;
			}
			if (Tab.DiseñoIconoSeleccionado != null) {
				DiseñoIconoSeleccionado = Tab.DiseñoIconoSeleccionado;
			}



            
            #line 197 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
            if(Tab.div != null && Tab.div.Trim() != "") {
            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n");

WriteLiteral("                        ");

            
            #line 199 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
   Write(Tab.div);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n                    ");

WriteLiteral("\r\n");

            
            #line 201 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
            }
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n\r\n                    WebUtilsTab_");

            
            #line 204 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                             Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 204 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                   Write(Tab.ID);

            
            #line default
            #line hidden
WriteLiteral("_NoHabilitado.style.display = \'none\';\r\n\r\n                    WebUtilsTab_");

            
            #line 206 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                             Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 206 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                   Write(Tab.ID);

            
            #line default
            #line hidden
WriteLiteral(".className = \'WebUtilsTab");

            
            #line 206 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                                              Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n\r\n\r\n                ");

WriteLiteral("\r\n");

            
            #line 209 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                if(Tab.IconoFontAwesome != null) {
            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n                        WebUtilsTabIcono_");

            
            #line 211 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                   Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 211 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                         Write(Tab.ID);

            
            #line default
            #line hidden
WriteLiteral(".style.color = \'");

            
            #line 211 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                                                       Write(DiseñoIcono.Color);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                    ");

WriteLiteral("\r\n");

            
            #line 213 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                }
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    if (TabID == \'");

            
            #line 215 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                            Write(Tab.ID);

            
            #line default
            #line hidden
WriteLiteral(@"') {
                        try {
                            document.getElementById(div).style.display = 'block';
                        } catch (e) {

                        }

                        document.getElementById('WebUtilsTab_");

            
            #line 222 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                                          Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("_\' + TabID).className = \'WebUtilsTabSeleccionado");

            
            #line 222 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                                                                           Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n\r\n\r\n\r\n                            try {\r\n                                docume" +
"nt.getElementById(\'WebUtilsTabIcono_");

            
            #line 226 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                                                Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("_\' + TabID).style.color = \'");

            
            #line 226 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                                                                              Write(DiseñoIconoSeleccionado.Color);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n                            } catch (e) {\r\n                            }\r\n\r\n\r\n  " +
"                  }\r\n                ");

WriteLiteral("\r\n");

            
            #line 233 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n\r\n    }\r\n\r\n    function WebUtilsTabsMostrarDeshabilitado");

            
            #line 241 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                       Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(ID) {\r\n");

            
            #line 242 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
         foreach (WebUtilsTab Tab in Model.Tabs) {
			


			if(Tab.div != null && Tab.div.Trim() != "") {
            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n");

WriteLiteral("                        ");

            
            #line 248 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
   Write(Tab.div);

            
            #line default
            #line hidden
WriteLiteral(".style.display = \'none\';\r\n                    ");

WriteLiteral("\r\n");

            
            #line 250 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
            }
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n                    WebUtilsTab_");

            
            #line 252 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                             Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("_");

            
            #line 252 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                   Write(Tab.ID);

            
            #line default
            #line hidden
WriteLiteral("_NoHabilitado.style.display = \'none\';\r\n                ");

WriteLiteral("\r\n");

            
            #line 254 "..\..\Views\Shared\_WebUtilsTabs.cshtml"

        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        document.getElementById(ID).style.display = \'block\';\r\n    }\r\n\r\n    fu" +
"nction WebUtilsTabsMostrarError");

            
            #line 260 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                               Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@"(TabID) {
        document.getElementById('WebUtilsTab_");

            
            #line 261 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                          Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@"_' + TabID + '_Error').style.display = 'block';
    }

    function WebUtilsTabsOcultarError");

            
            #line 264 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                               Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@"(TabID) {
        document.getElementById('WebUtilsTab_");

            
            #line 265 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                          Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@"_' + TabID + '_Error').style.display = 'none';
    }

    function WebUtilsTabYaCliqueado_");

            
            #line 268 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                   Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(TabID) {\r\n\r\n        for (var i = 0; i < WebUtilsTabsClicks_");

            
            #line 270 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                                Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".length; i++) {\r\n            if (WebUtilsTabsClicks_");

            
            #line 271 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                   Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@"[i] == TabID) {
                return true;
            }
        }

        return false;

    }

    function WebUtilsTabsAgregarTabCliqueado_");

            
            #line 279 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                      Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral("(TabID) {\r\n        var Encontrado = false;\r\n        for (var i = 0; i < WebUtilsTabs" +
"Clicks_");

            
            #line 281 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                         Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".length; i++) {\r\n            if (WebUtilsTabsClicks_");

            
            #line 282 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                                   Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@"[i] == TabID) {
                Encontrado = true;
            }
        }

        if (!Encontrado) {
            WebUtilsTabsClicks_");

            
            #line 287 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                          Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(".push(TabID);\r\n        }\r\n    }\r\n\r\n</script>\r\n\r\n\r\n");

WriteLiteral("\r\n\r\n");

WriteLiteral("\r\n<div");

WriteAttribute("class", Tuple.Create(" class=\"", 11408), Tuple.Create("\"", 11449)
, Tuple.Create(Tuple.Create("", 11416), Tuple.Create("WebUtilsTabsContenedor", 11416), true)
, Tuple.Create(Tuple.Create("", 11438), Tuple.Create<System.Object, System.Int32>(Model.ID, 11438), false)
);

WriteLiteral(">\r\n\r\n");

            
            #line 301 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
    foreach (WebUtilsTab Tab in Model.Tabs) {

			GarneRen.General.Entidades.WebUtils.ParametrosDiseño DiseñoIcono = Model.DiseñoIcono;
			GarneRen.General.Entidades.WebUtils.ParametrosDiseño DiseñoIconoSeleccionado = Model.DiseñoIconoSeleccionado;

			if (Tab.DiseñoIcono != null) {
				DiseñoIcono = Tab.DiseñoIcono;
			}
			if (Tab.DiseñoIconoSeleccionado != null) {
				DiseñoIconoSeleccionado = Tab.DiseñoIconoSeleccionado;
			}
			string Clase = "WebUtilsTab" + Model.ID;



			if (Tab.Activo) {
				Clase = "WebUtilsTabSeleccionado" + Model.ID;
				DiseñoIcono = DiseñoIconoSeleccionado;
			}

			string Opacity = "1";
			if(!Tab.Habilitado) {
				Opacity = "0.6";
			}


			string Display = "inline-block";

			if(Model.Orientacion == GarneRen.WebUtils.Entidades.Enums.OrientacionTabsEnum.Vertical) {
				Display = "block";
			}


			string onClick = "";

			if(Tab.Habilitado) {
				onClick = "WebUtilsTabsMostrarTab" + Model.ID + "('"+Tab.ID +"','"+Tab.div+"');" + Tab.OnClick;
			}else{
				onClick = "WebUtilsTabsMostrarTab" + Model.ID + "('" + Tab.ID + "','" + Tab.div + "');WebUtilsTabsMostrarDeshabilitado" + Model.ID + "('WebUtilsTab_" + Model.ID + "_" + Tab.ID + "_NoHabilitado');";
			}


			if (Tab.OnPrimerClick != null && Tab.OnPrimerClick.Trim() != "") {
				onClick += "if(!WebUtilsTabYaCliqueado_"+Model.ID+"('"+Tab.ID+"')){"+Tab.OnPrimerClick+"}";
			}

			onClick += ";WebUtilsTabsAgregarTabCliqueado_" + Model.ID + "('" + Tab.ID + "');";  



    
            
            #line default
            #line hidden
WriteLiteral("            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 14170), Tuple.Create("\"", 14208)
, Tuple.Create(Tuple.Create("", 14175), Tuple.Create("WebUtilsTab_", 14175), true)
, Tuple.Create(Tuple.Create("", 14187), Tuple.Create<System.Object, System.Int32>(Model.ID, 14187), false)
, Tuple.Create(Tuple.Create("", 14198), Tuple.Create("_", 14198), true)
, Tuple.Create(Tuple.Create("", 14199), Tuple.Create<System.Object, System.Int32>(Tab.ID, 14199), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 14209), Tuple.Create("\"", 14228)
            , Tuple.Create(Tuple.Create("", 14217), Tuple.Create<System.Object, System.Int32>(Clase, 14217), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 14229), Tuple.Create("\"", 14275)
, Tuple.Create(Tuple.Create("", 14237), Tuple.Create("opacity:", 14237), true)
, Tuple.Create(Tuple.Create("", 14245), Tuple.Create<System.Object, System.Int32>(Opacity, 14245), false)
, Tuple.Create(Tuple.Create("", 14255), Tuple.Create(";display:", 14255), true)
, Tuple.Create(Tuple.Create("", 14264), Tuple.Create<System.Object, System.Int32>(Display, 14264), false)
, Tuple.Create(Tuple.Create("", 14274), Tuple.Create(";", 14274), true)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 14276), Tuple.Create("\"", 14296)
            , Tuple.Create(Tuple.Create("", 14286), Tuple.Create<System.Object, System.Int32>(onClick, 14286), false)
);

WriteLiteral(">\r\n");

            
            #line 346 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                if(Tab.IconoFontAwesome == null )  { 
            
            #line default
            #line hidden
WriteLiteral("                        <span");

WriteAttribute("id", Tuple.Create(" id=\"", 14427), Tuple.Create("\"", 14472)
, Tuple.Create(Tuple.Create("", 14432), Tuple.Create("WebUtilsSpanNombre_", 14432), true)
, Tuple.Create(Tuple.Create("", 14451), Tuple.Create<System.Object, System.Int32>(Model.ID, 14451), false)
, Tuple.Create(Tuple.Create("", 14462), Tuple.Create("_", 14462), true)
, Tuple.Create(Tuple.Create("", 14463), Tuple.Create<System.Object, System.Int32>(Tab.ID, 14463), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 348 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                            Write(Tab.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </span>\r\n");

            
            #line 350 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                        } else { 

            
            #line default
            #line hidden
WriteLiteral("                        <span>\r\n                            <i");

WriteAttribute("id", Tuple.Create(" id=\"", 14688), Tuple.Create("\"", 14731)
, Tuple.Create(Tuple.Create("", 14693), Tuple.Create("WebUtilsTabIcono_", 14693), true)
, Tuple.Create(Tuple.Create("", 14710), Tuple.Create<System.Object, System.Int32>(Model.ID, 14710), false)
, Tuple.Create(Tuple.Create("", 14721), Tuple.Create("_", 14721), true)
, Tuple.Create(Tuple.Create("", 14722), Tuple.Create<System.Object, System.Int32>(Tab.ID, 14722), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 14732), Tuple.Create("\"", 14791)
            , Tuple.Create(Tuple.Create("", 14740), Tuple.Create<System.Object, System.Int32>(Tab.IconoFontAwesome, 14740), false)
, Tuple.Create(Tuple.Create(" ", 14763), Tuple.Create("WebUtilsTabIcono", 14764), true)
            , Tuple.Create(Tuple.Create("", 14780), Tuple.Create<System.Object, System.Int32>(Model.ID, 14780), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 14792), Tuple.Create("\"", 14826)
            , Tuple.Create(Tuple.Create("", 14800), Tuple.Create("color:", 14800), true)
            , Tuple.Create(Tuple.Create("", 14806), Tuple.Create<System.Object, System.Int32>(DiseñoIcono.Color, 14806), false)
);

WriteLiteral("></i>\r\n                        </span>\r\n");

            
            #line 355 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
 
                            
            #line default
            #line hidden
WriteLiteral("                        <span");

WriteAttribute("id", Tuple.Create(" id=\"", 14896), Tuple.Create("\"", 14941)
, Tuple.Create(Tuple.Create("", 14901), Tuple.Create("WebUtilsSpanNombre_", 14901), true)
, Tuple.Create(Tuple.Create("", 14920), Tuple.Create<System.Object, System.Int32>(Model.ID, 14920), false)
, Tuple.Create(Tuple.Create("", 14931), Tuple.Create("_", 14931), true)
, Tuple.Create(Tuple.Create("", 14932), Tuple.Create<System.Object, System.Int32>(Tab.ID, 14932), false)
);

WriteLiteral(" style=\"padding-left:6px\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 358 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                            Write(Tab.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </span>\r\n");

            
            #line 360 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 362 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
                string ErrorMostar = "none";

                if(Tab.Error) {
                    ErrorMostar = "block";
                }

            
            #line default
            #line hidden
WriteLiteral("\r\n                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 15334), Tuple.Create("\"", 15378)
, Tuple.Create(Tuple.Create("", 15339), Tuple.Create("WebUtilsTab_", 15339), true)
, Tuple.Create(Tuple.Create("", 15351), Tuple.Create<System.Object, System.Int32>(Model.ID, 15351), false)
, Tuple.Create(Tuple.Create("", 15362), Tuple.Create("_", 15362), true)
, Tuple.Create(Tuple.Create("", 15363), Tuple.Create<System.Object, System.Int32>(Tab.ID, 15363), false)
, Tuple.Create(Tuple.Create("", 15372), Tuple.Create("_Error", 15372), true)
);

WriteAttribute("style", Tuple.Create(" style=\"", 15379), Tuple.Create("\"", 15474)
, Tuple.Create(Tuple.Create("", 15387), Tuple.Create("display:", 15387), true)
, Tuple.Create(Tuple.Create("", 15395), Tuple.Create<System.Object, System.Int32>(ErrorMostar, 15395), false)
, Tuple.Create(Tuple.Create("", 15410), Tuple.Create(";position:absolute;top:1px;left:1px;width:20px;text-align:center", 15410), true)
);

WriteLiteral(">\r\n                    <i");

WriteLiteral(" class=\"fas fa-exclamation-circle\"");

WriteLiteral(" style=\"font-size:15px;color:#cb2626\"");

WriteLiteral("></i>\r\n                </div>\r\n            </div>\r\n");

            
            #line 372 "..\..\Views\Shared\_WebUtilsTabs.cshtml"

    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n</div>\r\n\r\n");

            
            #line 383 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
 foreach (WebUtilsTab Tab in Model.Tabs) {
			
	string MostrarDeshabilitado = "none";

	if(Tab.Activo && !Tab.Habilitado) {
		MostrarDeshabilitado = "block";
	}

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 15884), Tuple.Create("\"", 15935)
, Tuple.Create(Tuple.Create("", 15889), Tuple.Create("WebUtilsTab_", 15889), true)
, Tuple.Create(Tuple.Create("", 15901), Tuple.Create<System.Object, System.Int32>(Model.ID, 15901), false)
, Tuple.Create(Tuple.Create("", 15912), Tuple.Create("_", 15912), true)
, Tuple.Create(Tuple.Create("", 15913), Tuple.Create<System.Object, System.Int32>(Tab.ID, 15913), false)
, Tuple.Create(Tuple.Create("", 15922), Tuple.Create("_NoHabilitado", 15922), true)
);

WriteAttribute("style", Tuple.Create(" style=\"", 15936), Tuple.Create("\"", 16021)
, Tuple.Create(Tuple.Create("", 15944), Tuple.Create("display:", 15944), true)
, Tuple.Create(Tuple.Create("", 15952), Tuple.Create<System.Object, System.Int32>(MostrarDeshabilitado, 15952), false)
, Tuple.Create(Tuple.Create("", 15972), Tuple.Create(";padding-top:20px;text-align:center;color:#b5b5b5", 15972), true)
);

WriteLiteral(">\r\n            <i");

WriteLiteral(" class=\"fas fa-info\"");

WriteLiteral(" style=\"font-size:30px;margin-bottom:10px\"");

WriteLiteral("></i>\r\n            <br />\r\n");

WriteLiteral("            ");

            
            #line 393 "..\..\Views\Shared\_WebUtilsTabs.cshtml"
            Write(Model.MensajeNoHabilitado);

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n");

 }

        }
    }
}
