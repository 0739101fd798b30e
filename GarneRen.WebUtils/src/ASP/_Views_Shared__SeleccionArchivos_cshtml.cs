namespace ASP {
	#line 1 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
	using System;
	
	#line default
	#line hidden
	using System.IO;
	using System.Web;
	using System.Web.Helpers;
	using System.Web.Security;
	using System.Web.UI;
	using System.Web.WebPages;
	
	#line 2 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
	using GarneRen.WebUtils.Entidades.Enums;
	
	#line default
	#line hidden
	using System.Web.Mvc;
	using System.Web.Mvc.Ajax;
	
	#line 3 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
	using GarneRen.General;
	
	#line default
	#line hidden
	using System.Web.WebPages.Html;
	
	#line 4 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
	
	#line default
	#line hidden
	
	#line 5 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
	
	#line default
	#line hidden
	
	#line 6 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
	using GarneRen.WebUtils.Entidades.Parametros;
	
	#line default
	#line hidden
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
	[System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_SeleccionArchivos.cshtml")]
	public class _Views_Shared__SeleccionArchivos_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialSeleccionArchivos> {
public _Views_Shared__SeleccionArchivos_cshtml()
{
}
public override void Execute()
{
WriteLiteral("\r\n");


            
            #line 8 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
  
    if(Model.TextoSeleccionArchivos == null || Model.TextoSeleccionArchivos.Trim() == "")
    {
        Model.TextoSeleccionArchivos = "Seleccione Archivos";
    }

    if(Model.TextoArchivosSeleccionados == null || Model.TextoArchivosSeleccionados.Trim() == "")
    {
        Model.TextoArchivosSeleccionados = "Archivos Seleccionados";
    }

    if(Model.ID == null || Model.ID.Trim() == "")
    {
         Model.ID = "FileSeleccionArchivos_" + UsuarioUtils.GenerarGUID();
    }
    
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("\r\n<script>\r\n\r\n    (function (e, t, n) { var r = e.querySelectorAll(\"html\")[0]; r.className" +
" = r.className.replace(/(^|\\s)no-js(\\s|$)/, \"$1js$2\") })(document, window, 0);\r\n\r\n    " +
"$(document).ready(function () {\r\n        //var inputs = document.querySelectorAll(" +
"\'.inputfile\');\r\n        var inputs = document.querySelectorAll(\'#");

            
            #line 27 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                   Write(Model.ID);

            
            #line default
            #line hidden
WriteLiteral(@"');
        Array.prototype.forEach.call(inputs, function (input) {
            var label = input.nextElementSibling,
                labelVal = label.innerHTML;

            input.addEventListener('change', function (e) {
                var fileName = '';
                if (this.files && this.files.length > 1)
                {
                    fileName = (this.getAttribute('data-multiple-caption') || '').replace('{count}', this.files.length);
                }
                else
                    fileName = e.target.value.split('\\').pop();

                if (fileName)
                    label.querySelector('span').innerHTML = fileName;
                else
                    label.innerHTML = labelVal;

                /////////////////////////////////////////////////////
                var SizeTotal=0;
                $.each(this.files,function(i,file){
                    SizeTotal += file.size;

                });
              /////////////////////////////////////////////////////
                var sizeModel =");

            
            #line 66 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                          Write(Model.MaxLimit);

            
            #line default
            #line hidden
WriteLiteral(";\r\n              \r\n              /////////////////////////////////////////////////////" +
"\r\n                if (sizeModel > 0)\r\n                {\r\n                     \r\n     " +
"               if (SizeTotal > (");

            
            #line 74 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                               Write(Model.MaxLimit);

            
            #line default
            #line hidden
WriteLiteral(@")){
                        // alert(""El/los archivos a subir exceden el limite permitido."");
                        if (this.files && this.files.length > 1)
                        {
                            WebUtilsMostrarVentanaMensajeInformacion('Los archivos que desea subir son demasiado pesados. Intente comprimir o dividir los archivos antes de subirlos.');
                        }
                        if (this.files && this.files.length == 1)
                        {
                            WebUtilsMostrarVentanaMensajeInformacion('El archivo que desea subir es demasiado pesado. Intente comprimir o dividir el archivo antes de subirlo.');
                        }
                        this.value = """";
                        label.innerHTML = labelVal;
                    }
               
                }
                //////////////////////////////////////////////////////
            });

            input.addEventListener('focus', function () { input.classList.add('has-focus'); });
            input.addEventListener('blur', function () { input.classList.remove('has-focus'); });

        });

        ");

WriteLiteral("\r\n\r\n    });\r\n\r\n</script>\r\n\r\n\r\n\r\n");

            
            #line 113 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
      
    if(Model.TipoBoton == TipoBotonSeleccionArchivosEnum.IconoTexto1)
    {
        if(Model.Multiple)
        {

            
            #line default
            #line hidden
WriteLiteral("            <input");

WriteLiteral(" type=\"file\"");

WriteAttribute("name", Tuple.Create(" name=\"", 4043), Tuple.Create("\"", 4061)
            
            #line 118 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 4050), Tuple.Create<System.Object, System.Int32>(Model.ID
, 4050), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 4062), Tuple.Create("\"", 4078)
, Tuple.Create(Tuple.Create("", 4067), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 118 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 4067), false)
);

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 4079), Tuple.Create("\"", 4107)
, Tuple.Create(Tuple.Create("", 4090), Tuple.Create<System.Object, System.Int32>(Model.OnChange
            
            #line 118 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 4090), false)
);

WriteLiteral(" class=\"inputfile inputfile-1\"");

WriteLiteral(" data-multiple-caption=\"{count} ");

            
            #line 118 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                        Write(Model.TextoArchivosSeleccionados);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteAttribute("accept", Tuple.Create(" accept=\"", 4206), Tuple.Create("\"", 4256)
            
            #line 118 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 4215), Tuple.Create<System.Object, System.Int32>(Model.ObtenerAcceptInputTiposArchivo()
, 4215), false)
);

WriteLiteral(" multiple />\r\n");

            
            #line 119 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
        }
        else
        {

            
            #line default
            #line hidden
WriteLiteral("            <input");

WriteLiteral(" type=\"file\"");

WriteAttribute("name", Tuple.Create(" name=\"", 4337), Tuple.Create("\"", 4355)
            
            #line 122 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 4344), Tuple.Create<System.Object, System.Int32>(Model.ID
, 4344), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 4356), Tuple.Create("\"", 4372)
, Tuple.Create(Tuple.Create("", 4361), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 122 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 4361), false)
);

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 4373), Tuple.Create("\"", 4401)
, Tuple.Create(Tuple.Create("", 4384), Tuple.Create<System.Object, System.Int32>(Model.OnChange
            
            #line 122 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 4384), false)
);

WriteLiteral(" class=\"inputfile inputfile-1\"");

WriteLiteral(" data-multiple-caption=\"{count} ");

            
            #line 122 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                        Write(Model.TextoArchivosSeleccionados);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteAttribute("accept", Tuple.Create(" accept=\"", 4500), Tuple.Create("\"", 4550)
            
            #line 122 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 4509), Tuple.Create<System.Object, System.Int32>(Model.ObtenerAcceptInputTiposArchivo()
, 4509), false)
);

WriteLiteral(" />\r\n");

            
            #line 123 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("        <label");

WriteAttribute("for", Tuple.Create(" for=\"", 4583), Tuple.Create("\"", 4600)
, Tuple.Create(Tuple.Create("", 4589), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 125 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 4589), false)
);

WriteLiteral("><svg");

WriteLiteral(" xmlns=\"http://www.w3.org/2000/svg\"");

WriteLiteral(" width=\"20\"");

WriteLiteral(" height=\"17\"");

WriteLiteral(" viewBox=\"0 0 20 17\"");

WriteLiteral("><path");

WriteLiteral(" d=\"M10 0l-5.2 4.9h3.3v5.1h3.8v-5.1h3.3l-5.2-4.9zm9.3 11.5l-3.2-2.1h-2l3.4 2.6h" +
"-3.5c-.1 0-.2.1-.2.1l-.8 2.3h-6l-.8-2.2c-.1-.1-.1-.2-.2-.2h-3.6l3.4-2.6h-2l-3.2 " +
"2.1c-.4.3-.7 1-.6 1.5l.6 3.1c.1.5.7.9 1.2.9h16.3c.6 0 1.1-.4 1.3-.9l.6-3.1c.1-.5" +
"-.2-1.2-.7-1.5z\"");

WriteLiteral(" /></svg> <span>");

            
            #line 125 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                Write(Model.TextoSeleccionArchivos);

            
            #line default
            #line hidden
WriteLiteral("&hellip;</span></label>\r\n");

            
            #line 126 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"

    }
    else if(Model.TipoBoton == TipoBotonSeleccionArchivosEnum.IconoTexto2)
    {
        if(Model.Multiple)
        {

            
            #line default
            #line hidden
WriteLiteral("            <input");

WriteLiteral(" type=\"file\"");

WriteAttribute("name", Tuple.Create(" name=\"", 5630), Tuple.Create("\"", 5648)
            
            #line 131 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 5637), Tuple.Create<System.Object, System.Int32>(Model.ID
, 5637), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 5649), Tuple.Create("\"", 5665)
, Tuple.Create(Tuple.Create("", 5654), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 131 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 5654), false)
);

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 5666), Tuple.Create("\"", 5694)
, Tuple.Create(Tuple.Create("", 5677), Tuple.Create<System.Object, System.Int32>(Model.OnChange
            
            #line 131 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 5677), false)
);

WriteLiteral(" class=\"inputfile inputfile-2\"");

WriteLiteral(" data-multiple-caption=\"{count} ");

            
            #line 131 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                        Write(Model.TextoArchivosSeleccionados);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteAttribute("accept", Tuple.Create(" accept=\"", 5793), Tuple.Create("\"", 5843)
            
            #line 131 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 5802), Tuple.Create<System.Object, System.Int32>(Model.ObtenerAcceptInputTiposArchivo()
, 5802), false)
);

WriteLiteral(" multiple />\r\n");

            
            #line 132 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
        }
        else
        {

            
            #line default
            #line hidden
WriteLiteral("            <input");

WriteLiteral(" type=\"file\"");

WriteAttribute("name", Tuple.Create(" name=\"", 5924), Tuple.Create("\"", 5942)
            
            #line 135 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 5931), Tuple.Create<System.Object, System.Int32>(Model.ID
, 5931), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 5943), Tuple.Create("\"", 5959)
, Tuple.Create(Tuple.Create("", 5948), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 135 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 5948), false)
);

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 5960), Tuple.Create("\"", 5988)
, Tuple.Create(Tuple.Create("", 5971), Tuple.Create<System.Object, System.Int32>(Model.OnChange
            
            #line 135 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 5971), false)
);

WriteLiteral(" class=\"inputfile inputfile-2\"");

WriteLiteral(" data-multiple-caption=\"{count} ");

            
            #line 135 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                        Write(Model.TextoArchivosSeleccionados);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteAttribute("accept", Tuple.Create(" accept=\"", 6087), Tuple.Create("\"", 6137)
            
            #line 135 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 6096), Tuple.Create<System.Object, System.Int32>(Model.ObtenerAcceptInputTiposArchivo()
, 6096), false)
);

WriteLiteral(" />\r\n");

            
            #line 136 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
        }


            
            #line default
            #line hidden
WriteLiteral("        <label");

WriteAttribute("for", Tuple.Create(" for=\"", 6170), Tuple.Create("\"", 6187)
, Tuple.Create(Tuple.Create("", 6176), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 138 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 6176), false)
);

WriteLiteral("><svg");

WriteLiteral(" xmlns=\"http://www.w3.org/2000/svg\"");

WriteLiteral(" width=\"20\"");

WriteLiteral(" height=\"17\"");

WriteLiteral(" viewBox=\"0 0 20 17\"");

WriteLiteral("><path");

WriteLiteral(" d=\"M10 0l-5.2 4.9h3.3v5.1h3.8v-5.1h3.3l-5.2-4.9zm9.3 11.5l-3.2-2.1h-2l3.4 2.6h" +
"-3.5c-.1 0-.2.1-.2.1l-.8 2.3h-6l-.8-2.2c-.1-.1-.1-.2-.2-.2h-3.6l3.4-2.6h-2l-3.2 " +
"2.1c-.4.3-.7 1-.6 1.5l.6 3.1c.1.5.7.9 1.2.9h16.3c.6 0 1.1-.4 1.3-.9l.6-3.1c.1-.5" +
"-.2-1.2-.7-1.5z\"");

WriteLiteral(" /></svg> <span>");

            
            #line 138 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                Write(Model.TextoSeleccionArchivos);

            
            #line default
            #line hidden
WriteLiteral("&hellip;</span></label>\r\n");

            
            #line 139 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"

    }
    else if(Model.TipoBoton == TipoBotonSeleccionArchivosEnum.IconoTexto3)
    {
        if(Model.Multiple)
        {

            
            #line default
            #line hidden
WriteLiteral("            <input");

WriteLiteral(" type=\"file\"");

WriteAttribute("name", Tuple.Create(" name=\"", 6765), Tuple.Create("\"", 6783)
            
            #line 144 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 6772), Tuple.Create<System.Object, System.Int32>(Model.ID
, 6772), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 6784), Tuple.Create("\"", 6800)
, Tuple.Create(Tuple.Create("", 6789), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 144 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 6789), false)
);

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 6801), Tuple.Create("\"", 6829)
, Tuple.Create(Tuple.Create("", 6812), Tuple.Create<System.Object, System.Int32>(Model.OnChange
            
            #line 144 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 6812), false)
);

WriteLiteral(" class=\"inputfile inputfile-3\"");

WriteLiteral(" data-multiple-caption=\"{count} files selected\"");

WriteAttribute("accept", Tuple.Create(" accept=\"", 6907), Tuple.Create("\"", 6957)
            
            #line 144 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 6916), Tuple.Create<System.Object, System.Int32>(Model.ObtenerAcceptInputTiposArchivo()
, 6916), false)
);

WriteLiteral(" multiple />\r\n");

            
            #line 145 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
        }
        else
        {

            
            #line default
            #line hidden
WriteLiteral("            <input");

WriteLiteral(" type=\"file\"");

WriteAttribute("name", Tuple.Create(" name=\"", 7038), Tuple.Create("\"", 7056)
            
            #line 148 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 7045), Tuple.Create<System.Object, System.Int32>(Model.ID
, 7045), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 7057), Tuple.Create("\"", 7073)
, Tuple.Create(Tuple.Create("", 7062), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 148 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 7062), false)
);

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 7074), Tuple.Create("\"", 7102)
, Tuple.Create(Tuple.Create("", 7085), Tuple.Create<System.Object, System.Int32>(Model.OnChange
            
            #line 148 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 7085), false)
);

WriteLiteral(" class=\"inputfile inputfile-3\"");

WriteLiteral(" data-multiple-caption=\"{count} files selected\"");

WriteAttribute("accept", Tuple.Create(" accept=\"", 7180), Tuple.Create("\"", 7230)
            
            #line 148 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 7189), Tuple.Create<System.Object, System.Int32>(Model.ObtenerAcceptInputTiposArchivo()
, 7189), false)
);

WriteLiteral(" />\r\n");

            
            #line 149 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("        <label");

WriteAttribute("for", Tuple.Create(" for=\"", 7263), Tuple.Create("\"", 7280)
, Tuple.Create(Tuple.Create("", 7269), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 151 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 7269), false)
);

WriteLiteral("><svg");

WriteLiteral(" xmlns=\"http://www.w3.org/2000/svg\"");

WriteLiteral(" width=\"20\"");

WriteLiteral(" height=\"17\"");

WriteLiteral(" viewBox=\"0 0 20 17\"");

WriteLiteral("><path");

WriteLiteral(" d=\"M10 0l-5.2 4.9h3.3v5.1h3.8v-5.1h3.3l-5.2-4.9zm9.3 11.5l-3.2-2.1h-2l3.4 2.6h" +
"-3.5c-.1 0-.2.1-.2.1l-.8 2.3h-6l-.8-2.2c-.1-.1-.1-.2-.2-.2h-3.6l3.4-2.6h-2l-3.2 " +
"2.1c-.4.3-.7 1-.6 1.5l.6 3.1c.1.5.7.9 1.2.9h16.3c.6 0 1.1-.4 1.3-.9l.6-3.1c.1-.5" +
"-.2-1.2-.7-1.5z\"");

WriteLiteral(" /></svg> <span>");

            
            #line 151 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                Write(Model.TextoSeleccionArchivos);

            
            #line default
            #line hidden
WriteLiteral("&hellip;</span></label>\r\n");

            
            #line 152 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"

    }
    else if(Model.TipoBoton == TipoBotonSeleccionArchivosEnum.IconoTexto4)
    {
        if(Model.Multiple)
        {

            
            #line default
            #line hidden
WriteLiteral("            <input");

WriteLiteral(" type=\"file\"");

WriteAttribute("name", Tuple.Create(" name=\"", 7859), Tuple.Create("\"", 7877)
            
            #line 157 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 7866), Tuple.Create<System.Object, System.Int32>(Model.ID
, 7866), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 7878), Tuple.Create("\"", 7894)
, Tuple.Create(Tuple.Create("", 7883), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 157 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 7883), false)
);

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 7895), Tuple.Create("\"", 7923)
, Tuple.Create(Tuple.Create("", 7906), Tuple.Create<System.Object, System.Int32>(Model.OnChange
            
            #line 157 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 7906), false)
);

WriteLiteral(" class=\"inputfile inputfile-4\"");

WriteLiteral(" data-multiple-caption=\"{count} ");

            
            #line 157 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                        Write(Model.TextoArchivosSeleccionados);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteAttribute("accept", Tuple.Create(" accept=\"", 8022), Tuple.Create("\"", 8072)
            
            #line 157 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 8031), Tuple.Create<System.Object, System.Int32>(Model.ObtenerAcceptInputTiposArchivo()
, 8031), false)
);

WriteLiteral(" multiple />\r\n");

            
            #line 158 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
        }
        else
        {

            
            #line default
            #line hidden
WriteLiteral("            <input");

WriteLiteral(" type=\"file\"");

WriteAttribute("name", Tuple.Create(" name=\"", 8153), Tuple.Create("\"", 8171)
            
            #line 161 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 8160), Tuple.Create<System.Object, System.Int32>(Model.ID
, 8160), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 8172), Tuple.Create("\"", 8188)
, Tuple.Create(Tuple.Create("", 8177), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 161 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 8177), false)
);

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 8189), Tuple.Create("\"", 8217)
, Tuple.Create(Tuple.Create("", 8200), Tuple.Create<System.Object, System.Int32>(Model.OnChange
            
            #line 161 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 8200), false)
);

WriteLiteral(" class=\"inputfile inputfile-4\"");

WriteLiteral(" data-multiple-caption=\"{count} ");

            
            #line 161 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                        Write(Model.TextoArchivosSeleccionados);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteAttribute("accept", Tuple.Create(" accept=\"", 8316), Tuple.Create("\"", 8366)
            
            #line 161 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 8325), Tuple.Create<System.Object, System.Int32>(Model.ObtenerAcceptInputTiposArchivo()
, 8325), false)
);

WriteLiteral(" />\r\n");

            
            #line 162 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("        <label");

WriteAttribute("for", Tuple.Create(" for=\"", 8399), Tuple.Create("\"", 8416)
, Tuple.Create(Tuple.Create("", 8405), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 164 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 8405), false)
);

WriteLiteral("><figure><svg");

WriteLiteral(" xmlns=\"http://www.w3.org/2000/svg\"");

WriteLiteral(" width=\"20\"");

WriteLiteral(" height=\"17\"");

WriteLiteral(" viewBox=\"0 0 20 17\"");

WriteLiteral("><path");

WriteLiteral(" d=\"M10 0l-5.2 4.9h3.3v5.1h3.8v-5.1h3.3l-5.2-4.9zm9.3 11.5l-3.2-2.1h-2l3.4 2.6h" +
"-3.5c-.1 0-.2.1-.2.1l-.8 2.3h-6l-.8-2.2c-.1-.1-.1-.2-.2-.2h-3.6l3.4-2.6h-2l-3.2 " +
"2.1c-.4.3-.7 1-.6 1.5l.6 3.1c.1.5.7.9 1.2.9h16.3c.6 0 1.1-.4 1.3-.9l.6-3.1c.1-.5" +
"-.2-1.2-.7-1.5z\"");

WriteLiteral(" /></svg></figure> <span>");

            
            #line 164 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                      Write(Model.TextoSeleccionArchivos);

            
            #line default
            #line hidden
WriteLiteral("&hellip;</span></label>\r\n");

            
            #line 165 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"

    }
    else if(Model.TipoBoton == TipoBotonSeleccionArchivosEnum.Texto)
    {
        if(Model.Multiple)
        {

            
            #line default
            #line hidden
WriteLiteral("            <input");

WriteLiteral(" type=\"file\"");

WriteAttribute("name", Tuple.Create(" name=\"", 9005), Tuple.Create("\"", 9023)
            
            #line 170 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 9012), Tuple.Create<System.Object, System.Int32>(Model.ID
, 9012), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 9024), Tuple.Create("\"", 9040)
, Tuple.Create(Tuple.Create("", 9029), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 170 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 9029), false)
);

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 9041), Tuple.Create("\"", 9069)
, Tuple.Create(Tuple.Create("", 9052), Tuple.Create<System.Object, System.Int32>(Model.OnChange
            
            #line 170 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 9052), false)
);

WriteLiteral(" class=\"inputfile inputfile-3\"");

WriteLiteral(" data-multiple-caption=\"{count} ");

            
            #line 170 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                        Write(Model.TextoArchivosSeleccionados);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteAttribute("accept", Tuple.Create(" accept=\"", 9168), Tuple.Create("\"", 9218)
            
            #line 170 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 9177), Tuple.Create<System.Object, System.Int32>(Model.ObtenerAcceptInputTiposArchivo()
, 9177), false)
);

WriteLiteral(" multiple />\r\n");

            
            #line 171 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
        }
        else
        {

            
            #line default
            #line hidden
WriteLiteral("            <input");

WriteLiteral(" type=\"file\"");

WriteAttribute("name", Tuple.Create(" name=\"", 9299), Tuple.Create("\"", 9317)
            
            #line 174 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 9306), Tuple.Create<System.Object, System.Int32>(Model.ID
, 9306), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 9318), Tuple.Create("\"", 9334)
, Tuple.Create(Tuple.Create("", 9323), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 174 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 9323), false)
);

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 9335), Tuple.Create("\"", 9363)
, Tuple.Create(Tuple.Create("", 9346), Tuple.Create<System.Object, System.Int32>(Model.OnChange
            
            #line 174 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 9346), false)
);

WriteLiteral(" class=\"inputfile inputfile-3\"");

WriteLiteral(" data-multiple-caption=\"{count} ");

            
            #line 174 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                        Write(Model.TextoArchivosSeleccionados);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteAttribute("accept", Tuple.Create(" accept=\"", 9462), Tuple.Create("\"", 9512)
            
            #line 174 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 9471), Tuple.Create<System.Object, System.Int32>(Model.ObtenerAcceptInputTiposArchivo()
, 9471), false)
);

WriteLiteral(" />\r\n");

            
            #line 175 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
        }


            
            #line default
            #line hidden
WriteLiteral("        <label");

WriteAttribute("for", Tuple.Create(" for=\"", 9545), Tuple.Create("\"", 9562)
, Tuple.Create(Tuple.Create("", 9551), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 177 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 9551), false)
);

WriteLiteral("><span>");

            
            #line 177 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                    Write(Model.TextoSeleccionArchivos);

            
            #line default
            #line hidden
WriteLiteral("&hellip;</span></label>\r\n");

            
            #line 178 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"

    }
    else if(Model.TipoBoton == TipoBotonSeleccionArchivosEnum.Icono)
    {

        if(Model.Multiple)
        {

            
            #line default
            #line hidden
WriteLiteral("            <input");

WriteLiteral(" type=\"file\"");

WriteAttribute("name", Tuple.Create(" name=\"", 9781), Tuple.Create("\"", 9799)
            
            #line 183 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 9788), Tuple.Create<System.Object, System.Int32>(Model.ID
, 9788), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 9800), Tuple.Create("\"", 9816)
, Tuple.Create(Tuple.Create("", 9805), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 183 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 9805), false)
);

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 9817), Tuple.Create("\"", 9845)
, Tuple.Create(Tuple.Create("", 9828), Tuple.Create<System.Object, System.Int32>(Model.OnChange
            
            #line 183 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 9828), false)
);

WriteLiteral(" class=\"inputfile inputfile-5\"");

WriteLiteral(" data-multiple-caption=\"{count} ");

            
            #line 183 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                        Write(Model.TextoArchivosSeleccionados);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteAttribute("accept", Tuple.Create(" accept=\"", 9944), Tuple.Create("\"", 9994)
            
            #line 183 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 9953), Tuple.Create<System.Object, System.Int32>(Model.ObtenerAcceptInputTiposArchivo()
, 9953), false)
);

WriteLiteral(" multiple />\r\n");

            
            #line 184 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
        }
        else
        {

            
            #line default
            #line hidden
WriteLiteral("            <input");

WriteLiteral(" type=\"file\"");

WriteAttribute("name", Tuple.Create(" name=\"", 10075), Tuple.Create("\"", 10093)
            
            #line 187 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 10082), Tuple.Create<System.Object, System.Int32>(Model.ID
, 10082), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 10094), Tuple.Create("\"", 10110)
, Tuple.Create(Tuple.Create("", 10099), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 187 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 10099), false)
);

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 10111), Tuple.Create("\"", 10139)
, Tuple.Create(Tuple.Create("", 10122), Tuple.Create<System.Object, System.Int32>(Model.OnChange
            
            #line 187 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 10122), false)
);

WriteLiteral(" class=\"inputfile inputfile-5\"");

WriteLiteral(" data-multiple-caption=\"{count} ");

            
            #line 187 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                        Write(Model.TextoArchivosSeleccionados);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteAttribute("accept", Tuple.Create(" accept=\"", 10238), Tuple.Create("\"", 10288)
            
            #line 187 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 10247), Tuple.Create<System.Object, System.Int32>(Model.ObtenerAcceptInputTiposArchivo()
, 10247), false)
);

WriteLiteral(" />\r\n");

            
            #line 188 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
        }


            
            #line default
            #line hidden
WriteLiteral("        <label");

WriteAttribute("for", Tuple.Create(" for=\"", 10321), Tuple.Create("\"", 10338)
, Tuple.Create(Tuple.Create("", 10327), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 190 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 10327), false)
);

WriteLiteral("><figure><svg");

WriteLiteral(" xmlns=\"http://www.w3.org/2000/svg\"");

WriteLiteral(" width=\"20\"");

WriteLiteral(" height=\"17\"");

WriteLiteral(" viewBox=\"0 0 20 17\"");

WriteLiteral("><path");

WriteLiteral(" d=\"M10 0l-5.2 4.9h3.3v5.1h3.8v-5.1h3.3l-5.2-4.9zm9.3 11.5l-3.2-2.1h-2l3.4 2.6h" +
"-3.5c-.1 0-.2.1-.2.1l-.8 2.3h-6l-.8-2.2c-.1-.1-.1-.2-.2-.2h-3.6l3.4-2.6h-2l-3.2 " +
"2.1c-.4.3-.7 1-.6 1.5l.6 3.1c.1.5.7.9 1.2.9h16.3c.6 0 1.1-.4 1.3-.9l.6-3.1c.1-.5" +
"-.2-1.2-.7-1.5z\"");

WriteLiteral(" /></svg></figure> <span></span></label>\r\n");

            
            #line 191 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"

    }
    else if(Model.TipoBoton == TipoBotonSeleccionArchivosEnum.IconoTextoInput)
    {
        if(Model.Multiple)
        {

            
            #line default
            #line hidden
WriteLiteral("            <input");

WriteLiteral(" type=\"file\"");

WriteAttribute("name", Tuple.Create(" name=\"", 10898), Tuple.Create("\"", 10916)
            
            #line 196 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 10905), Tuple.Create<System.Object, System.Int32>(Model.ID
, 10905), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 10917), Tuple.Create("\"", 10933)
, Tuple.Create(Tuple.Create("", 10922), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 196 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 10922), false)
);

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 10934), Tuple.Create("\"", 10962)
, Tuple.Create(Tuple.Create("", 10945), Tuple.Create<System.Object, System.Int32>(Model.OnChange
            
            #line 196 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 10945), false)
);

WriteLiteral(" class=\"inputfile inputfile-6\"");

WriteLiteral(" data-multiple-caption=\"{count} ");

            
            #line 196 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                        Write(Model.TextoArchivosSeleccionados);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteAttribute("accept", Tuple.Create(" accept=\"", 11061), Tuple.Create("\"", 11111)
            
            #line 196 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 11070), Tuple.Create<System.Object, System.Int32>(Model.ObtenerAcceptInputTiposArchivo()
, 11070), false)
);

WriteLiteral(" multiple />\r\n");

            
            #line 197 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
        }
        else
        {

            
            #line default
            #line hidden
WriteLiteral("            <input");

WriteLiteral(" type=\"file\"");

WriteAttribute("name", Tuple.Create(" name=\"", 11192), Tuple.Create("\"", 11210)
            
            #line 200 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 11199), Tuple.Create<System.Object, System.Int32>(Model.ID
, 11199), false)
);

WriteAttribute("id", Tuple.Create(" id=\"", 11211), Tuple.Create("\"", 11227)
, Tuple.Create(Tuple.Create("", 11216), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 200 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 11216), false)
);

WriteAttribute("onchange", Tuple.Create(" onchange=\"", 11228), Tuple.Create("\"", 11256)
, Tuple.Create(Tuple.Create("", 11239), Tuple.Create<System.Object, System.Int32>(Model.OnChange
            
            #line 200 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 11239), false)
);

WriteLiteral(" class=\"inputfile inputfile-6\"");

WriteLiteral(" data-multiple-caption=\"{count} ");

            
            #line 200 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                        Write(Model.TextoArchivosSeleccionados);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteAttribute("accept", Tuple.Create(" accept=\"", 11355), Tuple.Create("\"", 11405)
            
            #line 200 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, Tuple.Create(Tuple.Create("", 11364), Tuple.Create<System.Object, System.Int32>(Model.ObtenerAcceptInputTiposArchivo()
, 11364), false)
);

WriteLiteral(" />\r\n");

            
            #line 201 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("        <label");

WriteAttribute("for", Tuple.Create(" for=\"", 11438), Tuple.Create("\"", 11455)
, Tuple.Create(Tuple.Create("", 11444), Tuple.Create<System.Object, System.Int32>(Model.ID
            
            #line 203 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
, 11444), false)
);

WriteLiteral("><span></span> <strong><svg");

WriteLiteral(" xmlns=\"http://www.w3.org/2000/svg\"");

WriteLiteral(" width=\"20\"");

WriteLiteral(" height=\"17\"");

WriteLiteral(" viewBox=\"0 0 20 17\"");

WriteLiteral("><path");

WriteLiteral(" d=\"M10 0l-5.2 4.9h3.3v5.1h3.8v-5.1h3.3l-5.2-4.9zm9.3 11.5l-3.2-2.1h-2l3.4 2.6h" +
"-3.5c-.1 0-.2.1-.2.1l-.8 2.3h-6l-.8-2.2c-.1-.1-.1-.2-.2-.2h-3.6l3.4-2.6h-2l-3.2 " +
"2.1c-.4.3-.7 1-.6 1.5l.6 3.1c.1.5.7.9 1.2.9h16.3c.6 0 1.1-.4 1.3-.9l.6-3.1c.1-.5" +
"-.2-1.2-.7-1.5z\"");

WriteLiteral(" /></svg> ");

            
            #line 203 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
                                                                                                                                          Write(Model.TextoSeleccionArchivos);

            
            #line default
            #line hidden
WriteLiteral("&hellip;</strong></label>\r\n");

            
            #line 204 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
    }


            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n");

            
            #line 208 "D:\Proyectos\GarneRen.WebUtils\Libreria\GarneRen.WebUtils\Views\Shared\_SeleccionArchivos.cshtml"
     

}
}
}
