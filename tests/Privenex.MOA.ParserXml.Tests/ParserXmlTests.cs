using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Privenex.MOA.ParseXml.Tests
{
    /// <summary>Each MOA report XML shape read by ParserXml (samples written here, several rows each).</summary>
    public class ParserXmlTests
    {
        private readonly ParserXml _parser = new ParserXml();

        private static XElement Campos(string nombre, params string[] campos)
        {
            return new XElement(nombre, campos.Select(c => new XElement(c, c + "-" + nombre)));
        }

        private static XElement Decla(string valor, string impoExpo, string estado, bool conDetalle = true)
        {
            return new XElement("decla", new XAttribute("valor", valor), new XAttribute("canal", "VERDE"), new XAttribute("manifiesto", "M1"),
                new XElement("tit", "HBL1"), new XElement("vtoTemp", ""), new XElement("fob", new XAttribute("moneda", "DOL"), new XAttribute("importe", "100")),
                new XElement("vend", "V"), new XElement("cvta", "FOB"), new XElement("dcvta", "FREE ON BOARD"), new XElement("vmed", "1"), new XElement("dvmed", "MARITIMO"),
                new XElement("fle", new XAttribute("mon", "DOL"), new XAttribute("imp", "10")), new XElement("seg", new XAttribute("mon", "DOL"), new XAttribute("imp", "1")),
                new XElement("ata", "A"), new XElement("trsp", "T"), new XElement("farr", "01/03/2024"), new XElement("bul", "2"), new XElement("pbru", "50"),
                new XElement("pgui", "50"), new XElement("motanul", ""), new XElement("tipo", "IMPO"),
                conDetalle ? new XElement("detItem", valor + ";" + impoExpo + ";IMPORTADORA;20111111112;PEREZ;001;IC04;IC04;" + estado + ";VERDE;05/03/2024") : null,
                new XElement("fecha", "06/03/2024"));
        }

        [Fact]
        public void DeclaracionesDetalladas()
        {
            string xml = new XElement("reporte", Decla("24001IC04000101A", "30700000008", "OFIC"), Decla("24001IC04000202B", "30712345671", "CANC")).ToString();
            var declas = _parser.parse(xml);
            Assert.Equal(new[] { "30700000008", "30712345671" }, declas.Select(d => d.CuitImpoExpo));
            Assert.Equal("CANC", declas[1].Estado);
            Assert.Equal("05/03/2024", declas[0].FechaOficializacion);
            Assert.Equal("06/03/2024", declas[0].FechaEstado);
            Assert.Equal(new[] { "24001IC04000101A", "24001IC04000202B" }, _parser.ParseLiteXml(xml));
        }

        [Fact]
        public void DeclaracionSinDetalleDevuelveNull()
        {
            Assert.Null(_parser.parse(new XElement("reporte", Decla("24001IC04000101A", "30700000008", "OFIC", false)).ToString()));
        }

        [Fact]
        public void ErrorDelReporte()
        {
            var msg = _parser.HasError("<reporte><error detalle=\"La fecha desde es posterior a la fecha hasta\"/></reporte>");
            Assert.Equal(1, msg.codigo);
            Assert.Equal("La fecha desde es posterior a la fecha hasta", msg.mensaje);
            Assert.Equal(0, _parser.HasError("<reporte><decla valor=\"1\"/></reporte>").codigo);
        }

        [Fact]
        public void SeguimientoDjai()
        {
            string[] campos = { "detItem", "iddtext", "num_item", "num_subitem", "fec_oficializa", "fec_vencimiento", "uni_medida", "ncm", "estado", "disponible", "declarado", "codproducto" };
            var djai = _parser.parseXmlSeguimientoDjai(new XElement("reporte", Campos("djai", campos), Campos("djai", campos)).ToString());
            Assert.Equal(2, djai.Count);
            Assert.Equal("ncm-djai", djai[1].ncm);
        }

        [Fact]
        public void IntervencionesDeTercerosOrganismos()
        {
            string[] campos = { "idDecla", "cuitImEx", "cuitDsp", "descImEx", "descDsp", "codEstado", "descEstado", "objAnulacion", "fOfic", "fvencimiento", "DeclaRectif", "FechaRectif" };
            string[] bloqueo = { "codBloqueo", "descBloqueo", "codEstadoInt", "descEstadoInt", "fInterv", "mostrarMotivo", "entidadbloq" };
            var d1 = Campos("declaracion", campos);
            d1.Add(Campos("bloqueo", bloqueo), Campos("bloqueo", bloqueo));
            var lista = _parser.parseXmlTercerosOrganismos(new XElement("reporte", d1, Campos("declaracion", campos)).ToString());
            Assert.Equal(new[] { 2, 0 }, lista.Select(d => d.listBloqueos.Count));
            Assert.Equal("fOfic-declaracion", lista[0].fOficializacion);
            Assert.Equal("entidadbloq-bloqueo", lista[0].listBloqueos[1].entidadbloq);
        }

        [Fact]
        public void BeneficiosDeExportacion()
        {
            string[] campos = { "declaracion", "postembarque", "cruceManifiesto", "estReintegro", "autorizacion", "cumplido", "cumplidaCerrada", "factAutoriz" };
            var lista = _parser.parseXmlBeneficioExportacion(new XElement("reporte", Campos("detalle", campos), Campos("detalle", campos)).ToString());
            Assert.Equal(2, lista.Count);
            Assert.Equal("estReintegro-detalle", lista[0].estReintegro);
        }

        [Fact]
        public void GarantiasPorPagina()
        {
            string[] campos = { "creacion", "tipo", "descTipo", "estado", "fechaEstado", "descEstado", "motivo", "descMotivo", "clase", "descClase", "monto", "garante", "docRefUno", "npoliza", "bloqueo" };
            XElement Garantia(string nro) => new XElement("garantia", new XAttribute("nro", nro), Campos("x", campos).Elements(),
                new XElement("liquidacionUno", new XAttribute("nro", "L" + nro), new XAttribute("importe", "10")),
                new XElement("liquidacion", new XAttribute("nro", "L" + nro), new XAttribute("importe", "10"), new XAttribute("referencia", "R")));
            XElement Pagina(string cuit, params XElement[] garantias) => new XElement("pagina", new XElement("cuitDsp", "20111111112"), new XElement("descDsp", "PEREZ"),
                new XElement("cuitImEx", cuit), new XElement("descImEx", "IMPO " + cuit), garantias);
            string xml = new XElement("reporte", new XElement("totalPaginas", "2"), Pagina("30700000008", Garantia("G1"), Garantia("G2")), Pagina("30712345671", Garantia("G3"))).ToString();

            var lista = _parser.parseXmlGarantia(xml);
            Assert.Equal(new[] { "G1", "G2", "G3" }, lista.Select(g => g.nro));
            Assert.Equal("30712345671", lista[2].cuitImEx);
            Assert.Equal("LG2", lista[1].liquidacionUnoNro);
            Assert.Single(lista[0].listLiquidaciones);
            Assert.Empty(_parser.parseXmlGarantia("<reporte><totalPaginas>0</totalPaginas></reporte>"));
        }
    }
}
