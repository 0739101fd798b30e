namespace ASP
{
    using DatosGenericosUtils_Estaticos = GarneRen.General.DatosGenericosUtils_Estaticos;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/GrillaEnlazada/_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml")]
    public class _Views_Shared_GrillaEnlazada__WebUtilsGrillaEnlazada_Reportes_Tabla_cshtml : System.Web.Mvc.WebViewPage<GarneRen.General.Entidades.Grilla.TablaView>
    {
#line hidden

        public _Views_Shared_GrillaEnlazada__WebUtilsGrillaEnlazada_Reportes_Tabla_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n");


            
            #line 2 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
  
    if (Model.CantidadTotalRegistros == 0 && !Model.Error)
    {

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" id=\"divSinResultadosGrilla\"");

WriteLiteral(" style=\"display:none;width:100%;text-align:center;padding-top:15px\"");

WriteLiteral(">\r\n\r\n            <table");

WriteLiteral(" align=\"center\"");

WriteLiteral(">\r\n                <tr>\r\n                    <td>\r\n                        <i");

WriteLiteral(" class=\"material-icons\"");

WriteLiteral(" style=\"font-size:40px;color:#b6a856\"");

WriteLiteral(">error_outline</i>\r\n                    </td>\r\n                    <td");

WriteLiteral(" style=\"font-size:18px;color:#5a5a5a;padding-left:15px\"");

WriteLiteral(">\r\n                        No se encontraron resultados\r\n                    </td>\r\n" +
"                </tr>\r\n            </table>\r\n\r\n\r\n        </div>\r\n");


            
            #line 25 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
    }
    else if (Model.Error)
    {

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" id=\"divTiempoMaximoBusqueda\"");

WriteLiteral(" style=\"display:none;width:100%;text-align:center;padding-top:15px\"");

WriteLiteral(">\r\n\r\n            <table");

WriteLiteral(" align=\"center\"");

WriteLiteral(">\r\n                <tr>\r\n                    <td>\r\n                        <i");

WriteLiteral(" class=\"material-icons\"");

WriteLiteral(" style=\"font-size:40px;color:#932121\"");

WriteLiteral(">error_outline</i>\r\n                    </td>\r\n                    <td");

WriteLiteral(" style=\"font-size:18px;color:#5a5a5a;padding-left:15px\"");

WriteLiteral(">\r\n                        Se ha excedido el tiempo maximo de busqueda. Pruebe ref" +
"inar la busqueda para reducir el tiempo de busqueda.\r\n                    </td>" +
"\r\n                </tr>\r\n            </table>\r\n\r\n        </div>\r\n");


            
            #line 50 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
    }
    else
    {

            
            #line default
            #line hidden
WriteLiteral("        <table");

WriteLiteral(" class=\"pure-table\"");

WriteLiteral(">\r\n\r\n            <tr>\r\n\r\n");


            
            #line 60 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                
                    foreach (var columna in Model.Columnas)
                    {

            
            #line default
            #line hidden
WriteLiteral("                        <td");

WriteLiteral(" style=\"background-color:#e5e5e5;font-weight:bold\"");

WriteLiteral(">\r\n");


WriteLiteral("                            ");


            
            #line 65 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                       Write(columna.Nombre);

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </td>\r\n");


            
            #line 67 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n            </tr>\r\n\r\n");


            
            #line 73 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                Int32 cebra = 1;
                foreach (var fila in Model.Filas)
                {

                    String Cebra = "";
                    if (cebra % 2 == 0) Cebra = "FilaCebra";
                    cebra++;


            
            #line default
            #line hidden
WriteLiteral("                    <tr");

WriteAttribute("class", Tuple.Create(" class=\"", 2241), Tuple.Create("\"", 2257)
            
            #line 80 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
, Tuple.Create(Tuple.Create("", 2249), Tuple.Create<System.Object, System.Int32>(Cebra
            
            #line default
            #line hidden
, 2249), false)
);

WriteLiteral(">\r\n                    \r\n");


            
            #line 82 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                        foreach (var celda in fila.Celdas)
                        {


            
            #line default
            #line hidden


            
            #line 86 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                              
                                if (celda.TipoColumnaID == (int)GarneRen.General.TipoColumna.Aduana)
                                {

            
            #line default
            #line hidden

            
            #line 89 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
WriteLiteral("<td id=\"");
                                               Write(celda.ID);
WriteLiteral("\" class=\"Celda\" style=\"text-align:center\">");
                                               Write(DatosGenericosUtils_Estaticos.ObtenerAduanaPorCodigo(celda.Valor));
WriteLiteral("</td>\r\n");

            
            #line default
            #line hidden

            
            #line 91 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                }
                                else if (celda.TipoColumnaID == (int)GarneRen.General.TipoColumna.SiNo)
                                {
                                    if (celda.Valor != null)
                                    {
                                        if (celda.Valor.Trim() == "1" ||
                                            celda.Valor.Trim().ToUpper() == "TRUE")
                                        {

            
            #line default
            #line hidden
WriteLiteral("                                                ");

WriteLiteral("\r\n                                                    <td");

WriteAttribute("id", Tuple.Create(" id=\"", 3264), Tuple.Create("\"", 3280)
, Tuple.Create(Tuple.Create("", 3269), Tuple.Create<System.Object, System.Int32>(celda.ID, 3269), false)
);

WriteLiteral(" class=\"Celda\"");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n                                                        Si\r\n                                                    </td>\r\n                                                ");

WriteLiteral("                                                                                \r\n");


            
            #line 97 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                        }
                                        else if (celda.Valor.Trim() == "0" ||
                                            celda.Valor.Trim().ToUpper() == "FALSE")
                                        {

            
            #line default
            #line hidden
WriteLiteral("                                                ");

WriteLiteral("\r\n                                                    <td");

WriteAttribute("id", Tuple.Create(" id=\"", 3907), Tuple.Create("\"", 3923)
, Tuple.Create(Tuple.Create("", 3912), Tuple.Create<System.Object, System.Int32>(celda.ID, 3912), false)
);

WriteLiteral(" class=\"Celda\"");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n                                                        No\r\n                                                    </td>\r\n                                                ");

WriteLiteral("\r\n");


            
            #line 103 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                        }
                                        else
                                        {

            
            #line default
            #line hidden
WriteLiteral("                                                ");

WriteLiteral("\r\n\r\n                                                    <td");

WriteAttribute("id", Tuple.Create(" id=\"", 4399), Tuple.Create("\"", 4415)
, Tuple.Create(Tuple.Create("", 4404), Tuple.Create<System.Object, System.Int32>(celda.ID, 4404), false)
);

WriteLiteral(" class=\"Celda\"");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n");


WriteLiteral("                                                        ");


            
            #line 107 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                                   Write(celda.Valor);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                                    </td>\r\n\r\n                                                ");

WriteLiteral("\r\n");


            
            #line 109 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                        }
                                    }
                                    else
                                    {
WriteLiteral("<td id=\"");
                                        Write(celda.ID);
WriteLiteral("\" class=\"Celda\" style=\"text-align:center\"></td>\r\n");
                                    }

                                }
                                else if (celda.TipoColumnaID == (int)GarneRen.General.TipoColumna.CanalDespacho)
                                {

            
            #line default
            #line hidden
WriteLiteral("                                        ");

WriteLiteral("\r\n\r\n                                            <td");

WriteAttribute("id", Tuple.Create(" id=\"", 5080), Tuple.Create("\"", 5096)
, Tuple.Create(Tuple.Create("", 5085), Tuple.Create<System.Object, System.Int32>(celda.ID, 5085), false)
);

WriteLiteral(" class=\"Celda\"");

WriteAttribute("style", Tuple.Create(" style=\"", 5111), Tuple.Create("\"", 5223)
, Tuple.Create(Tuple.Create("", 5119), Tuple.Create("text-align:center;color:", 5119), true)
            
            #line 114 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
, Tuple.Create(Tuple.Create("", 5143), Tuple.Create<System.Object, System.Int32>(DatosGenericosUtils_Estaticos.ObtenerColorCanalDespachoPorCodigo(celda.Valor)
            
            #line default
            #line hidden
, 5143), false)
);

WriteLiteral(">\r\n");


WriteLiteral("                                                ");


            
            #line 115 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                           Write(DatosGenericosUtils_Estaticos.ObtenerCanalDespachoPorCodigo(celda.Valor));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </td>                                                                                                                \r\n\r\n                                        ");

WriteLiteral("\r\n");


            
            #line 119 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                }
                                else if (celda.TipoColumnaID == (int)GarneRen.General.TipoColumna.Reintegro)
                                {

            
            #line default
            #line hidden
WriteLiteral("                                        ");

WriteLiteral("\r\n\r\n                                            <td");

WriteAttribute("id", Tuple.Create(" id=\"", 5987), Tuple.Create("\"", 6003)
, Tuple.Create(Tuple.Create("", 5992), Tuple.Create<System.Object, System.Int32>(celda.ID, 5992), false)
);

WriteLiteral(" class=\"Celda\"");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n");


WriteLiteral("                                                ");


            
            #line 123 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                           Write(DatosGenericosUtils_Estaticos.ObtenerReintegroPorCodigo(celda.Valor));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </td>\r\n\r\n                                        ");

WriteLiteral("\r\n");


            
            #line 125 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                }
                                else if (celda.TipoColumnaID == (int)GarneRen.General.TipoColumna.Aforador)
                                {

            
            #line default
            #line hidden
WriteLiteral("                                        ");

WriteLiteral("\r\n\r\n                                            <td");

WriteAttribute("id", Tuple.Create(" id=\"", 6634), Tuple.Create("\"", 6650)
, Tuple.Create(Tuple.Create("", 6639), Tuple.Create<System.Object, System.Int32>(celda.ID, 6639), false)
);

WriteLiteral(" class=\"Celda\"");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n");


WriteLiteral("                                                ");


            
            #line 129 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                           Write(celda.Valor);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </td>\r\n\r\n                                        ");

WriteLiteral("\r\n");


            
            #line 131 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                }
                                else if (celda.TipoColumnaID == (int)GarneRen.General.TipoColumna.Transporte)
                                {

            
            #line default
            #line hidden
WriteLiteral("                                        ");

WriteLiteral("\r\n\r\n                                            <td");

WriteAttribute("id", Tuple.Create(" id=\"", 7150), Tuple.Create("\"", 7166)
, Tuple.Create(Tuple.Create("", 7155), Tuple.Create<System.Object, System.Int32>(celda.ID, 7155), false)
);

WriteLiteral(" class=\"Celda\"");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n");


WriteLiteral("                                                ");


            
            #line 135 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                           Write(DatosGenericosUtils_Estaticos.ObtenerTransportePorCodigo(celda.Valor));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </td>\r\n\r\n                                        ");

WriteLiteral("\r\n");


            
            #line 137 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                }
                                else if (celda.TipoColumnaID == (int)GarneRen.General.TipoColumna.Entero)
                                {

            
            #line default
            #line hidden
WriteLiteral("                                        ");

WriteLiteral("\r\n\r\n                                            <td");

WriteAttribute("id", Tuple.Create(" id=\"", 7717), Tuple.Create("\"", 7733)
, Tuple.Create(Tuple.Create("", 7722), Tuple.Create<System.Object, System.Int32>(celda.ID, 7722), false)
);

WriteLiteral(" class=\"Celda\"");

WriteLiteral(" style=\"text-align:right\"");

WriteLiteral(">\r\n");


WriteLiteral("                                                ");


            
            #line 141 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                           Write(celda.Valor);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </td>\r\n\r\n                                        ");

WriteLiteral("\r\n");


            
            #line 143 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                }
                                else if (celda.TipoColumnaID == (int)GarneRen.General.TipoColumna.Monto)
                                {

                                    
            
            #line default
            #line hidden
            
            #line 147 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                               String color = "#000000";
                                    if (float.Parse(celda.Valor) < 0)
                                    {
                                        color = "#d10000";
                                    }
                                    else if (float.Parse(celda.Valor) > 0)
                                    {
                                        color = "#00ce1b";
                                    }

            
            #line default
            #line hidden
WriteLiteral("                                        ");

WriteLiteral("\r\n\r\n                                            <td");

WriteAttribute("id", Tuple.Create(" id=\"", 8844), Tuple.Create("\"", 8860)
, Tuple.Create(Tuple.Create("", 8849), Tuple.Create<System.Object, System.Int32>(celda.ID, 8849), false)
);

WriteLiteral(" class=\"Celda\"");

WriteAttribute("style", Tuple.Create(" style=\"", 8875), Tuple.Create("\"", 8914)
, Tuple.Create(Tuple.Create("", 8883), Tuple.Create("text-align:right;color:", 8883), true)
            
            #line 155 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
, Tuple.Create(Tuple.Create("", 8906), Tuple.Create<System.Object, System.Int32>(color
            
            #line default
            #line hidden
, 8906), false)
);

WriteLiteral(">\r\n");


WriteLiteral("                                                ");


            
            #line 156 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                           Write(celda.Valor);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </td>\r\n\r\n                                        ");

WriteLiteral("\r\n");


            
            #line 158 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                }
                                else if (celda.TipoColumnaID == (int)GarneRen.General.TipoColumna.CodigoSIM)
                                {

            
            #line default
            #line hidden
WriteLiteral("                                        ");

WriteLiteral("\r\n\r\n                                            <td");

WriteAttribute("id", Tuple.Create(" id=\"", 9405), Tuple.Create("\"", 9421)
, Tuple.Create(Tuple.Create("", 9410), Tuple.Create<System.Object, System.Int32>(celda.ID, 9410), false)
);

WriteLiteral(" class=\"Celda\"");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n");


WriteLiteral("                                                ");


            
            #line 162 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                           Write(DatosGenericosUtils_Estaticos.ObtenerPaisPorCodigoSIM(celda.Valor));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </td>\r\n\r\n                                        ");

WriteLiteral("\r\n");


            
            #line 164 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                }
                                else if (celda.TipoColumnaID == (int)GarneRen.General.TipoColumna.Caracter)
                                {

            
            #line default
            #line hidden
WriteLiteral("                                        ");

WriteLiteral("\r\n\r\n                                            <td");

WriteAttribute("id", Tuple.Create(" id=\"", 9966), Tuple.Create("\"", 9982)
, Tuple.Create(Tuple.Create("", 9971), Tuple.Create<System.Object, System.Int32>(celda.ID, 9971), false)
);

WriteLiteral(" class=\"Celda\"");

WriteLiteral(">\r\n");


WriteLiteral("                                                ");


            
            #line 168 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                           Write(celda.Valor);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </td>\r\n\r\n                                        ");

WriteLiteral("\r\n");


            
            #line 170 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                }
                                else if (celda.TipoColumnaID == (int)GarneRen.General.TipoColumna.FechaHora)
                                {


            
            #line default
            #line hidden
WriteLiteral("                                        ");

WriteLiteral("\r\n\r\n                                            <td");

WriteAttribute("id", Tuple.Create(" id=\"", 10454), Tuple.Create("\"", 10470)
, Tuple.Create(Tuple.Create("", 10459), Tuple.Create<System.Object, System.Int32>(celda.ID, 10459), false)
);

WriteLiteral(" class=\"Celda\"");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n");


WriteLiteral("                                                ");


            
            #line 174 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                           Write(celda.Valor);

            
            #line default
            #line hidden
WriteLiteral("\r\n                                            </td>\r\n\r\n                                        ");

WriteLiteral("\r\n");


            
            #line 176 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                                }
                        }


            
            #line default
            #line hidden
WriteLiteral("\r\n                            \r\n                    </tr>\r\n");


            
            #line 186 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral("\r\n            \r\n\r\n        </table>\r\n");


            
            #line 191 "..\..\Views\Shared\GrillaEnlazada\_WebUtilsGrillaEnlazada_Reportes_Tabla.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n\r\n");


        }
    }
}
#pragma warning restore 1591
