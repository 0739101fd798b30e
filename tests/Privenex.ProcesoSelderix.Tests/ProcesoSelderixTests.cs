using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Privenex.LibProcesoSelderix;
using Privenex.LibProcesoSelderix.Entidades;
using Privenex.LibWebServiceSelderix;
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
        public void EnviarDevolucion_ElServicioDeDocumentosGuardaElDocumentoYRespondeConSuEstado()
        {
            var devolucion = new XDocument(new XElement("RESPONSE", new XElement("request_id", 501), new XElement("aduana", new XElement("nr_registro", "24001IC04000123B"))));
            string mensaje;

            Assert.True(WebServices.EnviarDevolucion("20240301120000", SelderixMessageType.DevolucionImpo, devolucion, out mensaje));

            Assert.Equal("Documento 20240301120000 recibido", mensaje);
            Assert.Equal("24001IC04000123B", XDocument.Load(Path.Combine(standIns.Carpeta, "documentos", "20240301120000.xml")).Root.Element("aduana").Element("nr_registro").Value);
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
            bool oficializaciones = false;
            Exception error = null;
            var hilo = new Thread(() =>
            {
                try
                {
                    var form = new FormPrincipal();
                    var limite = DateTime.Now.AddSeconds(90);
                    var timer = new System.Windows.Forms.Timer { Interval = 250 };
                    timer.Tick += (s, e) =>
                    {
                        var grilla = (DataGridView)form.Controls.Find("dataGridView1", true).Single();
                        if (internos.Count == 0 && form.Enabled && grilla.Rows.Count > 0)
                        {
                            internos.AddRange(grilla.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].FormattedValue));
                            // The user goes to the Oficializaciones screen with the mouse once the list is loaded.
                            Clic(form.Controls.Find("btnOficializaciones", true).Single());
                        }
                        else if (form.Controls.Find("formOficializaciones1", true).Single().Visible || DateTime.Now > limite)
                        {
                            timer.Stop();
                            oficializaciones = form.Controls.Find("formOficializaciones1", true).Single().Visible;
                            form.Close();
                        }
                    };
                    form.Shown += (s, e) => timer.Start();
                    Application.Run(form);
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
            Assert.True(hilo.Join(TimeSpan.FromSeconds(150)));
            Assert.Null(error);
            Assert.Contains("S-5001", internos);
            Assert.Contains("S-5002", internos);
            Assert.True(oficializaciones);
        }
    }
}
