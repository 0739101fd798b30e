using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Dapper;
using System.Data.SqlClient;
using Privenex.LibProcesoSelderix;
using Privenex.LibProcesoSelderix.Entidades;
using Privenex.LibWebServiceSelderix;
using Privenex.Tests.Shared;
using Xunit;

namespace Privenex.ProcesoSelderix.Tests
{
    [Collection("Selderix")]
    public class ProcesoSelderixTests
    {
        readonly StandInsSelderix standIns;

        public ProcesoSelderixTests(StandInsSelderix standIns) { this.standIns = standIns; }

        const string XmlSimi = @"<DOCUMENTO><request_id>501</request_id><doc_id>9001</doc_id><doc_tipo>SIMI</doc_tipo>
  <dados_embarque><embarque>EMB-77</embarque>
    <aduana><documento>SIMI</documento><nr_despacho_documento>24001SIMI000321K</nr_despacho_documento>
      <via_transporte_descripcion>MARITIMA</via_transporte_descripcion><suma_total_documento>250.00</suma_total_documento>
      <documento_origem><nr_documento_origem>23001SIMI000100A</nr_documento_origem></documento_origem>
      <lineas_documento><id_linha>1</id_linha><id_linea_factura>10</id_linea_factura><cod_pais_linea>CN</cod_pais_linea>
        <unidad_medida_linea>UN</unidad_medida_linea><precio_unitario_linea>12.5</precio_unitario_linea>
        <cantidades_linea>20</cantidades_linea><peso_unitario_linea>0.25</peso_unitario_linea>
        <articulos><cod_articulo>ART-1</cod_articulo><pos_arancelaria>8471.30.12.100A</pos_arancelaria></articulos>
      </lineas_documento>
    </aduana>
  </dados_embarque></DOCUMENTO>";

        [Fact]
        public async System.Threading.Tasks.Task CrearOperacionDesdeElWebService_ImportaLaSimiYMarcaElXml()
        {
            using (var db = new ContextoDb(standIns.Internos))
            {
                db.Ncm.Add(new ncm { C001 = "8471.30.12", C002 = "100", C003 = "A", POSICION_ARANCELARIA = "8471.30.12.100A", C012 = "07" });
                db.MapeoPaisSelderix.Add(new MapeoPaisSelderix { CodigoPaisSelderix = "CN", CodigoPaisZaltano = "310" });
                db.MapeoUnidadSelderix.Add(new MapeoUnidadSelderix { CodigoUnidadSelderix = "UN", CodigoUnidadZaltano = "07" });
                db.SaveChanges();
            }
            // Selderix queues the SIMI; the receive job of the XML web service takes it into the list.
            string cola = Path.Combine(standIns.Carpeta, "cola", "DOC_EMBARQUE_IMP_DRAVARIO");
            Directory.CreateDirectory(cola);
            File.WriteAllText(Path.Combine(cola, "0001.xml"), XmlSimi);
            standIns.Api.RecibirXml();
            Assert.Empty(Directory.GetFiles(cola));

            // The steps of FormPrincipal's "Consultar operaciones" once the XML, interno and catalogue are chosen.
            int idXml = WebServices.ObtenerInfoXmls(1, true, TipoXML.SIMI, "SIMI000321").ElementosEnPagina.Single().Id;
            var xml = await WebServices.ObtenerContenidoXml(idXml);
            List<ArticuloErrorNCM> erroresNcm;
            List<AlertaIntervencion> alertas;
            Assert.True(XML.ImportarImpo("S-4001", "", xml.FechaAlta, XDocument.Parse(xml.Contenido), out erroresNcm, out alertas));
            await WebServices.MarcarXmlComoProcesado(idXml);

            Assert.Empty(erroresNcm);
            using (var da = new ProcesoSelderixDA())
            {
                var caratula = da.SeleccionarCaratula("S-4001");
                Assert.Equal("24001SIMI000321K", caratula.ReferenciaSelderix);
                Assert.Equal(EstadoOperacion.Nueva, caratula.Estado);
                var articulo = caratula.Articulos.Single();
                Assert.Equal(new object[] { "ART-1", "310", "07", 250m, 5m, 20m, EstadoArticuloSelderix.Valido },
                    new object[] { articulo.ArticuloNro, articulo.PaisOrigen, articulo.UnidadDeclarada, articulo.Total, articulo.KgNeto, articulo.CantidadEstadistica, articulo.Estado });
                var impo = caratula.SelderixImpo.Single();
                Assert.Equal("SIMI", impo.doc_tipo);
                var aduana = impo.dados_embarque.Single().aduana.Single();
                Assert.Equal("23001SIMI000100A", aduana.documento_origem.Single().nr_documento_origem);
            }
            using (var da = new XmlDA(standIns.SelderixXml))
            {
                Assert.False(da.ObtenerInfoXml(idXml).Pendiente);
            }
        }

        [Fact]
        public void EnviarDevolucion_DeLaOficializacionDeUnaSimi_ElServicioDeDocumentosRecibeLaDevolucionArmada()
        {
            string despacho = "24001SIMI000777K", carpetaRet = Path.Combine(standIns.Carpeta, "RET"), carpetaDevoluciones = Path.Combine(standIns.Carpeta, "Devoluciones");
            Directory.CreateDirectory(carpetaRet);
            Directory.CreateDirectory(carpetaDevoluciones);
            Configuracion.Poner("PathArchivosRET", carpetaRet);
            Configuracion.Poner("PathArchivosDevolucion", carpetaDevoluciones);
            using (var db = new ContextoDb(standIns.Internos))
            {
                db.Ncm.Add(new ncm { C001 = "8504.40.90", C002 = "900", C003 = "Z", POSICION_ARANCELARIA = "8504.40.90.900Z", C012 = "07" });
                db.MapeoPaisSelderix.Add(new MapeoPaisSelderix { CodigoPaisSelderix = "JP", CodigoPaisZaltano = "320" });
                db.MapeoUnidadSelderix.Add(new MapeoUnidadSelderix { CodigoUnidadSelderix = "PZ", CodigoUnidadZaltano = "07" });
                db.SaveChanges();
            }
            // The SIMI as Selderix sent it, imported into folder S-4101, whose articles went to Interlog.
            List<ArticuloErrorNCM> erroresNcm;
            List<AlertaIntervencion> alertas;
            string xml = XmlSimi.Replace("501", "601").Replace("SIMI000321K", "SIMI000777K").Replace(">CN<", ">JP<").Replace(">UN<", ">PZ<").Replace("8471.30.12.100A", "8504.40.90.900Z");
            Assert.True(XML.ImportarImpo("S-4101", "", DateTime.Now, XDocument.Parse(xml), out erroresNcm, out alertas));
            Excel.ExportarArticulosSelderixAExcelParaInterlog("S-4101", Path.Combine(standIns.Carpeta, "S-4101.xlsx"));
            // The SIMI made official (with its RET files), and Interlog's Excel that puts the article in item 1, subitem 1.
            using (var con = new SqlConnection(standIns.ProcesoXml))
            {
                con.Execute("INSERT INTO CARATULA_CARATULA (DESPACHO, TIPO_IMPO_EXPO, FECHA_OFICIALIZACION, COD_ADUANA, COTIZACION_PAGOS) VALUES (@despacho, 'I', @Fecha, '001', 870.5)", new { despacho, Fecha = DateTime.Today });
                con.Execute("INSERT INTO ITEMS_ARTICULOS (IDN_DESPACHO, NRO_ITEM, POSICION_ARANCELARIA, CANTIDAD_DECLARADA) VALUES (@despacho, '0001', '8504.40.90.900Z', '20')", new { despacho });
                con.Execute("INSERT INTO ITEMS_SUBITEMS (IDN_DESPACHO, IDN_ITEM, NRO_SUBITEM, CANTIDAD_DECLARADA) VALUES (@despacho, '0001', '0001', '20')", new { despacho });
            }
            new XElement("CABECERA", new XElement("DESPACHO", despacho)).Save(Path.Combine(carpetaRet, "C" + despacho + ".RET"));
            new XElement("DETALLE", new XElement("ITEM", "0001")).Save(Path.Combine(carpetaRet, "I" + despacho + ".RET"));
            List<Excel.ErrorArticuloInterlog> errores;
            Assert.True(Excel.ImportarExcelInterlog(new[] { ExcelTests.EscribirExcelInterlog(new object[] { "S-4101", 1, 1, "1", despacho }) }, false, out errores));
            string mensaje = null;
            int paso = 0;

            // The Oficializaciones screen: the dispatch searched, chosen and its return sent.
            Pantalla.Correr(() => new Form { Size = new System.Drawing.Size(900, 500), Controls = { new FormOficializaciones { Dock = DockStyle.Fill } } }, form =>
            {
                var pantalla = form.Controls.OfType<FormOficializaciones>().Single();
                var grilla = Pantalla.Campo<DataGridView>(pantalla, "grilla");
                switch (paso++)
                {
                    case 0:
                        Pantalla.Campo<TextBox>(pantalla, "txtBusqueda").Text = despacho;
                        Pantalla.Boton(pantalla, "Buscar").PerformClick();
                        grilla.Rows[0].Selected = true;
                        form.BeginInvoke(new Action(Pantalla.Boton(pantalla, "Enviar devolucion").PerformClick));
                        return false;
                    default:
                        return (mensaje = Pantalla.CerrarMensaje()) != null;
                }
            });

            Assert.Contains("Se envio la devolucion del despacho " + despacho + " exitosamente", mensaje);
            XElement devolucion = Directory.GetFiles(Path.Combine(standIns.Carpeta, "documentos"), "*.xml").Select(XDocument.Load).Select(d => d.Root)
                .Single(r => (string)r.Element("aduana")?.Element("nr_registro") == despacho);
            Assert.Equal("601", (string)devolucion.Element("request_id"));
            Assert.Equal(new[] { "1 8504.40.90.900Z" }, devolucion.Element("aduana").Elements("lineas_documento").Select(l => l.Element("id_linha").Value + " " + l.Element("arancel_position").Value));
            Assert.Equal("870.50 USD", (string)devolucion.Element("aduana").Element("imposto_desp").Element("taxa_moeda") + " " + (string)devolucion.Element("aduana").Element("imposto_desp").Element("moeda"));
            Assert.Equal(despacho, (string)devolucion.Element("full_oficial_content").Element("cabecera").Element("CABECERA").Element("DESPACHO"));
            Assert.Single(Directory.GetFiles(carpetaDevoluciones));
        }

        [Fact]
        public void MarcarDespacho_DosVecesAntesDeGuardar_QuedaUnaFilaConElPrimerResultado()
        {
            using (var da = new ProcesoSelderixDA())
            {
                da.MarcarDespachoDevueltoCorrectamente("24001SIMI000888K");
                da.MarcarDespachoNoSePuedeDevolver("24001SIMI000888K", "Sin RET");
                da.GuardarCambios();
            }
            using (var db = new ContextoDb(standIns.Internos))
            {
                Assert.True(db.DespachosDevueltos.Single(d => d.Despacho == "24001SIMI000888K").DevolucionCorrecta);
            }
        }

        [Fact]
        public void AgregarCaratula_SobreUnaImpoDirectaSinXml_LaReemplazaYConservaSuReferencia()
        {
            using (var db = new ContextoDb(standIns.Internos))
            {
                db.CaratulasSelderix.Add(new CaratulaSelderix { Interno = "S-7001", FechaCreacion = DateTime.Now, FechaRecepcionDeSelderix = DateTime.Now, TipoOperacion = TipoOperacion.Importacion, ReferenciaSelderixAnterior = "24001SIMI000999K" });
                db.SaveChanges();
            }
            using (var da = new ProcesoSelderixDA())
            {
                da.AgregarCaratula(new CaratulaSelderix { Interno = "S-7001", FechaCreacion = DateTime.Now, FechaRecepcionDeSelderix = DateTime.Now, TipoOperacion = TipoOperacion.Importacion });
                da.GuardarCambios();
            }
            using (var da = new ProcesoSelderixDA())
            {
                Assert.Equal("S-7001", da.BuscarCaratulaSelderixDeDocumentoImpo("24001SIMI000999K").Interno);
            }
        }

        [Fact]
        public void DevolucionExpo_ConBeneficios_LaBaseDeCalculoEsLaSumaDeLosMontosBase()
        {
            string despacho = "24001EC01000555K", carpetaRet = Path.Combine(standIns.Carpeta, "RET");
            Directory.CreateDirectory(carpetaRet);
            Configuracion.Poner("PathArchivosRET", carpetaRet);
            List<ArticuloErrorNCM> erroresNcm;
            List<ArticuloAdvertenciaNcmEstampilla> advertencias;
            List<AlertaIntervencion> alertas;
            Assert.True(XML.ImportarExpo("S-7101", "", DateTime.Now, XDocument.Parse(@"<DOCUMENTO><request_id>701</request_id><doc_id>9101</doc_id><doc_type>EXPO</doc_type>
  <customs_document><customs_doc_shipping_number>EXP-55</customs_doc_shipping_number><shipping_process><invoice><invoice_number>F-1</invoice_number></invoice></shipping_process></customs_document></DOCUMENTO>"),
                out erroresNcm, out advertencias, out alertas));
            using (var con = new SqlConnection(standIns.ProcesoXml))
            {
                con.Execute("INSERT INTO CARATULA_CARATULA (DESPACHO, TIPO_IMPO_EXPO, IDENTIFICADOR_PROPIO, COTIZACION_PAGOS) VALUES (@despacho, 'E', 'S-7101', 870.5)", new { despacho });
                con.Execute("INSERT INTO ITEMS_BENEFICIOS_REINTEGROS (IDN_DESPACHO, IDN_ITEM, NRO_LINEA, CODIGO_CONCEPTO, MONTO, MONTO_BASE, COEFICIENTE_APLICADO) VALUES (@despacho, @item, 1, 'REIN', @monto, @montoBase, 0.03)",
                    new[] { new { despacho, item = "0001", monto = 30m, montoBase = 1000m }, new { despacho, item = "0002", monto = 15m, montoBase = 500m } });
            }
            new XElement("CABECERA").Save(Path.Combine(carpetaRet, "C" + despacho + ".RET"));
            new XElement("DETALLE").Save(Path.Combine(carpetaRet, "I" + despacho + ".RET"));

            var argumentos = new object[] { despacho, null };
            var documento = ((List<XDocument>)typeof(XML).GetMethod("GenerarArchivosDevolucionExpo", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, argumentos)).Single();
            var gasto = documento.Root.Element("customs_document").Element("tax_expenses").Element("tax_expense");
            Assert.Equal(new[] { "1500.000000", "0.030000", "45.00" }, new[] { "calculation_basis", "rate", "amount" }.Select(e => (string)gasto.Element(e)));
        }

        [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr nombre);
        [DllImport("libX11")] static extern int XSendEvent(IntPtr display, IntPtr ventana, bool propagar, IntPtr mascara, long[] evento);
        [DllImport("libX11")] static extern int XCloseDisplay(IntPtr display);

        /// <summary>A click of the left button on the control, as the X server hands a user's click to Mono (press and release).</summary>
        static void Clic(Control control)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            foreach (long tipo in new long[] { 4, 5 })
            {
                // XEvent in 64-bit words: type, serial, send_event, display, window, root, subwindow, time, x|y, x_root|y_root,
                // state|button, same_screen.
                var evento = new long[24];
                evento[0] = tipo; evento[4] = (long)control.Handle; evento[8] = 5 | (5L << 32); evento[10] = 1L << 32; evento[11] = 1;
                XSendEvent(display, control.Handle, false, IntPtr.Zero, evento);
            }
            XCloseDisplay(display);
        }

        [Fact]
        public void FormPrincipal_AlIniciarListaLasCaratulasYAtiendeElMouse()
        {
            using (var db = new ContextoDb(standIns.Internos))
            {
                foreach (var interno in new[] { "S-5001", "S-5002" })
                    db.CaratulasSelderix.Add(new CaratulaSelderix { Interno = interno, FechaCreacion = DateTime.Now, FechaRecepcionDeSelderix = DateTime.Now, TipoOperacion = TipoOperacion.Exportacion });
                db.SaveChanges();
            }
            using (var da = new XmlDA(standIns.SelderixXml))
            {
                da.GuardarInfoXml(new InfoXML[0]);
            }

            var internos = new List<string>();
            Pantalla.Correr(() => new FormPrincipal(), form =>
            {
                var grilla = (DataGridView)form.Controls.Find("gridCaratulas", true).Single();
                if (internos.Count == 0 && form.Enabled && grilla.Rows.Count > 0)
                {
                    internos.AddRange(grilla.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].FormattedValue));
                    // The user goes to the Oficializaciones screen with the mouse once the list is loaded.
                    Clic(form.Controls.Find("btnOficializaciones", true).Single());
                }
                return form.Controls.Find("formOficializaciones1", true).Single().Visible;
            });
            Assert.Contains("S-5001", internos);
            Assert.Contains("S-5002", internos);
        }
    }
}
