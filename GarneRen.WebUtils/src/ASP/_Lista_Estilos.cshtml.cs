using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.UI;
namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Lista_Estilos.cshtml")]
    public class _Views_Shared__Lista_Estilos_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista>
    {
        public _Views_Shared__Lista_Estilos_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n<style>\r\n\r\n    .WebUtilsLista");
 Write(Model.ID);
 WriteLiteral(" {\r\n        /*width: 100%;*/\r\n        margin: 10px;\r\n        padding: 8px;\r\n        border-style: solid;\r\n        border-width: thin;\r\n        border-color: #dcdcdc;\r\n        border-radius: 15px;\r\n        display: inline-block;\r\n        -moz-box-shadow: 0 0 5px #9a9a9a;\r\n        -webkit-box-shadow: 0 0 5px #9a9a9a;\r\n        box-shadow: 0 0 5px #9a9a9a;\r\n        background-color: #ffffff;\r\n        text-align: left;\r\n        font-family: \'roboto\';\r\n    }\r\n\r\n    .WebUtilsListaTitulo");
 Write(Model.ID);
 WriteLiteral(" {\r\n        /*padding: 17px;*/\r\n        font-size: 22px;\r\n        border-bottom-style: solid;\r\n        border-bottom-width: thin;\r\n        border-bottom-color: #dcdcdc;\r\n        font-family: \'roboto\';\r\n        color: #4586b5;\r\n        padding-left:4px;\r\n        padding-bottom:10px;\r\n    }\r\n\r\n    ");

WriteLiteral("\r\n\r\n    .WebUtilsListaTabla");

 Write(Model.ID);

 WriteLiteral(" {\r\n");

 if(Model.Diseño == GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Tabla) {
                
WriteLiteral("                ");

WriteLiteral("\r\n                    border-style: solid;\r\n                    border-width: thin;\r\n                    border-color: #808080;\r\n                    width:100%;\r\n                ");

WriteLiteral("\r\n");

}
else if(Model.Diseño == GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista) {
                
WriteLiteral("                ");

WriteLiteral("\r\n                    border-style:none;\r\n                    width:100%;\r\n                    border-collapse:collapse;\r\n                    /*margin:0px;*/\r\n                ");

WriteLiteral("\r\n");

}

WriteLiteral("\r\n        /*empty-cells: show;\r\n        border-spacing: 0;*/\r\n    }\r\n\r\n    .WebUtilsListaColumna");

 Write(Model.ID);

 WriteLiteral(" {\r\n");

 if(Model.Diseño == GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Tabla) {
                
WriteLiteral("                ");

WriteLiteral("\r\n                    border-style: solid;\r\n                    border-width: thin;\r\n                    border-color: #dcdcdc;\r\n                    background-color: #00528e;\r\n                    font-weight: bold;\r\n                    color: #ffffff;\r\n                    padding: 5px;\r\n                ");

WriteLiteral("\r\n");

}
else if(Model.Diseño == GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista) {
                
WriteLiteral("                ");

WriteLiteral("\r\n                    font-weight: bold;\r\n                    border-bottom-color: #dcdcdc;\r\n                    border-bottom-style:solid;\r\n                    border-bottom-width:thin;\r\n                    padding:10px;\r\n                ");

WriteLiteral("\r\n");

}

WriteLiteral("\r\n    }\r\n\r\n    .WebUtilsListaColumnaSeleccionada");

 Write(Model.ID);

 WriteLiteral(" {\r\n");

 if(Model.Diseño == GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Tabla) {
                
WriteLiteral("                ");

WriteLiteral("\r\n                    border-style: solid;\r\n                    border-width: thin;\r\n                    border-color: #dcdcdc;\r\n                    background-color: #008e48;\r\n                    font-weight: bold;\r\n                    color: #ffffff;\r\n                    padding: 5px;\r\n                ");

WriteLiteral("\r\n");

}
else if(Model.Diseño == GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista) {
                
WriteLiteral("                ");

WriteLiteral("\r\n                    /*color:#699cc1;\r\n                    padding:5px;\r\n                    font-weight:bold;*/\r\n                    color:#699cc1;\r\n                    font-weight: bold;\r\n                    border-bottom-color: #dcdcdc;\r\n                    border-bottom-style:solid;\r\n                    border-bottom-width:thin;\r\n                    padding:10px;\r\n                ");

WriteLiteral("\r\n");

}

WriteLiteral("\r\n    }\r\n\r\n    .WebUtilsListaFila");

 Write(Model.ID);

 WriteLiteral(" {\r\n");

 if(Model.Diseño == GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Tabla) {
                
WriteLiteral("                ");

WriteLiteral("\r\n                    border-style: solid;\r\n                    border-width: thin;\r\n                    border-color: #808080;\r\n                    padding: 5px;\r\n                    cursor: pointer;\r\n                ");

WriteLiteral("\r\n");

}
else if(Model.Diseño == GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista) {
                
WriteLiteral("                ");

WriteLiteral("\r\n                    border-style:none;\r\n                ");

WriteLiteral("\r\n");

}

WriteLiteral("\r\n    }\r\n\r\n        .WebUtilsListaFila");

 Write(Model.ID);

 WriteLiteral(":hover {\r\n");

 if(Model.Diseño == GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Tabla) {
                
WriteLiteral("                    ");

WriteLiteral("\r\n                        background-color: #bad3e5;\r\n                        border-color: #dcdcdc;\r\n                    ");

WriteLiteral("\r\n");

}
else if(Model.Diseño == GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista) {
                
WriteLiteral("                    ");

WriteLiteral("\r\n                        background-color: #bad3e5;\r\n                    ");

WriteLiteral("\r\n");

}

WriteLiteral("\r\n        }\r\n\r\n    .WebUtilsListaFilaSeleccionada");

 Write(Model.ID);

 WriteLiteral(" {\r\n");

 if(Model.Diseño == GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Tabla) {
                
WriteLiteral("                ");

WriteLiteral("\r\n                    border-style: solid;\r\n                    border-width: thin;\r\n                    border-color: #808080;\r\n                    padding: 5px;\r\n                    cursor: pointer;\r\n                ");

WriteLiteral("\r\n");

}
else if(Model.Diseño == GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista) {
                
WriteLiteral("                ");

WriteLiteral("\r\n                    /*border-style:solid;\r\n                    border-color:#008e48;*/\r\n                    background-color:#517797;\r\n                    color:#ffffff;\r\n                ");

WriteLiteral("\r\n");

}

WriteLiteral("\r\n    }\r\n\r\n    .WebUtilsListaCelda");

 Write(Model.ID);

 WriteLiteral(" {\r\n");

 if(Model.Diseño == GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Tabla) {
                
WriteLiteral("                ");

WriteLiteral("\r\n                    border-style: solid;\r\n                    border-width: thin;\r\n                    border-color: #808080;\r\n                    padding: 5px;\r\n                ");

WriteLiteral("\r\n");

}
else if(Model.Diseño == GarneRen.WebUtils.Entidades.Enums.DiseñoListaEnum.Lista) {
                
WriteLiteral("                ");

WriteLiteral("\r\n                    border-bottom-style: solid;\r\n                    border-bottom-width: thin;\r\n                    border-bottom-color: #c1c1c1;\r\n                    /*padding: 15px;*/\r\n                    padding: 10px;\r\n                ");

WriteLiteral("\r\n");

}

WriteLiteral("\r\n    }\r\n\r\n    .WebUtilsListaCampoBusqueda");

 Write(Model.ID);

 WriteLiteral(" {\r\n        color: #0094ff;\r\n    }\r\n\r\n    .WebUtilsListaToolTipNombreColumna");

 Write(Model.ID);

 WriteLiteral(" {\r\n        display: none;\r\n        background: #C8C8C8;\r\n        margin-left: 28px;\r\n        padding: 10px;\r\n        position: absolute;\r\n        z-index: 1000;\r\n        width: 200px;\r\n        height: 100px;\r\n    }\r\n\r\n\r\n    .WebUtilsListaCeldaFiltrada");

 Write(Model.ID);

 WriteLiteral("{\r\n        color:#0094ff;\r\n    }\r\n\r\n    .WebUtilsFilaClickeable");

 Write(Model.ID);

 WriteLiteral(" {\r\n        cursor:pointer;\r\n    }\r\n    .WebUtilsFilaClickeable");

 Write(Model.ID);

 WriteLiteral(":hover{\r\n        background-color:#98b1c3;\r\n    }\r\n\r\n    .WebUtilsListaBotonNavegacion");

 Write(Model.ID);

 WriteLiteral(" {\r\n        display: inline-block;\r\n        padding: 10px;\r\n        background-color: #dedede;\r\n        cursor: pointer;\r\n        margin-right: 7px;\r\n        border-top-left-radius: 15px;\r\n        border-top-right-radius: 15px;\r\n    }\r\n\r\n    .WebUtilsListaBotonNavegacion");

 Write(Model.ID);

 WriteLiteral(":hover {\r\n        background-color:#eeeeee;\r\n    }\r\n\r\n    .WebUtilsListaBotonNavegacionSeleccionado");

 Write(Model.ID);

 WriteLiteral(" {\r\n        display: inline-block;\r\n        padding: 10px;\r\n        /*background-color: #5382a4;*/\r\n        background-color: ");

 Write(Model.ColorHexadecimalTabNavegacion);

 WriteLiteral(";\r\n        color: #ffffff;\r\n        cursor: pointer;\r\n        margin-right: 7px;\r\n        border-top-left-radius: 15px;\r\n        border-top-right-radius: 15px;\r\n    }\r\n\r\n    .WebUtilsListaNombreInformacionElemento_");

 Write(Model.ID);

 WriteLiteral(" {\r\n        width:200px;\r\n        padding: 10px;\r\n        font-weight: bold;\r\n        color: #565656;\r\n        font-family: \'roboto\';\r\n        padding-right:15px;\r\n        border-bottom-style:solid;\r\n        border-bottom-width:thin;\r\n        border-bottom-color:#b9b9b9;\r\n    }\r\n\r\n    .WebUtilsListaValorInformacionElemento_");

 Write(Model.ID);

 WriteLiteral(" {\r\n        border-bottom-style: solid;\r\n        border-bottom-width: thin;\r\n        border-bottom-color: #b9b9b9;\r\n    }\r\n</style>\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
