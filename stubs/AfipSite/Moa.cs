// Stands in for AFIP's MOA consultation site (servicios1.afip.gov.ar/DIA/CONS): choice of despachante and agent type
// (mgenEntradaUsuarioExterno.aspx postbacks), mmoaDecDet.aspx, the report viewer with its captcha (visor.aspx,
// CaptchaImage.aspx) and the XML reports (rmoa*XML.aspx) built from the declarations and guarantees of the data file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace AfipSiteStandIn
{
    public partial class SitioAfip
    {
        private static Respuesta ErrorMoaSesion(string detalle)
        {
            return Respuesta.Html(Pagina("MOA - Error", "<table><tr><td class=\"mw_cabTituloErrorSis\">Error del sistema</td></tr>\r\n" +
                                                         "<tr><td class=\"mw_cabTituloError\">" + H(detalle) + "</td></tr></table>"));
        }

        private static Respuesta MoaAccesoDenegado(string detalle)
        {
            return Respuesta.Html(Pagina("MOA", "<table><tr><td class=\"mw_detMensaje\">" + H(detalle) + "</td></tr></table>"));
        }

        private Respuesta MoaEntrada(Sesion s, bool conTipoAgente)
        {
            s.ViewState = NuevoId();
            var usuario = _datos.Usuario(s.Cuit);
            var despachantes = usuario.Elements("despachante").Select(d => new KeyValuePair<string, string>(DatosSitio.A(d, "cuit"), DatosSitio.A(d, "cuit") + " - " + DatosSitio.A(d, "nombre")));
            var sb = new StringBuilder();
            sb.Append("<form name=\"Form1\" method=\"post\" action=\"mgenEntradaUsuarioExterno.aspx\" id=\"Form1\">\r\n");
            foreach (var oculto in new[] { "__EVENTTARGET", "__EVENTARGUMENT", "__LASTFOCUS", "__VIEWSTATE", "__EVENTVALIDATION" })
                sb.Append("<input type=\"hidden\" name=\"" + oculto + "\" id=\"" + oculto + "\" value=\"" + (oculto == "__VIEWSTATE" ? s.ViewState : oculto == "__EVENTVALIDATION" ? "EV" + s.ViewState : "") + "\">\r\n");
            sb.Append("<input name=\"txtSubtitulo\" type=\"text\" value=\"SISTEMA INFORMATICO MALVINA\" id=\"txtSubtitulo\">\r\n");
            sb.Append("<select name=\"cmbEmpresa\" id=\"cmbEmpresa\">\r\n" + Opciones(despachantes, s.EmpresaElegida) + "</select>\r\n");
            if (conTipoAgente)
                sb.Append("<select name=\"cmbTipoAgente\" id=\"cmbTipoAgente\">\r\n" +
                          Opciones(new[] { new KeyValuePair<string, string>("DESP", "Despachante"), new KeyValuePair<string, string>("IMEX", "Importador/Exportador") }, null) + "</select>\r\n");
            sb.Append("<input type=\"submit\" name=\"cmdAceptar\" value=\"Ingresar\" id=\"cmdAceptar\">\r\n</form>");
            return Respuesta.Html(Pagina("Sistema Informatico Malvina - Entrada", sb.ToString()));
        }

        /// <summary>GET shows the despachantes of the user; the first postback picks one, the second the agent type.</summary>
        private Respuesta MoaEntradaUsuarioExterno(Pedido p)
        {
            var s = ObtenerSesion(p, "MOASESSION");
            if (s == null) return ErrorMoaSesion("Su sesion ha expirado. Ingrese nuevamente con Clave Fiscal.");
            if (p.Metodo != "POST") return MoaEntrada(s, false);
            if (p.Form["__VIEWSTATE"] != s.ViewState) return ErrorMoaSesion("La pagina ha expirado. Vuelva a ingresar.");
            string empresa = p.Form["cmbEmpresa"] ?? "";
            if (!_datos.Usuario(s.Cuit).Elements("despachante").Any(d => DatosSitio.A(d, "cuit") == empresa))
                return ErrorMoaSesion("La CUIT " + empresa + " no esta habilitada para el usuario " + s.Cuit);
            s.EmpresaElegida = empresa;
            string tipo = p.Form["cmbTipoAgente"];
            if (tipo == null) return MoaEntrada(s, true);
            if (tipo != "DESP" && tipo != "IMEX") return ErrorMoaSesion("Tipo de agente invalido");
            s.Despachante = empresa;
            s.ReportesHabilitados = false;
            return Respuesta.Html(Pagina("Sistema Informatico Malvina", "<h1>Sistema Informatico Malvina</h1>\r\n<p>Agente " + H(empresa) + " (" + tipo + ")</p>\r\n" +
                                         "<ul><li><a href=\"../../Moa.WebApp.Gen/formularios/mmoaDecDet.aspx\">Consulta de declaraciones detalladas</a></li></ul>"));
        }

        private Respuesta MoaDecDet(Pedido p)
        {
            var s = ObtenerSesion(p, "MOASESSION");
            if (s == null || s.Despachante == null) return MoaAccesoDenegado("Acceso denegado. Debe ingresar al sistema y seleccionar el agente.");
            return Respuesta.Html(Pagina("Consulta de declaraciones detalladas",
                "<form name=\"Form1\" method=\"post\" action=\"mmoaDecDet.aspx\" id=\"Form1\">\r\n" +
                "<input name=\"xml_cuitDsp\" type=\"hidden\" value=\"" + s.Despachante + "\" id=\"xml_cuitDsp\">\r\n" +
                "<input name=\"xml_cuitImEx\" type=\"text\" value=\"\" id=\"xml_cuitImEx\">\r\n" +
                "<input name=\"xml_fdesde\" type=\"text\" value=\"\" id=\"xml_fdesde\">\r\n<input name=\"xml_fhasta\" type=\"text\" value=\"\" id=\"xml_fhasta\">\r\n</form>"));
        }

        /// <summary>GET asks for the captcha of the report viewer; POST checks it and opens the reports for the session.</summary>
        private Respuesta MoaVisor(Pedido p)
        {
            var s = ObtenerSesion(p, "MOASESSION");
            if (s == null || s.Despachante == null) return MoaAccesoDenegado("Acceso denegado. Debe ingresar al sistema y seleccionar el agente.");
            if (p.Metodo != "POST")
            {
                s.Captcha = NuevoCaptcha();
                s.ViewState = NuevoId();
                s.VisorQuery = p.Query.ToString();
                return Respuesta.Html(Pagina("Visor de reportes",
                    "<form name=\"form1\" method=\"post\" action=\"visor.aspx?" + s.VisorQuery + "\" id=\"form1\">\r\n" +
                    "<input type=\"hidden\" name=\"__VIEWSTATE\" id=\"__VIEWSTATE\" value=\"" + s.ViewState + "\">\r\n" +
                    "<img src=\"CaptchaImage.aspx?guid=" + NuevoId() + "\" alt=\"codigo de seguridad\">\r\n" +
                    "<input name=\"CaptchaControl1\" type=\"text\" value=\"\" id=\"CaptchaControl1\">\r\n" +
                    "<input type=\"submit\" name=\"btnAceptar\" value=\"Aceptar\" id=\"btnAceptar\">\r\n</form>"));
            }
            if (p.Form["__VIEWSTATE"] != s.ViewState) return MoaAccesoDenegado("La pagina ha expirado. Vuelva a solicitar el reporte.");
            bool correcto = s.Captcha != null && string.Equals((p.Form["CaptchaControl1"] ?? "").Trim(), s.Captcha, StringComparison.OrdinalIgnoreCase);
            s.Captcha = null;
            if (!correcto) return MoaAccesoDenegado("El codigo de seguridad ingresado es incorrecto.");
            s.ReportesHabilitados = true;
            var sb = new StringBuilder("<form name=\"form1\" method=\"post\" action=\"visor.aspx?" + s.VisorQuery + "\" id=\"form1\">\r\n");
            foreach (var b in new[] { "btnHTML", "btnTEXTO", "btnXML", "btnImpresion" })
                sb.Append("<input type=\"submit\" name=\"" + b + "\" value=\"" + b.Substring(3) + "\" id=\"" + b + "\">\r\n");
            return Respuesta.Html(Pagina("Visor de reportes", sb + "</form>"));
        }

        // ---------------------------------------------------------------- XML reports

        private static Respuesta Xml(XElement raiz)
        {
            return Respuesta.Texto("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" + raiz, "text/xml; charset=utf-8");
        }

        private static Respuesta XmlError(string detalle)
        {
            return Xml(new XElement("reporte", new XElement("error", new XAttribute("detalle", detalle))));
        }

        /// <summary>Names of the report fields that the data file keeps under another attribute name.</summary>
        private static readonly Dictionary<string, string> Alias = new Dictionary<string, string>
        {
            { "idDecla", "valor" }, { "iddtext", "valor" }, { "declaracion", "valor" }, { "cuitImEx", "cuitImpoExpo" },
            { "descImEx", "descImpoExpo" }, { "cuitDsp", "cuitDespachante" }, { "descDsp", "descDespachante" },
            { "codEstado", "estado" }, { "fOfic", "fechaOficializacion" }, { "fec_oficializa", "fechaOficializacion" }
        };

        /// <summary>Value of a report field: the row's own attribute, else the declaration's (by name or alias), else "".</summary>
        private static string Campo(XElement fila, XElement decl, string nombre)
        {
            if (fila?.Attribute(nombre) != null) return DatosSitio.A(fila, nombre);
            if (decl?.Attribute(nombre) != null) return DatosSitio.A(decl, nombre);
            return Alias.TryGetValue(nombre, out var alias) ? DatosSitio.A(decl, alias) : "";
        }

        private static XElement Fila(string elemento, XElement fila, XElement decl, params string[] campos)
        {
            return new XElement(elemento, campos.Select(c => new XElement(c, Campo(fila, decl, c))));
        }

        private static DateTime? Fecha(string texto)
        {
            return DateTime.TryParseExact(texto ?? "", "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var f) ? f : (DateTime?)null;
        }

        /// <summary>
        /// The five MOA reports. The session must have passed the viewer captcha; the despachante is the session's
        /// agent; the declarations are filtered by importer/exporter, date range (dd/MM/yyyy) and the optional filters.
        /// </summary>
        private Respuesta MoaReporte(Pedido p)
        {
            var s = ObtenerSesion(p, "MOASESSION");
            if (s == null || s.Despachante == null) return MoaAccesoDenegado("Acceso denegado. Debe ingresar al sistema y seleccionar el agente.");
            if (!s.ReportesHabilitados) return XmlError("Debe ingresar el codigo de seguridad en el visor de reportes");
            var q = p.Query;
            string dsp = q["xml_cuitdsp"] ?? q["xml_cuit"] ?? "";
            if (dsp != "" && dsp != s.Despachante) return XmlError("El agente " + dsp + " no corresponde a la sesion");
            var delDespachante = _datos.Declaraciones().Where(d => DatosSitio.A(d, "cuitDespachante") == s.Despachante).ToList();

            if (p.Clave == "rmoasegdjaixml")
            {
                var djai = delDespachante.FirstOrDefault(d => DatosSitio.A(d, "valor") == (q["xml_declaracion"] ?? ""));
                if (djai == null) return XmlError("La declaracion " + q["xml_declaracion"] + " no existe para el agente");
                return Xml(new XElement("reporte", djai.Elements("item").Select(it => Fila("djai", it, djai, "detItem", "iddtext", "num_item", "num_subitem",
                    "fec_oficializa", "fec_vencimiento", "uni_medida", "ncm", "estado", "disponible", "declarado", "codproducto"))));
            }

            var desde = Fecha(q["xml_fdesde"]);
            var hasta = Fecha(q["xml_fhasta"]);
            if (desde == null || hasta == null) return XmlError("Las fechas deben tener el formato dd/mm/aaaa");
            if (desde > hasta) return XmlError("La fecha desde es posterior a la fecha hasta");
            Func<string, bool> enRango = t => Fecha(t) >= desde && Fecha(t) <= hasta;

            if (p.Clave == "rmoagarantiasxml")
            {
                var garantias = _datos.Garantias().Where(g => DatosSitio.A(g, "cuitDespachante") == s.Despachante && enRango(DatosSitio.A(g, "creacion"))).ToList();
                var paginas = garantias.GroupBy(g => DatosSitio.A(g, "cuitImpoExpo")).Select(gr => new XElement("pagina",
                    Fila("x", null, gr.First(), "cuitDsp", "descDsp", "cuitImEx", "descImEx").Elements(),
                    gr.Select(g => new XElement("garantia", new XAttribute("nro", DatosSitio.A(g, "nro")),
                        Fila("x", g, null, "creacion", "tipo", "descTipo", "estado", "fechaEstado", "descEstado", "motivo", "descMotivo", "clase", "descClase",
                             "monto", "garante", "docRefUno").Elements(),
                        new XElement("liquidacionUno", new XAttribute("nro", DatosSitio.A(g, "liquidacionUnoNro")), new XAttribute("importe", DatosSitio.A(g, "liquidacionUnoImporte"))),
                        new XElement("npoliza", DatosSitio.A(g, "npoliza")), new XElement("bloqueo", DatosSitio.A(g, "bloqueo")),
                        g.Elements("liquidacion").Select(l => new XElement("liquidacion", new XAttribute("nro", DatosSitio.A(l, "nro")),
                            new XAttribute("importe", DatosSitio.A(l, "importe")), new XAttribute("referencia", DatosSitio.A(l, "referencia")))))))).ToList();
                return Xml(new XElement("reporte", new XElement("totalPaginas", paginas.Count), paginas));
            }

            string imex = q["xml_cuitimex"] ?? "";
            var filas = delDespachante.Where(d => (imex == "" || DatosSitio.A(d, "cuitImpoExpo") == imex) && enRango(DatosSitio.A(d, "fechaOficializacion"))).ToList();

            if (p.Clave == "rmoabenefexpdwcabxml")
                return Xml(new XElement("reporte", filas.Where(d => d.Attribute("estReintegro") != null).Select(d => Fila("detalle", null, d,
                    "declaracion", "postembarque", "cruceManifiesto", "estReintegro", "autorizacion", "cumplido", "cumplidaCerrada", "factAutoriz"))));

            if (p.Clave == "rmoaintervenciones3orgxml")
            {
                string estadoDecl = q["xml_estado_declaracion"] ?? "";
                return Xml(new XElement("reporte", filas.Where(d => d.Elements("bloqueo").Any() && (estadoDecl == "" || DatosSitio.A(d, "estado") == estadoDecl))
                    .Select(d =>
                    {
                        var e = Fila("declaracion", null, d, "idDecla", "cuitImEx", "cuitDsp", "descImEx", "descDsp", "codEstado", "descEstado", "objAnulacion",
                                     "fOfic", "fvencimiento", "DeclaRectif", "FechaRectif");
                        e.Add(d.Elements("bloqueo").Select(b => Fila("bloqueo", b, null, "codBloqueo", "descBloqueo", "codEstadoInt", "descEstadoInt",
                                                                      "fInterv", "mostrarMotivo", "descRech_part", "descRech", "entidadbloq")));
                        return e;
                    })));
            }

            // rmoaDecDetCabXML: the detailed declarations ("decla").
            string estado = q["xml_estado"] ?? "", subregimen = q["xml_subregimen"] ?? "";
            return Xml(new XElement("reporte", filas
                .Where(d => (estado == "" || DatosSitio.A(d, "estado") == estado) && (subregimen == "" || DatosSitio.A(d, "subregimen") == subregimen))
                .Select(d => new XElement("decla",
                    new XAttribute("valor", DatosSitio.A(d, "valor")), new XAttribute("canal", DatosSitio.A(d, "canal")), new XAttribute("manifiesto", DatosSitio.A(d, "manifiesto")),
                    new XElement("tit", DatosSitio.A(d, "tit")), new XElement("vtoTemp", DatosSitio.A(d, "vtoTemp")),
                    new XElement("fob", new XAttribute("moneda", DatosSitio.A(d, "fobMoneda")), new XAttribute("importe", DatosSitio.A(d, "fobImporte"))),
                    Fila("x", null, d, "vend", "cvta", "dcvta", "vmed", "dvmed").Elements(),
                    new XElement("fle", new XAttribute("mon", DatosSitio.A(d, "fleMoneda")), new XAttribute("imp", DatosSitio.A(d, "fleImporte"))),
                    new XElement("seg", new XAttribute("mon", DatosSitio.A(d, "segMoneda")), new XAttribute("imp", DatosSitio.A(d, "segImporte"))),
                    Fila("x", null, d, "ata", "trsp", "farr", "bul", "pbru", "pgui", "motanul", "tipo").Elements(),
                    new XElement("detItem", string.Join(";", new[] { "valor", "cuitImpoExpo", "descImpoExpo", "cuitDespachante", "descDespachante", "aduana",
                        "subregimen", "destinacion", "estado", "canal", "fechaOficializacion" }.Select(c => DatosSitio.A(d, c)))),
                    new XElement("fecha", DatosSitio.A(d, "fechaEstado"))))));
        }
    }
}
