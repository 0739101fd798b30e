namespace ASP
{
    #line 1 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using System;
    
    #line default
    #line hidden
    #line 2 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    
    #line default
    #line hidden
    #line 3 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    
    #line default
    #line hidden
    #line 4 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using System.IO;
    
    #line default
    #line hidden
    #line 5 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    
    #line default
    #line hidden
    #line 6 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    
    #line default
    #line hidden
    #line 7 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    
    #line default
    #line hidden
    #line 8 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using System.Web;
    
    #line default
    #line hidden
    #line 9 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using System.Web.Helpers;
    
    #line default
    #line hidden
    #line 10 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    #line 11 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using System.Web.Mvc.Ajax;
    
    #line default
    #line hidden
    #line 12 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    #line 13 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using System.Web.Routing;
    
    #line default
    #line hidden
    #line 14 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using System.Web.Security;
    
    #line default
    #line hidden
    #line 15 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using System.Web.UI;
    
    #line default
    #line hidden
    #line 16 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using System.Web.WebPages;
    
    #line default
    #line hidden
    #line 17 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using GarneRen.General.Entidades.Enums;
    
    #line default
    #line hidden
    #line 18 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using GarneRen.General.Entidades.WebUtils;
    
    #line default
    #line hidden
    #line 19 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using GarneRen.General.Entidades.Login;
    
    #line default
    #line hidden
    #line 20 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    
    #line default
    #line hidden
    #line 21 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using GarneRen.General.Entidades.Despacho;
    
    #line default
    #line hidden
    #line 22 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    
    #line default
    #line hidden
    #line 23 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using GarneRen.WebUtils.Entidades.Parametros;
    
    #line default
    #line hidden
    #line 24 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    
    #line default
    #line hidden
    #line 25 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    using GarneRen.General.Entidades.Archivo;
    
    #line default
    #line hidden
    #line 26 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    
    #line default
    #line hidden
    #line 27 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    
    #line default
    #line hidden
    #line 28 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    
    #line default
    #line hidden
    #line 29 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    
    #line default
    #line hidden
    #line 30 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    
    #line default
    #line hidden
    #line 31 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/UtilidadesDespacho/_DetalleDespacho_Archivos.cshtml")]
    public class _Views_UtilidadesDespacho__DetalleDespacho_Archivos_cshtml : System.Web.Mvc.WebViewPage<GarneRen.General.Entidades.Despacho.UtilidadesDespacho>
    {
        public _Views_UtilidadesDespacho__DetalleDespacho_Archivos_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n");

            
            #line 7 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
   UtilidadesUsuario Usuario = (UtilidadesUsuario)Session["WebUtilsUsuario"];

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<script>\r\n\r\n\r\n    $(document).ready(function () {\r\n\r\n        //$(\'#frmSubirArchivoDesp" +
"acho\').submit(function (e) {\r\n\r\n        //    e.preventDefault();\r\n\r\n        //   " +
" var fileList = FileSubirArchivoDespacho.files;\r\n        //    if (fileList.length" +
" > 0) {\r\n        //        WebUtilsCerrarVentana(\'divDespacho\');\r\n        //    " +
"    WebUtilsMostrarVentanaCargando(\'Subiendo Archivo\');\r\n\r\n\r\n        //        txt" +
"NroDespachoArchivoSubir.value = DespachoObtenido.NroDespacho;\r\n\r\n        //      " +
"  NavegarAjax(\'/Despachos/SubirArchivoDespacho\', new FormData(this), function () {" +
"\r\n\r\n\r\n        //            WebUtilsCerrarVentanaCargando();\r\n        //         " +
"   WebUtilsMostrarVentana(\'divDespacho\');\r\n        //            CargarArchivosDesp" +
"acho();\r\n        //        }, false, false);\r\n\r\n        //    }\r\n\r\n        //});" +
"\r\n\r\n        //FileSubirArchivoDespacho.onchange = function (e) {\r\n        //    " +
"btnSubirArchivoDespacho.click();\r\n        //};\r\n\r\n    });\r\n\r\n    function OnSubmitS" +
"ubirArchivoDespacho(Form) {\r\n        //e.preventDefault();\r\n        txtNroDespach" +
"oArchivoSubir.value = \'");

            
            #line 46 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
                           Write(Model.NroDespacho);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n        var fileList = FileSubirArchivoDespacho.files;\r\n        if (fileLis" +
"t.length > 0) {\r\n            WebUtilsCerrarVentana(\'divDespacho\');\r\n            " +
"WebUtilsMostrarVentanaCargando(\'Subiendo Archivo\');\r\n\r\n\r\n            txtNroDespach" +
"oArchivoSubir.value = \'");
            
            #line 52 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
                               Write(Model.NroDespacho);

            
            #line default
            #line hidden
WriteLiteral("\';\r\n\r\n            NavegarAjax(\'/Despachos/SubirArchivoDespacho\', new FormData(Form)" +
", function () {\r\n\r\n\r\n                WebUtilsCerrarVentanaCargando();\r\n             " +
"   WebUtilsMostrarVentana(\'divDespacho\');\r\n                //CargarArchivosDespac" +
"ho();\r\n                MostrarDespacho(\'");
            
            #line 58 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
                            Write(Model.NroDespacho);

            
            #line default
            #line hidden
WriteLiteral(@"')
            }, false, false);

        }
    }

    function DescargarArchivoDespacho(ID) {
        var Parametros = {};

        Parametros.ArchivoDespachoID = ID;
        DescargarArchivoPersonalizadobtnDescargarArchivoDespacho('/Despachos/DescargarArchivoDespacho', Parametros, true);
    }

    function EliminarArchivoDespacho(ID) {

        WebUtilsCerrarVentana('divDespacho');
        WebUtilsMostrarVentanaCargando('Eliminando Archivo');

        var Parametros = {};

        Parametros.ArchivoDespachoID = ID;

        NavegarAjax('/Despachos/EliminarArchivoDespacho', Parametros, function () {

            WebUtilsMostrarVentana('divDespacho');
            WebUtilsCerrarVentanaCargando();
            //CargarArchivosDespacho();
            MostrarDespacho('");
            
            #line 88 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
                        Write(Model.NroDespacho);

            
            #line default
            #line hidden
WriteLiteral(@"')

        });



    }

    function getBase64ArchivoDespacho(file, ArchivoDespacho) {
        var reader = new FileReader();
        reader.readAsDataURL(file);
        reader.onload = function () {
            //console.log(reader.result);
            //console.log('Convertido base64');
            //return reader.result;
            ArchivoDespacho.Base64 = reader.result;
        };
        reader.onerror = function (error) {
            console.log('Error: ', error);
        };
    }

</script>

<div style=""width:100%"">
    <form id=""frmSubirArchivoDespacho"" enctype=""multipart/form-data"" method=""post"" onsubmit=""OnSubmitSubirArchivoDespacho(this); return false;"">

        <input id=""FileSubirArchivoDespacho"" name=""FileSubirArchivoDespacho"" type=""file"" style=""display:none"" onchange=""btnSubirArchivoDespacho.click();""/>

        <input id=""txtNroDespachoArchivoSubir"" name=""txtNroDespachoArchivoSubir"" type=""text"" style=""display:none"" />

        <div style=""display:none"">
            <button id=""btnSubirArchivoDespacho""></button>
        </div>

    </form>


");

WriteLiteral("    ");

            
            #line 131 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { Texto = "Subir Archivo", OnClick = "FileSubirArchivoDespacho.click();", ModuloID = 59, TipoBoton = ParametrosTipoBotonEnum.IconoTexto4, DiseñoBoton = new ParametrosDiseño() { BackgroundColor = "#1670aa", Color = "#ffffff", FontSize = "16px" }, DiseñoIcono = new ParametrosDiseño() { Color = "#ffffff", IconoFontAwesome = "fas fa-upload", FontSize = "20px" } }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    <br />\r\n    <br />\r\n\r\n    <table style=\"margin:0px\">\r\n");

            
            #line 138 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"

        foreach (var Archivo in Model.Archivos)
        {

            
            #line default
            #line hidden
WriteLiteral("                <tr style=\"border-bottom-style:solid;border-bottom-width:thin;border-bott" +
"om-color:#acacac;padding:10px\">\r\n                    <td style=\"padding-bottom:5px;" +
"padding-top:5px\">\r\n");

            
            #line 142 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
                    

            
            #line default
            #line hidden
            
            #line 142 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
                     
            string Icono = "fas fa-file-alt";
            string Color = "#000000";

            if (Archivo.Tipo == TipoArchivoEnum.Excel)
            {

                Icono = "fas fa-file-excel";
                Color = "#198c3e";

            }
            else if (Archivo.Tipo == TipoArchivoEnum.PDF)
            {

                Icono = "fas fa-file-pdf";
                Color = "#9c1f09";


            }
            else if (Archivo.Tipo == TipoArchivoEnum.Word)
            {

                Icono = "fas fa-file-word";
                Color = "#54a0cc";

            }
            else if (Archivo.Tipo == TipoArchivoEnum.Imagen)
            {

                Icono = "fas fa-file-image";
                Color = "#8e5cb8";

            }

            
            #line default
            #line hidden
WriteLiteral("\r\n                        <i");

WriteAttribute("class", Tuple.Create(" class=\"", 6037), Tuple.Create("\"", 6053)
            
            #line 172 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
, Tuple.Create(Tuple.Create("", 6045), Tuple.Create<System.Object, System.Int32>(Icono
            
            #line default
            #line hidden
, 6045), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 6054), Tuple.Create("\"", 6091)
, Tuple.Create(Tuple.Create("", 6062), Tuple.Create("color:", 6062), true)
            
            #line 172 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
, Tuple.Create(Tuple.Create("", 6068), Tuple.Create<System.Object, System.Int32>(Color
            
            #line default
            #line hidden
, 6068), false)
, Tuple.Create(Tuple.Create("", 6076), Tuple.Create(";font-size:40px", 6076), true)
);

WriteLiteral("></i>\r\n                    </td>\r\n                    <td style=\"padd" +
"ing-left:30px;color:#2769c6;font-size:20px;padding-bottom:5px;padding-top:5px" +
"\">\r\n");

WriteLiteral("                        ");

            
            #line 175 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
                   Write(Archivo.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </td>\r\n                    <td style=\"padding-" +
"left:80px;padding-bottom:5px;padding-top:5px\">\r\n");

WriteLiteral("                        ");

            
            #line 179 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
                   Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { ID = "btnDescargarArchivoDespacho", TextoTooltip = "Descargar Archivo", OnClick = "WebUtilsDescargarArchivoDespacho(" + Archivo.ID + ");", BotonDescarga = true, TipoBoton = ParametrosTipoBotonEnum.Icono, DiseñoIcono = new ParametrosDiseño() { Color = "#86a9c4", IconoFontAwesome = "fas fa-download", FontSize = "30px" } }));

            
            #line default
            #line hidden
WriteLiteral(@"
                        
                    </td>
                    <td style=""padding-left:30px;padding-bottom:5px;padding-top:5px"">
");

WriteLiteral("                        ");

            
            #line 186 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
                   Write(Html.Partial("_Boton", new ParametrosVistaParcialBoton() { TextoTooltip = "Eliminar Archivo", OnClick = "WebUtilsEliminarArchivoDespacho(" + Archivo.ID + ");", TipoBoton = ParametrosTipoBotonEnum.Icono, divVentana = "divDespacho", DiseñoIcono = new ParametrosDiseño() { Color = "#a50303", IconoFontAwesome = "fas fa-trash", FontSize = "30px" } }));

            
            #line default
            #line hidden
WriteLiteral(@"
                        
                    </td>
                </tr>
");

            
            #line 190 "..\..\Views\UtilidadesDespacho\_DetalleDespacho_Archivos.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n    </table>\r\n\r\n    <br />\r\n    <br />\r\n</div>");
        }
    }
}
#pragma warning restore 1591
