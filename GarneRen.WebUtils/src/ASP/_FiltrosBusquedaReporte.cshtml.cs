namespace ASP
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using RazorGenerator.Mvc;
    using GarneRen.WebUtils.Entidades.Parametros;
    
    [PageVirtualPath("~/Views/Shared/_FiltrosBusquedaReporte.cshtml")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class _Views_Shared__FiltrosBusquedaReporte_cshtml : System.Web.Mvc.WebViewPage<ParametrosVistaParcialFiltrosBusqueda>
    {
        public _Views_Shared__FiltrosBusquedaReporte_cshtml()
        {
        }
        public override void Execute()
        {


WriteLiteral("\r\n\r\n");


WriteLiteral("\r\n\r\n<style>\r\n    \r\n</style>\r\n\r\n\r\n<script>\r\n\r\n    function InicializarFiltrosBusquedaReporte");


         


Write(Model.NombreGrilla);

WriteLiteral("(){\r\n\r\n");


 foreach (GarneRen.General.Entidades.Login.UtilidadesCampoBusqueda CampoBusqueda in Model.CamposBusqueda)
{
    if (CampoBusqueda.TipoCampoBusquedaID == 2)
    {    
        
        
        
WriteLiteral("                    ");

WriteLiteral("\r\n                        $(\"#CampoBusquedaGrillaReporte_");


                                     Write(CampoBusqueda.ID);

WriteLiteral("_");


                                                           Write(Model.NombreGrilla);

WriteLiteral("Desde\").datepicker({ dateFormat: \"dd/mm/yy\" });\r\n                        $(\"#Campo" +
"BusquedaGrillaReporte_");


                                                                                     Write(CampoBusqueda.ID);

WriteLiteral("_");


                                                                                                           Write(Model.NombreGrilla);

WriteLiteral("Hasta\").datepicker({ dateFormat: \"dd/mm/yy\" });\r\n                    ");

WriteLiteral("\r\n");


    }
    else if (CampoBusqueda.TipoCampoBusquedaID == 3 || CampoBusqueda.TipoCampoBusquedaID == 4 || CampoBusqueda.TipoCampoBusquedaID == 5 || CampoBusqueda.TipoCampoBusquedaID == 6 || CampoBusqueda.TipoCampoBusquedaID == 7 || CampoBusqueda.TipoCampoBusquedaID == 8 || CampoBusqueda.TipoCampoBusquedaID == 9 || CampoBusqueda.TipoCampoBusquedaID == 10 || CampoBusqueda.TipoCampoBusquedaID == 11 || CampoBusqueda.TipoCampoBusquedaID == 12 || CampoBusqueda.TipoCampoBusquedaID == 13 || CampoBusqueda.TipoCampoBusquedaID == 14 || CampoBusqueda.TipoCampoBusquedaID == 15 || CampoBusqueda.TipoCampoBusquedaID == 16 || CampoBusqueda.TipoCampoBusquedaID == 17)
    {    
        
        
        
WriteLiteral("                    ");

WriteLiteral("\r\n                        Select2BuscarDatosCampoBusquedaGrillaReporte_");


                                                  Write(CampoBusqueda.ID);

WriteLiteral("_");


                                                                        Write(Model.NombreGrilla);

WriteLiteral("();\r\n                        CampoBusquedaGrillaReporte_");


                                              Write(CampoBusqueda.ID);

WriteLiteral("_");


                                                                   Write(Model.NombreGrilla);

WriteLiteral(".onchange = function () {\r\n                            if (CampoBusquedaGrillaReporte_");


                                                      Write(CampoBusqueda.ID);

WriteLiteral("_");


                                                                         Write(Model.NombreGrilla);

WriteLiteral(".value == \'\') {\r\n                                divEncabezadoCampoBusquedaCampoBusquedaGrillaReporte_");


                                                                                                    Write(CampoBusqueda.ID);

WriteLiteral("_");


                                                                                                                          Write(Model.NombreGrilla);

WriteLiteral(".style.backgroundColor = \'#0d79bd\';\r\n                            } else {\r\n                  " +
"              divEncabezadoCampoBusquedaCampoBusquedaGrillaReporte_");


                                                                                                     Write(CampoBusqueda.ID);

WriteLiteral("_");


                                                                                                                           Write(Model.NombreGrilla);

WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n                            }\r\n                    " +
"    }\r\n                    ");

WriteLiteral("\r\n");


    }
    else if (CampoBusqueda.TipoCampoBusquedaID == 18 || CampoBusqueda.TipoCampoBusquedaID == 19)
    {    
        
        
        
WriteLiteral("                    ");

WriteLiteral("\r\n        ");

WriteLiteral("\r\n        Select2BuscarDatosCampoBusquedaGrillaReporte_");


                                                  Write(CampoBusqueda.ID);

WriteLiteral("_");


                                                                        Write(Model.NombreGrilla);

WriteLiteral("();\r\n                        CampoBusquedaGrillaReporte_");


                                              Write(CampoBusqueda.ID);

WriteLiteral("_");


                                                                   Write(Model.NombreGrilla);

WriteLiteral(".onchange = function () {\r\n                            if (CampoBusquedaGrillaReporte_");


                                                      Write(CampoBusqueda.ID);

WriteLiteral("_");


                                                                         Write(Model.NombreGrilla);

WriteLiteral(".value == \'\') {\r\n                                divEncabezadoCampoBusquedaCampoBusquedaGrillaReporte_");


                                                                                                    Write(CampoBusqueda.ID);

WriteLiteral("_");


                                                                                                                          Write(Model.NombreGrilla);

WriteLiteral(".style.backgroundColor = \'#0d79bd\';\r\n                            } else {\r\n                  " +
"              divEncabezadoCampoBusquedaCampoBusquedaGrillaReporte_");


                                                                                                     Write(CampoBusqueda.ID);

WriteLiteral("_");


                                                                                                                           Write(Model.NombreGrilla);

WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n                            }\r\n                    " +
"    }\r\n                    ");

WriteLiteral("\r\n");


    }
    else if (CampoBusqueda.TipoCampoBusquedaID == 20)
    {        
WriteLiteral("                    ");

WriteLiteral("\r\n\r\n                        $(\'#CampoBusquedaGrillaReporte_");


                                  Write(CampoBusqueda.ID);

WriteLiteral("_");


                                                       Write(Model.NombreGrilla);

WriteLiteral("\').tagsInput({\r\n                            //\'autocomplete_url\': url_to_autocomple" +
"te_api,\r\n                            //\'autocomplete\': { option: value, option: val" +
"ue },\r\n                            \'height\': \'70px\',\r\n                            onAddTag" +
": function (tag) {\r\n                                //if (tag.indexOf(\',\') > 0) {\r\n      " +
"                          //    tidyTags({ target: \'#tagsinput\', tags: tag }" +
");\r\n                                //}\r\n\r\n                                divEncabez" +
"adoCampoBusquedaCampoBusquedaGrillaReporte_");


                                                                            Write(CampoBusqueda.ID);

WriteLiteral("_");


                                                                                                  Write(Model.NombreGrilla);

WriteLiteral(".style.backgroundColor = \'#41921f\';\r\n                            },\r\n\r\n               " +
"             onRemoveTag: function (tag) {\r\n                                //if (ta" +
"g.indexOf(\',\') > 0) {\r\n                                //    tidyTags({ target: \'" +
"#tagsinput\', tags: tag });\r\n                                //}\r\n                 " +
"               var Valor = CampoBusquedaGrillaReporte_");


                                                                                                                            Write(CampoBusqueda.ID);

WriteLiteral("_");


                                                                                                                                                  Write(Model.NombreGrilla);

WriteLiteral(".value;\r\n                                if (Valor == \'\') {\r\n                          " +
"          divEncabezadoCampoBusquedaCampoBusquedaGrillaReporte_");


                                                                                                                    Write(CampoBusqueda.ID);

WriteLiteral("_");


                                                                                                                                          Write(Model.NombreGrilla);

WriteLiteral(".style.backgroundColor = \'#0d79bd\';\r\n                                }\r\n\r\n           " +
"                 },\r\n                            //\'width\': \'300px\',\r\n                   " +
"         //\'interactive\': true,\r\n                            //\'defaultText\': \'Agre" +
"gue numeros de despacho separados por coma o punto y coma\',\r\n                 " +
"           //\'onAddTag\': callback_function,\r\n                            //\'onRe" +
"moveTag\': callback_function,\r\n                            //\'onChange\': callback_" +
"function,\r\n                            //\'delimiter\': [\',\', \';\'],   // Or a string" +
" with a single delimiter. Ex: \';\'\r\n                            //\'removeWithBackspac" +
"e\': true,\r\n                            //\'minChars\': 0,\r\n                         " +
"   //\'maxChars\': 0, // if not provided there is no limit\r\n                      " +
"      //\'placeholderColor\': \'#666666\'\r\n                        });\r\n\r\n\r\n           " +
"             ");

WriteLiteral("\r\n\r\n                        ");

WriteLiteral("\r\n\r\n                    ");

WriteLiteral("\r\n");

        
    }

}

WriteLiteral("\r\n\r\n    }\r\n\r\n\r\n</script>\r\n");



 foreach (GarneRen.General.Entidades.Login.UtilidadesCampoBusqueda CampoBusqueda in Model.CamposBusqueda)
 {
     string DisplaySeleccion = "inline-block";
     if (CampoBusqueda.Oculto)
     {
         DisplaySeleccion = "none";
     }
     
        
WriteLiteral("        ");

WriteLiteral("\r\n            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 8001), Tuple.Create("\"", 8051)
, Tuple.Create(Tuple.Create("", 8006), Tuple.Create("divContenedorCampoBusquedaReporte_", 8006), true)
, Tuple.Create(Tuple.Create("", 8040), Tuple.Create<System.Object, System.Int32>(CampoBusqueda.ID
, 8040), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 8052), Tuple.Create("\"", 8122)
, Tuple.Create(Tuple.Create("", 8060), Tuple.Create("display:", 8060), true)
, Tuple.Create(Tuple.Create("", 8068), Tuple.Create<System.Object, System.Int32>(DisplaySeleccion
, 8068), false)
, Tuple.Create(Tuple.Create("", 8083), Tuple.Create(";", 8083), true)
, Tuple.Create(Tuple.Create(" ", 8084), Tuple.Create("padding-left:10px;padding-bottom:10px", 8085), true)
);

WriteLiteral(">\r\n                ");

WriteLiteral("\r\n");

WriteLiteral("                ");


Write(Html.Partial("_CampoBusqueda", new ParametrosVistaParcialCampoBusqueda()
                   {
                       ID = "CampoBusquedaGrillaReporte_" + CampoBusqueda.ID.ToString() + "_" + Model.NombreGrilla,
                       Nombre = CampoBusqueda.Nombre,
                       TipoCampoBusqueda = (GarneRen.General.Entidades.Login.UtilidadesTipoCampoBusquedaEnum)CampoBusqueda.TipoCampoBusquedaID
                   }
           )
           );

WriteLiteral("\r\n            </div>\r\n        ");

WriteLiteral("\r\n");

 
    }

        }
    }
}
#pragma warning restore 1591
