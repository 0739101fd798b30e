#pragma warning disable 1591
namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc.Html;
    using GarneRen.General.Entidades.WebUtils;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_Lista_Filas.cshtml")]
    public class _Views_Shared__Lista_Filas_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista_Filas>
    {
        public _Views_Shared__Lista_Filas_cshtml()
        {
        }

        private static string CadenaJavaScript(string valor)
        {
            return System.Web.HttpUtility.JavaScriptStringEncode(valor);
        }

        private static string ValorJavaScript(string valor)
        {
            long numero;
            if (long.TryParse(valor, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out numero))
            {
                return valor;
            }
            return "'" + CadenaJavaScript(valor) + "'";
        }
        public override void Execute()
        {
            WriteLiteral("\r\n");


WriteLiteral("\r\n\r\n\r\n");




            
            #line 7 "..\..\Views\Shared\_Lista_Filas.cshtml"
  
    int CantidadColumnasConBotones = GarneRen.WebUtils.Utils.WebUtilsListaUtils.ObtenerCantidadColumnasConBotones(Model.ParametrosLista);
    Model.ParametrosLista.Objetos = GarneRen.WebUtils.Utils.WebUtilsListaUtils.LimpiarListaObjetos(Model.ParametrosLista.Objetos);
    

            
            #line default
            #line hidden


WriteLiteral("\r\n\r\n");





            
            #line 15 "..\..\Views\Shared\_Lista_Filas.cshtml"
 if (Model.SqlInjection)
{

            
            #line default
            #line hidden

WriteLiteral("        <div");

WriteLiteral(" style=\"width:100%;padding:10px;\"");

WriteLiteral(">\r\n            Se ha producido un error en la busqueda\r\n        </div>\r\n");



            
            #line 20 "..\..\Views\Shared\_Lista_Filas.cshtml"
}

            
            #line default
            #line hidden


WriteLiteral("\r\n\r\n");






            
            #line 24 "..\..\Views\Shared\_Lista_Filas.cshtml"
 if(Model.BusquedaAplicada)
{

            
            #line default
            #line hidden

WriteLiteral("        <tr>\r\n            <td");

WriteAttribute("colspan", Tuple.Create(" colspan=\"", 1078), Tuple.Create("\"", 1117)
, Tuple.Create(Tuple.Create("", 1088), Tuple.Create<System.Object, System.Int32>(CantidadColumnasConBotones
, 1088), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                ");






            
            #line 28 "..\..\Views\Shared\_Lista_Filas.cshtml"
           Write(Html.Partial("_Lista_Filas_EncabezadoBusqueda", Model));

            
            #line default
            #line hidden

WriteLiteral("\r\n            </td>\r\n        </tr>\r\n");



            
            #line 31 "..\..\Views\Shared\_Lista_Filas.cshtml"
}

            
            #line default
            #line hidden







            
            #line 37 "..\..\Views\Shared\_Lista_Filas.cshtml"
 if (Model.ParametrosLista.MostrarNombresColumnas)
{

            
            #line default
            #line hidden

WriteLiteral("        <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n\r\n");



            
            #line 40 "..\..\Views\Shared\_Lista_Filas.cshtml"
               
            
            #line default
            #line hidden



            
            #line 41 "..\..\Views\Shared\_Lista_Filas.cshtml"
 if (Model.ParametrosLista.Seleccionables())
{

            
            #line default
            #line hidden

WriteLiteral("                    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 1461), Tuple.Create("\"", 1500)
, Tuple.Create(Tuple.Create("", 1469), Tuple.Create("WebUtilsListaColumna", 1469), true)
               , Tuple.Create(Tuple.Create("", 1489), Tuple.Create<System.Object, System.Int32>(Model.ID
, 1489), false)
);

WriteLiteral(">\r\n                    </td>\r\n");



            
            #line 43 "..\..\Views\Shared\_Lista_Filas.cshtml"
}

            
            #line default
            #line hidden



            
            #line 44 "..\..\Views\Shared\_Lista_Filas.cshtml"
 if (Model.ParametrosLista.IconoIdentificador != null)
{

            
            #line default
            #line hidden

WriteLiteral("                    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 1667), Tuple.Create("\"", 1706)
, Tuple.Create(Tuple.Create("", 1675), Tuple.Create("WebUtilsListaColumna", 1675), true)
               , Tuple.Create(Tuple.Create("", 1695), Tuple.Create<System.Object, System.Int32>(Model.ID
, 1695), false)
);

WriteLiteral(">\r\n                    </td>\r\n");



            
            #line 46 "..\..\Views\Shared\_Lista_Filas.cshtml"
}

            
            #line default
            #line hidden



            
            #line 47 "..\..\Views\Shared\_Lista_Filas.cshtml"
             var NombresColumnas = new List<string>();

            
            #line default
            #line hidden



            
            #line 48 "..\..\Views\Shared\_Lista_Filas.cshtml"
 foreach (var Propiedad in Model.PropiedadesListaAtributo.Where(P => P.ListaAtributo.MostrarEnLista))
{

            
            #line default
            #line hidden



            
            #line 49 "..\..\Views\Shared\_Lista_Filas.cshtml"
     
        string Alineacion = "left";
        var NombreColumna = Propiedad.ObtenerNombreColumna(NombresColumnas);

        if (NombreColumna != null)
        {
            string Grupo = "";
            if(Propiedad.ListaAtributo.Grupo != null && Propiedad.ListaAtributo.Grupo.Trim() != "")
            {
                Grupo = Propiedad.ListaAtributo.Grupo.Replace(" ", "_");
            }



            
            #line default
            #line hidden

WriteLiteral("                        <td");

WriteAttribute("id", Tuple.Create(" id=\"", 2573), Tuple.Create("\"", 2681)
, Tuple.Create(Tuple.Create("", 2578), Tuple.Create("WebUtilsListaColumna", 2578), true)
               , Tuple.Create(Tuple.Create("", 2598), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
, 2598), false)
               , Tuple.Create(Tuple.Create("", 2625), Tuple.Create<System.Object, System.Int32>(Propiedad.InformacionPropiedad.Nombre
, 2625), false)
               , Tuple.Create(Tuple.Create("", 2673), Tuple.Create<System.Object, System.Int32>(Grupo
, 2673), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 2682), Tuple.Create("\"", 2721)
, Tuple.Create(Tuple.Create("", 2690), Tuple.Create("WebUtilsListaColumna", 2690), true)
               , Tuple.Create(Tuple.Create("", 2710), Tuple.Create<System.Object, System.Int32>(Model.ID
, 2710), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 2722), Tuple.Create("\"", 2749)
, Tuple.Create(Tuple.Create("", 2730), Tuple.Create("text-align:", 2730), true)
               , Tuple.Create(Tuple.Create("", 2741), Tuple.Create<System.Object, System.Int32>(Alineacion
, 2741), false)
);

WriteLiteral(">\r\n");



            
            #line 61 "..\..\Views\Shared\_Lista_Filas.cshtml"
             if (Propiedad.ListaAtributo.MostrarNombreColumna)
            {

            
            #line default
            #line hidden



            
            #line 62 "..\..\Views\Shared\_Lista_Filas.cshtml"
           Write(NombreColumna);

            
            #line default
            #line hidden



            
            #line 63 "..\..\Views\Shared\_Lista_Filas.cshtml"
            }

            
            #line default
            #line hidden

WriteLiteral("                            \r\n                        </td>\r\n");



            
            #line 66 "..\..\Views\Shared\_Lista_Filas.cshtml"
        }
    

            
            #line default
            #line hidden



            
            #line 67 "..\..\Views\Shared\_Lista_Filas.cshtml"
}

            
            #line default
            #line hidden



            
            #line 68 "..\..\Views\Shared\_Lista_Filas.cshtml"
 if (GarneRen.WebUtils.Utils.WebUtilsListaUtils.TieneBotones(Model.ParametrosLista))
{

            
            #line default
            #line hidden

WriteLiteral("                    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 3251), Tuple.Create("\"", 3290)
, Tuple.Create(Tuple.Create("", 3259), Tuple.Create("WebUtilsListaColumna", 3259), true)
               , Tuple.Create(Tuple.Create("", 3279), Tuple.Create<System.Object, System.Int32>(Model.ID
, 3279), false)
);

WriteLiteral(">\r\n                    </td>\r\n");



            
            #line 70 "..\..\Views\Shared\_Lista_Filas.cshtml"
}

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n\r\n        </tr>\r\n");



            
            #line 75 "..\..\Views\Shared\_Lista_Filas.cshtml"
}

            
            #line default
            #line hidden


WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n");




            
            #line 85 "..\..\Views\Shared\_Lista_Filas.cshtml"

Session["WebUtilsLista_" + Model.ID + "_Filas"] = Model;

double CantidadPaginas = 0;
int CantidadElementosPagina = 0;
int CantidadFilas = 0;
int PaginaActual = 1;
string Display = "table-row";

bool HayContenido = true;
if(Model.ParametrosLista.Enlace != null && Model.ParametrosLista.CantidadRegistros == 0)
{
    HayContenido = false;
}

            
            #line default
            #line hidden




            
            #line 101 "..\..\Views\Shared\_Lista_Filas.cshtml"
 if(HayContenido && !Model.SqlInjection)
{

            
            #line default
            #line hidden



            
            #line 103 "..\..\Views\Shared\_Lista_Filas.cshtml"
     foreach(var Objeto in Model.ParametrosLista.Objetos)
    {
        string Fondo = "WebUtilsListaFila";
        bool Error = false;
        WebUtilsListaDatosFila WebUtilsListaDatosFila = null;
        string ObjetoID = CantidadFilas.ToString();
        List<string> IDs = GarneRen.WebUtils.Utils.WebUtilsListaUtils.ObtenerIDs(Objeto);

        string ObjetoNombreIdentificador = "";
        string BackgroundColor = "#ffffff";

        int? EstadoActualID = null;

        bool EsIdentificador = false;
        foreach(var PropiedadObjeto in Model.Propiedades)
        {
            foreach(var Atributo in PropiedadObjeto.Atributos)
            {
                if(Atributo is GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo)
                {
                    var ListaAtributo = (GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo)Atributo;
                    if(ListaAtributo.EsIdentificador)
                    {
                        var PropiedadObjetoValorIdentificador = GarneRen.General.ObjetoUtils.ObtenerValorPropiedad(PropiedadObjeto.Nombre, Objeto);

                        if(EsIdentificador)
                        {
                            ObjetoID += "_" + PropiedadObjetoValorIdentificador;
                        }else
                        {
                            ObjetoID = PropiedadObjetoValorIdentificador;
                        }
                       
                        EsIdentificador = true;
                    }


                    if (ListaAtributo.NombreIdentificador)
                    {
                        ObjetoNombreIdentificador = GarneRen.General.ObjetoUtils.ObtenerValorPropiedad(PropiedadObjeto.Nombre, Objeto);
                    }
                }
            }

            if(PropiedadObjeto.Tipo == typeof(WebUtilsListaDatosFila))
            {
                WebUtilsListaDatosFila = (WebUtilsListaDatosFila)GarneRen.General.ObjetoUtils.ObtenerValorObjetoPropiedad(PropiedadObjeto.Nombre, Objeto);

                if(WebUtilsListaDatosFila != null)
                {
                    if(WebUtilsListaDatosFila.Error)
                    {
                        BackgroundColor = "#ffe6e6";
                        Error = true;
                    }else
                        if(WebUtilsListaDatosFila.Advertencia)
                    {
                        BackgroundColor = "#ccc46a";
                    }else
                        if(WebUtilsListaDatosFila.Diseño != null)
                    {
                        if(WebUtilsListaDatosFila.Diseño.BackgroundColor != null && WebUtilsListaDatosFila.Diseño.BackgroundColor.Trim() != "")
                        {
                            BackgroundColor = WebUtilsListaDatosFila.Diseño.BackgroundColor;
                        }
                    }
                }
            }else
                if(PropiedadObjeto.Tipo == typeof(WebUtilsListaCampoEstado))
            {
                var CampoEstado = (WebUtilsListaCampoEstado)GarneRen.General.ObjetoUtils.ObtenerValorObjetoPropiedad(PropiedadObjeto.Nombre, Objeto);

                EstadoActualID = CampoEstado.ID;
            }
        }

        Fondo = Fondo + Model.ID;

        if (Model.ParametrosLista.CantidadResultadosPorPagina != null)
        {
            if (CantidadElementosPagina == Model.ParametrosLista.CantidadResultadosPorPagina)
            {
                CantidadElementosPagina = 0;
                PaginaActual++;
            }

            Fondo += " WebUtilsListaPagina" + PaginaActual + Model.ParametrosLista.ID;

            if(PaginaActual == 1)
            {
                Display = "table-row";
            }else
            {
                Display = "none";
            }
        }

        string IDFila = "WebUtilsListaFila_" + ObjetoID + "_" + Model.ParametrosLista.ID;

        string OnMouseOver = "";
        if(WebUtilsListaDatosFila != null)
        {
            if(WebUtilsListaDatosFila.Clickeable)
            {
                OnMouseOver = "this.style.backgroundColor = '#e6eff0';this.style.cursor = 'pointer';";
            }
        }

                
        string OnClickFila = "";
        if((WebUtilsListaDatosFila == null || WebUtilsListaDatosFila.Clickeable) && Model.ParametrosLista.FuncionClickFila != null && Model.ParametrosLista.FuncionClickFila.Trim() != "")
        {
            OnClickFila = Model.ParametrosLista.FuncionClickFila + "('" + CadenaJavaScript(ObjetoID) + "','" + CadenaJavaScript(ObjetoNombreIdentificador) + "')";
        }


        string BorderBottomStyleNone = "";
        if(WebUtilsListaDatosFila != null)
        {
            if(WebUtilsListaDatosFila.RutaNavegacion != null && WebUtilsListaDatosFila.RutaNavegacion.Trim() != "")
            {
                BorderBottomStyleNone = "border-bottom-style:none";
            }
        }


            
            #line default
            #line hidden


WriteLiteral("            <tr");

WriteAttribute("id", Tuple.Create(" id=\"", 9723), Tuple.Create("\"", 9737)
           , Tuple.Create(Tuple.Create("", 9728), Tuple.Create<System.Object, System.Int32>(IDFila
, 9728), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 9738), Tuple.Create("\"", 9754)
           , Tuple.Create(Tuple.Create("", 9746), Tuple.Create<System.Object, System.Int32>(Fondo
, 9746), false)
);

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 9755), Tuple.Create("\"", 9779)
           , Tuple.Create(Tuple.Create("", 9765), Tuple.Create<System.Object, System.Int32>(OnClickFila
, 9765), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 9780), Tuple.Create("\"", 9861)
           , Tuple.Create(Tuple.Create("", 9788), Tuple.Create("background-color:", 9788), true)
           , Tuple.Create(Tuple.Create("", 9805), Tuple.Create<System.Object, System.Int32>(BackgroundColor
, 9805), false)
           , Tuple.Create(Tuple.Create("", 9827), Tuple.Create(";width:100%;display:", 9827), true)
           , Tuple.Create(Tuple.Create("", 9847), Tuple.Create<System.Object, System.Int32>(Display
, 9847), false)
);

WriteAttribute("onmouseover", Tuple.Create(" onmouseover=\"", 9862), Tuple.Create("\"", 9888)
           , Tuple.Create(Tuple.Create("", 9876), Tuple.Create<System.Object, System.Int32>(OnMouseOver
, 9876), false)
);

WriteLiteral(" onmouseout=\"this.style.backgroundColor = \'#ffffff\';this.style.cursor = \'default\'\"");

WriteLiteral(">\r\n                ");

WriteLiteral("\r\n\r\n                ");

WriteLiteral("\r\n\r\n");



            
            #line 163 "..\..\Views\Shared\_Lista_Filas.cshtml"
                


            
            #line default
            #line hidden



            
            #line 165 "..\..\Views\Shared\_Lista_Filas.cshtml"
                 if(Model.ParametrosLista.Seleccionables())
                {
                

            
            #line default
            #line hidden

WriteLiteral("                        <td");

WriteAttribute("class", Tuple.Create(" class=\"", 10575), Tuple.Create("\"", 10612)
, Tuple.Create(Tuple.Create("", 10583), Tuple.Create("WebUtilsListaCelda", 10583), true)
               , Tuple.Create(Tuple.Create("", 10601), Tuple.Create<System.Object, System.Int32>(Model.ID
, 10601), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 10613), Tuple.Create("\"", 10677)
           , Tuple.Create(Tuple.Create("", 10621), Tuple.Create<System.Object, System.Int32>(BorderBottomStyleNone
, 10621), false)
           , Tuple.Create(Tuple.Create("", 10636), Tuple.Create(";padding:5px;text-align:center;width:30px", 10636), true)
);

WriteLiteral(" onclick=\"DetenerBurbujeo();\"");

WriteLiteral(">\r\n\r\n");



            
            #line 171 "..\..\Views\Shared\_Lista_Filas.cshtml"
                            
            
            #line default
            #line hidden



            
            #line 172 "..\..\Views\Shared\_Lista_Filas.cshtml"
                             if(Model.ParametrosLista.Seleccionables())
                            {
                                string IDsString = "";
                                var NombresIdentificadores = GarneRen.WebUtils.Utils.WebUtilsListaUtils.ObtenerNombresPropiedadesIdentificadores(Model.PropiedadesListaAtributo);

                                foreach(var NombreIdentificadores in NombresIdentificadores)
                                {
                                    if(IDsString != "")
                                    {
                                        IDsString += ";;;;";
                                    }

                                    IDsString += GarneRen.General.ObjetoUtils.ObtenerValorPropiedad(NombreIdentificadores, Objeto);
                                }

                                if(IDsString != "")
                                {
                                    IDsString = IDsString.Trim().Replace("'", " ");
                                }

            
            #line default
            #line hidden



            
            #line 190 "..\..\Views\Shared\_Lista_Filas.cshtml"
                           Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.CheckBox(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialCheckBox() 
                                {
                                    ID = "WebUtilsListaCheckBox_" + Model.ParametrosLista.ID + "_" + ObjetoID,
                                    OnChange = "WebUtilsSeleccionElementoLista" + Model.ParametrosLista.ID + "('" + CadenaJavaScript(ObjetoID) + "','" + CadenaJavaScript(IDsString) + @"');",
                                    Tipo = GarneRen.WebUtils.Entidades.Enums.TipoCheckBoxEnum.Icono
                                }));

            
            #line default
            #line hidden



            
            #line 195 "..\..\Views\Shared\_Lista_Filas.cshtml"
                            }

            
            #line default
            #line hidden

WriteLiteral("\r\n                        </td>\r\n");



            
            #line 197 "..\..\Views\Shared\_Lista_Filas.cshtml"
                }

            
            #line default
            #line hidden



            
            #line 198 "..\..\Views\Shared\_Lista_Filas.cshtml"
                 
            
            #line default
            #line hidden


WriteLiteral("\r\n\r\n\r\n");



            
            #line 199 "..\..\Views\Shared\_Lista_Filas.cshtml"                  

            
            #line default
            #line hidden



            
            #line 200 "..\..\Views\Shared\_Lista_Filas.cshtml"
                 if (Model.ParametrosLista.IconoIdentificador != null)
                {
                

            
            #line default
            #line hidden

WriteLiteral("                        <td");

WriteAttribute("class", Tuple.Create(" class=\"", 13107), Tuple.Create("\"", 13144)
, Tuple.Create(Tuple.Create("", 13115), Tuple.Create("WebUtilsListaCelda", 13115), true)
               , Tuple.Create(Tuple.Create("", 13133), Tuple.Create<System.Object, System.Int32>(Model.ID
, 13133), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 13145), Tuple.Create("\"", 13179)
           , Tuple.Create(Tuple.Create("", 13153), Tuple.Create<System.Object, System.Int32>(BorderBottomStyleNone
, 13153), false)
           , Tuple.Create(Tuple.Create("", 13168), Tuple.Create(";width:30px", 13168), true)
);

WriteLiteral(">\r\n\r\n                            <i");

WriteAttribute("class", Tuple.Create(" class=\"", 13215), Tuple.Create("\"", 13283)
           , Tuple.Create(Tuple.Create("", 13223), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.IconoIdentificador.ClaseFontAwesome
, 13223), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 13284), Tuple.Create("\"", 13373)
           , Tuple.Create(Tuple.Create("", 13292), Tuple.Create("font-size:25px;color:", 13292), true)
           , Tuple.Create(Tuple.Create("", 13313), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.IconoIdentificador.ColorHexadecimal
, 13313), false)
);

WriteLiteral("></i>\r\n                        </td>\r\n");



            
            #line 204 "..\..\Views\Shared\_Lista_Filas.cshtml"
                }

            
            #line default
            #line hidden




            
            #line 207 "..\..\Views\Shared\_Lista_Filas.cshtml"
                 
                int IndicePropiedad = 0;

                var GruposMostrados = new List<string>();

                foreach (var Propiedad in Model.Propiedades)
                {
                    WebUtilsListaPropiedadObjeto DatosPropiedad = null;
                    if (WebUtilsListaDatosFila != null)
                    {
                        DatosPropiedad = WebUtilsListaDatosFila.Propiedades.Where(P => P.Nombre == Propiedad.Nombre).FirstOrDefault();
                    }


                    string StringIndicePropiedad = IndicePropiedad.ToString();

                    GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo AtributoLista = null;

                    foreach (var Atributo in Propiedad.Atributos)
                    {
                        if (Atributo is GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo)
                        {
                            AtributoLista = (GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo)Atributo;
                        }
                    }

                    if (AtributoLista != null && AtributoLista.MostrarEnLista)
                    {
                        if (AtributoLista.Grupo == null || AtributoLista.Grupo.Trim() == "" || !GruposMostrados.Contains(AtributoLista.Grupo))
                        {
                            string Alineacion = "center";

                            if (AtributoLista.Alineacion == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.Centrado)
                            {
                                Alineacion = "center";
                            }
                            else
                                if (AtributoLista.Alineacion == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.Derecha)
                            {
                                Alineacion = "right";
                            }
                            else
                                    if (AtributoLista.Alineacion == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsAlineacionEnum.Izquierda)
                            {
                                Alineacion = "left";
                            }

                            string TooltipNombreColumna = "";

                            if (AtributoLista.Grupo != null && AtributoLista.Grupo.Trim() != "")
                            {
                                TooltipNombreColumna = AtributoLista.Grupo;
                            }else
                                if (AtributoLista.NombreColumna != null && AtributoLista.NombreColumna.Trim() != "")
                            {
                                TooltipNombreColumna = AtributoLista.NombreColumna;
                            }else
                            {
                                TooltipNombreColumna = Propiedad.Nombre;
                            }

                            if (!Model.ParametrosLista.MostrarNombresColumnas || !Model.ParametrosLista.MostrarTooltipNombresColumnas)
                            {
                                TooltipNombreColumna = "";
                            }


                            string WidthCelda = "";

                            if(AtributoLista.Width != null && AtributoLista.Width != "")
                            {
                                WidthCelda = "width:" + AtributoLista.Width;
                            }

                            string Colspan = "";
                            string DisplayCelda = "";
                            Colspan = "colspan=" + AtributoLista.ColSpan;
                            if (DatosPropiedad != null)
                            {
                                Colspan = "colspan=" + DatosPropiedad.ColSpan;
                                if (!DatosPropiedad.Display)
                                {
                                    DisplayCelda = "display:none";
                                }
                            }


            
            #line default
            #line hidden


WriteLiteral("                            <td");

WriteAttribute("id", Tuple.Create(" id=\"", 17246), Tuple.Create("\"", 17323)
           , Tuple.Create(Tuple.Create("", 17251), Tuple.Create("WebUtilsListaCelda_", 17251), true)
           , Tuple.Create(Tuple.Create("", 17270), Tuple.Create<System.Object, System.Int32>(ObjetoID
, 17270), false)
           , Tuple.Create(Tuple.Create("", 17275), Tuple.Create("_", 17275), true)
           , Tuple.Create(Tuple.Create("", 17276), Tuple.Create<System.Object, System.Int32>(Propiedad.Nombre
, 17276), false)
           , Tuple.Create(Tuple.Create("", 17295), Tuple.Create("_", 17295), true)
           , Tuple.Create(Tuple.Create("", 17296), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
, 17296), false)
);

WriteAttribute("class", Tuple.Create(" class=\"", 17324), Tuple.Create("\"", 17361)
           , Tuple.Create(Tuple.Create("", 17332), Tuple.Create("WebUtilsListaCelda", 17332), true)
           , Tuple.Create(Tuple.Create("", 17350), Tuple.Create<System.Object, System.Int32>(Model.ID
, 17350), false)
);

WriteLiteral(" ");

            
            #line default
            #line hidden

            
            #line 242 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                                                                                                      Write(Colspan);

            
            #line default
            #line hidden

WriteLiteral(" style=\"");

            
            #line 242 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                                                                                                                           Write(BorderBottomStyleNone);

            
            #line default
            #line hidden

WriteLiteral(";");

            
            #line 242 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                                                                                                                                                   Write(DisplayCelda);

            
            #line default
            #line hidden

WriteLiteral(";text-align:");

            
            #line 242 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                                                                                                                                                                                    Write(Alineacion);

            
            #line default
            #line hidden

WriteLiteral(";");

            
            #line 242 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                                                                                                                                                                                                        Write(WidthCelda);

            
            #line default
            #line hidden

WriteLiteral(";margin-right:15px\" onmouseover=\"WebUtilsMostrarToolTipCursor(\'");

            
            #line 242 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                                                                                                                                                                                                                                                                                         Write(TooltipNombreColumna);

            
            #line default
            #line hidden

WriteLiteral("\');WebUtilsListaOnMouseOverCelda");

            
            #line 242 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                                                                                                                                                                                                                                                                                                                                         Write(Model.ParametrosLista.ID);

            
            #line default
            #line hidden

WriteLiteral("(\'");

            
            #line 242 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                                                                                                                                                                                                                                                                                                                                                                     Write(Propiedad.Nombre);

            
            #line default
            #line hidden

WriteLiteral("\',\'WebUtilsListaFila_");

            
            #line 242 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                                                                                                                                                                                                                                                                                                                                                                                                   Write(ObjetoID);

            
            #line default
            #line hidden

WriteLiteral("_");

            
            #line 242 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                                                                                                                                                                                                                                                                                                                                                                                                                                  Write(Model.ParametrosLista.ID);

            
            #line default
            #line hidden

WriteLiteral("\');\" onmouseout=\"WebUtilsOcultarToolTipCursor();WebUtilsListaOnMouseOutCelda");

            
            #line 242 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                  Write(Model.ParametrosLista.ID);

            
            #line default
            #line hidden

WriteLiteral("();\">\r\n                                ");

WriteLiteral("\r\n\r\n");



            
            #line 245 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                 if(AtributoLista.Grupo == null || AtributoLista.Grupo.Trim() == "")
                                {
                                    var ParametrosCelda = new GarneRen.WebUtils.Entidades.Lista.ListaCelda();
                                    ParametrosCelda.ListaAtributo = AtributoLista;
                                    ParametrosCelda.Objeto = Objeto;
                                    ParametrosCelda.Propiedad = Propiedad;
                                    ParametrosCelda.ParametrosLista = Model.ParametrosLista;
                                    ParametrosCelda.IdCelda = "WebUtilsListaCelda_" + ObjetoID + "_" + Propiedad.Nombre + "_" + Model.ParametrosLista.ID;
                                    ParametrosCelda.IdFila = IDFila;
                                    ParametrosCelda.ObjetoID = ObjetoID;
                                    ParametrosCelda.DatosPropiedad = DatosPropiedad;
                                    ParametrosCelda.UsuariosEncontrados = Model.UsuariosEncontrados;

                                    if(WebUtilsListaDatosFila == null || DatosPropiedad == null || DatosPropiedad.Visible)
                                    {
                                        

            
            #line default
            #line hidden



            
            #line 259 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                   Write(Html.Partial("_Lista_Filas_Celda", ParametrosCelda));

            
            #line default
            #line hidden



            
            #line 259 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                                            
                                    }
                                }else
                                {
                                    foreach(var PropiedadCeldaGrupo in Model.Propiedades)
                                    {
                                        GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo AtributoListaCelda = null;

                                        foreach(var Atributo in PropiedadCeldaGrupo.Atributos)
                                        {
                                            if (Atributo is GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo)
                                            {
                                                AtributoListaCelda = (GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo)Atributo;
                                            }
                                        }

                                        if(AtributoListaCelda != null)
                                        {
                                            if(AtributoListaCelda.Grupo == AtributoLista.Grupo)
                                            {
                                                var ParametrosCelda = new GarneRen.WebUtils.Entidades.Lista.ListaCelda();
                                                ParametrosCelda.ListaAtributo = AtributoListaCelda;
                                                ParametrosCelda.Objeto = Objeto;
                                                ParametrosCelda.Propiedad = PropiedadCeldaGrupo;
                                                ParametrosCelda.ParametrosLista = Model.ParametrosLista;
                                                ParametrosCelda.IdCelda = "WebUtilsListaCelda_" + ObjetoID + "_" + Propiedad.Nombre + "_" + Model.ParametrosLista.ID;
                                                ParametrosCelda.DatosPropiedad = DatosPropiedad;
                                                ParametrosCelda.ObjetoID = ObjetoID;
                                                ParametrosCelda.UsuariosEncontrados = Model.UsuariosEncontrados;

                                                string DivGroupStyle = "";
                                                if (AtributoLista.DisposicionGrupo == GarneRen.General.Entidades.Enums.WebUtils.WebUtilsDisposicionGrupoListaEnum.EnLinea)
                                                {
                                                    DivGroupStyle = "display:inline-block";
                                                }

            
            #line default
            #line hidden

WriteLiteral("                                                    <div");

WriteAttribute("style", Tuple.Create(" style=\"", 21854), Tuple.Create("\"", 21925)
           , Tuple.Create(Tuple.Create("", 21862), Tuple.Create("margin-right:15px;padding-right:15px;", 21862), true)
           , Tuple.Create(Tuple.Create("", 21899), Tuple.Create<System.Object, System.Int32>(DivGroupStyle
, 21899), false)
);

WriteLiteral(">\r\n");



            
            #line 277 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                        if (WebUtilsListaDatosFila == null || DatosPropiedad == null || DatosPropiedad.Visible)
                                                        {
                                                            bool MostrarPropiedad = true;
                                                            if (AtributoListaCelda.MostrarSoloSiTieneValor)
                                                            {
                                                                var PropiedadObjetoValor = GarneRen.General.ObjetoUtils.ObtenerValorPropiedad(PropiedadCeldaGrupo.Nombre, Objeto);
                                                                if (PropiedadObjetoValor == null || PropiedadObjetoValor.Trim() == "")
                                                                {
                                                                    MostrarPropiedad = false;
                                                                }
                                                            }

                                                            if (MostrarPropiedad)
                                                            {
                


            
            #line default
            #line hidden



            
            #line 292 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                   Write(Html.Partial("_Lista_Filas_Celda", ParametrosCelda));

            
            #line default
            #line hidden



            
            #line 292 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                                                   
                                                            }
                                                        }

            
            #line default
            #line hidden

WriteLiteral("\r\n                                                        ");

WriteLiteral("\r\n                                                    </div>\r\n");



            
            #line 297 "..\..\Views\Shared\_Lista_Filas.cshtml"

                                            }
                                        }
                                    }
                                    GruposMostrados.Add(AtributoLista.Grupo);
                                }

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n\r\n                            </td>\r\n");



            
            #line 304 "..\..\Views\Shared\_Lista_Filas.cshtml"
                        }
                    }
                }

            
            #line default
            #line hidden

WriteLiteral("\r\n");



            
            #line 308 "..\..\Views\Shared\_Lista_Filas.cshtml"
                 if (GarneRen.WebUtils.Utils.WebUtilsListaUtils.TieneBotones(Model.ParametrosLista))
                {
                    string StyleTD = "";

                    if(Model.ParametrosLista.WidthCeldaBotones != null && Model.ParametrosLista.WidthCeldaBotones != "")
                    {
                        StyleTD = "width:" + Model.ParametrosLista.WidthCeldaBotones;
                    }

            
            #line default
            #line hidden

WriteLiteral("                        <td");

WriteAttribute("class", Tuple.Create(" class=\"", 24740), Tuple.Create("\"", 24777)
, Tuple.Create(Tuple.Create("", 24748), Tuple.Create("WebUtilsListaCelda", 24748), true)
               , Tuple.Create(Tuple.Create("", 24766), Tuple.Create<System.Object, System.Int32>(Model.ID
, 24766), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 24778), Tuple.Create("\"", 24851)
           , Tuple.Create(Tuple.Create("", 24786), Tuple.Create<System.Object, System.Int32>(BorderBottomStyleNone
, 24786), false)
           , Tuple.Create(Tuple.Create("", 24801), Tuple.Create(";text-align:right;padding:0px;", 24801), true)
           , Tuple.Create(Tuple.Create("", 24831), Tuple.Create<System.Object, System.Int32>(StyleTD
, 24831), false)
);

WriteLiteral(" onclick=\"DetenerBurbujeo();\"");

WriteLiteral(">\r\n\r\n");



            
            #line 317 "..\..\Views\Shared\_Lista_Filas.cshtml"
                         foreach (var Boton in Model.ParametrosLista.BotonesFila)
                        {
                            if (EstadoActualID == null || Boton.EstadosAsociadosID.Count == 0 || Boton.EstadosAsociadosID.Any(E => E == EstadoActualID))
                            {
                                if (Boton.FuncionClick != null && Boton.FuncionClick != "")
                                {
                                    Boton.OnClick = "var NuevoSeleccionado = {};NuevoSeleccionado.ID = '" + CadenaJavaScript(ObjetoID) + "';" + Boton.FuncionClick + "(NuevoSeleccionado);";
                                }

            
            #line default
            #line hidden

WriteLiteral("                                        <span");

WriteLiteral(" style=\"width:10px;text-align:center\"");

WriteLiteral(">\r\n");

WriteLiteral("                                            ");



            
            #line 328 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                       Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), Boton));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                        </span>\r\n");



            
            #line 330 "..\..\Views\Shared\_Lista_Filas.cshtml"
                            }
                        }

            
            #line default
            #line hidden



            
            #line 333 "..\..\Views\Shared\_Lista_Filas.cshtml"
                         if (Model.ParametrosLista.MostrarBotonInformacionElemento)
                        {
                

            
            #line default
            #line hidden

WriteLiteral("                                    <span");

WriteLiteral(" style=\"width:10px;text-align:center\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");



            
            #line 336 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton() 
                                    { 
                                        ID = "BotonInformacionObjetoLista_" + Model.ID + "_" + ObjetoID,
                                        OnClick = "WebUtilsMostrarVentanaGeneral({div:'" + @"divVentanaWebUtilsInformacionElemento_" + Model.ParametrosLista.ID + "_" + CadenaJavaScript(ObjetoID) + @"', Ancho: 550, Alto: 400});",
                                        TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoCircular, 
                                        DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño() 
                                        { 
                                            BackgroundColor = GarneRen.General.FontAwesomeUtils.ObtenerColorHexadecimal("fa-solid fa-info"), 
                                            FontSize = "15px"
                                        }, 
                                        DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño() 
                                        { 
                                            IconoFontAwesome = "fa-solid fa-info", 
                                            Color = "#ffffff", 
                                            FontSize = "15px"
                                        } 
                                    }));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                    </span>\r\n");



            
            #line 351 "..\..\Views\Shared\_Lista_Filas.cshtml"
                        }

            
            #line default
            #line hidden



            
            #line 353 "..\..\Views\Shared\_Lista_Filas.cshtml"
                         if (Model.ParametrosLista.MostrarBotonCompartir && (WebUtilsListaDatosFila == null || WebUtilsListaDatosFila.Compartible || WebUtilsListaDatosFila == null))
                        {

            
            #line default
            #line hidden

WriteLiteral("                                    <span");

WriteLiteral(" style=\"width:10px;text-align:center\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");



            
            #line 355 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                                    {
                                        ID = "BotonCompartirObjetoLista_" + Model.ID + "_" + ObjetoID,
                                        OnClick = Model.ParametrosLista.FuncionCompartir + "(" + ValorJavaScript(ObjetoID) + ",WebUtilsListaObtenerObjeto" + Model.ID + "('" + CadenaJavaScript(ObjetoID) + "'))",
                                        TextoTooltip = "Compartir",
                                        TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoCircular,
                                        DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                        {
                                            BackgroundColor = GarneRen.General.FontAwesomeUtils.ObtenerColorHexadecimal("fa-solid fa-share-nodes"),
                                            FontSize = "15px"
                                        },
                                        DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                        {
                                            IconoFontAwesome = "fa-solid fa-share-nodes",
                                            Color = "#ffffff",
                                            FontSize = "15px"
                                        }
                                    }));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                    </span>\r\n");



            
            #line 372 "..\..\Views\Shared\_Lista_Filas.cshtml"
                        }

            
            #line default
            #line hidden



            
            #line 374 "..\..\Views\Shared\_Lista_Filas.cshtml"
                         if (Model.ParametrosLista.MostrarBotonDescargar && (WebUtilsListaDatosFila == null || WebUtilsListaDatosFila.Descargable || WebUtilsListaDatosFila == null))
                        {

            
            #line default
            #line hidden

WriteLiteral("                                    <span");

WriteLiteral(" style=\"width:10px;text-align:center\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");



            
            #line 376 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                                    {
                                        ID = "BotonDescargarObjetoLista_" + Model.ID + "_" + ObjetoID,
                                        OnClick = "WebUtilsListaDescargarObjeto" + Model.ID + "(" + ValorJavaScript(ObjetoID) + ");",
                                        TextoTooltip = "Descargar",
                                        TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoCircular,
                                        DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                        {
                                            BackgroundColor = "#735880",
                                            FontSize = "15px"
                                        },
                                        DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                        {
                                            IconoFontAwesome = "fas fa-download",
                                            Color = "#ffffff",
                                            FontSize = "15px"
                                        },
                                        BotonDescarga = true
                                    }));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                    </span>\r\n");



            
            #line 393 "..\..\Views\Shared\_Lista_Filas.cshtml"
                        }

            
            #line default
            #line hidden




            
            #line 395 "..\..\Views\Shared\_Lista_Filas.cshtml"
                         if (Model.ParametrosLista.MostrarBotonVer && (WebUtilsListaDatosFila == null || WebUtilsListaDatosFila.Visualizable || WebUtilsListaDatosFila == null))
                        {

            
            #line default
            #line hidden

WriteLiteral("                                    <span");

WriteLiteral(" style=\"width:10px;text-align:center\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");



            
            #line 397 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton() { 
                                        ID = "BotonVerObjetoLista_" + ObjetoID, 
                                        OnClick = Model.ParametrosLista.FuncionVer  + "(" + ValorJavaScript(ObjetoID) + ",WebUtilsListaObtenerObjeto" + Model.ID + "('" + CadenaJavaScript(ObjetoID) + @"'))", 
                                        TextoTooltip = "Ver", 
                                        TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoCircular, 
                                        DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño() 
                                        { 
                                            BackgroundColor = "#6a89ad", 
                                            FontSize = "15px"
                                        }, 
                                        DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño() 
                                        { 
                                            IconoFontAwesome = "fas fa-eye", 
                                            Color = "#ffffff", 
                                            FontSize = "15px"
                                        }
                                    }));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                    </span>\r\n");



            
            #line 416 "..\..\Views\Shared\_Lista_Filas.cshtml"
                        }

            
            #line default
            #line hidden



            
            #line 418 "..\..\Views\Shared\_Lista_Filas.cshtml"
                         if (Model.ParametrosLista.MostrarBotonModificar && (WebUtilsListaDatosFila == null || WebUtilsListaDatosFila.Modificable))
                        {

                            string OnClickModificar = "";

                            if (Model.ParametrosLista.SeleccionarAlModificar)
                            {
                                OnClickModificar = "WebUtilsListaSeleccionar" + Model.ID + "('" + CadenaJavaScript(ObjetoID) + "');";
                            }

                            if (Model.ParametrosLista.VentanaPredeterminadaModificar)
                            {
                                OnClickModificar = @"WebUtilsListaModificarPredeterminado_" + Model.ParametrosLista.ID + "('" + CadenaJavaScript(ObjetoID) + "','" + Model.ParametrosLista.ID + "','" + Model.ParametrosLista.ControladorAccionObtenerModificar + "','" + Model.ParametrosLista.ControladorAccionModificar + "');";
                            }

                            if (Model.ParametrosLista.FuncionModificar != null && Model.ParametrosLista.FuncionModificar.Trim() != "")
                            {
                                OnClickModificar = Model.ParametrosLista.FuncionModificar + "(" + ValorJavaScript(ObjetoID) + ",WebUtilsListaObtenerObjeto" + Model.ID + "('" + CadenaJavaScript(ObjetoID) + "'))";
                            }

            
            #line default
            #line hidden

WriteLiteral("                                    <span");

WriteLiteral(" style=\"width:10px;text-align:center\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");



            
            #line 438 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton() 
                                    { 
                                        OnClick = OnClickModificar, 
                                        TextoTooltip = "Modificar", 
                                        TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoCircular, 
                                        DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño() 
                                        { 
                                            BackgroundColor = "#09b38b", 
                                            FontSize = "15px"
                                        }, 
                                        DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño() 
                                        { 
                                            IconoFontAwesome = "fas fa-pen", 
                                            Color = "#ffffff", 
                                            FontSize = "15px"
                                        }
                                    }));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                    </span>\r\n");



            
            #line 456 "..\..\Views\Shared\_Lista_Filas.cshtml"
                        }

            
            #line default
            #line hidden



            
            #line 458 "..\..\Views\Shared\_Lista_Filas.cshtml"
                         if (Model.ParametrosLista.MostrarBotonEliminar && (WebUtilsListaDatosFila == null || WebUtilsListaDatosFila.Eliminable))
                        {
                            string OnClickEliminar = "";
                            string EliminarIDs = "var IDs = [];";
                            foreach (var ID in IDs)
                            {
                                EliminarIDs += "IDs.push('" + CadenaJavaScript(ID) + "');";
                            }

                            OnClickEliminar = "DetenerBurbujeo();" + EliminarIDs + @"var Elementos = [];var Elemento = {}; Elemento.ID = '" + CadenaJavaScript(ObjetoID) + @"';Elemento.IDs = IDs;Elementos.push(Elemento);WebUtilsListaEliminar" + Model.ParametrosLista.ID + "(Elementos);";            

            
            #line default
            #line hidden

WriteLiteral("                                    <span");

WriteLiteral(" style=\"width:10px;text-align:center\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");



            
            #line 465 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton() 
                                    { 
                                        OnClick = OnClickEliminar, 
                                        TextoTooltip = "Eliminar", 
                                        TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoCircular, 
                                        DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño() 
                                        { 
                                            BackgroundColor = "#b31409", 
                                            FontSize = "15px"
                                        }, 
                                        DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño() 
                                        { 
                                            IconoFontAwesome = "fas fa-trash", 
                                            Color = "#ffffff", 
                                            FontSize = "15px"
                                        }
                                    }));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                    </span>\r\n");



            
            #line 483 "..\..\Views\Shared\_Lista_Filas.cshtml"
                        }

            
            #line default
            #line hidden



            
            #line 485 "..\..\Views\Shared\_Lista_Filas.cshtml"
                         if (Error)
                        {

            
            #line default
            #line hidden

WriteLiteral("                                    <span");

WriteLiteral(" style=\"width:10px;text-align:center\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");



            
            #line 487 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton() 
                                    { 
                                        OnClick = "WebUtilsMostrarVentanaMensajeInformacion('" + CadenaJavaScript(string.Join("<br/>", WebUtilsListaDatosFila.Errores)) + "')", 
                                        TextoTooltip = "Errores", 
                                        TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoCircular, 
                                        DiseñoBoton = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño() 
                                        { 
                                            BackgroundColor = "#b31409", 
                                            FontSize = "15px"
                                        }, 
                                        DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño() 
                                        { 
                                            IconoFontAwesome = "fas fa-exclamation-circle", 
                                            Color = "#ffffff", 
                                            FontSize = "15px"
                                        }
                                    }));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                    </span>\r\n");



            
            #line 504 "..\..\Views\Shared\_Lista_Filas.cshtml"
                        }

            
            #line default
            #line hidden

WriteLiteral("                        \r\n");



            
            #line 506 "..\..\Views\Shared\_Lista_Filas.cshtml"
                        

            
            #line default
            #line hidden



            
            #line 507 "..\..\Views\Shared\_Lista_Filas.cshtml"
                         if (Model.ParametrosLista.MostrarBotonInformacionElemento)
                        {

            
            #line default
            #line hidden

WriteLiteral("                                    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 36828), Tuple.Create("\"", 36904)
, Tuple.Create(Tuple.Create("", 36833), Tuple.Create("divVentanaWebUtilsInformacionElemento_", 36833), true)
               , Tuple.Create(Tuple.Create("", 36871), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
, 36871), false)
               , Tuple.Create(Tuple.Create("", 36898), Tuple.Create("_", 36898), true)
               , Tuple.Create(Tuple.Create("", 36899), Tuple.Create<System.Object, System.Int32>(ObjetoID
, 36899), false)
);

WriteLiteral(" title=\"Información\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");



            
            #line 511 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                   Write(Html.Partial("_Lista_InformacionElemento", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialLista_InformacionElemento()
                                    {
                                        ListaID = Model.ParametrosLista.ID,
                                        Objeto = Objeto,
                                        ObjetoID = ObjetoID
                                    }));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                    </div>\r\n");



            
            #line 517 "..\..\Views\Shared\_Lista_Filas.cshtml"
                        }

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n\r\n\r\n                        </td>\r\n");



            
            #line 523 "..\..\Views\Shared\_Lista_Filas.cshtml"
                }

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n            </tr>\r\n");




            
            #line 528 "..\..\Views\Shared\_Lista_Filas.cshtml"
 
                if(WebUtilsListaDatosFila != null)
                {
                    if(WebUtilsListaDatosFila.RutaNavegacion != null && WebUtilsListaDatosFila.RutaNavegacion.Trim() != "")
                    {
                        string FuncionNavegacion = "";
                        

string[] rutaSeparada = WebUtilsListaDatosFila.RutaNavegacion.Split(new string[] { "/////" }, StringSplitOptions.None);
string[] iDsRutaSeparada = WebUtilsListaDatosFila.RutaNavegacionID.Split(new string[] { "/////" }, StringSplitOptions.None);
                        
string rutaActual = rutaSeparada[rutaSeparada.Length - 1];
string iDRutaActual = iDsRutaSeparada[iDsRutaSeparada.Length - 1];

int separador = 0;

if (WebUtilsListaDatosFila.RutaNavegacion.Contains("/////"))
{
separador = 5;
}

string rutaAnterior = WebUtilsListaDatosFila.RutaNavegacion.Substring(0, WebUtilsListaDatosFila.RutaNavegacion.Length - (separador + rutaActual.Length));
string iDsRutaAnterior = WebUtilsListaDatosFila.RutaNavegacionID.Replace("/////" + iDRutaActual, "");

if(WebUtilsListaDatosFila.RutaNavegacion == "Inicio")
{
    FuncionNavegacion = "WebUtilsListaNavegarInicio" + Model.ParametrosLista.ID + "();";
}else
{
    FuncionNavegacion = "WebUtilsListaNavegar" + Model.ParametrosLista.ID + "('" + CadenaJavaScript(iDRutaActual) + "','" + CadenaJavaScript(rutaActual) + "','" + CadenaJavaScript(rutaAnterior) + "','" + CadenaJavaScript(iDsRutaAnterior) + "')";
}

            
            #line default
            #line hidden

WriteLiteral("                    <tr>\r\n\r\n");



            
            #line 557 "..\..\Views\Shared\_Lista_Filas.cshtml"
                        
                        
            
            #line default
            #line hidden



            
            #line 558 "..\..\Views\Shared\_Lista_Filas.cshtml"
                         if(Model.BusquedaAplicada)
                        {
                            
            
            #line default
            #line hidden

WriteLiteral("                                <td");

WriteLiteral(" colspan=\"1000\"");

WriteLiteral(" style=\"padding-bottom:8px;padding-left:20px;border-bottom-style: solid; border-b" +
"ottom-width: thin; border-bottom-color: #c1c1c1 \"");

WriteLiteral(">\r\n                            \r\n                                    <div>\r\n      " +
"                                  <table>\r\n                                            <tr" +
">\r\n                                                <td");

WriteLiteral(" style=\"color:#4a74ae\"");

WriteLiteral(">\r\n                                                    <i");

WriteLiteral(" class=\"fas fa-search\"");

WriteLiteral(" style=\"font-size:20px;\"");

WriteLiteral("></i>\r\n                                                </td>\r\n                    " +
"                            <td");

WriteLiteral(" style=\"padding-left:10px\"");

WriteLiteral(">\r\n                                                    Encontrado en: <span");

WriteLiteral(" style=\"cursor:pointer;\"");

WriteAttribute("onclick", Tuple.Create(" onclick=\"", 40030), Tuple.Create("\"", 40070)
, Tuple.Create(Tuple.Create("", 40040), Tuple.Create<System.Object, System.Int32>(FuncionNavegacion
, 40040), false)
);

WriteLiteral(" onmouseover=\"this.style.textDecoration = \'underline\'\"");

WriteLiteral(" onmouseout=\"this.style.textDecoration = \'none\'\"");

WriteLiteral(">");

            
            #line default
            #line hidden

            
            #line 575 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                Write(WebUtilsListaDatosFila.RutaNavegacion.Replace(@"/////", @" / "));

            
            #line default
            #line hidden

WriteLiteral("</span>\r\n                                                </td>\r\n               " +
"                             </tr>\r\n                                        </table>\r\n     " +
"                               </div>                                                        \r\n\r\n " +
"                               </td>\r\n");



            
            #line 594 "..\..\Views\Shared\_Lista_Filas.cshtml"
                        }
                        else
                        {

            
            #line default
            #line hidden

WriteLiteral("                                <td");

WriteLiteral(" colspan=\"1000\"");

WriteLiteral(" style=\"border-bottom-style: solid; border-bottom-width: thin; border-bottom-color:" +
" #c1c1c1 \"");

WriteLiteral(">\r\n\r\n                                </td>\r\n");



            
            #line 600 "..\..\Views\Shared\_Lista_Filas.cshtml"
                        }

            
            #line default
            #line hidden

WriteLiteral("\r\n                        \r\n                    </tr>\r\n");



            
            #line 605 "..\..\Views\Shared\_Lista_Filas.cshtml"
                    }
                }

            
            #line default
            #line hidden



            
            #line 607 "..\..\Views\Shared\_Lista_Filas.cshtml"
                CantidadFilas++;
                CantidadElementosPagina++;
            
            #line default
            #line hidden



            
            #line 609 "..\..\Views\Shared\_Lista_Filas.cshtml"
    }

            
            #line default
            #line hidden



            
            #line 610 "..\..\Views\Shared\_Lista_Filas.cshtml"
}
            
            #line default
            #line hidden




            
            #line 613 "..\..\Views\Shared\_Lista_Filas.cshtml"
 
    if(Model.ParametrosLista.CantidadResultadosPorPagina != null)
    {
        if(Model.ParametrosLista.Enlace != null)
        {
            CantidadPaginas = GarneRen.General.PaginadorUtils.CantidadPaginas(Model.ParametrosLista.CantidadRegistrosBusqueda, (int)Model.ParametrosLista.CantidadResultadosPorPagina);
        }else
        {
            CantidadPaginas = GarneRen.General.PaginadorUtils.CantidadPaginas(Model.ParametrosLista.Objetos.Count, (int)Model.ParametrosLista.CantidadResultadosPorPagina);
        }
        
        if(CantidadPaginas > 1)
        {
            int GrupoPaginaCorrespondiente = GarneRen.General.PaginadorUtils.ObtenerGrupoPaginaCorrespondiente((int)Model.ParametrosLista.PaginaActual, 10);
            int CantidadGrupos = GarneRen.General.PaginadorUtils.CantidadGruposPaginas((int)Math.Ceiling(CantidadPaginas), 10);

            string DisplayPaginadorAnterior = "inline-block";
            string DisplayPaginadorSiguiente = "inline-block";
            

            if(GrupoPaginaCorrespondiente == 1)
            {
                DisplayPaginadorAnterior = "none";
            }

            if(GrupoPaginaCorrespondiente == CantidadGrupos)
            {
                DisplayPaginadorSiguiente = "none";
            }


            
            #line default
            #line hidden


WriteLiteral("            <tr");

WriteAttribute("id", Tuple.Create(" id=\"", 42571), Tuple.Create("\"", 42627)
           , Tuple.Create(Tuple.Create("", 42576), Tuple.Create("WebUtilsListaFilaPaginas", 42576), true)
           , Tuple.Create(Tuple.Create("", 42600), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
, 42600), false)
);

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(" class=\"WebUtilsNoSeleccionable\"");

WriteLiteral(">\r\n                <td");

WriteAttribute("class", Tuple.Create(" class=\"", 42701), Tuple.Create("\"", 42738)
, Tuple.Create(Tuple.Create("", 42709), Tuple.Create("WebUtilsListaCelda", 42709), true)
               , Tuple.Create(Tuple.Create("", 42727), Tuple.Create<System.Object, System.Int32>(Model.ID
, 42727), false)
);

WriteAttribute("colspan", Tuple.Create(" colspan=\"", 42739), Tuple.Create("\"", 42805)
           , Tuple.Create(Tuple.Create("", 42749), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.CantidadResultadosPorPagina - 1
, 42749), false)
);

WriteLiteral(">\r\n\r\n                    <input");

WriteAttribute("id", Tuple.Create(" id=\"", 42837), Tuple.Create("\"", 42882)
           , Tuple.Create(Tuple.Create("", 42842), Tuple.Create("txtWebUtilsListaPaginaActual_", 42842), true)
           , Tuple.Create(Tuple.Create("", 42871), Tuple.Create<System.Object, System.Int32>(Model.ID
, 42871), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 42883), Tuple.Create("\"", 42928)
           , Tuple.Create(Tuple.Create("", 42891), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.PaginaActual
, 42891), false)
);

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" />\r\n                    <input");

WriteAttribute("id", Tuple.Create(" id=\"", 42974), Tuple.Create("\"", 43025)
           , Tuple.Create(Tuple.Create("", 42979), Tuple.Create("txtWebUtilsListaGrupoPaginasActual_", 42979), true)
           , Tuple.Create(Tuple.Create("", 43014), Tuple.Create<System.Object, System.Int32>(Model.ID
, 43014), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 43026), Tuple.Create("\"", 43055)
           , Tuple.Create(Tuple.Create("", 43034), Tuple.Create<System.Object, System.Int32>(GrupoPaginaCorrespondiente
, 43034), false)
);

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" />\r\n\r\n                    <input");

WriteAttribute("id", Tuple.Create(" id=\"", 43103), Tuple.Create("\"", 43156)
           , Tuple.Create(Tuple.Create("", 43108), Tuple.Create("txtWebUtilsListaCantidadGruposPagina_", 43108), true)
           , Tuple.Create(Tuple.Create("", 43145), Tuple.Create<System.Object, System.Int32>(Model.ID
, 43145), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 43157), Tuple.Create("\"", 43189)
           , Tuple.Create(Tuple.Create("", 43165), Tuple.Create<System.Object, System.Int32>(CantidadGrupos
, 43165), false)
);

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" />\r\n                    <input");

WriteAttribute("id", Tuple.Create(" id=\"", 43235), Tuple.Create("\"", 43291)
           , Tuple.Create(Tuple.Create("", 43240), Tuple.Create("txtWebUtilsListaCantidadCantidadPaginas_", 43240), true)
           , Tuple.Create(Tuple.Create("", 43280), Tuple.Create<System.Object, System.Int32>(Model.ID
, 43280), false)
);

WriteAttribute("value", Tuple.Create(" value=\"", 43292), Tuple.Create("\"", 43318)
           , Tuple.Create(Tuple.Create("", 43300), Tuple.Create<System.Object, System.Int32>(CantidadPaginas
, 43300), false)
);

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" />\r\n\r\n                    \r\n                    <table>\r\n                        <" +
"tr>\r\n                            <td>\r\n                                <div");

WriteLiteral(" style=\"display:inline-block;font-family:\'roboto\';color:#3371a3;font-size:16px;mar" +
"gin-right:15px\"");

WriteLiteral(">\r\n                                    Paginas\r\n                                </di" +
"v>\r\n                            </td>\r\n                            <td>\r\n                  " +
"              <div");

WriteAttribute("id", Tuple.Create(" id=\"", 43781), Tuple.Create("\"", 43836)
           , Tuple.Create(Tuple.Create("", 43786), Tuple.Create("divGrupoPaginasAnterior", 43786), true)
           , Tuple.Create(Tuple.Create("", 43809), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
, 43809), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 43837), Tuple.Create("\"", 43884)
           , Tuple.Create(Tuple.Create("", 43845), Tuple.Create("display:", 43845), true)
           , Tuple.Create(Tuple.Create("", 43853), Tuple.Create<System.Object, System.Int32>(DisplayPaginadorAnterior
, 43853), false)
           , Tuple.Create(Tuple.Create("", 43883), Tuple.Create(";", 43883), true)
);

WriteLiteral(">\r\n                                    ");

WriteLiteral("\r\n");

WriteLiteral("                                    ");



            
            #line 694 "..\..\Views\Shared\_Lista_Filas.cshtml"
                               Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton() 
                                   {
                                       ID = "WebUtilsListaGrupoPaginasAnterior" + Model.ParametrosLista.ID,
                                       hvrClass = "",
                                       DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño() 
                                       {
                                           IconoFontAwesome = "fas fa-chevron-circle-left",
                                           FontSize = "35px",
                                           Color = "#3371a3"
                                       },
                                       TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                                       OnClick = "WebUtilsListaCambiarGrupoPaginas" + Model.ParametrosLista.ID + "(parseInt(txtWebUtilsListaGrupoPaginasActual_" + Model.ID + ".value) - 1);"
                                   }));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                </div>\r\n                            </td>\r\n          " +
"                  <td>\r\n                                <div");

WriteLiteral(" style=\"display:inline-block;padding-left:10px\"");

WriteLiteral(">\r\n\r\n\r\n\r\n");



            
            #line 711 "..\..\Views\Shared\_Lista_Filas.cshtml"
       
                        var Paginas = GarneRen.General.PaginadorUtils.ObtenerPaginasGrupo(GrupoPaginaCorrespondiente, (int)CantidadPaginas, 10);

                        for(int i = 0; i < 10; i++)
                        {
                            int Pagina = 0;
                            if(!(Paginas.Count < (i+1)))
                            {
                                Pagina = Paginas[i];
                            }

                            string ColorBolita = "#adadad";
                            bool EsPaginaActual = false;
                            string OnClickBotonPagina = "";
                            string DisplayBoton = "inline-block";

                            if(Model.ParametrosLista.Enlace != null)
                            {
                                if(Pagina == Model.ParametrosLista.PaginaActual)
                                {
                                    ColorBolita = "#3371a3";
                                    EsPaginaActual = true;
                                }

                                OnClickBotonPagina = "WebUtilsListaPaginaActual" + Model.ParametrosLista.ID + @" = this.parentElement.className.replace('Pagina','');WebUtilsListaCargarStore" + Model.ParametrosLista.ID + "(this.parentElement.className.replace('Pagina',''))";
                            }else
                            {
                                if(Pagina == 1)
                                {
                                    ColorBolita = "#3371a3";
                                    EsPaginaActual = true;
                                }

                                OnClickBotonPagina = @"WebUtilsListaCambiarPagina" + Model.ParametrosLista.ID + "(this.parentElement.className.replace('Pagina', '')," + i + @")";
                            }

                            string FontSizeContenido = "20px";
                            if(Pagina >= 100)
                            {
                                FontSizeContenido = "15px";
                            }
                            if(Pagina >= 1000)
                            {
                                FontSizeContenido = "10px";
                            }

                            if(Pagina == 0)
                            {
                                DisplayBoton = "none";
                            }

            
            #line default
            #line hidden

WriteLiteral("                                            <div");

WriteAttribute("class", Tuple.Create(" class=\"", 48884), Tuple.Create("\"", 48907)
           , Tuple.Create(Tuple.Create("", 48892), Tuple.Create("Pagina", 48892), true)
           , Tuple.Create(Tuple.Create("", 48898), Tuple.Create<System.Object, System.Int32>(Pagina
, 48898), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 48908), Tuple.Create("\"", 48960)
           , Tuple.Create(Tuple.Create("", 48916), Tuple.Create("display:", 48916), true)
           , Tuple.Create(Tuple.Create("", 48924), Tuple.Create<System.Object, System.Int32>(DisplayBoton
, 48924), false)
           , Tuple.Create(Tuple.Create("", 48940), Tuple.Create(";padding-right:10px;", 48940), true)
);

WriteLiteral(">\r\n");

WriteLiteral("                                                ");



            
            #line 763 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                           Write(Html.Partial("_Circulo", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialCirculo()
                                            {
                                                ID = "WebUtilsListaBotonPagina_" + i + @"_" + Model.ParametrosLista.ID,
                                                Texto = Pagina.ToString(),
                                                ColorHexadecimalCirculo = ColorBolita,
                                                FontSizeCirculoPx = "35px",
                                                FontSizeContenidoPx = FontSizeContenido,
                                                Seleccionado = EsPaginaActual,
                                                OnClick = OnClickBotonPagina
                                            }));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                            </div>\r\n");



            
            #line 774 "..\..\Views\Shared\_Lista_Filas.cshtml"
                        }
                    

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n");

WriteLiteral("\r\n\r\n\r\n\r\n                                </div>\r\n                            </td>\r\n" +
"                            <td>\r\n                                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 52181), Tuple.Create("\"", 52237)
           , Tuple.Create(Tuple.Create("", 52186), Tuple.Create("divGrupoPaginasSiguiente", 52186), true)
           , Tuple.Create(Tuple.Create("", 52210), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.ID
, 52210), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 52238), Tuple.Create("\"", 52286)
           , Tuple.Create(Tuple.Create("", 52246), Tuple.Create("display:", 52246), true)
           , Tuple.Create(Tuple.Create("", 52254), Tuple.Create<System.Object, System.Int32>(DisplayPaginadorSiguiente
, 52254), false)
           , Tuple.Create(Tuple.Create("", 52285), Tuple.Create(";", 52285), true)
);

WriteLiteral(">\r\n                                    ");

WriteLiteral("\r\n");

WriteLiteral("                                    ");



            
            #line 794 "..\..\Views\Shared\_Lista_Filas.cshtml"
                               Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Boton(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton()
                                   {
                                       ID = "WebUtilsListaGrupoPaginasSiguiente" + Model.ParametrosLista.ID,
                                       hvrClass = "",
                                       DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño()
                                       {
                                           IconoFontAwesome = "fas fa-chevron-circle-right",
                                           FontSize = "35px",
                                           Color = "#3371a3"
                                       },
                                       TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.Icono,
                                       OnClick = "WebUtilsListaCambiarGrupoPaginas" + Model.ParametrosLista.ID + "(parseInt(txtWebUtilsListaGrupoPaginasActual_" + Model.ID + ".value) + 1);"
                                   }));

            
            #line default
            #line hidden

WriteLiteral("\r\n                                </div>\r\n                            </td>\r\n      " +
"                  </tr>\r\n                    </table>\r\n\r\n                    \r\n\r\n            " +
"        \r\n\r\n                    \r\n\r\n                </td>\r\n\r\n            </tr>\r\n");



            
            #line 812 "..\..\Views\Shared\_Lista_Filas.cshtml"

        }
    }

            
            #line default
            #line hidden





WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n\r\n\r\n");







            
            #line 825 "..\..\Views\Shared\_Lista_Filas.cshtml"
 
    int HayColumnaTotal = 0;
    foreach(var Propiedad in Model.Propiedades)
    {
        foreach (var Atributo in Propiedad.Atributos)
        {
            if (Atributo is GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo)
            {
                var ListaAtributo = (GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo)Atributo;
                if (ListaAtributo.Totalizar)
                {
                    HayColumnaTotal = 1;
                }
            }
        }
    }

            
            #line default
            #line hidden


WriteLiteral("\r\n\r\n");



            
            #line 846 "..\..\Views\Shared\_Lista_Filas.cshtml"
 if(HayColumnaTotal == 1)
{

            
            #line default
            #line hidden

WriteLiteral("        <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n            <td");

WriteAttribute("class", Tuple.Create(" class=\"", 54228), Tuple.Create("\"", 54267)
, Tuple.Create(Tuple.Create("", 54236), Tuple.Create("WebUtilsListaColumna", 54236), true)
               , Tuple.Create(Tuple.Create("", 54256), Tuple.Create<System.Object, System.Int32>(Model.ID
, 54256), false)
);

WriteAttribute("colspan", Tuple.Create(" colspan=\"", 54268), Tuple.Create("\"", 54307)
           , Tuple.Create(Tuple.Create("", 54278), Tuple.Create<System.Object, System.Int32>(CantidadColumnasConBotones
, 54278), false)
);

WriteLiteral(">\r\n                Totales\r\n            </td>\r\n        </tr>\r\n");

WriteLiteral("        <tr");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n\r\n");



            
            #line 851 "..\..\Views\Shared\_Lista_Filas.cshtml"
               
            
            #line default
            #line hidden



            
            #line 852 "..\..\Views\Shared\_Lista_Filas.cshtml"
 if (Model.ParametrosLista.Seleccionables())
{

            
            #line default
            #line hidden

WriteLiteral("                    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 54524), Tuple.Create("\"", 54561)
, Tuple.Create(Tuple.Create("", 54532), Tuple.Create("WebUtilsListaCelda", 54532), true)
               , Tuple.Create(Tuple.Create("", 54550), Tuple.Create<System.Object, System.Int32>(Model.ID
, 54550), false)
);

WriteLiteral(" style=\"text-align:right;background-color:#f2f2f2;color:#678398;font-weight:bold\"");

WriteLiteral(">\r\n                    </td>\r\n");



            
            #line 854 "..\..\Views\Shared\_Lista_Filas.cshtml"
}

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n\r\n\r\n");



            
            #line 861 "..\..\Views\Shared\_Lista_Filas.cshtml"
       
        foreach (var Propiedad in Model.Propiedades)
        {
            
                GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo AtributoListaPropiedad = null;

                foreach(var Atributo in Propiedad.Atributos)
                {
                    if (Atributo is GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo)
                    {
                        AtributoListaPropiedad = (GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo)Atributo;
                    }
                }

                if (AtributoListaPropiedad != null && AtributoListaPropiedad.MostrarEnLista)
                {

            
            #line default
            #line hidden

WriteLiteral("                        <td");

WriteAttribute("class", Tuple.Create(" class=\"", 55344), Tuple.Create("\"", 55381)
, Tuple.Create(Tuple.Create("", 55352), Tuple.Create("WebUtilsListaCelda", 55352), true)
               , Tuple.Create(Tuple.Create("", 55370), Tuple.Create<System.Object, System.Int32>(Model.ID
, 55370), false)
);

WriteLiteral(" style=\"text-align:right;background-color:#f2f2f2;color:#678398;font-weight:bold" +
"\"");

WriteLiteral(">\r\n\r\n");



            
            #line 880 "..\..\Views\Shared\_Lista_Filas.cshtml"
                             
                                foreach (var Atributo in Propiedad.Atributos)
                                {
                                    if (Atributo is GarneRen.General.Entidades.Atributos.WebUtils.WebUtilsListaAtributo)
                                    {
                                        if (AtributoListaPropiedad.Totalizar)
                                        {
                                            Double Total = 0;

                                            foreach(var Objeto in Model.ParametrosLista.Objetos)
                                            {
                                                try
                                                {
                                                    Total += double.Parse(GarneRen.General.ObjetoUtils.ObtenerValorPropiedad(Propiedad.Nombre, Objeto));
                                                }catch(Exception)
                                                {

                                                }
                                            }
                                            
            
            #line default
            #line hidden

WriteLiteral("                                            <div");

WriteAttribute("onmouseover", Tuple.Create(" onmouseover=\"", 56625), Tuple.Create("\"", 56702)
, Tuple.Create(Tuple.Create("", 56639), Tuple.Create("WebUtilsMostrarToolTipCursor(\'", 56639), true)
               , Tuple.Create(Tuple.Create("", 56669), Tuple.Create<System.Object, System.Int32>(AtributoListaPropiedad.NombreColumna
, 56669), false)
               , Tuple.Create(Tuple.Create("", 56699), Tuple.Create("\');", 56699), true)
);

WriteLiteral(" onmouseout=\"WebUtilsOcultarToolTipCursor();\"");

WriteLiteral(">\r\n");

WriteLiteral("                                                ");



            
            #line 893 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                           Write(Total);

            
            #line default
            #line hidden

WriteLiteral("\r\n                                            </div>\r\n");



            
            #line 895 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                   
                                        }
                                    }
                                }
                            

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n                        </td>\r\n");



            
            #line 903 "..\..\Views\Shared\_Lista_Filas.cshtml"
                }
            
        }

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n");



            
            #line 907 "..\..\Views\Shared\_Lista_Filas.cshtml"
         if(Model.ParametrosLista.MostrarBotonDescargar)
        {

            
            #line default
            #line hidden

WriteLiteral("                    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 57241), Tuple.Create("\"", 57278)
, Tuple.Create(Tuple.Create("", 57249), Tuple.Create("WebUtilsListaCelda", 57249), true)
               , Tuple.Create(Tuple.Create("", 57267), Tuple.Create<System.Object, System.Int32>(Model.ID
, 57267), false)
);

WriteLiteral(" style=\"text-align:right;background-color:#f2f2f2;color:#678398;font-weight:bold" +
"\"");

WriteLiteral(">\r\n                    </td>\r\n");



            
            #line 909 "..\..\Views\Shared\_Lista_Filas.cshtml"
        }

            
            #line default
            #line hidden



            
            #line 910 "..\..\Views\Shared\_Lista_Filas.cshtml"
         if(Model.ParametrosLista.MostrarBotonModificar)
        {

            
            #line default
            #line hidden

WriteLiteral("                    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 57519), Tuple.Create("\"", 57556)
, Tuple.Create(Tuple.Create("", 57527), Tuple.Create("WebUtilsListaCelda", 57527), true)
               , Tuple.Create(Tuple.Create("", 57545), Tuple.Create<System.Object, System.Int32>(Model.ID
, 57545), false)
);

WriteLiteral(" style=\"text-align:right;background-color:#f2f2f2;color:#678398;font-weight:bold" +
"\"");

WriteLiteral(">\r\n                    </td>\r\n");



            
            #line 912 "..\..\Views\Shared\_Lista_Filas.cshtml"
        }

            
            #line default
            #line hidden



            
            #line 913 "..\..\Views\Shared\_Lista_Filas.cshtml"
         if (Model.ParametrosLista.MostrarBotonEliminar)
        {

            
            #line default
            #line hidden

WriteLiteral("                    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 57796), Tuple.Create("\"", 57833)
, Tuple.Create(Tuple.Create("", 57804), Tuple.Create("WebUtilsListaCelda", 57804), true)
               , Tuple.Create(Tuple.Create("", 57822), Tuple.Create<System.Object, System.Int32>(Model.ID
, 57822), false)
);

WriteLiteral(" style=\"text-align:right;background-color:#f2f2f2;color:#678398;font-weight:bold" +
"\"");

WriteLiteral(">\r\n                    </td>\r\n");



            
            #line 915 "..\..\Views\Shared\_Lista_Filas.cshtml"
        }

            
            #line default
            #line hidden



            
            #line 916 "..\..\Views\Shared\_Lista_Filas.cshtml"
         if(Model.HayFilaConError)
        {

            
            #line default
            #line hidden

WriteLiteral("                    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 58052), Tuple.Create("\"", 58089)
, Tuple.Create(Tuple.Create("", 58060), Tuple.Create("WebUtilsListaCelda", 58060), true)
               , Tuple.Create(Tuple.Create("", 58078), Tuple.Create<System.Object, System.Int32>(Model.ID
, 58078), false)
);

WriteLiteral(" style=\"text-align:right;background-color:#f2f2f2;color:#678398;font-weight:bold" +
"\"");

WriteLiteral(">\r\n                    </td>\r\n");



            
            #line 918 "..\..\Views\Shared\_Lista_Filas.cshtml"
        }

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n");



            
            #line 921 "..\..\Views\Shared\_Lista_Filas.cshtml"
         foreach(var Boton in Model.ParametrosLista.BotonesFila)
        {

            
            #line default
            #line hidden

WriteLiteral("                    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 58395), Tuple.Create("\"", 58432)
, Tuple.Create(Tuple.Create("", 58403), Tuple.Create("WebUtilsListaCelda", 58403), true)
               , Tuple.Create(Tuple.Create("", 58421), Tuple.Create<System.Object, System.Int32>(Model.ID
, 58421), false)
);

WriteLiteral(" style=\"text-align:right;background-color:#f2f2f2;color:#678398;font-weight:bold" +
"\"");

WriteLiteral(">\r\n                    </td>\r\n");



            
            #line 923 "..\..\Views\Shared\_Lista_Filas.cshtml"
        }

            
            #line default
            #line hidden

WriteLiteral("\r\n        </tr>\r\n");



            
            #line 925 "..\..\Views\Shared\_Lista_Filas.cshtml"
}

            
            #line default
            #line hidden

WriteLiteral("\r\n\r\n");







            
            #line 933 "..\..\Views\Shared\_Lista_Filas.cshtml"
 
    string DisplayPie = "block";
    string Solid = "solid";
    if (!Model.ParametrosLista.MostrarPie)
    {
        DisplayPie = "none";
        Solid = "none";
    }


            
            #line default
            #line hidden


WriteLiteral("\r\n<tr");

WriteLiteral(" style=\"width:100%;\"");

WriteLiteral(">\r\n    <td");

WriteAttribute("class", Tuple.Create(" class=\"", 58844), Tuple.Create("\"", 58881)
, Tuple.Create(Tuple.Create("", 58852), Tuple.Create("WebUtilsListaCelda", 58852), true)
               , Tuple.Create(Tuple.Create("", 58870), Tuple.Create<System.Object, System.Int32>(Model.ID
, 58870), false)
);

WriteAttribute("colspan", Tuple.Create(" colspan=\"", 58882), Tuple.Create("\"", 58921)
           , Tuple.Create(Tuple.Create("", 58892), Tuple.Create<System.Object, System.Int32>(CantidadColumnasConBotones
, 58892), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 58922), Tuple.Create("\"", 58968)
           , Tuple.Create(Tuple.Create("", 58930), Tuple.Create("border-bottom-style:", 58930), true)
           , Tuple.Create(Tuple.Create("", 58950), Tuple.Create<System.Object, System.Int32>(Solid
, 58950), false)
);

WriteLiteral(">\r\n\r\n        <div");

WriteAttribute("style", Tuple.Create(" style=\"", 58986), Tuple.Create("\"", 59015)
           , Tuple.Create(Tuple.Create("", 58994), Tuple.Create("display:", 58994), true)
           , Tuple.Create(Tuple.Create("", 59002), Tuple.Create<System.Object, System.Int32>(DisplayPie
, 59002), false)
);

WriteLiteral(">\r\n\r\n            <table");

WriteLiteral(" style=\"margin:0px\"");

WriteLiteral(">\r\n                <tr>\r\n                    <td>\r\n                        <i");

WriteLiteral(" class=\"fas fa-info-circle\"");

WriteLiteral(" style=\"color:#b2b2b2;font-size:20px\"");

WriteLiteral("></i>\r\n                    </td>\r\n                    <td");

WriteLiteral(" style=\"padding-left:8px\"");

WriteLiteral(">\r\n\r\n");



            
            #line 970 "..\..\Views\Shared\_Lista_Filas.cshtml"
                        

            
            #line default
            #line hidden



            
            #line 971 "..\..\Views\Shared\_Lista_Filas.cshtml"
                         int CantidadRegistros = 0;
                        if (Model.ParametrosLista.Enlace == null)
                        {
                            CantidadRegistros = Model.ParametrosLista.Objetos.Count();
                        }
                        else
                        {
                            CantidadRegistros = Model.ParametrosLista.CantidadRegistros;
                        }

            
            #line default
            #line hidden

WriteLiteral("\r\n                        Cantidad de ");



            
            #line 980 "..\..\Views\Shared\_Lista_Filas.cshtml"
                          Write(Model.ParametrosLista.NombreIdentificadorPlural);

            
            #line default
            #line hidden

WriteLiteral(": <span");

WriteAttribute("id", Tuple.Create(" id=\"", 59909), Tuple.Create("\"", 59959)
           , Tuple.Create(Tuple.Create("", 59914), Tuple.Create("spanWebUtilsListaCantidadRegistros", 59914), true)
           , Tuple.Create(Tuple.Create("", 59948), Tuple.Create<System.Object, System.Int32>(Model.ID
, 59948), false)
);

WriteLiteral(" style=\"color:#0094ff\"");

WriteLiteral(">");

            
            #line default
            #line hidden

            
            #line 980 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                                                                                                                                          Write(CantidadRegistros);

            
            #line default
            #line hidden

WriteLiteral("</span>\r\n                    </td>\r\n                </tr>\r\n                <tr>\r\n   " +
"                 <td>\r\n                        <i");

WriteLiteral(" class=\"fas fa-info-circle\"");

WriteLiteral(" style=\"color:#b2b2b2;font-size:20px\"");

WriteLiteral("></i>\r\n                    </td>\r\n                    <td");

WriteLiteral(" style=\"padding-left:8px\"");

WriteLiteral(">\r\n                        Cantidad de paginas: <span");

WriteAttribute("id", Tuple.Create(" id=\"", 60335), Tuple.Create("\"", 60385)
           , Tuple.Create(Tuple.Create("", 60340), Tuple.Create("spanWebUtilsListaCantidadRegistros", 60340), true)
           , Tuple.Create(Tuple.Create("", 60374), Tuple.Create<System.Object, System.Int32>(Model.ID
, 60374), false)
);

WriteLiteral(" style=\"color:#0094ff\"");

WriteLiteral(">");

            
            #line default
            #line hidden

            
            #line 990 "..\..\Views\Shared\_Lista_Filas.cshtml"
                                                                                                                                                                          Write(CantidadPaginas);

            
            #line default
            #line hidden

WriteLiteral("</span>\r\n                    </td>\r\n                </tr>\r\n            </tabl" +
"e>\r\n\r\n        </div>\r\n        \r\n\r\n        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 60552), Tuple.Create("\"", 60601)
           , Tuple.Create(Tuple.Create("", 60557), Tuple.Create("txtWebUtilsListaCantidadRegistros", 60557), true)
           , Tuple.Create(Tuple.Create("", 60590), Tuple.Create<System.Object, System.Int32>(Model.ID
, 60590), false)
);

WriteLiteral(" type=\"hidden\"");

WriteAttribute("value", Tuple.Create(" value=\"", 60616), Tuple.Create("\"", 60644)
           , Tuple.Create(Tuple.Create("", 60624), Tuple.Create<System.Object, System.Int32>(CantidadRegistros
, 60624), false)
);

WriteLiteral(" />\r\n        <input");

WriteAttribute("id", Tuple.Create(" id=\"", 60664), Tuple.Create("\"", 60725)
           , Tuple.Create(Tuple.Create("", 60669), Tuple.Create("txtWebUtilsListaCantidadRegistrosPaginaActual", 60669), true)
           , Tuple.Create(Tuple.Create("", 60714), Tuple.Create<System.Object, System.Int32>(Model.ID
, 60714), false)
);

WriteLiteral(" type=\"hidden\"");

WriteAttribute("value", Tuple.Create(" value=\"", 60740), Tuple.Create("\"", 60786)
           , Tuple.Create(Tuple.Create("", 60748), Tuple.Create<System.Object, System.Int32>(Model.ParametrosLista.Objetos.Count
, 60748), false)
);

WriteLiteral(" />\r\n    </td>\r\n</tr>\r\n\r\n\r\n\r\n\r\n");

        }
    }
}
#pragma warning restore 1591
