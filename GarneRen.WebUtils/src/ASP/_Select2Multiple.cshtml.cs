#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Dynamic;
    using System.Web.Helpers;
    using System.Web.UI;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using GarneRen.General.Entidades;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Select2Multiple.cshtml")]
    public class _Views_Shared__Select2Multiple_cshtml : System.Web.Mvc.WebViewPage<dynamic>
    {
        public _Views_Shared__Select2Multiple_cshtml()
        {
        }
        public override void Execute()
        {


WriteLiteral("\r\n");

                                         
    string ID = (string)ViewData["ID"];
    string URLDatos = (string)ViewData["URLDatos"];
    string Mensaje = (string)ViewData["Mensaje"];    
    string ClaseGoogleIcons = (string)ViewData["ClaseGoogleIcons"];
    int? CantidadMinimaCaracteresBusqueda = (int?)ViewData["CantidadMinimaCaracteresBusqueda"];
    bool? Inicializar = (bool?)ViewData["Inicializar"];
    bool? Cache = (bool?)ViewData["Cache"];
    List<Select2Item> DatosSeleccionados = (List<Select2Item>)ViewData["DatosSeleccionados"];
    List<Select2Item> Datos = (List<Select2Item>)ViewData["Datos"];
    bool? Modificable = (bool?)ViewData["Modificable"];

    if (Cache == null)
    {
        Cache = true;
    }

    if (Inicializar == null)
    {
        Inicializar = true;
    }

    string Width = (string)ViewData["Width"];
    if (Width == null)
    {
        Width = "300px";
    }

    bool? Multiple = (bool?)ViewData["Multiple"];
    if (Multiple == null)
    {
        Multiple = true;
    }

    string Data = "";

    if (Datos != null)
    {
        Data = "[";
        foreach (Select2Item Item in Datos)
        {
            if (Data != "[")
            {
                Data += ",";
            }

            Data += "{id:" + Json.Encode(Item.id ?? "") + ",text:" + Json.Encode(Item.text ?? "") + "}";
        }


        Data += "]";

    }

    if (CantidadMinimaCaracteresBusqueda == null)
    {
        CantidadMinimaCaracteresBusqueda = 1;
    }

    
                                       
    if (Modificable == null)
    {
        Modificable = true;
    }

   

WriteLiteral("\r\n\r\n<style>\r\n\r\n    /*.select2-dropdown {\r\n        z-index: 9999999;\r\n    }\r\n\r\n    .select2-container--open {\r\n        z-index: 9999999\r\n    }\r\n\r\n    .select2-drop {\r\n        z-index: 9999999;\r\n    }\r\n\r\n    .select2-results {\r\n        z-index: 9999999;\r\n    }\r\n\r\n    .select2-result {\r\n        z-index: 9999999;\r\n    }\r\n*/\r\n    .select2-drop-mask {\r\n        position: absolute;\r\n        left: 0;\r\n        top: 0;\r\n        /*z-index: 9999999;*/\r\n        opacity: 0;\r\n    }\r\n\r\n</style>\r\n\r\n<script>\r\n\r\n    $(document).ready(function () {\r\n        ");
WriteLiteral("\r\n");


                    if (Datos == null && URLDatos != null && Inicializar == true)
                    {
WriteLiteral("                ");
WriteLiteral("\r\n                    $(\'#");
                Write(ID);
WriteLiteral("\').each(function (i, obj) {\r\n                        if (!$(obj).data(\'select2\'))\r\n                        {\r\n                            Select2BuscarDatos");
                Write(ID);
WriteLiteral("();\r\n                        }\r\n                    });\r\n\r\n        ");
WriteLiteral("\r\n");


                    }
                    else if (Datos != null && Inicializar == true)
                    {
WriteLiteral("                ");
WriteLiteral("\r\n                    $(\'#");
                Write(ID);
WriteLiteral("\').each(function (i, obj) {\r\n                        if (!$(obj).data(\'select2\'))\r\n                        {\r\n                            Select2Datos");
                Write(ID);
WriteLiteral("();\r\n                        }\r\n                    });\r\n\r\n                ");
WriteLiteral("\r\n");


                    }

WriteLiteral("\r\n\r\n\r\n    });\r\n\r\n    function Select2BuscarDatos");
                           Write(ID);
WriteLiteral("() {\r\n\r\n        $(\'#");
                Write(ID);
WriteLiteral("\').select2({\r\n            selectOnBlur: false,\r\n            placeholder: \'");
                      Write(Mensaje);
WriteLiteral("\',\r\n            cache:");
                     Write(Cache.Value.ToString().ToLower());
WriteLiteral(",\r\n            allowClear: true,\r\n            multiple: ");
                  Write(Multiple.ToString().ToLower());
WriteLiteral(",\r\n            minimumInputLength: ");
                         Write(CantidadMinimaCaracteresBusqueda.Value);
WriteLiteral(",\r\n            closeOnSelect:true,\r\n            language: \"es\",\r\n            selectOnClose: false,\r\n            //modal:true,\r\n            ajax: {\r\n                url: \'");
                  Write(URLDatos);
WriteLiteral("\',\r\n                dataType: \'json\',\r\n                data: function (term, page) {\r\n                    return {\r\n                        TerminoBusqueda: term\r\n                    };\r\n                },\r\n                results: function (data, page) {\r\n\r\n\r\n                    return { results: data };\r\n                }\r\n\r\n            }\r\n");


                         if (DatosSeleccionados != null && DatosSeleccionados.Count > 0 && Multiple == true)
                         {
WriteLiteral("                    ");
WriteLiteral("\r\n                        ,initSelection: function (element, callback) {\r\n                            //callback({ id: idValor, text: textValor });\r\n                            ");
WriteLiteral("\r\n                            callback(");
                  Write(Html.Raw(Json.Encode(DatosSeleccionados)));
WriteLiteral(");\r\n                            //callback([{id:\'203\',text:\'Brasil\'}]);\r\n                            //var data = [];\r\n                            //data.push({id: \'203\', text: \'Brasil\'});\r\n                            //$(element.val()).each(function () {\r\n\r\n                            //});\r\n                            //callback(data);\r\n                        }\r\n                     ");
WriteLiteral("\r\n");


                        }
                        else if (DatosSeleccionados != null && DatosSeleccionados.Count > 0 && Multiple == false)
                        {

                              string val_id = DatosSeleccionados[0].id;
                              string val_text = DatosSeleccionados[0].text;
WriteLiteral("                    ");
WriteLiteral("\r\n\r\n                        ,initSelection: function (element, callback) {\r\n                            callback({id:");
                        Write(Html.Raw(Json.Encode(val_id ?? "")));
WriteLiteral(",text:");
                               Write(Html.Raw(Json.Encode(val_text ?? "")));
WriteLiteral("});\r\n                        }\r\n\r\n                    ");
WriteLiteral("\r\n");


                        }

WriteLiteral("\r\n\r\n            ,formatResult:FormatOption\r\n            ,templateSelection: function(Item) {\r\n                return Item.text;\r\n            }\r\n            ,templateResult: function(Item) {\r\n                return Item.text;\r\n            }\r\n\r\n            ");
WriteLiteral("\r\n\r\n\r\n        })\r\n\r\n\r\n");


                     if (DatosSeleccionados != null && DatosSeleccionados.Count > 0 && Multiple == true)
                     {
WriteLiteral("                ");
WriteLiteral("\r\n                    .select2(\'val\', []);\r\n                ");
WriteLiteral("\r\n");


                    }
                    else if (DatosSeleccionados != null && DatosSeleccionados.Count > 0 && Multiple == false)
                    {
                        string val_id = DatosSeleccionados[0].id;
                        string val_text = DatosSeleccionados[0].text;

WriteLiteral("                ");
WriteLiteral("\r\n                    .val(\'");
                 Write(val_id);
WriteLiteral("\').trigger(\'change\');\r\n                ");
WriteLiteral("\r\n");



                    }

WriteLiteral("\r\n\r\n\r\n    }\r\n");


           if (Datos != null)
           {
WriteLiteral("            ");
WriteLiteral("\r\n\r\n\r\n    function Select2Datos");
                      Write(ID);
WriteLiteral("(){\r\n\r\n        $(\'#");
                Write(ID);
WriteLiteral("\').select2({\r\n            selectOnBlur: false,\r\n            placeholder: \'");
                      Write(Mensaje);
WriteLiteral("\',\r\n            allowClear: true,\r\n            multiple: ");
                  Write(Multiple.ToString().ToLower());
WriteLiteral(",\r\n            minimumInputLength: ");
                         Write(CantidadMinimaCaracteresBusqueda.Value);
WriteLiteral(",\r\n            dataType: \'json\',\r\n            data: ");
                Write(Html.Raw(Data));
WriteLiteral("\r\n            \r\n            //results: function (data, page) {\r\n            //    return { results: data };\r\n            //}\r\n            ");
WriteLiteral("\r\n");

            
             if (DatosSeleccionados != null && DatosSeleccionados.Count > 0 && Multiple == true)
             {
WriteLiteral("                    ");
WriteLiteral("\r\n                        ,initSelection: function (element, callback) {\r\n                            //callback({ id: idValor, text: textValor });\r\n                            ");
WriteLiteral("\r\n                            callback(");
                      Write(Html.Raw(Json.Encode(DatosSeleccionados)));
WriteLiteral(");\r\n                        }\r\n                    ");
WriteLiteral("\r\n");


                }
                else if (DatosSeleccionados != null && DatosSeleccionados.Count > 0 && Multiple == false)
                {

                     string val_id = DatosSeleccionados[0].id;
                     string val_text = DatosSeleccionados[0].text;
WriteLiteral("                    ");
WriteLiteral("\r\n\r\n                        ,initSelection: function (element, callback) {\r\n                            callback({id:");
                            Write(Html.Raw(Json.Encode(val_id ?? "")));
WriteLiteral(",text:");
                                   Write(Html.Raw(Json.Encode(val_text ?? "")));
WriteLiteral("});\r\n                        }\r\n\r\n                    ");
WriteLiteral("\r\n");


                }

WriteLiteral("\r\n\r\n\r\n        })\r\n");


             if (DatosSeleccionados != null && DatosSeleccionados.Count > 0 && Multiple == true)
             {
WriteLiteral("                ");
WriteLiteral("\r\n                    .select2(\'val\', []);\r\n                ");
WriteLiteral("\r\n");


                }
                else if (DatosSeleccionados != null && DatosSeleccionados.Count > 0 && Multiple == false)
                {
                    string val_id = DatosSeleccionados[0].id;
                    string val_text = DatosSeleccionados[0].text;

WriteLiteral("                ");
WriteLiteral("\r\n                    .val(\'");
                 Write(val_id);
WriteLiteral("\').trigger(\'change\');\r\n                ");
WriteLiteral("\r\n");



                }

WriteLiteral("\r\n\r\n\r\n    }\r\n    ");
WriteLiteral("\r\n");

            }


WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n    function FormatOption(Item) {\r\n\r\n        ");
WriteLiteral("\r\n\r\n        if(Item.html != null && Item.html.trim() != \'\'){\r\n            return Item.html;\r\n        }else{\r\n            return Item.text;\r\n        }\r\n\r\n\r\n        //if (!Persona.id) { return Persona.text; }\r\n        //var $Persona = $(\r\n        //  //\'<span><img src=\"/Images/Iconos/Usuario.png\" style=\"width:20px;height:20px;\"/> \' + Persona.text + \'</span>\'\r\n        //  \'<span><img src=\"\' + Persona.Imagen + \'\" style=\"width:20px;height:20px;\"/> \' + Persona.text + \'</span>\'\r\n        //);\r\n        //return $Persona;\r\n    };\r\n\r\n    </script>\r\n\r\n<input");

WriteAttribute("id", Tuple.Create(" id=\"", 9712), Tuple.Create("\"", 9722)
            
            #line 331 "..\..\Vistas\Shared\_Select2Multiple.cshtml"
, Tuple.Create(Tuple.Create("", 9717), Tuple.Create<System.Object, System.Int32>(ID
            
            #line default
            #line hidden
, 9717), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 9723), Tuple.Create("\"", 9735)
            
            #line 331 "..\..\Vistas\Shared\_Select2Multiple.cshtml"
, Tuple.Create(Tuple.Create("", 9730), Tuple.Create<System.Object, System.Int32>(ID
            
            #line default
            #line hidden
, 9730), false)
);

WriteLiteral(" type=\"hidden\"");

WriteAttribute("style", Tuple.Create(" style=\"", 9750), Tuple.Create("\"", 9772)
, Tuple.Create(Tuple.Create("", 9758), Tuple.Create("width:", 9758), true)
            
            #line 331 "..\..\Vistas\Shared\_Select2Multiple.cshtml"
, Tuple.Create(Tuple.Create("", 9764), Tuple.Create<System.Object, System.Int32>(Width
            
            #line default
            #line hidden
, 9764), false)
);

WriteLiteral(" />\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
