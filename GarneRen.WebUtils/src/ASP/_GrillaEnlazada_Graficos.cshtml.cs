#pragma warning disable 1591

namespace ASP
{
    using GarneRen.General.Entidades.WebUtils;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Shared/_GrillaEnlazada_Graficos.cshtml")]
    public class _Views_Shared__GrillaEnlazada_Graficos_cshtml : System.Web.Mvc.WebViewPage<GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialGrillaEnlazadaGraficos>
    {
        public _Views_Shared__GrillaEnlazada_Graficos_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");



            
  
	GarneRen.General.Entidades.Login.UtilidadesUsuario _WebUtilsUsuario = null;
    if (Session["WebUtilsUsuario"] != null)
    {
        _WebUtilsUsuario = (GarneRen.General.Entidades.Login.UtilidadesUsuario)Session["WebUtilsUsuario"];
    }

	string _Proyecto = Session["Proyecto"].ToString();

	GarneRen.General.Entidades.Login.UtilidadesAplicacion _WebUtilsUsuario_Aplicaciones = _WebUtilsUsuario.Aplicaciones.Where(A => A.Proyecto == _Proyecto).FirstOrDefault();
	GarneRen.General.Entidades.Login.UtilidadesGrillaAplicacion _WebUtilsUsuario_Aplicaciones_Grilla = _WebUtilsUsuario_Aplicaciones.Grillas.Where(G => G.Nombre.ToUpper() == Model.Nombre.ToUpper()).FirstOrDefault();

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n<script>\r\n\r\n    var GraficoSeleccionadoID");


                              Write(Model.Nombre);

                                                   WriteLiteral(";\r\n    var TipoBusquedaGrilla");


                                                      Write(Model.Nombre);

                                                                          WriteLiteral("Graficos = 0;\r\n    ");

WriteLiteral("\r\n\r\n\r\n    var CamposBusquedaCargadosGraficos");


                                   Write(Model.Nombre);

                                                    WriteLiteral(" = false;\r\n\r\n    function Graficar");


                      Write(Model.Nombre);

                                       WriteLiteral("() {\r\n\r\n        divCargandoGrafico");


                            Write(Model.Nombre);

                                               WriteLiteral(".style.display = 'block';\r\n        divResultadoGraficos");


                              Write(Model.Nombre);

                                                 WriteLiteral(".style.display = 'none';\r\n\r\n        if (GraficoSeleccionadoID");


                                   Write(Model.Nombre);

                                                    WriteLiteral(" == null) {\r\n");


                                                  
  if (_WebUtilsUsuario_Aplicaciones_Grilla.Graficos.Any(G => G.Predeterminado))
  {
               
            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n                        GraficoSeleccionadoID");


                                          Write(Model.Nombre);

                                                               WriteLiteral(" = ");


                                                                           Write(_WebUtilsUsuario_Aplicaciones_Grilla.Graficos.Where(G => G.Predeterminado).FirstOrDefault().ID);

                                                                                                                                                                               WriteLiteral(";\r\n                    ");

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line default
            #line hidden
            
  }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        }\r\n\r\n        Campos = ObtenerCamposGraficos");


                                Write(Model.Nombre);

                                                  WriteLiteral("();\r\n\r\n        var ColumnasOrder = [];\r\n        var OrdenDescendente = false;\r\n\r\n");


          
  if (Model.ColumnasOrder != null && Model.ColumnasOrder.Count() > 0)
  {
      foreach (GarneRen.WebUtils.Entidades.GrillaEnlazada.WebUtilsColumnaOrder ColumnaOrder in Model.ColumnasOrder)
      {
                
            
            #line default
            #line hidden
WriteLiteral("                    ");

WriteLiteral("\r\n        var ColumnaOrder = {};\r\n        ColumnaOrder.Tabla = \'");


                        Write(ColumnaOrder.Tabla);

                                                  WriteLiteral("\';\r\n        ColumnaOrder.Columna = \'");


                                          Write(ColumnaOrder.Columna);

                                                                  WriteLiteral("\';\r\n        ColumnaOrder.ColumnaOrderBy = \'");


                                                 Write(ColumnaOrder.ColumnaOrderBy);

                                                                                WriteLiteral("\';\r\n        ColumnaOrder.ColumnaOrderByExcel = \'");


                                                        Write(ColumnaOrder.ColumnaOrderByExcel);

                                                                                              WriteLiteral("\';\r\n        ColumnasOrder.push(ColumnaOrder);\r\n        ");

WriteLiteral("\r\n");

            
            #line default
            #line hidden
            
      }
  }
            
            #line default
            #line hidden
            
  if (Model.OrdenDescendente != null)
  {
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n        OrdenDescendente = ");


                     Write(Model.OrdenDescendente.ToString().ToLower());

                                                        WriteLiteral(";\r\n        ");

WriteLiteral("\r\n");

            
            #line default
            #line hidden
            
  }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n\r\n        var Parametros = {\r\n            \'Pagina\': 0,\r\n            ");

WriteLiteral("\r\n            \'ConnectionString\':\'");


                            Write(Model.ConnectionString);

                                                    WriteLiteral("\',\r\n            ");

WriteLiteral("\r\n            \'TipoGrafico\': 0,\r\n            \'GraficoID\': GraficoSeleccionadoID");


                                 Write(Model.Nombre);

                                                  WriteLiteral(",\r\n            \'GrillaNombre\': \'");


                                        Write(Model.Nombre);

                                                           WriteLiteral("\',\r\n            \'CamposBusqueda\': Campos,\r\n            \'ColumnasOrder\': ColumnasOrder,\r\n            \'OrdenDescendente\': OrdenDescendente,\r\n            \'NewIdEnOrdenBy\': ");


                                         Write(Model.NewId.ToString().ToLower());

                                                                         WriteLiteral("};\r\n\r\n\r\n\r\n        NavegarAjax(\'/WebUtilsGrillaEnlazada/Graficar\', JSON.stringify(Parametros), function (Grafico) {\r\n\r\n            divGrafico");


                          Write(Model.Nombre);

                                             WriteLiteral(".innerHTML = \'\';\r\n            $(\'#divGrafico");


                                       Write(Model.Nombre);

                                                        WriteLiteral("\').html(Grafico);\r\n\r\n            divCargandoGrafico");


                                    Write(Model.Nombre);

                                                       WriteLiteral(@".style.display = 'none';
            divResultadoGraficos");


                                      Write(Model.Nombre);

                                                         WriteLiteral(@".style.display = 'block';

        }, 'application/json; charset=utf-8', null, 'html', 'POST');


    }


    function ObtenerCamposGraficos");


                              Write(Model.Nombre);

                                                WriteLiteral(@"(){
        var Campos = [];

"); 


           
  foreach (GarneRen.General.Entidades.Login.UtilidadesCampoBusqueda _Campo in _WebUtilsUsuario_Aplicaciones_Grilla.CamposBusqueda)
  {
            
            #line default
            #line hidden
WriteLiteral("                ");

WriteLiteral("\r\n        var Campo = {};\r\n\r\n        Campo.Tipo = ");


                Write(_Campo.TipoCampoBusqueda.TipoSqlCampoBusquedaID);

WriteLiteral(";\r\n        Campo.Obligatorio = ");


                       Write(_Campo.Obligatorio.ToString().ToLower());

WriteLiteral(";\r\n        Campo.Identificador = ");


                         Write(_Campo.Identificador.ToString().ToLower());

WriteLiteral(";\r\n        Campo.PermitirEspacios = ");


                            Write(_Campo.TipoCampoBusqueda.PermitirEspacios.ToString().ToLower());

WriteLiteral(";\r\n        Campo.TablaID = ");


                       Write(_Campo.ColumnaTablaAplicacion.TablaID);

WriteLiteral(";\r\n\r\n        var ValoresPosibles = [];\r\n\r\n");


           
        
   if (_Campo.TipoCampoBusqueda.TipoSqlCampoBusquedaID == (int)GarneRen.General.Entidades.WebUtils.ParametrosTipoSQLCampoBusquedaEnum.Texto)
   {
      
            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n        Campo.ID = \'CampoBusquedaGrilla_");


               Write(_Campo.ID);

                              WriteLiteral("_");


                                         Write(Model.Nombre);

                                                            WriteLiteral("Graficos\';\r\n        Campo.Valor = document.getElementById(\'CampoBusquedaGrilla_");


                                                                          Write(_Campo.ID);

                                                                                        WriteLiteral("_");


                                                                                                   Write(Model.Nombre);

                                                                                                                      WriteLiteral("Graficos\').value;\r\n\r\n        if(document.getElementById(\'CampoBusquedaGrilla_");


                                                            Write(_Campo.ID);

                                                                          WriteLiteral("_");


                                                                                     Write(Model.Nombre);

                                                                                                        WriteLiteral("Graficos\').title != \'\'){\r\n\r\n            if(document.getElementById(\'CampoBusquedaGrilla_");


                                                                Write(_Campo.ID);

                                                                              WriteLiteral("_");


                                                                                         Write(Model.Nombre);

                                                                                                            WriteLiteral("Graficos\').title == \'TipoBusquedaContiene\'){\r\n                Campo.TipoBusqueda = \'Contiene\';\r\n            }else if(document.getElementById(\'CampoBusquedaGrilla_");


                                                                                                                                          Write(_Campo.ID);

                                                                                                                                                        WriteLiteral("_");


                                                                                                                                                                   Write(Model.Nombre);

                                                                                                                                                                                      WriteLiteral("Graficos\').title == \'TipoBusquedaEmpiezaCon\'){\r\n                Campo.TipoBusqueda = \'EmpiezaCon\';\r\n            }else if(document.getElementById(\'CampoBusquedaGrilla_");


                                                                                                                                                                                                                                              Write(_Campo.ID);

                                                                                                                                                                                                                                                            WriteLiteral("_");


                                                                                                                                                                                                                                                                       Write(Model.Nombre);

                                                                                                                                                                                                                                                                                          WriteLiteral("Graficos\').title == \'TipoBusquedaTerminaCon\'){\r\n                Campo.TipoBusqueda = \'TerminaCon\';\r\n            }else if(document.getElementById(\'CampoBusquedaGrilla_");


                                                                                                                                                                                                                                                                                                                                      Write(_Campo.ID);

                                                                                                                                                                                                                                                                                                                                                    WriteLiteral("_");


                                                                                                                                                                                                                                                                                                                                                               Write(Model.Nombre);

                                                                                                                                                                                                                                                                                                                                                                                  WriteLiteral(@"Graficos').title == 'TipoBusquedaExacto'){
                Campo.TipoBusqueda = 'Exacto';
            }


        }else{
            Campo.TipoBusqueda = 'Exacto';

        }
        ");

WriteLiteral("\r\n");


       
       if (_Campo.Obligatorio)
       {
           
           if (_Campo.TipoCampoBusquedaID == GarneRen.General.Entidades.WebUtils.ParametrosCamposExtrasBusqueda.IMPORTADOR)
           {
               
               foreach (var _Importador in _WebUtilsUsuario.ImportadoresExportadores.Select(IE => IE.CUIT).ToList())
               {
            
            #line default
            #line hidden
WriteLiteral("                                        ");

WriteLiteral("\r\n        if(document.getElementById(\'CampoBusquedaGrilla_");


               Write(_Campo.ID);

                              WriteLiteral("_");


                                         Write(Model.Nombre);

                                                            WriteLiteral("Graficos\').value == \'\'){\r\n            ValoresPosibles.push(\'");


                                   Write(_Importador);

                                                WriteLiteral("\');\r\n        }\r\n\r\n        ");

WriteLiteral("\r\n");


               }
           }
           else if (_Campo.TipoCampoBusquedaID == GarneRen.General.Entidades.WebUtils.ParametrosCamposExtrasBusqueda.DESPACHANTE)
           {
               
               foreach (var _Despachante in _WebUtilsUsuario.Despachantes.Select(IE => IE.CUIT).ToList())
               {
            
            #line default
            #line hidden
WriteLiteral("                                        ");

WriteLiteral("\r\n        if(document.getElementById(\'CampoBusquedaGrilla_");


               Write(_Campo.ID);

                              WriteLiteral("_");


                                         Write(Model.Nombre);

                                                            WriteLiteral("Graficos\').value == \'\'){\r\n            ValoresPosibles.push(\'");


                                   Write(_Despachante);

                                                 WriteLiteral("\');\r\n        }\r\n\r\n        ");

WriteLiteral("\r\n");


               }
           }

       }
        }
        else if (_Campo.TipoCampoBusqueda.TipoSqlCampoBusquedaID == (int)GarneRen.General.Entidades.WebUtils.ParametrosTipoSQLCampoBusquedaEnum.Fecha)
        {
            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n        Campo.ID = \'CampoBusquedaGrilla_");


               Write(_Campo.ID);

                              WriteLiteral("\';\r\n        Campo.ValorFechaDesde = document.getElementById(\'CampoBusquedaGrilla_");


                                                                          Write(_Campo.ID);

                                                                                        WriteLiteral("_");


                                                                                                   Write(Model.Nombre);

                                                                                                                      WriteLiteral("Graficos\' + \'Desde\').value;\r\n        Campo.ValorFechaHasta = document.getElementById(\'CampoBusquedaGrilla_");


                                                                                                                                                                 Write(_Campo.ID);

                                                                                                                                                                               WriteLiteral("_");


                                                                                                                                                                                          Write(Model.Nombre);

                                                                                                                                                                                                             WriteLiteral("Graficos\' + \'Hasta\').value;\r\n        ");

WriteLiteral("\r\n");


        }
        else if (_Campo.TipoCampoBusqueda.TipoSqlCampoBusquedaID == (int)GarneRen.General.Entidades.WebUtils.ParametrosTipoSQLCampoBusquedaEnum.Numerico)
        {
            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n        Campo.ID = \'CampoBusquedaGrilla_");


               Write(_Campo.ID);

                              WriteLiteral("_");


                                         Write(Model.Nombre);

                                                            WriteLiteral("Graficos\';\r\n        Campo.Valor = document.getElementById(\'CampoBusquedaGrilla_");


                                                                          Write(_Campo.ID);

                                                                                        WriteLiteral("_");


                                                                                                   Write(Model.Nombre);

                                                                                                                      WriteLiteral("Graficos\').value;\r\n\r\n        if(document.getElementById(\'CampoBusquedaGrilla_");


                                                            Write(_Campo.ID);

                                                                          WriteLiteral("_");


                                                                                     Write(Model.Nombre);

                                                                                                        WriteLiteral("Graficos\').title != \'\'){\r\n\r\n            if(document.getElementById(\'CampoBusquedaGrilla_");


                                                                Write(_Campo.ID);

                                                                              WriteLiteral("_");


                                                                                         Write(Model.Nombre);

                                                                                                            WriteLiteral("Graficos\').title == \'TipoBusquedaContiene\'){\r\n                Campo.TipoBusqueda = \'Contiene\';\r\n            }else if(document.getElementById(\'CampoBusquedaGrilla_");


                                                                                                                                          Write(_Campo.ID);

                                                                                                                                                        WriteLiteral("_");


                                                                                                                                                                   Write(Model.Nombre);

                                                                                                                                                                                      WriteLiteral("Graficos\').title == \'TipoBusquedaEmpiezaCon\'){\r\n                Campo.TipoBusqueda = \'EmpiezaCon\';\r\n            }else if(document.getElementById(\'CampoBusquedaGrilla_");


                                                                                                                                                                                                                                              Write(_Campo.ID);

                                                                                                                                                                                                                                                            WriteLiteral("_");


                                                                                                                                                                                                                                                                       Write(Model.Nombre);

                                                                                                                                                                                                                                                                                          WriteLiteral("Graficos\').title == \'TipoBusquedaTerminaCon\'){\r\n                Campo.TipoBusqueda = \'TerminaCon\';\r\n            }else if(document.getElementById(\'CampoBusquedaGrilla_");


                                                                                                                                                                                                                                                                                                                                      Write(_Campo.ID);

                                                                                                                                                                                                                                                                                                                                                    WriteLiteral("_");


                                                                                                                                                                                                                                                                                                                                                               Write(Model.Nombre);

                                                                                                                                                                                                                                                                                                                                                                                  WriteLiteral(@"Graficos').title == 'TipoBusquedaExacto'){
                Campo.TipoBusqueda = 'Exacto';
            }


        }else{
            Campo.TipoBusqueda = 'Exacto';

        }
        ");

WriteLiteral("\r\n");


        }
        
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        Campo.ValoresPosibles = ValoresPosibles;\r\n\r\n        Campo.Columnas = [];\r\n\r\n        Campo.Columnas.push(\'");


                      Write(_Campo.ColumnaTablaAplicacion.Nombre);

                                                         WriteLiteral("\')\r\n\r\n");


                  
  if (_Campo.Avanzada)
  {
            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n        if(TipoBusquedaGrilla");


                         Write(Model.Nombre);

                                            WriteLiteral("Graficos == \'1\'){\r\n            Campos.push(Campo);\r\n        }\r\n        ");

WriteLiteral("\r\n");

            
            #line default
            #line hidden
            
  }
  else
  {
            
            #line default
            #line hidden
WriteLiteral("                            ");

WriteLiteral("\r\n        Campos.push(Campo);\r\n        ");

WriteLiteral("\r\n");

            
            #line default
            #line hidden
            
  }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        ");

WriteLiteral("\r\n");

            
            #line default
            #line hidden
            
  }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n\r\n        return Campos;\r\n\r\n\r\n    }\r\n\r\n\r\n</script>\r\n\r\n\r\n<div");

WriteLiteral(" id=\"");


             Write("divCamposBusquedaGraficos" + Model.Nombre);

                                  WriteLiteral("\"");

WriteLiteral(">\r\n\r\n");


      
  if (_WebUtilsUsuario_Aplicaciones_Grilla.CamposBusqueda != null && _WebUtilsUsuario_Aplicaciones_Grilla.CamposBusqueda.Count() > 0)
  {
            
            #line default
            #line hidden
            
            #line 458 "..\..\Views\Shared\_GrillaEnlazada_Graficos.cshtml"
Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.FiltrosBusqueda(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialFiltrosBusqueda {

                CamposBusqueda = _WebUtilsUsuario_Aplicaciones_Grilla.CamposBusqueda,
                NombreGrilla = Model.Nombre + "Graficos"
            }));

            
            #line default
            #line hidden
            
  }
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    <br />\r\n\r\n    <div");

WriteLiteral(" style=\"text-align:center;\"");

WriteLiteral(">\r\n\r\n");


      
            
            #line default
            #line hidden
WriteLiteral("        ");

            
            #line 472 "..\..\Views\Shared\_GrillaEnlazada_Graficos.cshtml"
   Write(Html.Partial("_Boton", new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialBoton {
        
            Texto = "Graficar",
            OnClick = "Graficar" + Model.Nombre + "();",
            DiseñoIcono = new GarneRen.General.Entidades.WebUtils.ParametrosDiseño {
                IconoFontAwesome = "fas fa-chart-pie"
            },
            TipoBoton = GarneRen.WebUtils.Entidades.Parametros.ParametrosTipoBotonEnum.IconoTexto

        }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n    </div>\r\n\r\n    <br />\r\n\r\n</div>\r\n\r\n<div");

WriteLiteral(" id=\"");


             Write("divCargandoCamposBusquedaGraficos" + Model.Nombre);

                                                   WriteLiteral("\"");

WriteLiteral(" style=\"display:none\"");

WriteLiteral(">\r\n");

WriteLiteral("    ");

            
            #line default
            #line hidden
            
            #line 507 "..\..\Views\Shared\_GrillaEnlazada_Graficos.cshtml"
Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Cargando Campos de Busqueda" } }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n</div>\r\n\r\n\r\n<div");

WriteLiteral(" style=\"width:100%\"");

WriteLiteral(">\r\n\r\n\r\n    <div");

WriteLiteral(" id=\"");


Write("divCargandoGrafico" + Model.Nombre);

                                                              WriteLiteral("\"");

WriteLiteral(" style=\"display:none;width:100%;text-align:center;\"");

WriteLiteral(">\r\n");

WriteLiteral("        ");

            
            #line default
            #line hidden
            
            #line 516 "..\..\Views\Shared\_GrillaEnlazada_Graficos.cshtml"
   Write(Html.Partial("_Cargando", new ViewDataDictionary { { "Mensaje", "Cargando Grafico" } }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" id=\"");


             Write("divResultadoGraficos" + Model.Nombre);

                                               WriteLiteral("\"");

WriteLiteral(">\r\n\r\n\r\n\r\n");

            
            #line default
            #line hidden
            
            #line 523 "..\..\Views\Shared\_GrillaEnlazada_Graficos.cshtml"
  
        List<GarneRen.WebUtils.Entidades.WebUtilsTab> _Tabs = new List<GarneRen.WebUtils.Entidades.WebUtilsTab>();

        bool _TabActivada = false;

        foreach (GarneRen.General.Entidades.Login.UtilidadesGraficoGrillaAplicacion _Grilla in _WebUtilsUsuario_Aplicaciones_Grilla.Graficos.OrderByDescending(R => R.Predeterminado))
        {
            
            GarneRen.WebUtils.Entidades.WebUtilsTab _Tab = new GarneRen.WebUtils.Entidades.WebUtilsTab();

            _Tab.ID = "tabGrafico" + _Grilla.ID.ToString();
            _Tab.Nombre = _Grilla.Nombre;

            if (_Grilla.Predeterminado)
            {
                _Tab.ClaseFontAwesome = "fas fa-lock";
                _Tab.ColorIcono = "#a2a903";
                _Tab.OnClick = "GraficoSeleccionadoID" + Model.Nombre + "=" + _Grilla.ID.ToString() + ";Graficar" + Model.Nombre + "();";
            }
            else
            {
                _Tab.ClaseFontAwesome = "fas fa-user";
                _Tab.ColorIcono = "#016db1";
                _Tab.OnClick = "GraficoSeleccionadoID" + Model.Nombre + "=" + _Grilla.ID.ToString() + ";";
                _Tab.OnClick += "Graficar" + Model.Nombre + "();";
            }

            _Tab.div = "divResultadoGraficos" + Model.Nombre;

            if (_Grilla.Predeterminado && !_TabActivada)
            {
                _Tab.Activo = true;
                _TabActivada = true;
            }
            else
            {
                _Tab.Activo = false;
            }

            _Tabs.Add(_Tab);
        }

        GarneRen.WebUtils.Entidades.WebUtilsTab _TabNuevo = new GarneRen.WebUtils.Entidades.WebUtilsTab();

        _TabNuevo.ID = "NuevoGrafico";
        _TabNuevo.Nombre = "Nuevo Grafico";
        _TabNuevo.OnClick = "Modificando = false;divVentanaNuevoGrafico" + Model.Nombre + ".title = 'Nuevo Grafico';chkGuardarCamposBusquedaGrafico" + Model.Nombre + ".checked = false;divCamposBusquedaGuardarGrafico" + Model.Nombre + ".style.display = 'none';CargarGraficoModificar" + Model.Nombre + "(true);";

        _TabNuevo.div = "";
        _TabNuevo.ClaseFontAwesome = "fas fa-plus";
        _TabNuevo.Activo = false;

        
            
            #line default
            #line hidden
            
            #line 586 "..\..\Views\Shared\_GrillaEnlazada_Graficos.cshtml"
   Write(Html.Partial(GarneRen.WebUtils.Utils.WebUtilsVistasParciales.Tabs(), new GarneRen.WebUtils.Entidades.Parametros.ParametrosVistaParcialTabs {

        ID = "TabsGraficosGrilla" + _WebUtilsUsuario_Aplicaciones_Grilla.Nombre,
        Tabs = _Tabs
    }));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n        <br />\r\n\r\n        ");

WriteLiteral("\r\n\r\n        ");

WriteLiteral("        \r\n\r\n        ");

WriteLiteral("\r\n\r\n        \r\n");

WriteLiteral("        <div");

WriteLiteral(" id=\"");


             Write("divGrafico" + Model.Nombre);

                                      WriteLiteral("\"");

WriteLiteral(">\r\n\r\n        </div>\r\n        \r\n\r\n    </div>\r\n\r\n</div>");

        }
    }
}
