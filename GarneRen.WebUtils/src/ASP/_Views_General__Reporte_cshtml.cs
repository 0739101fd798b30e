namespace ASP {
    using System;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/General/_Reporte.cshtml")]
    public class _Views_General__Reporte_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.General.ParametrosVistaParcialReporte>
    {
        public _Views_General__Reporte_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

  
    Boolean Total_Habilitado = false;
    Boolean PrimerTab_Habilitado = false;

    Boolean TabDia_Habilitado = false;
    Boolean TabMes_Habilitado = false;
    Boolean TabAño_Habilitado = false;

    Boolean Tab_Total_Activo = false;
    Boolean TabDia_Activo = false;
    Boolean TabMes_Activo = false;
    Boolean TabAño_Activo = false;

    int TabsCount = 0;
    if (Model.Reporte.Elementos != null && Model.Reporte.Elementos.Count > 0)
    {
        Total_Habilitado = true;
        TabsCount += 1;
    }
    if (Model.Reporte.ElementosDia != null && Model.Reporte.ElementosDia.Count > 0)
    {
        TabDia_Habilitado = true;
        TabsCount += 1;
    }
    if (Model.Reporte.ElementosMes != null && Model.Reporte.ElementosMes.Count > 0)
    {
        TabMes_Habilitado = true;
        TabsCount += 1;
    }
    if (Model.Reporte.ElementosAño != null && Model.Reporte.ElementosAño.Count > 0)
    {
        TabAño_Habilitado = true;
        TabsCount += 1;
    }

    GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialWebUtilsTabs Parametros_VistaParcialTabs = new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialWebUtilsTabs();
    Parametros_VistaParcialTabs.ID = "TabsUtilidadesReporte_" + Model.ID;

    string Display;
    string Visibilidad;

    if (Total_Habilitado)
    {
        GarneRen.WebUtils.Entidades.WebUtilsTab Tab_Total = new GarneRen.WebUtils.Entidades.WebUtilsTab();
        Tab_Total.ID = "TabsUtilidadesReporteTotal_" + Model.ID;
        Tab_Total.Nombre = "Total";
        Tab_Total.OnClick = "ActualizarPeriodoReporteTotal" + Model.ID + "();";
        Tab_Total.div = "divUtilidadesReporteTotal_" + Model.ID;
        if (!PrimerTab_Habilitado)
        {
            Tab_Total.Activo = true;
            PrimerTab_Habilitado = true;
            Tab_Total_Activo = true;
        }
        Parametros_VistaParcialTabs.Tabs.Add(Tab_Total);
    }
    if (TabDia_Habilitado)
    {
        GarneRen.WebUtils.Entidades.WebUtilsTab Tab_Dia = new GarneRen.WebUtils.Entidades.WebUtilsTab();
        Tab_Dia.ID = "TabsUtilidadesReporteDiario_" + Model.ID;
        Tab_Dia.Nombre = "Diario";
        Tab_Dia.OnClick = "ActualizarPeriodoReporteDiario" + Model.ID + "()";
        Tab_Dia.div = "divUtilidadesReporteDiario_" + Model.ID;
        if (!PrimerTab_Habilitado)
        {
            Tab_Dia.Activo = true;
            PrimerTab_Habilitado = true;
            TabDia_Activo = true;
        }
        Parametros_VistaParcialTabs.Tabs.Add(Tab_Dia);
    }
    if (TabMes_Habilitado)
    {
        GarneRen.WebUtils.Entidades.WebUtilsTab Tab_Mes = new GarneRen.WebUtils.Entidades.WebUtilsTab();
        Tab_Mes.ID = "TabsUtilidadesReporteMensual_" + Model.ID;
        Tab_Mes.Nombre = "Mensual";
        Tab_Mes.OnClick = "ActualizarPeriodoReporteMensual" + Model.ID + "()";
        Tab_Mes.div = "divUtilidadesReporteMensual_" + Model.ID;
        if (!PrimerTab_Habilitado)
        {
            Tab_Mes.Activo = true;
            PrimerTab_Habilitado = true;
            TabMes_Activo = true;
        }
        Parametros_VistaParcialTabs.Tabs.Add(Tab_Mes);
    }
    if (TabAño_Habilitado)
    {
        GarneRen.WebUtils.Entidades.WebUtilsTab Tab_Año = new GarneRen.WebUtils.Entidades.WebUtilsTab();
        Tab_Año.ID = "TabsUtilidadesReporteAnual_" + Model.ID;
        Tab_Año.Nombre = "Anual";
        Tab_Año.OnClick = "ActualizarPeriodoReporteAnual" + Model.ID + "()";
        Tab_Año.div = "divUtilidadesReporteAnual_" + Model.ID;
        if (!PrimerTab_Habilitado)
        {
            Tab_Año.Activo = true;
            PrimerTab_Habilitado = true;
            TabAño_Activo = true;
        }
        Parametros_VistaParcialTabs.Tabs.Add(Tab_Año);
    }

WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n<style>\r\n\r\n    .ContenedorCambioPeriodoReporte{\r\n        /*padding:15px;*/\r\n    }\r\n\r\n    .TituloCambioPeriodoReporte{\r\n        font-family:\'roboto\';\r\n        font-size:16px;\r\n        background-color:#eaeaea;\r\n        color:#8a8a8a;\r\n        padding:10px;\r\n        text-align:center;\r\n    }\r\n\r\n    .BotonCambioPeriodoReporte {\r\n        background-color: #f1f1f1;\r\n        width: 60px;\r\n        cursor: pointer;\r\n        padding: 10px;\r\n        text-align: center;\r\n        color: #8a8a8a;\r\n    }\r\n\r\n        .BotonCambioPeriodoReporte:hover {\r\n            background-color: #e5e5e5;\r\n        }\r\n    \r\n    /*.ContenedorReporte{\r\n        overflow-y:auto;\r\n    }\r\n\r\n        .ContenedorReporte::-webkit-scrollbar {\r\n            width: 10px;\r\n        }\r\n\r\n        .ContenedorReporte::-webkit-scrollbar-track {\r\n            background: #f1f1f1;\r\n        }\r\n\r\n        .ContenedorReporte::-webkit-scrollbar-thumb {\r\n            background: #2a6793;\r\n        }\r\n        \r\n            .ContenedorReporte::-webkit-scrollbar-thumb:hover {\r\n                background: #4f84aa;\r\n            }*/\r\n\r\n\r\n</style>\r\n\r\n<script>\r\n\r\n    var ReporteDiarioDiaActual");

            Write(Model.ID);

WriteLiteral(" = ");

            Write(DateTime.Now.Day);

WriteLiteral(";\r\n    var ReporteDiarioMesActual");

            Write(Model.ID);

WriteLiteral(" = ");

            Write(DateTime.Now.Month);

WriteLiteral(";\r\n    var ReporteDiarioAñoActual");

            Write(Model.ID);

WriteLiteral(" = ");

            Write(DateTime.Now.Year);

WriteLiteral(";\r\n\r\n    var ReporteMensualMesActual");

            Write(Model.ID);

WriteLiteral(" = ");

            Write(DateTime.Now.Month);

WriteLiteral(";\r\n    var ReporteMensualAñoActual");

            Write(Model.ID);

WriteLiteral(" = ");

            Write(DateTime.Now.Year);

WriteLiteral(";\r\n\r\n    var ReporteAnualAñoActual");

            Write(Model.ID);

WriteLiteral(" = ");

            Write(DateTime.Now.Year);

WriteLiteral(";\r\n\r\n    $(document).ready(function () {\r\n\r\n        ConfigurarVisibilidadContenedores");

            Write(Model.ID);

WriteLiteral("();\r\n\r\n");

if (Tab_Total_Activo)
    {

WriteLiteral("                ");

WriteLiteral("\r\n                    ActualizarPeriodoReporteTotal");

            Write(Model.ID);

WriteLiteral(@"();
                ");

WriteLiteral("\r\n");

}

if (TabDia_Activo)
    {

WriteLiteral("                ");

WriteLiteral("\r\n                    ActualizarPeriodoReporteDiario");

            Write(Model.ID);

WriteLiteral(@"();
                ");

WriteLiteral("\r\n");

}

if (TabMes_Activo)
    {

WriteLiteral("                ");

WriteLiteral("\r\n                    ActualizarPeriodoReporteMensual");

            Write(Model.ID);

WriteLiteral(@"();
                ");

WriteLiteral("\r\n");

}

if (TabAño_Activo)
    {

WriteLiteral("                ");

WriteLiteral("\r\n                    ActualizarPeriodoReporteAnual");

            Write(Model.ID);

WriteLiteral(@"();
                ");

WriteLiteral("\r\n");

}

WriteLiteral("\r\n\r\n\r\n    });\r\n\r\n    function ConfigurarVisibilidadContenedores");

            Write(Model.ID);

WriteLiteral("() {\r\n\r\n        var Elementos = document.getElementsByClassName(\'ReporteContenedorVis" +
"ibilidad");

            Write(Model.ID);

WriteLiteral("\');\r\n\r\n        for (var i = 0; i < Elementos.length; i++) {\r\n            if (Eleme" +
"ntos[i].style.visibility == \'visible\') {\r\n                Elementos[i].style.displ" +
"ay = \'block\';\r\n            } else if (Elementos[i].style.visibility == \'hidden\') {" +
"\r\n                Elementos[i].style.display = \'none\';\r\n                Elemen" +
"tos[i].style.visibility = \'visible\';\r\n            }\r\n        }\r\n\r\n    }\r\n\r\n    fun" +
"ction IrReporteDiaAnterior");

            Write(Model.ID);

WriteLiteral("() {\r\n\r\n        var Dia = new Date(ReporteDiarioAñoActual");

            Write(Model.ID);

            Write(new HtmlString(", ReporteDiarioMesActual"));

            Write(Model.ID);

            Write(new HtmlString(" - 1, ReporteDiarioDiaActual"));

            Write(Model.ID);

WriteLiteral(");\r\n        Dia.setDate(Dia.getDate() - 1);\r\n\r\n        ReporteDiarioDiaActual" +
"");

            Write(Model.ID);

WriteLiteral(" = Dia.getDate();\r\n        ReporteDiarioMesActual");

            Write(Model.ID);

WriteLiteral(" = Dia.getMonth() + 1;\r\n        ReporteDiarioAñoActual");

            Write(Model.ID);

WriteLiteral(" = Dia.getFullYear();\r\n\r\n\r\n        ActualizarPeriodoReporteDiario");

            Write(Model.ID);

WriteLiteral("();\r\n\r\n    }\r\n\r\n    function IrReporteDiaSiguiente");

            Write(Model.ID);

WriteLiteral("() {\r\n\r\n        var Dia = new Date(ReporteDiarioAñoActual");

            Write(Model.ID);

            Write(new HtmlString(", ReporteDiarioMesActual"));

            Write(Model.ID);

            Write(new HtmlString(" - 1, ReporteDiarioDiaActual"));

            Write(Model.ID);

WriteLiteral(");\r\n        Dia.setDate(Dia.getDate() + 1);\r\n\r\n        ReporteDiarioDiaActual" +
"");

            Write(Model.ID);

WriteLiteral(" = Dia.getDate();\r\n        ReporteDiarioMesActual");

            Write(Model.ID);

WriteLiteral(" = Dia.getMonth() + 1;\r\n        ReporteDiarioAñoActual");

            Write(Model.ID);

WriteLiteral(" = Dia.getFullYear();\r\n\r\n        ActualizarPeriodoReporteDiario");

            Write(Model.ID);

WriteLiteral("();\r\n\r\n    }\r\n\r\n    function ActualizarPeriodoReporteTotal");

            Write(Model.ID);

WriteLiteral("() {\r\n\r\n\r\n        var Reporte = document.getElementById(\'divUtilidadesReporteTotal_");

            Write(Model.ID);

WriteLiteral("\');\r\n\r\n        if (Reporte != null) {\r\n            Reporte.style.display = \'block\';" +
"\r\n            divReporteSinElementos");

            Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        } else {\r\n            divReporteSinElementos");

            Write(Model.ID);

WriteLiteral(".style.display = \'block\';\r\n        }\r\n\r\n    }\r\n\r\n    function ActualizarPeriodoReporteDi" +
"ario");

            Write(Model.ID);

WriteLiteral("() {\r\n\r\n        tdNombreDiaActualReporte");

            Write(Model.ID);

WriteLiteral(".innerHTML = ReporteDiarioDiaActual");

            Write(Model.ID);

            Write(new HtmlString(" + \'/\' + ReporteDiarioMesActual"));

            Write(Model.ID);

            Write(new HtmlString(" + \'/\' + ReporteDiarioAñoActual"));

            Write(Model.ID);

WriteLiteral(";\r\n\r\n        var Elementos = document.getElementsByClassName(\"ElementosReporteDi" +
"ario");

            Write(Model.ID);

WriteLiteral("\");\r\n        for (var i = 0; i < Elementos.length; i++) {\r\n            Element" +
"os[i].style.display = \'none\';\r\n        }\r\n\r\n        var Reporte = document.getEl" +
"ementById(\'divUtilidadesReporteDiario_");

            Write(Model.ID);

WriteLiteral("_\' + ReporteDiarioDiaActual");

            Write(Model.ID);

            Write(new HtmlString(" + \'_\' + ReporteDiarioMesActual"));

            Write(Model.ID);

            Write(new HtmlString(" + \'_\' + ReporteDiarioAñoActual"));

            Write(Model.ID);

WriteLiteral(");\r\n\r\n        if (Reporte != null) {\r\n            Reporte.style.display = \'bloc" +
"k\';\r\n            divReporteSinElementos");

            Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        } else {\r\n            divReporteSinElementos");

            Write(Model.ID);

WriteLiteral(".style.display = \'block\';\r\n        }\r\n\r\n    }\r\n\r\n    function IrReporteMesAnt" +
"erior");

            Write(Model.ID);

WriteLiteral("() {\r\n\r\n        if (ReporteMensualMesActual");

            Write(Model.ID);

WriteLiteral(" == 1) {\r\n            ReporteMensualMesActual");

            Write(Model.ID);

WriteLiteral(" = 12;\r\n            ReporteMensualAñoActual");

            Write(Model.ID);

WriteLiteral(@"--;
        } else {
            ReporteMensualMesActual");

            Write(Model.ID);

WriteLiteral(@"--;
        }

        ActualizarPeriodoReporteMensual");

            Write(Model.ID);

WriteLiteral("();\r\n\r\n    }\r\n\r\n    function IrReporteMesSiguiente");

            Write(Model.ID);

WriteLiteral("() {\r\n\r\n        if (ReporteMensualMesActual");

            Write(Model.ID);

WriteLiteral(" == 12) {\r\n            ReporteMensualMesActual");

            Write(Model.ID);

WriteLiteral(" = 1;\r\n            ReporteMensualAñoActual");

            Write(Model.ID);

WriteLiteral(@"++;
        } else {
            ReporteMensualMesActual");

            Write(Model.ID);

WriteLiteral(@"++;
        }

        ActualizarPeriodoReporteMensual");

            Write(Model.ID);

WriteLiteral("();\r\n\r\n    }\r\n\r\n    function ActualizarPeriodoReporteMensual");

            Write(Model.ID);

WriteLiteral("() {\r\n\r\n        tdNombreMesActualReporte");

            Write(Model.ID);

WriteLiteral(".innerHTML = MesNumeroLetras(ReporteMensualMesActual");

            Write(Model.ID);

            Write(new HtmlString(") + \' \' + ReporteMensualAñoActual"));

            Write(Model.ID);

WriteLiteral(";\r\n\r\n        var Elementos = document.getElementsByClassName(\"ElementosReporteMens" +
"ual");

            Write(Model.ID);

WriteLiteral("\");\r\n        for (var i = 0; i < Elementos.length; i++) {\r\n            Element" +
"os[i].style.display = \'none\';\r\n        }\r\n\r\n        var Reporte = document.getEl" +
"ementById(\'divUtilidadesReporteMensual_");

            Write(Model.ID);

WriteLiteral("_\' + ReporteMensualMesActual");

            Write(Model.ID);

            Write(new HtmlString(" + \'_\' + ReporteMensualAñoActual"));

            Write(Model.ID);

WriteLiteral(");\r\n\r\n        if (Reporte != null) {\r\n            Reporte.style.display = \'bloc" +
"k\';\r\n            divReporteSinElementos");

            Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        } else {\r\n            divReporteSinElementos");

            Write(Model.ID);

WriteLiteral(".style.display = \'block\';\r\n        }\r\n    }\r\n\r\n\r\n    function IrReporteAñoAnteri" +
"or");

            Write(Model.ID);

WriteLiteral("() {\r\n\r\n        ReporteAnualAñoActual");

            Write(Model.ID);

WriteLiteral("--;\r\n\r\n        ActualizarPeriodoReporteAnual");

            Write(Model.ID);

WriteLiteral("();\r\n\r\n    }\r\n\r\n    function IrReporteAñoSiguiente");

            Write(Model.ID);

WriteLiteral("() {\r\n\r\n        ReporteAnualAñoActual");

            Write(Model.ID);

WriteLiteral("++;\r\n\r\n        ActualizarPeriodoReporteAnual");

            Write(Model.ID);

WriteLiteral("();\r\n\r\n    }\r\n\r\n    function ActualizarPeriodoReporteAnual");

            Write(Model.ID);

WriteLiteral("() {\r\n\r\n        tdNombreAñoActualReporte");

            Write(Model.ID);

WriteLiteral(".innerHTML = ReporteAnualAñoActual");

            Write(Model.ID);

WriteLiteral(";\r\n\r\n        var Elementos = document.getElementsByClassName(\"ElementosReporteAnu" +
"al");

            Write(Model.ID);

WriteLiteral("\");\r\n        for (var i = 0; i < Elementos.length; i++) {\r\n            Element" +
"os[i].style.display = \'none\';\r\n        }\r\n\r\n        var Reporte = document.getEl" +
"ementById(\'divUtilidadesReporteAnual_");

            Write(Model.ID);

WriteLiteral("_\' + ReporteAnualAñoActual");

            Write(Model.ID);

WriteLiteral(");\r\n\r\n        if (Reporte != null) {\r\n            Reporte.style.display = \'bloc" +
"k\';\r\n            divReporteSinElementos");

            Write(Model.ID);

WriteLiteral(".style.display = \'none\';\r\n        } else {\r\n            divReporteSinElementos");

            Write(Model.ID);

WriteLiteral(".style.display = \'block\';\r\n        }\r\n    }\r\n\r\n</script>\r\n\r\n");

if (TabsCount > 1)
{

WriteLiteral("        <div");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.WebUtilsTabs(), Parametros_VistaParcialTabs));

WriteLiteral("\r\n        </div>\r\n");

}

    Display = "none";
    Visibilidad = "hidden";

if (Total_Habilitado)
{

    if (Tab_Total_Activo)
    {
        Display = "block";
        Visibilidad = "visible";
    }
    else
    {
        Display = "none";
        Visibilidad = "hidden";
    }


WriteLiteral("        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 13529), Tuple.Create("\"", 13571)
, Tuple.Create(Tuple.Create("", 13534), Tuple.Create("divUtilidadesReporteTotal_", 13534), true)
, Tuple.Create(Tuple.Create("", 13560), Tuple.Create<System.Object, System.Int32>(Model.ID
, 13560), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 13572), Tuple.Create("\"", 13613)
, Tuple.Create(Tuple.Create("", 13580), Tuple.Create("visibility:", 13580), true)
, Tuple.Create(Tuple.Create("", 13591), Tuple.Create<System.Object, System.Int32>(Visibilidad
, 13591), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 13614), Tuple.Create("\"", 13679)
, Tuple.Create(Tuple.Create("", 13622), Tuple.Create("ReporteContenedorVisibilidad", 13622), true)
, Tuple.Create(Tuple.Create("", 13650), Tuple.Create<System.Object, System.Int32>(Model.ID
, 13650), false)
, Tuple.Create(Tuple.Create(" ", 13661), Tuple.Create("ContenedorReporte", 13662), true)
);

WriteLiteral(">\r\n\r\n");

        GarneRen.WebUtils.Entidades.Parametros.General.ParametrosVistaParcialReporteElementos Parametros_Reporte_Elementos = new GarneRen.WebUtils.Entidades.Parametros.General.ParametrosVistaParcialReporteElementos();
        Parametros_Reporte_Elementos.ID = Model.ID + "_Total";
        Parametros_Reporte_Elementos.TiposElementos = Model.TiposElementos;
        Parametros_Reporte_Elementos.Elementos = Model.Reporte.Elementos;
        Parametros_Reporte_Elementos.UsuariosEncontrados = Model.UsuariosEncontrados;
        

WriteLiteral("\r\n\r\n");

WriteLiteral("            ");

        Write(Html.Partial("~/Views/General/_Reporte_Elementos.cshtml", Parametros_Reporte_Elementos));

WriteLiteral("\r\n\r\n        </div>\r\n");

}

if (TabDia_Habilitado)
{

    if (TabDia_Activo)
    {
        Display = "block";
        Visibilidad = "visible";
    }
    else
    {
        Display = "none";
        Visibilidad = "hidden";
    }


WriteLiteral("        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 14545), Tuple.Create("\"", 14588)
, Tuple.Create(Tuple.Create("", 14550), Tuple.Create("divUtilidadesReporteDiario_", 14550), true)
, Tuple.Create(Tuple.Create("", 14577), Tuple.Create<System.Object, System.Int32>(Model.ID
, 14577), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 14589), Tuple.Create("\"", 14630)
, Tuple.Create(Tuple.Create("", 14597), Tuple.Create("visibility:", 14597), true)
, Tuple.Create(Tuple.Create("", 14608), Tuple.Create<System.Object, System.Int32>(Visibilidad
, 14608), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 14631), Tuple.Create("\"", 14696)
, Tuple.Create(Tuple.Create("", 14639), Tuple.Create("ReporteContenedorVisibilidad", 14639), true)
, Tuple.Create(Tuple.Create("", 14667), Tuple.Create<System.Object, System.Int32>(Model.ID
, 14667), false)
, Tuple.Create(Tuple.Create(" ", 14678), Tuple.Create("ContenedorReporte", 14679), true)
);

WriteLiteral(">\r\n\r\n");

        int Año_Actual = DateTime.Now.Year;
        int Mes_Actual = DateTime.Now.Month;
        int Dia_Actual = DateTime.Now.Day;
        

WriteLiteral("\r\n\r\n            <div");

WriteLiteral(" class=\"ContenedorCambioPeriodoReporte\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(">\r\n                    <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" class=\"BotonCambioPeriodoReporte\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 15111), Tuple.Create("\"", 15154)
, Tuple.Create(Tuple.Create("", 15121), Tuple.Create("IrReporteDiaAnterior", 15121), true)
, Tuple.Create(Tuple.Create("", 15141), Tuple.Create<System.Object, System.Int32>(Model.ID
, 15141), false)
, Tuple.Create(Tuple.Create("", 15152), Tuple.Create("()", 15152), true)
);

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"fas fa-chevron-left\"");

WriteLiteral(" style=\"font-size:25px\"");

WriteLiteral("></i>\r\n                        </td>\r\n                        <td");

WriteAttribute("id", Tuple.Create(" id=\"", 15304), Tuple.Create("\"", 15344)
, Tuple.Create(Tuple.Create("", 15309), Tuple.Create("tdNombreDiaActualReporte", 15309), true)
, Tuple.Create(Tuple.Create("", 15333), Tuple.Create<System.Object, System.Int32>(Model.ID
, 15333), false)
);

WriteLiteral(" class=\"TituloCambioPeriodoReporte\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

                            Write(Dia_Actual.ToString() + "/" + Mes_Actual.ToString() + "/" + Año_Actual.ToString());

WriteLiteral("\r\n                        </td>\r\n                        <td");

WriteLiteral(" class=\"BotonCambioPeriodoReporte\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 15553), Tuple.Create("\"", 15597)
, Tuple.Create(Tuple.Create("", 15563), Tuple.Create("IrReporteDiaSiguiente", 15563), true)
, Tuple.Create(Tuple.Create("", 15584), Tuple.Create<System.Object, System.Int32>(Model.ID
, 15584), false)
, Tuple.Create(Tuple.Create("", 15595), Tuple.Create("()", 15595), true)
);

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"fas fa-chevron-right\"");

WriteLiteral(" style=\"font-size:25px\"");

WriteLiteral("></i>\r\n                        </td>\r\n                    </tr>\r\n                " +
"</table>\r\n            </div>\r\n\r\n\r\n");

            foreach (var Elementos_Agrupados in Model.Reporte.ElementosDia.GroupBy(E => new { E.Dia, E.Mes, E.Año }).Select(G => new { G.Key, Periodo = G }))
            {

                string LocalDisplay = "none";
                string LocalVisibilidad = "hidden";

                if(Elementos_Agrupados.Key.Dia == Dia_Actual && Elementos_Agrupados.Key.Mes == Mes_Actual && Elementos_Agrupados.Key.Año == Año_Actual)
                {
                    LocalDisplay = "block";
                    LocalVisibilidad = "hidden";
                }


WriteLiteral("                    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 16594), Tuple.Create("\"", 16688)
, Tuple.Create(Tuple.Create("", 16599), Tuple.Create("divUtilidadesReporteDiario_", 16599), true)
, Tuple.Create(Tuple.Create("", 16626), Tuple.Create<System.Object, System.Int32>(Model.ID
, 16626), false)
, Tuple.Create(Tuple.Create("", 16637), Tuple.Create("_", 16637), true)
, Tuple.Create(Tuple.Create("", 16638), Tuple.Create<System.Object, System.Int32>(Elementos_Agrupados.Key.Dia
, 16638), false)
, Tuple.Create(Tuple.Create("", 16654), Tuple.Create("_", 16654), true)
, Tuple.Create(Tuple.Create("", 16655), Tuple.Create<System.Object, System.Int32>(Elementos_Agrupados.Key.Mes
, 16655), false)
, Tuple.Create(Tuple.Create("", 16671), Tuple.Create("_", 16671), true)
, Tuple.Create(Tuple.Create("", 16672), Tuple.Create<System.Object, System.Int32>(Elementos_Agrupados.Key.Año
, 16672), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 16689), Tuple.Create("\"", 16770)
, Tuple.Create(Tuple.Create("", 16697), Tuple.Create("ElementosReporteDiario", 16697), true)
, Tuple.Create(Tuple.Create("", 16719), Tuple.Create<System.Object, System.Int32>(Model.ID
, 16719), false)
, Tuple.Create(Tuple.Create(" ", 16730), Tuple.Create("ReporteContenedorVisibilidad", 16731), true)
, Tuple.Create(Tuple.Create("", 16759), Tuple.Create<System.Object, System.Int32>(Model.ID
, 16759), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 16771), Tuple.Create("\"", 16806)
, Tuple.Create(Tuple.Create("", 16779), Tuple.Create("visibility:", 16779), true)
, Tuple.Create(Tuple.Create("", 16790), Tuple.Create<System.Object, System.Int32>(LocalVisibilidad
, 16790), false)
);

WriteLiteral(">\r\n\r\n");

                    GarneRen.WebUtils.Entidades.Parametros.General.ParametrosVistaParcialReporteElementos Parametros_VistaParcialReporte_Elementos = new GarneRen.WebUtils.Entidades.Parametros.General.ParametrosVistaParcialReporteElementos();
                    Parametros_VistaParcialReporte_Elementos.ID = Model.ID + "_Diario_" + Elementos_Agrupados.Key.Dia.ToString() + "_" + Elementos_Agrupados.Key.Mes.ToString() + "_" + Elementos_Agrupados.Key.Año.ToString() ;
                    Parametros_VistaParcialReporte_Elementos.TiposElementos = Model.TiposElementos;
                    Parametros_VistaParcialReporte_Elementos.Elementos = Elementos_Agrupados.Periodo.Select(P => P.ToElemento()).ToList();
                    Parametros_VistaParcialReporte_Elementos.UsuariosEncontrados = Model.UsuariosEncontrados;
                    

WriteLiteral("\r\n\r\n");

WriteLiteral("                        ");

                        Write(Html.Partial("~/Views/General/_Reporte_Elementos.cshtml", Parametros_VistaParcialReporte_Elementos));

WriteLiteral("\r\n\r\n                    </div>\r\n");

            }

WriteLiteral("\r\n\r\n        </div>\r\n");

}

if (TabMes_Habilitado)
{

    if (TabMes_Activo)
    {
        Display = "block";
        Visibilidad = "visible";
    }
    else
    {
        Display = "none";
        Visibilidad = "hidden";
    }


WriteLiteral("        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 17945), Tuple.Create("\"", 17989)
, Tuple.Create(Tuple.Create("", 17950), Tuple.Create("divUtilidadesReporteMensual_", 17950), true)
, Tuple.Create(Tuple.Create("", 17978), Tuple.Create<System.Object, System.Int32>(Model.ID
, 17978), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 17990), Tuple.Create("\"", 18031)
, Tuple.Create(Tuple.Create("", 17998), Tuple.Create("visibility:", 17998), true)
, Tuple.Create(Tuple.Create("", 18009), Tuple.Create<System.Object, System.Int32>(Visibilidad
, 18009), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 18032), Tuple.Create("\"", 18097)
, Tuple.Create(Tuple.Create("", 18040), Tuple.Create("ReporteContenedorVisibilidad", 18040), true)
, Tuple.Create(Tuple.Create("", 18068), Tuple.Create<System.Object, System.Int32>(Model.ID
, 18068), false)
, Tuple.Create(Tuple.Create(" ", 18079), Tuple.Create("ContenedorReporte", 18080), true)
);

WriteLiteral(">\r\n\r\n");

        int Año_Actual = DateTime.Now.Year;
        int Mes_Actual = DateTime.Now.Month;
        

WriteLiteral("\r\n\r\n            <div");

WriteLiteral(" class=\"ContenedorCambioPeriodoReporte\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(">\r\n                    <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" class=\"BotonCambioPeriodoReporte\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 18461), Tuple.Create("\"", 18504)
, Tuple.Create(Tuple.Create("", 18471), Tuple.Create("IrReporteMesAnterior", 18471), true)
, Tuple.Create(Tuple.Create("", 18491), Tuple.Create<System.Object, System.Int32>(Model.ID
, 18491), false)
, Tuple.Create(Tuple.Create("", 18502), Tuple.Create("()", 18502), true)
);

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"fas fa-chevron-left\"");

WriteLiteral(" style=\"font-size:25px\"");

WriteLiteral("></i>\r\n                        </td>\r\n                        <td");

WriteAttribute("id", Tuple.Create(" id=\"", 18654), Tuple.Create("\"", 18694)
, Tuple.Create(Tuple.Create("", 18659), Tuple.Create("tdNombreMesActualReporte", 18659), true)
, Tuple.Create(Tuple.Create("", 18683), Tuple.Create<System.Object, System.Int32>(Model.ID
, 18683), false)
);

WriteLiteral(" class=\"TituloCambioPeriodoReporte\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

                            Write(GarneRen.General.FechaUtils.FormatearMesNumerico(Mes_Actual.ToString(), GarneRen.General.FechaUtils.FormatoMes.Completo) + " " + Año_Actual.ToString());

WriteLiteral("\r\n                        </td>\r\n                        <td");

WriteLiteral(" class=\"BotonCambioPeriodoReporte\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 18960), Tuple.Create("\"", 19004)
, Tuple.Create(Tuple.Create("", 18970), Tuple.Create("IrReporteMesSiguiente", 18970), true)
, Tuple.Create(Tuple.Create("", 18991), Tuple.Create<System.Object, System.Int32>(Model.ID
, 18991), false)
, Tuple.Create(Tuple.Create("", 19002), Tuple.Create("()", 19002), true)
);

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"fas fa-chevron-right\"");

WriteLiteral(" style=\"font-size:25px\"");

WriteLiteral("></i>\r\n                        </td>\r\n                    </tr>\r\n                " +
"</table>\r\n            </div>\r\n\r\n");

            foreach (var Elementos_Agrupados in Model.Reporte.ElementosMes.GroupBy(E => new { E.Mes, E.Año }).Select(G => new { G.Key, Periodo = G }))
            {

                string LocalDisplay = "none";
                string LocalVisibilidad = "hidden";

                if (Elementos_Agrupados.Key.Mes == Mes_Actual && Elementos_Agrupados.Key.Año == Año_Actual)
                {
                    LocalDisplay = "block";
                    LocalVisibilidad = "visible";
                }


WriteLiteral("                    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 19960), Tuple.Create("\"", 20038)
, Tuple.Create(Tuple.Create("", 19965), Tuple.Create("divUtilidadesReporteMensual_", 19965), true)
, Tuple.Create(Tuple.Create("", 19993), Tuple.Create<System.Object, System.Int32>(Model.ID
, 19993), false)
, Tuple.Create(Tuple.Create("", 20004), Tuple.Create("_", 20004), true)
, Tuple.Create(Tuple.Create("", 20005), Tuple.Create<System.Object, System.Int32>(Elementos_Agrupados.Key.Mes
, 20005), false)
, Tuple.Create(Tuple.Create("", 20021), Tuple.Create("_", 20021), true)
, Tuple.Create(Tuple.Create("", 20022), Tuple.Create<System.Object, System.Int32>(Elementos_Agrupados.Key.Año
, 20022), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 20039), Tuple.Create("\"", 20121)
, Tuple.Create(Tuple.Create("", 20047), Tuple.Create("ElementosReporteMensual", 20047), true)
, Tuple.Create(Tuple.Create("", 20070), Tuple.Create<System.Object, System.Int32>(Model.ID
, 20070), false)
, Tuple.Create(Tuple.Create(" ", 20081), Tuple.Create("ReporteContenedorVisibilidad", 20082), true)
, Tuple.Create(Tuple.Create("", 20110), Tuple.Create<System.Object, System.Int32>(Model.ID
, 20110), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 20122), Tuple.Create("\"", 20157)
, Tuple.Create(Tuple.Create("", 20130), Tuple.Create("visibility:", 20130), true)
, Tuple.Create(Tuple.Create("", 20141), Tuple.Create<System.Object, System.Int32>(LocalVisibilidad
, 20141), false)
);

WriteLiteral(">\r\n\r\n");

                    GarneRen.WebUtils.Entidades.Parametros.General.ParametrosVistaParcialReporteElementos Parametros_VistaParcialReporte_Elementos = new GarneRen.WebUtils.Entidades.Parametros.General.ParametrosVistaParcialReporteElementos();
                    Parametros_VistaParcialReporte_Elementos.ID = Model.ID + "_Mensual_" + Elementos_Agrupados.Key.Mes.ToString() + "_" + Elementos_Agrupados.Key.Año.ToString() ;
                    Parametros_VistaParcialReporte_Elementos.TiposElementos = Model.TiposElementos;
                    Parametros_VistaParcialReporte_Elementos.Elementos = Elementos_Agrupados.Periodo.Select(P => P.ToElemento()).ToList();
                    Parametros_VistaParcialReporte_Elementos.UsuariosEncontrados = Model.UsuariosEncontrados;
                    

WriteLiteral("\r\n\r\n");

WriteLiteral("                        ");

                        Write(Html.Partial("~/Views/General/_Reporte_Elementos.cshtml", Parametros_VistaParcialReporte_Elementos));

WriteLiteral("\r\n\r\n                    </div>\r\n");

            }

WriteLiteral("\r\n\r\n        </div>\r\n");

}

if (TabAño_Habilitado)
{

    if (TabAño_Activo)
    {
        Display = "block";
        Visibilidad = "visible";
    }
    else
    {
        Display = "none";
        Visibilidad = "hidden";
    }


WriteLiteral("        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 21275), Tuple.Create("\"", 21317)
, Tuple.Create(Tuple.Create("", 21280), Tuple.Create("divUtilidadesReporteAnual_", 21280), true)
, Tuple.Create(Tuple.Create("", 21306), Tuple.Create<System.Object, System.Int32>(Model.ID
, 21306), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 21318), Tuple.Create("\"", 21359)
, Tuple.Create(Tuple.Create("", 21326), Tuple.Create("visibility:", 21326), true)
, Tuple.Create(Tuple.Create("", 21337), Tuple.Create<System.Object, System.Int32>(Visibilidad
, 21337), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 21360), Tuple.Create("\"", 21425)
, Tuple.Create(Tuple.Create("", 21368), Tuple.Create("ReporteContenedorVisibilidad", 21368), true)
, Tuple.Create(Tuple.Create("", 21396), Tuple.Create<System.Object, System.Int32>(Model.ID
, 21396), false)
, Tuple.Create(Tuple.Create(" ", 21407), Tuple.Create("ContenedorReporte", 21408), true)
);

WriteLiteral(">\r\n\r\n");

        int Año_Actual = DateTime.Now.Year;
        

WriteLiteral("\r\n\r\n            <div");

WriteLiteral(" class=\"ContenedorCambioPeriodoReporte\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" style=\"width:100%;margin:0px\"");

WriteLiteral(">\r\n                    <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n                        <td");

WriteLiteral(" class=\"BotonCambioPeriodoReporte\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 21756), Tuple.Create("\"", 21799)
, Tuple.Create(Tuple.Create("", 21766), Tuple.Create("IrReporteAñoAnterior", 21766), true)
, Tuple.Create(Tuple.Create("", 21786), Tuple.Create<System.Object, System.Int32>(Model.ID
, 21786), false)
, Tuple.Create(Tuple.Create("", 21797), Tuple.Create("()", 21797), true)
);

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"fas fa-chevron-left\"");

WriteLiteral(" style=\"font-size:25px\"");

WriteLiteral("></i>\r\n                        </td>\r\n                        <td");

WriteAttribute("id", Tuple.Create(" id=\"", 21949), Tuple.Create("\"", 21989)
, Tuple.Create(Tuple.Create("", 21954), Tuple.Create("tdNombreAñoActualReporte", 21954), true)
, Tuple.Create(Tuple.Create("", 21978), Tuple.Create<System.Object, System.Int32>(Model.ID
, 21978), false)
);

WriteLiteral(" class=\"TituloCambioPeriodoReporte\"");

WriteLiteral(">\r\n");

WriteLiteral("                            ");

                            Write(Año_Actual);

WriteLiteral("\r\n                        </td>\r\n                        <td");

WriteLiteral(" class=\"BotonCambioPeriodoReporte\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 22162), Tuple.Create("\"", 22206)
, Tuple.Create(Tuple.Create("", 22172), Tuple.Create("IrReporteAñoSiguiente", 22172), true)
, Tuple.Create(Tuple.Create("", 22193), Tuple.Create<System.Object, System.Int32>(Model.ID
, 22193), false)
, Tuple.Create(Tuple.Create("", 22204), Tuple.Create("()", 22204), true)
);

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"fas fa-chevron-right\"");

WriteLiteral(" style=\"font-size:25px\"");

WriteLiteral("></i>\r\n                        </td>\r\n                    </tr>\r\n                " +
"</table>\r\n            </div>\r\n\r\n");

            foreach (var Elementos_Agrupados in Model.Reporte.ElementosAño.GroupBy(E => new { E.Año }).Select(G => new { G.Key, Periodo = G }))
            {

                string LocalDisplay = "none";
                string LocalVisibilidad = "hidden";

                if (Elementos_Agrupados.Key.Año == Año_Actual)
                {
                    LocalDisplay = "block";
                    LocalVisibilidad = "visible";
                }


WriteLiteral("                    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 23153), Tuple.Create("\"", 23212)
, Tuple.Create(Tuple.Create("", 23158), Tuple.Create("divUtilidadesReporteAnual_", 23158), true)
, Tuple.Create(Tuple.Create("", 23184), Tuple.Create<System.Object, System.Int32>(Model.ID
, 23184), false)
, Tuple.Create(Tuple.Create("", 23195), Tuple.Create("_", 23195), true)
, Tuple.Create(Tuple.Create("", 23196), Tuple.Create<System.Object, System.Int32>(Elementos_Agrupados.Key.Año
, 23196), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 23213), Tuple.Create("\"", 23293)
, Tuple.Create(Tuple.Create("", 23221), Tuple.Create("ElementosReporteAnual", 23221), true)
, Tuple.Create(Tuple.Create("", 23242), Tuple.Create<System.Object, System.Int32>(Model.ID
, 23242), false)
, Tuple.Create(Tuple.Create(" ", 23253), Tuple.Create("ReporteContenedorVisibilidad", 23254), true)
, Tuple.Create(Tuple.Create("", 23282), Tuple.Create<System.Object, System.Int32>(Model.ID
, 23282), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 23294), Tuple.Create("\"", 23336)
, Tuple.Create(Tuple.Create("", 23302), Tuple.Create("visibility:", 23302), true)
, Tuple.Create(Tuple.Create("", 23313), Tuple.Create<System.Object, System.Int32>(LocalVisibilidad
, 23313), false)
);

WriteLiteral(">\r\n\r\n");

                    GarneRen.WebUtils.Entidades.Parametros.General.ParametrosVistaParcialReporteElementos Parametros_VistaParcialReporte_Elementos = new GarneRen.WebUtils.Entidades.Parametros.General.ParametrosVistaParcialReporteElementos();
                    Parametros_VistaParcialReporte_Elementos.ID = Model.ID + "_Anual_" + Elementos_Agrupados.Key.Año.ToString() ;
                    Parametros_VistaParcialReporte_Elementos.TiposElementos = Model.TiposElementos;
                    Parametros_VistaParcialReporte_Elementos.Elementos = Elementos_Agrupados.Periodo.Select(P => P.ToElemento()).ToList();
                    Parametros_VistaParcialReporte_Elementos.UsuariosEncontrados = Model.UsuariosEncontrados;
                    

WriteLiteral("\r\n\r\n");

WriteLiteral("                        ");

                        Write(Html.Partial("~/Views/General/_Reporte_Elementos.cshtml", Parametros_VistaParcialReporte_Elementos));

WriteLiteral("\r\n\r\n                    </div>\r\n");

            }

WriteLiteral("\r\n\r\n                \r\n\r\n        </div>\r\n");

}

WriteLiteral("\r\n\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 24169), Tuple.Create("\"", 24207)
, Tuple.Create(Tuple.Create("", 24174), Tuple.Create("divReporteSinElementos", 24174), true)
, Tuple.Create(Tuple.Create("", 24196), Tuple.Create<System.Object, System.Int32>(Model.ID
, 24196), false)
);

WriteLiteral(" style=\"display:none;text-align:center;padding:20px;color:#c3c3c3\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" style=\"padding-bottom:7px\"");

WriteLiteral(">\r\n        <i");

WriteLiteral(" class=\"fas fa-info-circle\"");

WriteLiteral(" style=\"font-size:25px\"");

WriteLiteral("></i>\r\n    </div>\r\n    <div");

WriteLiteral(" style=\"font-size:14px;\"");

WriteLiteral(">\r\n        No se han encontrado elementos\r\n    </div>\r\n</div>");

        }
    }
}
