/*
 * Reads a zip archive whose contenido.xml entry is loaded into a DataSet once, in the constructor,
 * and then maps that DataSet's tables into selection rows and import entities. GetFilasSeleccion
 * walks the caratula table and builds one summary row per record. ImportarCaratulas takes the
 * chosen interno values, finds each matching caratula row, and gathers related rows from the
 * prorrateo, FACTURAS, subitems and descargas tables by the same interno key. Subitems and
 * descargas rows are linked through a shared idext value, and each cancellation receives the
 * renumbered Orden of its subitem.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Privenex.Zaltano4.Entidades;
using ICSharpCode.SharpZipLib.Zip;

namespace Privenex.Zaltano4
{
    public class ImportadorArchivoZaltano3 : ImportadorArchivoZaltano
    {
        /// <summary>
        /// Filled only by the constructor and only read afterwards. The tables used later
        /// (caratula, prorrateo, FACTURAS, subitems, descargas) must exist in the XML, because the
        /// DataSet table indexer returns null for an unknown name and the following member access
        /// then throws.
        /// </summary>
        private readonly DataSet dataSet;

        public ImportadorArchivoZaltano3(string pathArchivo)
        {
            // A null, empty or whitespace path is rejected before any file access.
            if (string.IsNullOrWhiteSpace(pathArchivo))
            {
                throw new ArgumentException("Falta el path del archivo", nameof(pathArchivo));
            }

            // The file stream, the zip reader and the entry stream are nested usings, so all of
            // them are closed once ReadXml has consumed the entry, and nothing from the archive
            // stays open after construction.
            using (FileStream fs = File.Open(pathArchivo, FileMode.Open, FileAccess.Read))
            {
                using (ZipFile zipfile = new ZipFile(fs))
                {
                    // GetEntry returns null when the archive has no entry with exactly this name,
                    // and that case is turned into the ArgumentException below.
                    ZipEntry contenido = zipfile.GetEntry("contenido.xml");

                    if (contenido == null)
                    {
                        throw new ArgumentException("No se encontro contenido.xml en el archivo " + pathArchivo);
                    }
                    // Open the stream
                    using (Stream zipStream = zipfile.GetInputStream(contenido))
                    {
                        // ReadXml builds the tables and columns from the XML itself, so the column
                        // names looked up later depend on what the file contains.
                        this.dataSet = new DataSet();
                        this.dataSet.ReadXml(zipStream);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one FilaSeleccion per caratula row, in table order, so the user can pick which
        /// records to import.
        /// </summary>
        public override List<FilaSeleccion> GetFilasSeleccion()
        {
            List<FilaSeleccion> data = new List<FilaSeleccion>();

            foreach (DataRow row in this.dataSet.Tables["caratula"].Rows)
            {
                FilaSeleccion fila = new FilaSeleccion();
                // interno is cast without a DBNull check, so a DBNull interno makes the cast throw
                // InvalidCastException. The other columns below are copied only when they are not
                // DBNull; otherwise the property keeps its default.
                fila.Interno = (string)row["interno"];
                if (row["idsubreg"] != DBNull.Value)
                {
                    fila.Subregimen = (string)row["idsubreg"];
                }

                if (row["idaduana"] != DBNull.Value)
                {
                    fila.Aduana = (string)row["idaduana"];
                }

                if (row["factura2"] != DBNull.Value)
                {
                    fila.Vendedor = (string)row["factura2"];
                }

                if (row["factura3"] != DBNull.Value)
                {
                    fila.Despachante = (string)row["factura3"];
                }

                if (row["factura7"] != DBNull.Value)
                {
                    fila.Cliente = (string)row["factura7"];
                }

                if (row["fechaalta"] != null && row["fechaalta"] != DBNull.Value)
                {
                    fila.Fecha = (DateTime)row["fechaalta"];
                }

                data.Add(fila);
            }

            return data;
        }

        /// <summary>
        /// For each requested interno, in the given order, builds a CaratulaZaltano with its
        /// subitems and cancellations and appends them to three flat lists that are returned
        /// together. Subitems and cancellations from every requested record end up in shared lists,
        /// and each one keeps its Carpeta so they can be told apart.
        /// </summary>
        public override (List<CaratulaZaltano> Caratulas, List<Subitem> Subitems, List<CancelacionSubitem> Cancelaciones) ImportarCaratulas(IEnumerable<string> internos)
        {
            List<CaratulaZaltano> data = new List<CaratulaZaltano>();
            List<Subitem> subitems = new List<Subitem>();
            List<CancelacionSubitem> cancelaciones = new List<CancelacionSubitem>();

            // The lookup below uses First, so an interno with no caratula row throws
            // InvalidOperationException. If several rows share the same interno, only the first is
            // used.
            foreach (string interno in internos)
            {
                //Obtengo la carátula                                
                DataRow caratulaRow = (from DataRow f in this.dataSet.Tables["caratula"].AsEnumerable()
                                       where f.FieldConvert<string>("interno") == interno
                                       select f).First();

                // Facturas and CodigosProrrateo start as empty lists so the loops below can add to
                // them. Owner and company come from the current user, not from the file.
                CaratulaZaltano caratula = new CaratulaZaltano
                {
                    Carpeta = interno,
                    NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
                    EmpresaId = Program.UsuarioActual.EmpresaActual,
                    Facturas = new List<string>(),
                    CodigosProrrateo = new List<CodigoProrrateo>(),
                    Importado = true
                };
                caratula.CuitDespachante = caratulaRow.FieldConvert<string>("cuitdespaduana");
                caratula.CuitImportador = caratulaRow.FieldConvert<string>("cuitcliente");
                caratula.CodigoSubregimen = caratulaRow.FieldConvert<string>("idsubreg");
                caratula.CodigoAduana = caratulaRow.FieldConvert<string>("idaduana");
                caratula.CodigoAduanaSalida = caratulaRow.FieldConvert<string>("idaduanasal");
                // Math.Round(decimal, 2) uses banker's rounding, so 1234.565 becomes 1234.56 and
                // 1234.575 becomes 1234.58. A null FOB becomes 0.
                caratula.TotalFob = Math.Round(caratulaRow.FieldConvert<decimal?>("fobdivisas") ?? 0, 2);
                caratula.CodigoDivisaFob = caratulaRow.FieldConvert<string>("fobcoddivisas");
                caratula.TipoCambioFob = caratulaRow.FieldConvert<decimal?>("fobdivcambio") ?? 0;
                caratula.Flete = caratulaRow.FieldConvert<decimal?>("fletedivisas") ?? 0;
                caratula.CodigoDivisaFlete = caratulaRow.FieldConvert<string>("fletecoddivisas");
                caratula.TipoCambioFlete = caratulaRow.FieldConvert<decimal?>("fletedivcambio") ?? 0;
                caratula.Seguro = caratulaRow.FieldConvert<decimal?>("segurodivisas") ?? 0;
                caratula.CodigoDivisaSeguro = caratulaRow.FieldConvert<string>("segurocoddivisas");
                caratula.TipoCambioSeguro = caratulaRow.FieldConvert<decimal?>("segurodivcambio") ?? 0;
                caratula.AjusteDeducir = caratulaRow.FieldConvert<decimal?>("ajustededucir");
                caratula.AjusteIncluir = caratulaRow.FieldConvert<decimal?>("ajusteincluir");
                caratula.AjusteFob = caratulaRow.FieldConvert<decimal?>("valoraprorratear");
                caratula.CodigoEstadoMercaderia = caratulaRow.FieldConvert<string>("DCEstMerc");
                // Each flag like this one is true only for the value S or s. Any other text, or
                // null through the null-conditional ToUpper, gives false.
                caratula.ForzarEstadoMercaderia = caratulaRow.FieldConvert<string>("DCforzarEstMerc")?.ToUpper() == "S" ? true : false;
                caratula.CodigoPaisOrigen = caratulaRow.FieldConvert<string>("DCPaisOrigen");
                caratula.ForzarPaisOrigen = caratulaRow.FieldConvert<string>("DCForzarPaisOrigen")?.ToUpper() == "S" ? true : false;
                caratula.ForzarStandard = caratulaRow.FieldConvert<string>("DCStandard")?.ToUpper() == "S" ? true : false;
                caratula.ForzarRegalias = caratulaRow.FieldConvert<string>("DCRegalias")?.ToUpper() == "S" ? true : false;
                caratula.GastosAnterioresFob = caratulaRow.FieldConvert<decimal?>("gastos_anteriores_fob");
                caratula.GastosPosterioresFob = caratulaRow.FieldConvert<decimal?>("gastos_posteriores_fob");
                caratula.PorcentajeSeguro = caratulaRow.FieldConvert<decimal?>("seguroporcentaje");
                caratula.ForzarDescripcionMercaderia = caratulaRow.FieldConvert<string>("DC_DJAI_ForzarDescripcionMercaderia")?.ToUpper() == "S" ? true : false;
                caratula.DescripcionMercaderia = caratulaRow.FieldConvert<string>("DC_DJAI_DescripcionMercaderia");
                caratula.DCKgNeto = caratulaRow.FieldConvert<decimal?>("DCKgNeto");
                caratula.TerceroCuit = caratulaRow.FieldConvert<string>("DJAI_TERCEROCUIT");
                caratula.CodigoBultos = caratulaRow.FieldConvert<string>("BULCOD");
                caratula.CodigoPaisFacturacion = caratulaRow.FieldConvert<string>("idpaisfacturacion");
                caratula.CodigoPaisDestino = caratulaRow.FieldConvert<string>("idpaisdestino");
                caratula.CodigoPaisDestinoAForzar = caratulaRow.FieldConvert<string>("DCPaisDestino");
                caratula.CondicionVenta = caratulaRow.FieldConvert<string>("idcondiciondeventa");
                caratula.CuitTransporteBultos = caratulaRow.FieldConvert<string>("cuittrans");
                caratula.CuitTransporteTRM = caratulaRow.FieldConvert<string>("CUITTRANSPORT");
                caratula.MarcaBultos = caratulaRow.FieldConvert<string>("MARCABUL");
                caratula.PesoBultos = caratulaRow.FieldConvert<decimal?>("BULPES");
                caratula.TipoBultos = caratulaRow.FieldConvert<string>("BULTIP");
                caratula.TipoCambioDolar = caratulaRow.FieldConvert<decimal>("TIPOCAMBIO");
                caratula.DatoComprador = caratulaRow.FieldConvert<string>("DATOCOMPRADOR");
                caratula.IdentificadorExterno = caratulaRow.FieldConvert<string>("identificador_externo");

                //Campos más complejos
                string cantidadBultosStr = caratulaRow.FieldConvert<string>("BULDES");
                // BULDES sets both the count to dispatch and the available count to the same
                // number. Blank text leaves both unset, while non-integer text such as 12.5 makes
                // int.Parse throw FormatException.
                if (!string.IsNullOrWhiteSpace(cantidadBultosStr))
                {
                    caratula.CantidadBultosADespachar = int.Parse(cantidadBultosStr);
                    caratula.CantidadDisponibleBultos = int.Parse(cantidadBultosStr);
                }

                string plazoAutorizacion = caratulaRow.FieldConvert<string>("plazoautorizacion");
                // plazoautorizacion is parsed just as strictly as BULDES. fechaembarque below uses
                // DateTime.Parse with the current culture, so its day/month reading depends on the
                // machine's regional settings, and unparseable text throws.
                if (!string.IsNullOrWhiteSpace(plazoAutorizacion))
                {
                    caratula.PlazoAutorizacion = int.Parse(plazoAutorizacion);
                }

                string fechaEmbarque = caratulaRow.FieldConvert<string>("fechaembarque");
                if (!string.IsNullOrWhiteSpace(fechaEmbarque))
                {
                    caratula.FechaEmbarque = DateTime.Parse(fechaEmbarque);
                }

                string fechaGiroStr = caratulaRow.FieldConvert<string>("DJAI_OTRO_GIRDIV");
                // This is the only date read with TryParse, so unparseable text leaves FechaGiro
                // unset instead of throwing.
                if (!string.IsNullOrWhiteSpace(fechaGiroStr) && DateTime.TryParse(fechaGiroStr, out DateTime fechaGiroDate))
                {
                    caratula.FechaGiro = fechaGiroDate;
                }

                //Campos que generalmente la importación los deja en blanco pero ZALTANO4 los requiere
                caratula.CreadoEl = DateTime.Now;
                // Audit fields are stamped with the importing user. CreadoEl and ModificadoEl come
                // from two separate DateTime.Now calls and can differ slightly.
                caratula.CreadoPor = Program.UsuarioActual.Id;
                caratula.ModificadoPor = Program.UsuarioActual.Id;
                caratula.ModificadoEl = DateTime.Now;

                //PRORRATEOS
                IEnumerable<DataRow> prorrateosData = this.dataSet.Tables["prorrateo"].AsEnumerable()
                    .Where(f => f.FieldConvert<string>("interno") == caratula.Carpeta);
                // Each prorrateo row with this interno adds a code, a description and a value, and
                // a null value becomes 0.
                foreach (DataRow prorrateoData in prorrateosData)
                {
                    List<CodigoProrrateo> codigosProrrateo = caratula.CodigosProrrateo;
                    codigosProrrateo.Add(new CodigoProrrateo
                    {
                        Codigo = prorrateoData.FieldConvert<string>("codigo"),
                        Descripcion = prorrateoData.FieldConvert<string>("descripcion"),
                        Valor = prorrateoData.FieldConvert<decimal?>("valor") ?? 0
                    });
                }

                //FACTURAS
                IEnumerable<DataRow> facturaData = this.dataSet.Tables["FACTURAS"].AsEnumerable()
                    .Where(f => f.FieldConvert<string>("interno") == caratula.Carpeta);
                // Invoice numbers are appended in table order.
                foreach (DataRow f in facturaData)
                {
                    caratula.Facturas.Add(f.FieldConvert<string>("FACTURA"));
                }

                //SUBITEMS
                List<Subitem> subitemsCaratula = new List<Subitem>();
                // Maps the file's idext to the subitem created from that row so descargas rows can
                // be attached later. A repeated idext overwrites the earlier entry, so only the
                // last subitem with that id gets its cancellations' OrdenSubitem.
                Dictionary<int, Subitem> subitemsPorIdExterno = new Dictionary<int, Subitem>();
                IEnumerable<DataRow> subitemsData = this.dataSet.Tables["subitems"].AsEnumerable()
                    .Where(f => f.FieldConvert<string>("interno") == caratula.Carpeta);
                foreach (DataRow subitemData in subitemsData)
                {
                    // Orden temporarily holds the row's id and is renumbered below. Declared
                    // quantity, statistical quantity, net weight and FOB are rounded to two
                    // decimals; unit price, gross weight and the input amounts are kept exactly as
                    // read.
                    Subitem subitem = new Subitem
                    {
                        Orden = subitemData.FieldConvert<int>("id"),
                        Carpeta = subitemData.FieldConvert<string>("interno"),
                        IdCatalogo = subitemData.FieldConvert<string>("IdCatalogo"),
                        IdArticulo = subitemData.FieldConvert<string>("IDARTICULO"),
                        Ncm = subitemData.FieldConvert<string>("ncm"),
                        CodigoUnidadDeclarada = subitemData.FieldConvert<string>("IdUnidad"),
                        CantidadDeclarada = Math.Round(subitemData.FieldConvert<decimal?>("Cantidad") ?? 0, 2),
                        PrecioUnitario = subitemData.FieldConvert<decimal?>("Preciounitario") ?? 0,
                        CodigoUnidadEstadistica = subitemData.FieldConvert<string>("Estadistica"),
                        CodigoPaisOrigen = subitemData.FieldConvert<string>("IdPais"),
                        CodigoEstadoMercaderia = subitemData.FieldConvert<string>("EstadoMerc"),
                        Descripcion = subitemData.FieldConvert<string>("descripcion"),
                        BienUso = subitemData.FieldConvert<string>("Biendeuso")?.ToUpper() == "S" ? true : false,
                        CodigoProrrateo = subitemData.FieldConvert<string>("codprorrateo"),
                        InsumosTemporales = subitemData.FieldConvert<decimal?>("insumostemp") ?? 0,
                        InsumosAConsumo = subitemData.FieldConvert<decimal?>("insumosacons") ?? 0,
                        AjusteDeducir = subitemData.FieldConvert<decimal?>("ajustededucir"),
                        AjusteIncluir = subitemData.FieldConvert<decimal?>("ajusteincluir"),
                        CantidadEstadistica = Math.Round(subitemData.FieldConvert<decimal?>("valorrelacionestadistica") ?? 0, 2),
                        Sufijos = subitemData.FieldConvert<string>("SUFIJOS"),
                        Filler = subitemData.FieldConvert<string>("ITFILLER"),
                        CodigoEAN = subitemData.FieldConvert<string>("codigoean"),
                        KgNeto = Math.Round(subitemData.FieldConvert<decimal?>("KGNETO") ?? 0, 2),
                        KgBruto = subitemData.FieldConvert<decimal?>("KGBRUTO") ?? 0,
                        Otros = subitemData.FieldConvert<string>("otros"),
                        EmpresaId = Program.UsuarioActual.EmpresaActual,
                        NroClientePrivenex = Program.UsuarioActual.NroClientePrivenex,
                        DescripcionRensatix = subitemData.FieldConvert<string>("Descripcion_Rensatix"),
                        TotalFob = Math.Round(subitemData.FieldConvert<decimal?>("FOB") ?? 0, 2),
                        Naladisa = subitemData.FieldConvert<string>("naladisa"),
                        NroFactura = subitemData.FieldConvert<string>("factura_nro"),
                        TipoItem = subitemData.FieldConvert<string>("tipoitem"),
                        ItemAsociado = subitemData.FieldConvert<string>("item_asociado"),
                        CodigoPaisProcedencia = subitemData.FieldConvert<string>("idpaisproc")
                    };

                    subitemsCaratula.Add(subitem);

                    // A subitem without idext is still imported, but no cancellation can be linked
                    // to it.
                    int? idExterno = subitemData.FieldConvert<int?>("idext");
                    if (idExterno != null)
                    {
                        subitemsPorIdExterno[idExterno.Value] = subitem;
                    }
                }

                //DESCARGAS
                List<CancelacionSubitem> cancelacionesCaratula = new List<CancelacionSubitem>();
                Dictionary<int, List<CancelacionSubitem>> cancelacionesPorIdExterno = new Dictionary<int, List<CancelacionSubitem>>();
                // Only descargas rows that carry an idext are read, because that id is what links
                // a cancellation to its subitem.
                IEnumerable<DataRow> descargasData = this.dataSet.Tables["descargas"].AsEnumerable()
                    .Where(f => f.FieldConvert<string>("interno") == caratula.Carpeta && f.FieldConvert<int?>("idext").HasValue);
                foreach (DataRow descargaData in descargasData)
                {
                    CancelacionSubitem cancelacion = new CancelacionSubitem
                    {
                        Carpeta = descargaData.FieldConvert<string>("interno"),
                        Ncm = descargaData.FieldConvert<string>("ncm"),
                        Expctit = descargaData.FieldConvert<string>("expctit"),
                        Cantidad = descargaData.FieldConvert<decimal>("cantidad"),
                        FactorPonderacion = descargaData.FieldConvert<decimal>("factorponderacion"),
                        Dit = descargaData.FieldConvert<string>("dit"),
                        NroItemCancelado = descargaData.FieldConvert<int>("item"),
                        NroSubitemCancelado = descargaData.FieldConvert<int>("subitem")
                    };
                    cancelacionesCaratula.Add(cancelacion);

                    //Guardo estas cancelaciones en un diccionario para luego asociarlas al subitem que corresponde
                    int idExterno = descargaData.FieldConvert<int>("idext");
                    // Groups cancellations by idext so one subitem can own several. A cancellation
                    // whose idext matches no subitem still goes into the output, but its
                    // OrdenSubitem is never set.
                    if (cancelacionesPorIdExterno.TryGetValue(idExterno, out List<CancelacionSubitem> lista))
                    {
                        lista.Add(cancelacion);
                    }
                    else
                    {
                        cancelacionesPorIdExterno.Add(idExterno, new List<CancelacionSubitem> { cancelacion });
                    }
                }

                //Asigno correctamente los ordenes
                int ordenSubitemActual = 1;
                // Subitems are sorted by their file id and renumbered from 1. For example, ids 40,
                // 7 and 15, in file order, get Orden 3, 1 and 2. OrderBy is stable, so equal ids
                // keep their file order.
                foreach (Subitem s in subitemsCaratula.OrderBy(s => s.Orden).ToList())
                {
                    s.Orden = ordenSubitemActual;
                    ordenSubitemActual++;
                }

                // Runs after the renumbering, so each cancellation gets its subitem's final Orden
                // rather than the file id.
                foreach (KeyValuePair<int, Subitem> kvp in subitemsPorIdExterno)
                {
                    if (cancelacionesPorIdExterno.TryGetValue(kvp.Key, out List<CancelacionSubitem> cancelacionesDeSubitem))
                    {
                        foreach (var c in cancelacionesDeSubitem)
                        {
                            c.OrdenSubitem = kvp.Value.Orden;
                        }
                    }
                }

                // Results are appended per caratula, so the returned subitem and cancellation
                // lists follow the order of the requested internos.
                data.Add(caratula);
                subitems.AddRange(subitemsCaratula);
                cancelaciones.AddRange(cancelacionesCaratula);
            }

            return (data, subitems, cancelaciones);
        }
    }
}
