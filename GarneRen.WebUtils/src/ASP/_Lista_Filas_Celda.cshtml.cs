#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Helpers;
    using GarneRen.General;
    using GarneRen.General.BaseDatos;
    using GarneRen.General.Entidades;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Lista_Filas_Celda.cshtml")]
    public class _Views_Shared__Lista_Filas_Celda_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Lista.ListaCelda>
    {

        public _Views_Shared__Lista_Filas_Celda_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("\r\n");

WriteLiteral("\r\n\r\n");

            
             string Valor = GarneRen.General.ObjetoUtils.ObtenerValorPropiedad(Model.Propiedad.Nombre, Model.Objeto);
             GarneRen.General.Entidades.WebUtils.WebUtilsListaCampoIcono Icono = null;
             string ID = GarneRen.WebUtils.Utils.WebUtilsListaUtils.ObtenerID(Model.Objeto);

            
  
            if (Model.ListaAtributo.TipoDato == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsTipoDatosListaEnum.ParticipanteGeneracionTicket_CodigoSIM)
            {
                Valor = GarneRen.General.DatosGenericosUtils_Estaticos.ObtenerPaisPorCodigoSIM(Valor);
                                   
WriteLiteral("        <span");

WriteAttribute("class", Tuple.Create(" class=\"", 1071), Tuple.Create("\"", 1252)
, Tuple.Create(Tuple.Create("", 1079), Tuple.Create("flag-icon", 1079), true)
, Tuple.Create(Tuple.Create(" ", 1088), Tuple.Create("flag-icon-", 1089), true)
            
            #line 26 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 1099), Tuple.Create<System.Object, System.Int32>(GarneRen.General.DatosGenericosUtils_Estaticos.ObtenerPaisCodigoAlfa2ISOPorCodigoSIM( GarneRen.General.ObjetoUtils.ObtenerValorPropiedad(Model.Propiedad.Nombre, Model.Objeto)).ToLower()
            
            #line default
            #line hidden
, 1099), false)
);

WriteLiteral(" style=\"width:50px;height:20px\"");

WriteLiteral("></span>\r\n");

WriteLiteral("        <br />\r\n");

            
            }
            else if (Model.ListaAtributo.TipoDato == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsTipoDatosListaEnum.ParticipanteGeneracionTicket_UnidadMedida)
            {
                Valor = GarneRen.General.DatosGenericosUtils_Estaticos.ObtenerUnidadMedidaPorCodigo(Valor);
            }
            else if (Model.ListaAtributo.TipoDato == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsTipoDatosListaEnum.Url)
            {
                string url = Model.ListaAtributo.ExcluirCodificacionUrl;
                if(url != null && url.Trim() != "")
                {
                    Valor = Valor.Replace(url, "");
                }
                Valor = System.Web.HttpUtility.UrlEncode(Valor);
                Valor = url + Valor;
            }
            if( (Model.Objeto.GetType().GetProperty(Model.Propiedad.Nombre).GetValue(Model.Objeto, null) is DateTime?) || (Model.Objeto.GetType().GetProperty(Model.Propiedad.Nombre).GetValue(Model.Objeto, null) is DateTime))
            {
                if(Valor!=null)
                {
                    if (Model.ListaAtributo.TipoDato == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsTipoDatosListaEnum.FechaCortaSinHora)
                    {
                        Valor = Valor.Split(' ')[0];
                    }
                    else
                    {
                        Valor = Valor.Replace(" 0:00:00", "");
                    }
                }
            }
            foreach(GarneRen.WebUtils.Entidades.Lista.WebUtilsListaMapeoIconoID Mapeo in Model.ParametrosLista.MapeosIconoID)
            {
                if(Mapeo.Propiedad != null && Mapeo.Propiedad.Trim().ToUpper() == Model.Propiedad.Nombre.Trim().ToUpper())
                {
                    foreach(GarneRen.General.Entidades.WebUtils.WebUtilsListaCampoIcono Ic in Mapeo.Iconos)
                    {
                        if(Ic.ID != null && Ic.ID.Trim().ToUpper() == Valor.Trim().ToUpper())
                        {
                            Icono = Ic;
                        }
                    }
                }
            }


            if (Model.ListaAtributo.MostrarNombreEnValor)
            {
                string StyleAdicional = "";
                if(Model.ListaAtributo.DiseñoTexto_FontSize != null && Model.ListaAtributo.DiseñoTexto_FontSize.Trim() != "")
                {
                    StyleAdicional = "font-size:"+  Model.ListaAtributo.DiseñoTexto_FontSize;
                }
                    
WriteLiteral("        <div");

WriteAttribute("style", Tuple.Create(" style=\"", 3284), Tuple.Create("\"", 3351)
, Tuple.Create(Tuple.Create("", 3292), Tuple.Create("display:inline-block;font-weight:bold;", 3292), true)
, Tuple.Create(Tuple.Create("", 3330), Tuple.Create<System.Object, System.Int32>(StyleAdicional
            
            #line 61 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                              , 3330), false)
);

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 62 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
       Write(Model.ObtenerNombreValor());

            
            #line default
            #line hidden
WriteLiteral(":\r\n        </div>\r\n");

            
            }
            string ID_ComponenteCelda = Model.IdFila + "_ComponenteCelda";
            string Clases = Model.IdCelda + "Filtrable _" + Model.Propiedad.Nombre + "_ " + ID_ComponenteCelda;
            string Clases2 = Model.IdCelda + "Filtrable _" + Model.Propiedad.Nombre + "_";

WriteLiteral("\r\n\r\n");

            
            if (Model.Objeto.GetType().GetProperty(Model.Propiedad.Nombre).GetValue(Model.Objeto, null) is IList<string>)
            {
                List<string> Valores = Valor.Split(',').ToList<string>();
                int Enumerador = 1;

                foreach (string Val in Valores)
                {
                    if(Val.Trim() != "")
                    {
                        if (Model.ListaAtributo.TipoSeparacionLista == GarneRen.General.Entidades.Enums.TipoSeparacionListaEnum.Cajas)
                        {
                            
WriteLiteral("                    <div");

WriteLiteral(" style=\"margin: 5px; padding: 7px; font-size: 13px; display: inline-block; box-" +
"shadow: 0 0px 8px 0 rgba(0, 0, 0, 0.2), 0 0px 20px 0 rgba(0, 0, 0, 0.19)\"");

WriteLiteral(">\r\n                        <span");

WriteAttribute("id", Tuple.Create(" id=\"", 4702), Tuple.Create("\"", 4731)
            
            #line 85 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
      , Tuple.Create(Tuple.Create("", 4707), Tuple.Create<System.Object, System.Int32>(Clases2+ "_" + Enumerador.ToString()
            
            #line default
            #line hidden
, 4707), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 4732), Tuple.Create("\"", 4763)
            
            #line 85 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 4740), Tuple.Create<System.Object, System.Int32>(Clases
            
            #line default
            #line hidden
, 4740), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                            ");

            
            #line 86 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                       Write(Val);

            
            #line default
            #line hidden
WriteLiteral("\r\n                        </span>\r\n                    </div>\r\n");

            
                        }
                        else if (Model.ListaAtributo.TipoSeparacionLista == GarneRen.General.Entidades.Enums.TipoSeparacionListaEnum.ComasVaRecibiendo)
                        {
                            
WriteLiteral("                    <span");

WriteAttribute("id", Tuple.Create(" id=\"", 5033), Tuple.Create("\"", 5062)
            
            #line 92 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
       , Tuple.Create(Tuple.Create("", 5038), Tuple.Create<System.Object, System.Int32>(Clases2+ "_" + Enumerador.ToString()
            
            #line default
            #line hidden
, 5038), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 5063), Tuple.Create("\"", 5094)
            
            #line 92 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 5071), Tuple.Create<System.Object, System.Int32>(Clases
            
            #line default
            #line hidden
, 5071), false)
);

WriteLiteral(">");

            
            #line 92 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                            Write(Val + ", ");

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n");

            
                        }
                    }
                    Enumerador++;
                }
            }else if(Model.Objeto.GetType().GetProperty(Model.Propiedad.Nombre).GetValue(Model.Objeto, null) is  IList<GarneRen.General.Entidades.WebUtils.WebUtilsListaCampoIcono>)
            {
                List<GarneRen.General.Entidades.WebUtils.WebUtilsListaCampoIcono> Iconos = ((List<GarneRen.General.Entidades.WebUtils.WebUtilsListaCampoIcono>)Model.Objeto.GetType().GetProperty(Model.Propiedad.Nombre).GetValue(Model.Objeto, null)); 
                int Enumerador = 1;
                    foreach(GarneRen.General.Entidades.WebUtils.WebUtilsListaCampoIcono Item in Iconos)
                    {

                        
WriteLiteral("            <table");

WriteLiteral(" style=\"margin:0px;margin-bottom:5px\"");

WriteLiteral(">\r\n                <tr>\r\n                    <td>\r\n                        <i");

WriteAttribute("class", Tuple.Create(" class=\"", 5754), Tuple.Create("\"", 5792)
            
            #line 119 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 5762), Tuple.Create<System.Object, System.Int32>(Item.IconoFontAwesome
            
            #line default
            #line hidden
, 5762), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 5793), Tuple.Create("\"", 5857)
, Tuple.Create(Tuple.Create("", 5801), Tuple.Create("font-size:20px;color:", 5801), true)
            
            #line 119 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                            , Tuple.Create(Tuple.Create("", 5822), Tuple.Create<System.Object, System.Int32>(Item.ColorHexadecimalIcono
            
            #line default
            #line hidden
, 5822), false)
);

WriteLiteral("></i>\r\n                    </td>\r\n                    <td");

WriteLiteral(" style=\"padding-left:5px\"");

WriteLiteral(">\r\n                        <span");

WriteAttribute("id", Tuple.Create(" id=\"", 5972), Tuple.Create("\"", 6001)
            
            #line 121 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
  , Tuple.Create(Tuple.Create("", 5977), Tuple.Create<System.Object, System.Int32>(Clases2 +"_" + Enumerador.ToString()
            
            #line default
            #line hidden
, 5977), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 6002), Tuple.Create("\"", 6033)
            
            #line 121 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 6010), Tuple.Create<System.Object, System.Int32>(Clases
            
            #line default
            #line hidden
, 6010), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 6034), Tuple.Create("\"", 6119)
, Tuple.Create(Tuple.Create("", 6042), Tuple.Create("font-size:12px;font-family:\'roboto\';color:", 6042), true)
            
            #line 121 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                                                 , Tuple.Create(Tuple.Create("", 6084), Tuple.Create<System.Object, System.Int32>(Item.ColorHexadecimalTexto
            
            #line default
            #line hidden
, 6084), false)
);

WriteLiteral(">");

            
            #line 121 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                                                                     Write(Html.Raw(Item.Texto));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n");

            
                        Enumerador++;
                    }
            }
            else if (Model.Objeto.GetType().GetProperty(Model.Propiedad.Nombre).GetValue(Model.Objeto, null) is Boolean)
            {
WriteLiteral("        <div");

WriteLiteral(" style=\"display:inline-block\"");

WriteLiteral(">\r\n");

                 if (Model.ListaAtributo.TipoDato == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsTipoDatosListaEnum.CheckBox)
                {
                    bool Activado = false;
                    string onOffChange = "true";
                    if (Valor.Trim().ToUpper() == "TRUE")
                    { Activado = true; onOffChange = "false"; }
                    string OnChange = "";
                    string IDCheck = "chk" + Clases2.Replace(" ", "");
                    if (Model.ListaAtributo.FuncionOnCheck != null && Model.ListaAtributo.FuncionOnCheck.Trim() != "")
                    {
                        OnChange = "var Tildado = CheckBoxTildado" + IDCheck + "();" + Model.ListaAtributo.FuncionOnCheck + "('" + Model.ObjetoID + "',Tildado)";
                    }
                    else
                    {
                        OnChange = "var ObjetoModificar = WebUtilsListaObtenerObjeto" + Model.ParametrosLista.ID + "('" + GarneRen.WebUtils.Utils.WebUtilsListaUtils.ObtenerID(Model.Objeto) + "');";
                        OnChange += "ObjetoModificar." + Model.Propiedad.Nombre  + " = " + onOffChange + ";WebUtilsListaModificarObjeto" + Model.ParametrosLista.ID + "(ObjetoModificar);";
                    }
                    bool Modificable = true;
                    if (Model.DatosPropiedad != null)
                    {
                        if (Model.DatosPropiedad.Modificable == false)
                        {
                            Modificable = false;
                        }
                    }
                    

                    
                    #line 147 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.CheckBox(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialCheckBox()
                    {
                        ID = IDCheck,
                        Activado = Activado,
                        OnChange = OnChange,
                        Tipo = GarneRen.WebUtils.Entidades.Enums.TipoCheckBoxEnum.Icono,
                        Modificable = Modificable
                    }
                ));

            
            #line default
            #line hidden

            
                }else{
                             


                    if (Model.ListaAtributo.ClaseFontAwesomeIcono != null && Model.ListaAtributo.ClaseFontAwesomeIcono.Trim() != "")
                    {
                        string ColorIconoFA = "#000000";
                        if (Model.ListaAtributo.ColorIcono != null && Model.ListaAtributo.ColorIcono.Trim() != "")
                        {
                            ColorIconoFA = Model.ListaAtributo.ColorIcono;
                        }
                        if (Valor.Trim().ToUpper() == "FALSE")
                        {
                            ColorIconoFA = "#9e9e9e";
                        }
                    
WriteLiteral("                        <i");

WriteAttribute("class", Tuple.Create(" class=\"", 9394), Tuple.Create("\"", 9446)
            
            #line 183 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 9402), Tuple.Create<System.Object, System.Int32>(Model.ListaAtributo.ClaseFontAwesomeIcono
            
            #line default
            #line hidden
, 9402), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 9447), Tuple.Create("\"", 9484)
, Tuple.Create(Tuple.Create("", 9455), Tuple.Create("font-size:20px;color:", 9455), true)
            
            #line 183 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                   , Tuple.Create(Tuple.Create("", 9476), Tuple.Create<System.Object, System.Int32>(ColorIconoFA
            
            #line default
            #line hidden
, 9476), false)
);

WriteLiteral("></i>\r\n");

WriteLiteral("                        <br />\r\n");

            
                    }
                }
                    

                             
WriteLiteral("\r\n            <span");

WriteAttribute("id", Tuple.Create(" id=\"", 9598), Tuple.Create("\"", 9617)
            
            #line 188 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
    , Tuple.Create(Tuple.Create("", 9603), Tuple.Create<System.Object, System.Int32>(Clases2
            
            #line default
            #line hidden
, 9603), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 9618), Tuple.Create("\"", 9649)
            
            #line 188 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 9626), Tuple.Create<System.Object, System.Int32>(Clases
            
            #line default
            #line hidden
, 9626), false)
);

WriteLiteral(" style=\"font-size:12px;font-family:\'roboto\'\"");

WriteLiteral(">\r\n");

             if (Model.ListaAtributo.MostrarTextoCheck || Model.ListaAtributo.TipoDato != GarneRen.General.Entidades.Enums.WebUtils.WebUtilsTipoDatosListaEnum.CheckBox)
                        {
                            if (Valor.Trim().ToUpper() == "TRUE")
                            {
                                if (Model.ListaAtributo.TextoTrue != null && Model.ListaAtributo.TextoTrue.Trim() != "")
                                {
                                            
            
            #line default
            #line hidden
            
            #line 195 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
       Write(Model.ListaAtributo.TextoTrue);

            
            #line default
            #line hidden
            
            #line 195 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                          
                                }
                                else
                                {
                                            
            
            #line default
            #line hidden
            
            #line 198 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
       Write("Si");

            
            #line default
            #line hidden
            
            #line 198 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                }
                            }
                            else if (Valor.Trim().ToUpper() == "FALSE")
                            {
                                if (Model.ListaAtributo.TextoFalse != null && Model.ListaAtributo.TextoFalse.Trim() != "")
                                {
                                            
            
            #line default
            #line hidden
            
            #line 202 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
       Write(Model.ListaAtributo.TextoFalse);

            
            #line default
            #line hidden
            
            #line 202 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                          
                                }
                                else
                                {
                                            
            
            #line default
            #line hidden
WriteLiteral("No");

            
            #line 205 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                }
                            }
                            else
                            {
                                if (Model.ListaAtributo.TextoNull != null && Model.ListaAtributo.TextoNull.Trim() != "")
                                {
                                            
            
            #line default
            #line hidden
            
            #line 209 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
       Write(Model.ListaAtributo.TextoNull);

            
            #line default
            #line hidden
            
            #line 209 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                          
                                }
                                else
                                {
                                            
            
            #line default
            #line hidden
WriteLiteral("Sin Valor");

            
            #line 212 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                }
                            }
                        }

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n            </span>\r\n        </div>\r\n");

            
            }else
            if (Model.ListaAtributo.TipoDato == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsTipoDatosListaEnum.VariacionPorcentual)
            {
                string FA = "";
                string Color = "";
                
                string Numero = Valor;

                if (double.Parse(Valor) > 0)
                {
                    FA = "fas fa-long-arrow-alt-up";
                    Color = "#18cf00";
                }
                else if (double.Parse(Valor) < 0)
                {
                    FA = "fas fa-long-arrow-alt-down";
                    Color = "#cf0000";
                }
                else
                {
                    FA = "fas fa-long-arrow-alt-right";
                    Color = "#00a2cf";
                    Numero = "Sin diferencia";
                }

                
WriteLiteral("        <table");

WriteLiteral(" align=\"center\"");

WriteAttribute("style", Tuple.Create(" style=\"", 12197), Tuple.Create("\"", 12230)
, Tuple.Create(Tuple.Create("", 12205), Tuple.Create("margin:0px;color:", 12205), true)
            
            #line 243 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                              , Tuple.Create(Tuple.Create("", 12222), Tuple.Create<System.Object, System.Int32>(Color
            
            #line default
            #line hidden
, 12222), false)
);

WriteLiteral(">\r\n            <tr>\r\n                <td>\r\n                    <i");

WriteAttribute("class", Tuple.Create(" class=\"", 12296), Tuple.Create("\"", 12312)
            
            #line 246 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 12304), Tuple.Create<System.Object, System.Int32>(FA
            
            #line default
            #line hidden
, 12304), false)
);

WriteLiteral(" style=\"font-size:25px\"");

WriteLiteral("></i>\r\n                </td>\r\n                <td");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n                    <span");

WriteAttribute("id", Tuple.Create(" id=\"", 12439), Tuple.Create("\"", 12458)
            
            #line 249 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 12444), Tuple.Create<System.Object, System.Int32>(Clases2
            
            #line default
            #line hidden
, 12444), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 12459), Tuple.Create("\"", 12490)
            
            #line 249 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 12467), Tuple.Create<System.Object, System.Int32>(Clases
            
            #line default
            #line hidden
, 12467), false)
);

WriteLiteral(">");

            
            #line 249 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                Write(Numero);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                </td>\r\n            </tr>\r\n        </table>\r\n");

            
            }else if (Model.Propiedad.Tipo == typeof(GarneRen.General.Entidades.WebUtils.WebUtilsListaCampoIcono) || Icono != null)
            {
                GarneRen.General.Entidades.WebUtils.WebUtilsListaCampoIcono IconoFinal = null;
                if (Icono != null)
                {
                    IconoFinal = Icono;
                }
                else
                {
                    IconoFinal = (GarneRen.General.Entidades.WebUtils.WebUtilsListaCampoIcono)ObjetoUtils.ObtenerValorObjetoPropiedad(Model.Propiedad.Nombre, Model.Objeto);
                }
                    
WriteLiteral("        <div");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n            <i");

WriteAttribute("id", Tuple.Create(" id=\"", 13129), Tuple.Create("\"", 13169)
            
            #line 257 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 13134), Tuple.Create<System.Object, System.Int32>(Clases2 + "_CampoIconoIcono"
            
            #line default
            #line hidden
, 13134), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 13170), Tuple.Create("\"", 13237)
, Tuple.Create(Tuple.Create("", 13178), Tuple.Create<System.Object, System.Int32>(IconoFinal.IconoFontAwesome
            
            #line 257 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, 13178), false)
            
            #line 257 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 13208), Tuple.Create<System.Object, System.Int32>(" " + ID_ComponenteCelda
            
            #line default
            #line hidden
, 13208), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 13238), Tuple.Create("\"", 13302)
, Tuple.Create(Tuple.Create("", 13246), Tuple.Create("font-size:20px;color:", 13246), true)
            
            #line 257 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                        , Tuple.Create(Tuple.Create("", 13267), Tuple.Create<System.Object, System.Int32>(IconoFinal.ColorHexadecimalIcono
            
            #line default
            #line hidden
, 13267), false)
);

WriteLiteral("></i>\r\n            <br />\r\n            <span");

WriteAttribute("id", Tuple.Create(" id=\"", 13347), Tuple.Create("\"", 13366)
            
            #line 259 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
  , Tuple.Create(Tuple.Create("", 13352), Tuple.Create<System.Object, System.Int32>(Clases2
            
            #line default
            #line hidden
, 13352), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 13367), Tuple.Create("\"", 13398)
            
            #line 259 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 13375), Tuple.Create<System.Object, System.Int32>(Clases
            
            #line default
            #line hidden
, 13375), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 13399), Tuple.Create("\"", 13484)
, Tuple.Create(Tuple.Create("", 13407), Tuple.Create("font-size:12px;font-family:\'roboto\';color:", 13407), true)
            
            #line 259 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                                     , Tuple.Create(Tuple.Create("", 13449), Tuple.Create<System.Object, System.Int32>(IconoFinal.ColorHexadecimalTexto
            
            #line default
            #line hidden
, 13449), false)
);

WriteLiteral(">");

            
            #line 259 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                                                          Write(Html.Raw(IconoFinal.Texto));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n        </div>\r\n");

            
            if (IconoFinal.BarraProgreso_Porcentaje.HasValue)
            {
                
WriteLiteral("            <div");

WriteLiteral(" style=\"display:block;text-align:center\"");

WriteLiteral(">\r\n                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 13690), Tuple.Create("\"", 13753)
, Tuple.Create(Tuple.Create("", 13695), Tuple.Create("divContenedorProgresoValidacion", 13695), true)
            
            #line 264 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                         , Tuple.Create(Tuple.Create("", 13726), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 13726), false)
);

WriteLiteral(" style=\"display:inline-block;width:100px;background-color:#6f6f6f;height:20px;m" +
"argin-top:5px;margin-bottom:0px;position:relative;\"");

WriteLiteral(">\r\n                    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 13911), Tuple.Create("\"", 13964)
, Tuple.Create(Tuple.Create("", 13916), Tuple.Create("divProgresoValidacion", 13916), true)
            
            #line 265 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                , Tuple.Create(Tuple.Create("", 13937), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 13937), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 13965), Tuple.Create("\"", 14056)
, Tuple.Create(Tuple.Create("", 13973), Tuple.Create("background-color:#2fa140;width:", 13973), true)
            
            #line 265 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                        , Tuple.Create(Tuple.Create("", 14004), Tuple.Create<System.Object, System.Int32>(IconoFinal.BarraProgreso_Porcentaje
            
            #line default
            #line hidden
, 14004), false)
, Tuple.Create(Tuple.Create("", 14042), Tuple.Create("%;height:100%;", 14042), true)
);

WriteLiteral(">\r\n                    </div>\r\n                    <span");

WriteAttribute("id", Tuple.Create(" id=\"", 14113), Tuple.Create("\"", 14177)
, Tuple.Create(Tuple.Create("", 14118), Tuple.Create("spanPorcentajeProgresoValidacion", 14118), true)
            
            #line 267 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                         , Tuple.Create(Tuple.Create("", 14150), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 14150), false)
);

WriteLiteral(" style=\"position:absolute;left:42%;top:5%;font-weight:bold;color:#ffffff\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 268 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                   Write(IconoFinal.BarraProgreso_Porcentaje);

            
            #line default
            #line hidden
WriteLiteral("%\r\n                    </span>\r\n                </div>\r\n            </div>\r\n");

            
            }
            if(IconoFinal.BarraProgreso_Texto != null)
            {
                
WriteLiteral("            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 14487), Tuple.Create("\"", 14542)
, Tuple.Create(Tuple.Create("", 14492), Tuple.Create("divItemActualValidacion", 14492), true)
            
            #line 274 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                          , Tuple.Create(Tuple.Create("", 14515), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 14515), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 14543), Tuple.Create("\"", 14574)
            
            #line 274 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 14551), Tuple.Create<System.Object, System.Int32>(ID_ComponenteCelda
            
            #line default
            #line hidden
, 14551), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 14575), Tuple.Create("\"", 14657)
, Tuple.Create(Tuple.Create("", 14583), Tuple.Create("font-size:11px;text-align:center;color:", 14583), true)
            
            #line 274 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                  , Tuple.Create(Tuple.Create("", 14622), Tuple.Create<System.Object, System.Int32>(IconoFinal.ColorHexadecimalTexto
            
            #line default
            #line hidden
, 14622), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 275 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
           Write(Html.Raw(IconoFinal.BarraProgreso_Texto));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n");

            
            }
        }else if (Model.Propiedad.Tipo == typeof(GarneRen.General.Entidades.WebUtils.WebUtilsListaCampoEstado))
            {
                GarneRen.General.Entidades.WebUtils.WebUtilsListaCampoEstado Estado = (GarneRen.General.Entidades.WebUtils.WebUtilsListaCampoEstado)ObjetoUtils.ObtenerValorObjetoPropiedad(Model.Propiedad.Nombre, Model.Objeto);
                    
WriteLiteral("        <div");

WriteLiteral(" style=\"text-align:center\"");

WriteLiteral(">\r\n            <i");

WriteAttribute("id", Tuple.Create(" id=\"", 15108), Tuple.Create("\"", 15144)
            
            #line 281 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 15113), Tuple.Create<System.Object, System.Int32>(Clases2 + "_EstadoIcono"
            
            #line default
            #line hidden
, 15113), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 15145), Tuple.Create("\"", 15213)
, Tuple.Create(Tuple.Create("", 15153), Tuple.Create<System.Object, System.Int32>(Estado.IconoFontAwesome
            
            #line 281 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, 15153), false)
            
            #line 281 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 15184), Tuple.Create<System.Object, System.Int32>(" " + ID_ComponenteCelda
            
            #line default
            #line hidden
, 15184), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 15214), Tuple.Create("\"", 15279)
, Tuple.Create(Tuple.Create("", 15222), Tuple.Create("font-size:20px;color:", 15222), true)
            
            #line 281 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                        , Tuple.Create(Tuple.Create("", 15243), Tuple.Create<System.Object, System.Int32>(Estado.ColorHexadecimalIcono
            
            #line default
            #line hidden
, 15243), false)
);

WriteLiteral("></i>\r\n            <br />\r\n            <span");

WriteAttribute("id", Tuple.Create(" id=\"", 15324), Tuple.Create("\"", 15343)
            
            #line 283 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
  , Tuple.Create(Tuple.Create("", 15329), Tuple.Create<System.Object, System.Int32>(Clases2
            
            #line default
            #line hidden
, 15329), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 15344), Tuple.Create("\"", 15375)
            
            #line 283 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 15352), Tuple.Create<System.Object, System.Int32>(Clases
            
            #line default
            #line hidden
, 15352), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 15376), Tuple.Create("\"", 15462)
, Tuple.Create(Tuple.Create("", 15384), Tuple.Create("font-size:12px;font-family:\'roboto\';color:", 15384), true)
            
            #line 283 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                                     , Tuple.Create(Tuple.Create("", 15426), Tuple.Create<System.Object, System.Int32>(Estado.ColorHexadecimalTexto
            
            #line default
            #line hidden
, 15426), false)
);

WriteLiteral(">");

            
            #line 283 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                                                          Write(Html.Raw(Estado.Texto));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n        </div>\r\n");

            
            if (Estado.BarraProgreso_Porcentaje.HasValue)
            {
                
WriteLiteral("            <div");

WriteLiteral(" style=\"display:block;text-align:center\"");

WriteLiteral(">\r\n                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 15670), Tuple.Create("\"", 15733)
, Tuple.Create(Tuple.Create("", 15675), Tuple.Create("divContenedorProgresoValidacion", 15675), true)
            
            #line 288 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                         , Tuple.Create(Tuple.Create("", 15706), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 15706), false)
);

WriteLiteral(" style=\"display:inline-block;width:100px;background-color:#6f6f6f;height:20px;m" +
"argin-top:5px;margin-bottom:0px;position:relative;\"");

WriteLiteral(">\r\n                    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 15891), Tuple.Create("\"", 15957)
, Tuple.Create(Tuple.Create("", 15896), Tuple.Create("divProgresoValidacion_", 15896), true)
            
            #line 289 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                , Tuple.Create(Tuple.Create("", 15918), Tuple.Create<System.Object, System.Int32>(ID
            
            #line default
            #line hidden
, 15918), false)
, Tuple.Create(Tuple.Create("", 15929), Tuple.Create("_", 15929), true)
            
            #line 289 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                   , Tuple.Create(Tuple.Create("", 15930), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 15930), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 15958), Tuple.Create("\"", 16050)
, Tuple.Create(Tuple.Create("", 15966), Tuple.Create("background-color:#2fa140;width:", 15966), true)
            
            #line 289 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                    , Tuple.Create(Tuple.Create("", 15997), Tuple.Create<System.Object, System.Int32>(Estado.BarraProgreso_Porcentaje
            
            #line default
            #line hidden
, 15997), false)
, Tuple.Create(Tuple.Create("", 16036), Tuple.Create("%;height:100%;", 16036), true)
);

WriteLiteral(">\r\n                    </div>\r\n                    <span");

WriteAttribute("id", Tuple.Create(" id=\"", 16107), Tuple.Create("\"", 16184)
, Tuple.Create(Tuple.Create("", 16112), Tuple.Create("spanPorcentajeProgresoValidacion_", 16112), true)
            
            #line 291 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                , Tuple.Create(Tuple.Create("", 16145), Tuple.Create<System.Object, System.Int32>(ID
            
            #line default
            #line hidden
, 16145), false)
, Tuple.Create(Tuple.Create("", 16156), Tuple.Create("_", 16156), true)
            
            #line 291 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                   , Tuple.Create(Tuple.Create("", 16157), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 16157), false)
);

WriteLiteral(" style=\"position:absolute;left:42%;top:5%;font-weight:bold;color:#ffffff\"");

WriteLiteral(">\r\n");

WriteLiteral("                        ");

            
            #line 292 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                   Write(Estado.BarraProgreso_Porcentaje);

            
            #line default
            #line hidden
WriteLiteral("%\r\n                    </span>\r\n                </div>\r\n            </div>\r\n");

            
            }
            if(Estado.BarraProgreso_Texto != null)
            {
                
WriteLiteral("            <div");

WriteAttribute("id", Tuple.Create(" id=\"", 16496), Tuple.Create("\"", 16551)
, Tuple.Create(Tuple.Create("", 16501), Tuple.Create("divItemActualValidacion", 16501), true)
            
            #line 298 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                          , Tuple.Create(Tuple.Create("", 16524), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
            
            #line default
            #line hidden
, 16524), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 16552), Tuple.Create("\"", 16583)
            
            #line 298 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 16560), Tuple.Create<System.Object, System.Int32>(ID_ComponenteCelda
            
            #line default
            #line hidden
, 16560), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 16584), Tuple.Create("\"", 16667)
, Tuple.Create(Tuple.Create("", 16592), Tuple.Create("font-size:11px;text-align:center;color:", 16592), true)
            
            #line 298 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                  , Tuple.Create(Tuple.Create("", 16631), Tuple.Create<System.Object, System.Int32>(Estado.ColorHexadecimalTexto
            
            #line default
            #line hidden
, 16631), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 299 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
           Write(Html.Raw(Estado.BarraProgreso_Texto));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n");

            
            }
            }else if (Model.ListaAtributo.TipoDato == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsTipoDatosListaEnum.ConectadoFecha)
            {
                string Color = "";
                string Texto = "";
                
                DateTime? Valor1 = (DateTime?)ObjetoUtils.ObtenerValorObjetoPropiedad(Model.Propiedad.Nombre, Model.Objeto);
                if(Valor1 == null)
                {
                    Texto = "No se ha conectado";
                    Color = "#bdbdbd";
                }
                else
                {
                    if ((DateTime.Now - Valor1).Value.TotalMinutes > 5)
                    {
                        Color = "#000000";
                    }
                    else
                    {
                        Color = "#33a133";
                    }
                    Texto = Valor;
                }
WriteLiteral("        <div");

WriteLiteral(" style=\"width:100px;text-align:center\"");

WriteLiteral(">\r\n            <i");

WriteLiteral(" class=\"fas fa-plug\"");

WriteAttribute("style", Tuple.Create(" style=\"", 17536), Tuple.Create("\"", 17573)
, Tuple.Create(Tuple.Create("", 17544), Tuple.Create("font-size:20px;color:", 17544), true)
            
            #line 324 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                            , Tuple.Create(Tuple.Create("", 17565), Tuple.Create<System.Object, System.Int32>(Color
            
            #line default
            #line hidden
, 17565), false)
);

WriteLiteral("></i>\r\n            <br />\r\n            <span");

WriteAttribute("id", Tuple.Create(" id=\"", 17618), Tuple.Create("\"", 17637)
            
            #line 326 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
  , Tuple.Create(Tuple.Create("", 17623), Tuple.Create<System.Object, System.Int32>(Clases2
            
            #line default
            #line hidden
, 17623), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 17638), Tuple.Create("\"", 17669)
            
            #line 326 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 17646), Tuple.Create<System.Object, System.Int32>(Clases
            
            #line default
            #line hidden
, 17646), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 17670), Tuple.Create("\"", 17728)
, Tuple.Create(Tuple.Create("", 17678), Tuple.Create("font-size:12px;font-family:\'roboto\';color:", 17678), true)
            
            #line 326 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                                     , Tuple.Create(Tuple.Create("", 17720), Tuple.Create<System.Object, System.Int32>(Color
            
            #line default
            #line hidden
, 17720), false)
);

WriteLiteral(">");

            
            #line 326 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                            Write(Texto);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n        </div>\r\n");

            }
            else if(Model.ListaAtributo.TipoDato == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsTipoDatosListaEnum.Estado_Conexion_Icon)
            {

                string Texto = "";
                string FontAwesomeIcono = "";
                string Color = "#000000";
                string AnchoIcono = "";
                string PosLeft = "";
                string ColorFondo = "#5a7f89";
                if(Valor.Trim() == "0") { ColorFondo = "#7a7a7a"; }

                if (Model.ListaAtributo.ClaseFontAwesomeIcono != null && Model.ListaAtributo.ClaseFontAwesomeIcono.Trim() != "")
                {
                    FontAwesomeIcono = Model.ListaAtributo.ClaseFontAwesomeIcono;
                    AnchoIcono = "2px";
                    PosLeft = "18px";
                }else if(Model.ListaAtributo.UrlImagenIcono != null && Model.ListaAtributo.UrlImagenIcono.Trim() != "")
                {
                    Texto = Model.ListaAtributo.UrlImagenIcono;
                    AnchoIcono = "4px";
                    PosLeft = "19px";
                }

                if (Model.ListaAtributo.DiseñoIcono_Color != null && Model.ListaAtributo.DiseñoIcono_Color.Trim() != "")
                {
                    Color = Model.ListaAtributo.DiseñoIcono_Color;
                }
                
WriteLiteral("        <div");

WriteLiteral(" style=\"position:relative;padding-right: 10px;margin-right:30px;\"");

WriteLiteral(">\r\n");

                    if (FontAwesomeIcono != null && FontAwesomeIcono.Trim() != "")
                    {
                    
WriteLiteral("                    <i");

WriteAttribute("style", Tuple.Create(" style=\"", 19174), Tuple.Create("\"", 19374)
, Tuple.Create(Tuple.Create("", 19182), Tuple.Create("font-size:17px;color:", 19182), true)
            
            #line 360 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
         , Tuple.Create(Tuple.Create("", 19203), Tuple.Create<System.Object, System.Int32>(Color
            
            #line default
            #line hidden
, 19203), false)
, Tuple.Create(Tuple.Create("", 19216), Tuple.Create(";position:", 19216), true)
, Tuple.Create(Tuple.Create(" ", 19226), Tuple.Create("absolute;", 19227), true)
, Tuple.Create(Tuple.Create(" ", 19236), Tuple.Create("z-index:", 19237), true)
, Tuple.Create(Tuple.Create(" ", 19245), Tuple.Create("100;", 19246), true)
, Tuple.Create(Tuple.Create(" ", 19250), Tuple.Create("display:", 19251), true)
, Tuple.Create(Tuple.Create(" ", 19259), Tuple.Create("inline-block;", 19260), true)
, Tuple.Create(Tuple.Create(" ", 19273), Tuple.Create("border-radius:", 19274), true)
, Tuple.Create(Tuple.Create(" ", 19288), Tuple.Create("60px;", 19289), true)
, Tuple.Create(Tuple.Create(" ", 19294), Tuple.Create("box-shadow:", 19295), true)
, Tuple.Create(Tuple.Create(" ", 19306), Tuple.Create("0px", 19307), true)
, Tuple.Create(Tuple.Create(" ", 19310), Tuple.Create("0px", 19311), true)
, Tuple.Create(Tuple.Create(" ", 19314), Tuple.Create("3px", 19315), true)
, Tuple.Create(Tuple.Create(" ", 19318), Tuple.Create("#888;", 19319), true)
, Tuple.Create(Tuple.Create(" ", 19324), Tuple.Create("padding:", 19325), true)
, Tuple.Create(Tuple.Create(" ", 19333), Tuple.Create("0.5em", 19334), true)
, Tuple.Create(Tuple.Create(" ", 19339), Tuple.Create("0.6em;", 19340), true)
, Tuple.Create(Tuple.Create(" ", 19346), Tuple.Create("background-color:", 19347), true)
, Tuple.Create(Tuple.Create(" ", 19364), Tuple.Create("#ffffff;", 19365), true)
, Tuple.Create(Tuple.Create(" ", 19373), Tuple.Create("", 19373), true)
);

WriteAttribute("class", Tuple.Create(" class=\"", 19375), Tuple.Create("\"", 19396)
            
            #line 360 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 19383), Tuple.Create<System.Object, System.Int32>(FontAwesomeIcono
            
            #line default
            #line hidden
, 19383), false)
);

WriteLiteral("></i>\r\n");

                    }else if(Texto != null && Texto.Trim() != "")
                    {
                    
WriteLiteral("                    <img");

WriteAttribute("src", Tuple.Create(" src=\"", 19537), Tuple.Create("\"", 19555)
            
            #line 363 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 19543), Tuple.Create<System.Object, System.Int32>(Texto
            
            #line default
            #line hidden
, 19543), false)
);

WriteLiteral(" width=\"40\"");

WriteLiteral(" height=\"40\"");

WriteLiteral(" style=\"font-size:20px;position: absolute; z-index: 100; display: inline-block" +
"; border-radius: 60px; box-shadow: 0px 0px 3px #888; padding: 0.5em 0.6em; backg" +
"round-color: #ffffff;\"");

WriteLiteral(" />\r\n");

                    }

WriteLiteral("\r\n\r\n            <span");

WriteAttribute("style", Tuple.Create(" style=\"", 19817), Tuple.Create("\"", 20038)
, Tuple.Create(Tuple.Create("", 19825), Tuple.Create("color:", 19825), true)
, Tuple.Create(Tuple.Create(" ", 19831), Tuple.Create("#ffffff;", 19832), true)
, Tuple.Create(Tuple.Create(" ", 19840), Tuple.Create("font-size:", 19841), true)
, Tuple.Create(Tuple.Create(" ", 19851), Tuple.Create("15px;", 19852), true)
, Tuple.Create(Tuple.Create(" ", 19857), Tuple.Create("position:", 19858), true)
, Tuple.Create(Tuple.Create(" ", 19867), Tuple.Create("absolute;", 19868), true)
, Tuple.Create(Tuple.Create(" ", 19877), Tuple.Create("display:", 19878), true)
, Tuple.Create(Tuple.Create(" ", 19886), Tuple.Create("block;", 19887), true)
, Tuple.Create(Tuple.Create(" ", 19893), Tuple.Create("left:", 19894), true)
            
            #line 367 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create(" ", 19899), Tuple.Create<System.Object, System.Int32>(PosLeft
            
            #line default
            #line hidden
, 19900), false)
, Tuple.Create(Tuple.Create("", 19907), Tuple.Create(";top:", 19907), true)
            
            #line 367 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                     , Tuple.Create(Tuple.Create("", 19912), Tuple.Create<System.Object, System.Int32>(AnchoIcono
            
            #line default
            #line hidden
, 19912), false)
, Tuple.Create(Tuple.Create("", 19918), Tuple.Create(";", 19918), true)
, Tuple.Create(Tuple.Create(" ", 19919), Tuple.Create("background-color:", 19920), true)
            
            #line 367 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                             , Tuple.Create(Tuple.Create(" ", 19937), Tuple.Create<System.Object, System.Int32>(ColorFondo
            
            #line default
            #line hidden
, 19938), false)
, Tuple.Create(Tuple.Create("", 19951), Tuple.Create(";padding:5px;padding-left:25px;padding-right:15" +
"px;margin-right:15px;border-radius:60px;", 19951), true)
);

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 369 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
           Write(Html.Raw(Valor.Trim()));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </span>\r\n        </div>\r\n");



WriteLiteral("        <br />\r\n");



WriteLiteral("        <br />\r\n");

            
            }
            else if (Model.ListaAtributo.ClaseFontAwesomeIcono != null && Model.ListaAtributo.ClaseFontAwesomeIcono.Trim() != "")
            {
                string FontSize = "14px";
                string FontWeight = "normal";
                string FontSizeIcon = "15px";
                string ColorIcono = "#000000";
                string ColorTexto = "#000000";
                if(Model.ListaAtributo.DiseñoTexto_FontSize != null)
                {
                    FontSize = Model.ListaAtributo.DiseñoTexto_FontSize;
                }
                if(Model.ListaAtributo.DiseñoTexto_FontWeight != null)
                {
                    FontWeight = Model.ListaAtributo.DiseñoTexto_FontWeight;
                }
                if(Model.ListaAtributo.DiseñoIcono != null && Model.ListaAtributo.DiseñoIcono.FontSize != null)
                {
                    FontSizeIcon = Model.ListaAtributo.DiseñoIcono.FontSize;
                }
                if (Model.ListaAtributo.DiseñoIcono_FontSize != null)
                {
                    FontSizeIcon = Model.ListaAtributo.DiseñoIcono_FontSize;
                }

                if (Model.DatosPropiedad != null && Model.DatosPropiedad.ColorHexadecimalIcono != null)
                {
                    ColorIcono = Model.DatosPropiedad.ColorHexadecimalIcono;
                }


                if (Model.DatosPropiedad != null && Model.DatosPropiedad.ColorHexadecimalTexto != null)
                {
                    ColorTexto = Model.DatosPropiedad.ColorHexadecimalTexto;
                }
                    
WriteLiteral("        <table");

WriteLiteral(" style=\"margin:0px\"");

WriteLiteral(">\r\n            <tr>\r\n                <td");

WriteLiteral(" valign=\"top\"");

WriteAttribute("style", Tuple.Create(" style=\"", 21634), Tuple.Create("\"", 21700)
, Tuple.Create(Tuple.Create("", 21642), Tuple.Create("text-align:center;width:", 21642), true)
            
            #line 420 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                      , Tuple.Create(Tuple.Create("", 21666), Tuple.Create<System.Object, System.Int32>(FontSizeIcon
            
            #line default
            #line hidden
, 21666), false)
, Tuple.Create(Tuple.Create("", 21682), Tuple.Create(";text-align:center", 21682), true)
);

WriteLiteral(">\r\n                    <i");

WriteAttribute("class", Tuple.Create(" class=\"", 21726), Tuple.Create("\"", 21778)
            
            #line 421 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 21734), Tuple.Create<System.Object, System.Int32>(Model.ListaAtributo.ClaseFontAwesomeIcono
            
            #line default
            #line hidden
, 21734), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 21779), Tuple.Create("\"", 21833)
, Tuple.Create(Tuple.Create("", 21787), Tuple.Create("font-size:", 21787), true)
            
            #line 421 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                       , Tuple.Create(Tuple.Create("", 21797), Tuple.Create<System.Object, System.Int32>(FontSizeIcon
            
            #line default
            #line hidden
, 21797), false)
, Tuple.Create(Tuple.Create("", 21813), Tuple.Create(";color:", 21813), true)
            
            #line 421 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                            , Tuple.Create(Tuple.Create("", 21820), Tuple.Create<System.Object, System.Int32>(ColorIcono
            
            #line default
            #line hidden
, 21820), false)
);

WriteLiteral("></i>\r\n                </td>\r\n                <td");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n                    <span");

WriteAttribute("id", Tuple.Create(" id=\"", 21937), Tuple.Create("\"", 21956)
            
            #line 423 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
  , Tuple.Create(Tuple.Create("", 21942), Tuple.Create<System.Object, System.Int32>(Clases2
            
            #line default
            #line hidden
, 21942), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 21957), Tuple.Create("\"", 21988)
            
            #line 423 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 21965), Tuple.Create<System.Object, System.Int32>(Clases
            
            #line default
            #line hidden
, 21965), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 21989), Tuple.Create("\"", 22064)
, Tuple.Create(Tuple.Create("", 21997), Tuple.Create("font-weight:", 21997), true)
            
            #line 423 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                            , Tuple.Create(Tuple.Create("", 22009), Tuple.Create<System.Object, System.Int32>(FontWeight
            
            #line default
            #line hidden
, 22009), false)
, Tuple.Create(Tuple.Create("", 22022), Tuple.Create(";font-size:", 22022), true)
            
            #line 423 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                      , Tuple.Create(Tuple.Create("", 22033), Tuple.Create<System.Object, System.Int32>(FontSize
            
            #line default
            #line hidden
, 22033), false)
, Tuple.Create(Tuple.Create("", 22044), Tuple.Create(";color:", 22044), true)
            
            #line 423 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                                       , Tuple.Create(Tuple.Create("", 22051), Tuple.Create<System.Object, System.Int32>(ColorTexto
            
            #line default
            #line hidden
, 22051), false)
);

WriteLiteral(">");

            
            #line 423 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                                                           Write(Valor.Trim());

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                </td>\r\n            </tr>\r\n        </table>\r\n");

            
            }
            else if (Model.ListaAtributo.TipoDato == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsTipoDatosListaEnum.ColorHexadecimal)
            {
                string ColorFuente = GarneRen.General.FontAwesomeUtils.ObtenerColorHexadecimal(Valor);
                if(Model.DatosPropiedad != null)
                {
                    if(Model.DatosPropiedad.ColorHexadecimalIcono != null)
                    {
                        ColorFuente = Model.DatosPropiedad.ColorHexadecimalIcono;
                    }
                }
                    
WriteLiteral("        <i");

WriteAttribute("class", Tuple.Create(" class=\"", 22591), Tuple.Create("\"", 22607)
            
            #line 432 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 22599), Tuple.Create<System.Object, System.Int32>(Valor
            
            #line default
            #line hidden
, 22599), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 22608), Tuple.Create("\"", 22650)
, Tuple.Create(Tuple.Create("", 22616), Tuple.Create("font-size:30px;color:", 22616), true)
            
            #line 432 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                              , Tuple.Create(Tuple.Create("", 22637), Tuple.Create<System.Object, System.Int32>(ColorFuente
            
            #line default
            #line hidden
, 22637), false)
);

WriteLiteral("></i>\r\n");

            }else if (Model.ListaAtributo.TipoDato == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsTipoDatosListaEnum.TamañoBytes)
            {
                if(Valor != null && Valor.Trim() != "")
                {
                                       
            
            #line default
            #line hidden
            
            #line 435 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
   Write(GarneRen.General.ArchivoUtils.ObtenerTamañoBytesString(long.Parse(Valor)));

            
            #line default
            #line hidden
            
            #line 435 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                            ;
                }
            }else if(Model.ListaAtributo.TipoDato == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsTipoDatosListaEnum.BloqueDescripciones)
            {
                if(Valor!=null && Valor.Trim() != "")
                {
                    int Enumerador = 1;
                    List<string> Descripciones = Valor.Split(new string[]{"@@@@"},StringSplitOptions.None).ToList<string>();
                    foreach(string Linea in Descripciones)
                    {
                        if(Linea.Trim() != "")
                        {
                            List<string> SubLineas = Linea.Split(new string[] { "////" }, StringSplitOptions.None).ToList<string>();
                            
WriteLiteral("                    <div>\r\n                        <b>");

            
            #line 447 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                      Write(SubLineas[0]);

            
            #line default
            #line hidden
WriteLiteral(": </b><span");

WriteAttribute("id", Tuple.Create(" id=\"", 23515), Tuple.Create("\"", 23548)
            
            #line 447 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
             , Tuple.Create(Tuple.Create("", 23520), Tuple.Create<System.Object, System.Int32>(Clases2 + Enumerador.ToString()
            
            #line default
            #line hidden
, 23520), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 23549), Tuple.Create("\"", 23580)
            
            #line 447 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                 , Tuple.Create(Tuple.Create("", 23557), Tuple.Create<System.Object, System.Int32>(Clases
            
            #line default
            #line hidden
, 23557), false)
);

WriteLiteral(">");

            
            #line 447 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                    Write(SubLineas[1]);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                    </div>\r\n");

            
                            Enumerador++;
                        }
                        
                    }
                }
            }else if(Model.ListaAtributo.TipoDato == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsTipoDatosListaEnum.IDUsuarioEncontrado)
            {
                if(Valor != null && Valor.Trim() != "")
                {
                    GarneRen.General.Entidades.Login.UtilidadesUsuario Usuario = Model.UsuariosEncontrados.Where(U => U.UserId == int.Parse(Valor.ToString())).FirstOrDefault();
                    if (Usuario != null)
                    {
                                   
            
            #line default
            #line hidden
            
            #line 457 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
   Write("[" + Usuario.UserId.ToString() + "] " + Usuario.UserName);

            
            #line default
            #line hidden
            
            #line 457 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                 ;
                    }
                    else
                    {
                                   
            
            #line default
            #line hidden
            
            #line 461 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
   Write(Valor);

            
            #line default
            #line hidden
            
            #line 461 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                }
                }
            }else if(Model.ListaAtributo.TipoDato == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsTipoDatosListaEnum.VistaParcial)
            {
                                   
            
            #line default
            #line hidden
            
            #line 465 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
Write(Html.Partial(Model.ListaAtributo.VistaParcial, (ObjetoUtils.ObtenerValorObjetoPropiedad(Model.Propiedad.Nombre, Model.Objeto))));

            
            #line default
            #line hidden
            
            #line 465 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                                                              ;
            }
            else
            {

                string FontSize = "14px";
                string FontWeight = "normal";
                string Estilos = "";
                string Funcion = "";

                if(Model.ListaAtributo.DiseñoTexto_FontSize != null)
                {
                    FontSize = Model.ListaAtributo.DiseñoTexto_FontSize;
                }
                if(Model.ListaAtributo.DiseñoTexto_FontWeight != null)
                {
                    FontWeight = Model.ListaAtributo.DiseñoTexto_FontWeight;
                }

                string OnClick = "";
                if(Model.ListaAtributo.OnClick != null && Model.ListaAtributo.OnClick.Trim() != "")
                {
                    OnClick = Model.ListaAtributo.OnClick;
                    Estilos = ";cursor:pointer;text-decoration: underline";
                }
                if (Model.ListaAtributo.FuncionClick != null && Model.ListaAtributo.FuncionClick.Trim() != "")
                {
                    OnClick = Model.ListaAtributo.FuncionClick + "('" + Model.ObjetoID + "');";
                    Estilos = ";cursor:pointer;text-decoration: underline";
                }


                if (Model.ListaAtributo.Css != null && Model.ListaAtributo.Css.Trim() != "")
                {
                    Funcion = Model.ListaAtributo.Css;
                }


                if(Model.DatosPropiedad != null)
                {
                    if (Model.DatosPropiedad.OnClick != null && Model.DatosPropiedad.OnClick.Trim() != "")
                    {
                        OnClick = Model.DatosPropiedad.OnClick;
                        Estilos = ";cursor:pointer;text-decoration: underline";
                    }
                    if (Model.DatosPropiedad.FuncionClick != null && Model.DatosPropiedad.FuncionClick.Trim() != "")
                    {
                        OnClick = Model.DatosPropiedad.FuncionClick + "('" + Model.ObjetoID + "');";
                        Estilos = ";cursor:pointer;text-decoration: underline";
                    }
                    if (Model.DatosPropiedad.Css != null && Model.DatosPropiedad.Css.Trim() != "")
                    {
                        Funcion = Model.DatosPropiedad.Css;
                    }
                }

                
WriteLiteral("        <span");

WriteAttribute("id", Tuple.Create(" id=\"", 26551), Tuple.Create("\"", 26570)
            
            #line 498 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
  , Tuple.Create(Tuple.Create("", 26556), Tuple.Create<System.Object, System.Int32>(Clases2
            
            #line default
            #line hidden
, 26556), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 26571), Tuple.Create("\"", 26602)
            
            #line 498 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
, Tuple.Create(Tuple.Create("", 26579), Tuple.Create<System.Object, System.Int32>(Clases
            
            #line default
            #line hidden
, 26579), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 26603), Tuple.Create("\"", 26674)
, Tuple.Create(Tuple.Create("", 26611), Tuple.Create("font-size:", 26611), true)
            
            #line 498 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                    , Tuple.Create(Tuple.Create("", 26621), Tuple.Create<System.Object, System.Int32>(FontSize
            
            #line default
            #line hidden
, 26621), false)
, Tuple.Create(Tuple.Create("", 26632), Tuple.Create(";font-weight:", 26632), true)
            
            #line 498 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                              , Tuple.Create(Tuple.Create("", 26645), Tuple.Create<System.Object, System.Int32>(FontWeight
            
            #line default
            #line hidden
, 26645), false)
, Tuple.Create(Tuple.Create("", 26658), Tuple.Create(";", 26658), true)
            
            #line 498 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
                                                                                       , Tuple.Create(Tuple.Create("", 26659), Tuple.Create<System.Object, System.Int32>(Funcion
            
            #line default
            #line hidden
, 26659), false)
, Tuple.Create(Tuple.Create("", 26665), Tuple.Create<System.Object, System.Int32>(Estilos
            
            #line default
            #line hidden
, 26665), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 26675), Tuple.Create("\"", 26700)
            
            #line 498 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
       , Tuple.Create(Tuple.Create("", 26685), Tuple.Create<System.Object, System.Int32>(OnClick
            
            #line default
            #line hidden
, 26685), false)
);

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 499 "..\..\Vistas\Vistas\Shared\Utils\_Lista_Filas_Celda.cshtml"
       Write(Valor.Trim());

            
            #line default
            #line hidden
WriteLiteral("\r\n        </span>\r\n");

            }

WriteLiteral("\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
