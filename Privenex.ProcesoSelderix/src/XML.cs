/*
 * Moves data between customs XML files and the Selderix caratula store, in both directions.
 * Incoming export and SIMI import files are read from disk by CargarDocumentoDeArchivo and
 * previewed by CargarVistaPrevia. MapearElemento and ObtenerValor map them by reflection into
 * SelderixExpo or SelderixImpo objects. ImportarExpo and ImportarImpo then turn the lines into
 * ArticuloSelderix rows, resolve country and unit codes through stored mappings or operator
 * dialogs, check the NCM against MetodosNCM and the Zaltano catalog, and save the caratula through
 * ProcesoSelderixDA. The GenerarArchivo methods build RESPONSE documents from the official
 * declaration data read by ProcesoRETDA, the stored caratula, ResolvedorNroItemRensatix and the C
 * and I .RET files under PathArchivosRET, and GuardarArchivosDevolucion writes them to disk and
 * updates the caratula. The two import methods and the definitive import response store any
 * exception through GuardarErrorUsuarioDRAVARIO before rethrowing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using Privenex.LibProcesoSelderix;
using Privenex.LibProcesoSelderix.Entidades;
using Usuario = System.Security.Principal.WindowsIdentity;
using System.Configuration;

namespace Privenex.ProcesoSelderix
{
    public class XML
    {
        /// <summary>
        /// Code page that CargarDocumentoDeArchivo uses to decode input files. CargarVistaPrevia
        /// reads through the same method, so the preview and a later import of the same file decode
        /// the characters the same way.
        /// </summary>
        internal const int CodePageXml = 850;

        /// <summary>
        /// Summary of an input file built by CargarVistaPrevia. Every string is the raw element
        /// text with no parsing, so FobTotal holds the amount exactly as it is written. Fields that
        /// the document kind does not carry stay null: PuertoDestino is only set for exports, and
        /// Aduana only for SIMI imports.
        /// </summary>
        public class DatosVistaPrevia
        {
            public string Destinacion { get; set; }
            public string NroDocumentoSelderix { get; set; }

            public string DocId { get; set; }
            public string DocTipo { get; set; }

            public string FobTotal { get; set; }
            public string Via { get; set; }
            public string Aduana { get; set; }
            public string Embarque { get; set; }
            public string PuertoDestino { get; set; }
            /// <summary>
            /// Exportacion when the document type is EXP, Importacion for a SIMI import and
            /// InvalidoOPendiente for any other import document.
            /// </summary>
            public TipoOperacion TipoXml { get; set; }
        }

        /// <summary>
        /// Cached handle to the private generic MapearElemento, looked up by its name with
        /// NonPublic and Static flags. The collection branches close it over the item type to
        /// recurse. If the method is renamed or made public, GetMethod returns null and the first
        /// collection mapping fails with a NullReferenceException at MakeGenericMethod.
        /// </summary>
        static MethodInfo metodoMapearElemento = typeof (XML).GetMethod("MapearElemento",
            BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>
        /// Builds a T from an element by matching each public property name, case-sensitively, in
        /// three places in turn: child elements, then attributes, then grandchildren. Child
        /// elements that have children of their own fill a property declared exactly as
        /// ICollection&lt;X&gt;, one recursively mapped X per element. A leaf child or an attribute
        /// is converted with ObtenerValor. When nothing matches, the property keeps the value that
        /// the constructor gave it.
        /// </summary>
        private static T MapearElemento<T>(XElement elemento)
        {
            #region La magia de c#
            // Needs a public parameterless constructor on T and on every collection item type,
            // because the recursion also comes through here.
            var ret = Activator.CreateInstance<T>();
            var props = typeof (T).GetProperties();

            foreach (var propiedad in props)
            {
                var nombreProp = propiedad.Name;
                var elementos = elemento.Elements(nombreProp);
                // Unwraps Nullable, so an int? property is parsed as int. An empty element then
                // gives 0, not null, because ObtenerValor never returns null for int.
                var tipoProp = Nullable.GetUnderlyingType(propiedad.PropertyType) ?? propiedad.PropertyType;

                if (elementos != null && elementos.Any())
                {
                    // If even one matching element has children, the whole group is treated as a
                    // collection. A property declared as List<X>, as an array or as a plain object
                    // type fails the ICollection<> test and is left unset, even though matching
                    // data exists.
                    if (elementos.Any(e => e.HasElements))
                    {
                        if (tipoProp.IsGenericType && tipoProp.GetGenericTypeDefinition() == typeof (ICollection<>))
                        {
                            var tipoTitem = tipoProp.GetGenericArguments()[0];
                            var tipoLista = typeof (List<>).MakeGenericType(tipoTitem);
                            var lista = (IList) Activator.CreateInstance(tipoLista);
                            // Closes the cached generic method over the item type, so that each
                            // child element is mapped as its own X with these same three lookup
                            // rules.
                            var metodoMapeoSpecifico = metodoMapearElemento.MakeGenericMethod(tipoTitem);

                            foreach (var xItem in elementos)
                            {
                                var item = metodoMapeoSpecifico.Invoke(null, new object[] {xItem});
                                lista.Add(item);
                            }

                            // The value assigned is a List<X>, which satisfies the ICollection<X>
                            // property type. Items keep the order of the elements in the document.
                            propiedad.SetValue(ret, lista, null);
                        }
                    }
                    else
                    {
                        // Single throws InvalidOperationException when two leaf elements share the
                        // property name. In the import methods that exception ends in their catch,
                        // which records it and rethrows.
                        var valor = ObtenerValor(elementos.Single().Value, tipoProp);
                        propiedad.SetValue(ret, valor, null);
                    }
                }
                else
                {
                    // XML forbids two attributes with the same name on one element, so Single here
                    // finds exactly one whenever Any is true.
                    var atributos = elemento.Attributes(nombreProp);

                    if (atributos != null && atributos.Any())
                    {
                        var valor = ObtenerValor(atributos.Single().Value, tipoProp);
                        propiedad.SetValue(ret, valor, null);
                    }
                    else
                    {
                        // Looks one level deeper, for items held inside a wrapper element. For
                        // example, text items sit under text_data inside shipping_process, as
                        // CargarVistaPrevia reads them, yet they fill the text collection of
                        // shipping_process. Only the collection case is handled at this depth; a
                        // leaf grandchild is ignored and the property keeps its default.
                        elementos = elemento.Elements().Elements(nombreProp);

                        if (elementos != null)
                        {
                            if (elementos.Any(e => e.HasElements))
                            {
                                if (tipoProp.IsGenericType && tipoProp.GetGenericTypeDefinition() == typeof (ICollection<>))
                                {
                                    var tipoTitem = tipoProp.GetGenericArguments()[0];
                                    var tipoLista = typeof (List<>).MakeGenericType(tipoTitem);
                                    var lista = (IList) Activator.CreateInstance(tipoLista);
                                    var metodoMapeoSpecifico = metodoMapearElemento.MakeGenericMethod(tipoTitem);

                                    foreach (var xItem in elementos)
                                    {
                                        var item = metodoMapeoSpecifico.Invoke(null, new object[] {xItem});
                                        lista.Add(item);
                                    }

                                    propiedad.SetValue(ret, lista, null);
                                }
                            }
                        }
                    }
                }
            }

            return ret;

            #endregion
        }

        /// <summary>
        /// Converts element or attribute text to the property type. Blank text never throws; it
        /// gives 0 for int and decimal, the minimum SqlDateTime for DateTime, the default value for
        /// other value types, and null for reference types. Text that is not blank but cannot be
        /// parsed throws.
        /// </summary>
        private static object ObtenerValor(string stringValor, Type tipoProp)
        {
            object ret;

            if (tipoProp == typeof (string))
            {
                ret = stringValor;
            }
            else if (tipoProp == typeof (int))
            {
                if (string.IsNullOrWhiteSpace(stringValor))
                {
                    ret = 0;
                }
                else
                {
                    // int.Parse uses the current culture and throws FormatException for text such
                    // as "12.0".
                    ret = int.Parse(stringValor);
                }
            }
            else if (tipoProp == typeof (decimal))
            {
                if (string.IsNullOrWhiteSpace(stringValor))
                {
                    ret = 0M;
                }
                else
                {
                    // The invariant culture reads a dot as the decimal point whatever the machine
                    // culture, so "12.50" gives 12.50.
                    ret = decimal.Parse(stringValor, CultureInfo.InvariantCulture);
                }
            }
            else if (tipoProp == typeof (DateTime))
            {
                if (string.IsNullOrWhiteSpace(stringValor))
                {
                    // A blank date becomes the smallest SqlDateTime instead of DateTime.MinValue,
                    // so the value can still be stored in a SQL datetime column.
                    ret = (DateTime)SqlDateTime.MinValue;
                }
                else
                {
                    // Parsed with the current culture. Any date earlier than the smallest
                    // SqlDateTime is raised to that minimum below, for the same storage reason.
                    ret = DateTime.Parse(stringValor);
                    if ((DateTime)ret < (DateTime)SqlDateTime.MinValue)
                    {
                        ret = (DateTime)SqlDateTime.MinValue;
                    }
                }
            }
            else
            {
                // All other types, such as bool or long, go through Convert.ChangeType. Blank text
                // gives default(T) for a value type, e.g. false for bool, and null otherwise.
                if (string.IsNullOrWhiteSpace(stringValor))
                    ret = tipoProp.IsValueType ? Activator.CreateInstance(tipoProp) : null;
                else
                    ret = Convert.ChangeType(stringValor, tipoProp);
            }

            return ret;
        }

        /// <summary>
        /// Maps an export XML into a new CaratulaSelderix and stores it with its articles. Returns
        /// false, with no caratula saved, when the operator cancels a country or unit mapping
        /// dialog. Articles with NCM problems are still stored and are reported through
        /// articulosErrorNcm. Prohibited articles are reported through articulosAdvEstampilla. Any
        /// exception is recorded as a user error and then rethrown.
        /// </summary>
        public static bool ImportarExpo(string interno, string catalogo, DateTime fechaRecepcion, XDocument documento,
            out List<ArticuloErrorNCM> articulosErrorNcm, out List<ArticuloAdvertenciaNcmEstampilla> articulosAdvEstampilla, out List<AlertaIntervencion> alertasIntervenciones)
        {
            // Declared outside the try so that the catch can store it. It is still empty if the
            // failure happens before the shipping number has been read.
            var referenciaSelderix = "";
            try
            {
                var caratula = new CaratulaSelderix
                {
                    Interno = interno,
                    FechaCreacion = DateTime.Now,
                    Transferido = false,
                    TipoOperacion = TipoOperacion.Exportacion,
                    FechaRecepcionDeSelderix = fechaRecepcion,
                    Estado = EstadoOperacion.Nueva,
                    Articulos = new List<ArticuloSelderix>(),
                    SelderixExpo = new List<SelderixExpo>()
                };
               
                // Both lists exist before any early return, so a caller that gets false still
                // receives them. alertasIntervenciones is set to null at each cancel point because
                // an out parameter must be assigned before returning.
                articulosErrorNcm = new List<ArticuloErrorNCM>();
                articulosAdvEstampilla = new List<ArticuloAdvertenciaNcmEstampilla>();
                
                // Both data contexts live only inside the try. By the time the catch runs they
                // have been disposed, which is why the error is saved through a new context.
                using (var db = new ProcesoSelderixDA())
                {
                    using (var zaltano = new ZaltanoDA())
                    {
                        // Maps the whole document first. The First calls below throw
                        // InvalidOperationException when customs_document, shipping_process or
                        // another required part is missing, and the catch records that failure.
                        var expo = MapearElemento<SelderixExpo>(documento.Root);
                        Program.log.Debug("Buscando referencia selderix");
                        caratula.ReferenciaSelderix = referenciaSelderix =
                            expo.customs_document.First().customs_doc_shipping_number;

                        // The transport mode is optional; when no VIA_TRANSPORTE text exists,
                        // MedioTransporte stays unset.
                        var via = expo.customs_document.First().shipping_process.First().text
                            .FirstOrDefault(t => t.type == "VIA_TRANSPORTE");
                        if (via != null)
                        {
                            caratula.MedioTransporte = via.text_description;
                        }

                        Program.log.Debug("Buscando agente carga");
                        // The first partner of type A supplies the carrier name, trimmed. A
                        // missing partner or a blank name leaves Transportista unset.
                        var transportista = expo.customs_document.First().shipping_process.First().partners.FirstOrDefault(p => p.type == "A");
                        if (transportista != null && !string.IsNullOrWhiteSpace(transportista.partners_name))
                        {
                            caratula.Transportista = transportista.partners_name.Trim();
                        }

                        Program.log.Debug("Buscando facturas");
                        // Articles are gathered per invoice so that ValorFactura can be totalled
                        // within each invoice before they join the caratula.
                        foreach (var factura in expo.customs_document.First().shipping_process.First().invoice)
                        {
                            
                            var articulos = new List<ArticuloSelderix>();
                            // Invoice-level date, consignee and total volume are looked up once
                            // and copied onto every line of the invoice. Any that are missing
                            // leave the matching article field at its default.
                            var selderixExpoInvoiceDates = factura.date.FirstOrDefault(d => d.type == "FATURA");
                            var selderixExpoInvoicePartners = factura.partners.FirstOrDefault(p => p.type == "S");
                            var vol = factura.value.FirstOrDefault(v => v.type == "VOLUME_TOTAL");
                            Program.log.Debug("Buscando lineas");
                            foreach (var linea in factura.invoice_line)
                            {
                                var articulo = new ArticuloSelderix()
                                {
                                    Interno = interno,
                                    Catalogo = catalogo,
                                    NroFactura = factura.invoice_number,
                                    DivisaFactura = "DOL"
                                };

                                if (selderixExpoInvoiceDates != null && !string.IsNullOrWhiteSpace(selderixExpoInvoiceDates.date_accomplishment))
                                {
                                    // The es-AR culture reads the date day first, so "05/03" means
                                    // the 5th of the third month.
                                    articulo.FechaFactura =
                                        DateTime.Parse(selderixExpoInvoiceDates.date_accomplishment,
                                            CultureInfo.CreateSpecificCulture("es-AR"));
                                }

                                if (selderixExpoInvoicePartners != null)
                                {
                                    articulo.ConsignatarioFactura = selderixExpoInvoicePartners.partners_name;
                                }

                                if (vol != null)
                                {
                                    articulo.VolumenTotalFactura = vol.value;
                                }

                                // id is nullable. A line without an id throws
                                // InvalidOperationException here and aborts the whole import.
                                articulo.LineaNro = linea.id.Value;
                                articulo.ArticuloNro = linea.invoice_line_item_code;
                                articulo.Descripcion = linea.invoice_line_item_description;

                                Program.log.Debug("Buscando pais origen");
                                // First, not FirstOrDefault: a line without a PAIS_ORIGEM_ITEM
                                // text aborts the import instead of leaving the country empty.
                                var paisOrigen = linea.text.First(t => t.type == "PAIS_ORIGEM_ITEM");
                                var cod = paisOrigen.text_description;
                                // Looks the Selderix code up in the stored country mapping. A
                                // blank result means the code is unmapped, and the operator is
                                // asked to pick a country.
                                var idPais = db.BuscarValorMapeoPaisSelderix(cod);

                                if (string.IsNullOrWhiteSpace(idPais))
                                {
                                    if (IngresoPais.Mostrar(cod, zaltano.BuscarPaises(), out idPais) != DialogResult.OK)
                                    {
                                        alertasIntervenciones = null;
                                        // Cancelling returns before AgregarCaratula and
                                        // GuardarCambios, so no part of the caratula built so far
                                        // is stored.
                                        return false;
                                    }
                                    db.AgregarMapeoPaisSelderix(cod, idPais);
                                }
                                Program.log.Debug($"Pais origen encontrado, es {idPais}");
                                articulo.PaisOrigen = idPais;

                                Program.log.Debug("Buscando unidad venta");
                                // The unit is keyed by text_code, while the country above is keyed
                                // by text_description; the two are looked up differently.
                                var selderixExpoInvoiceLineText = linea.text.First(t => t.type == "UNIDADE_VENDA");
                                cod = selderixExpoInvoiceLineText.text_code;
                                var idUnidad = db.BuscarValorMapeoUnidadSelderix(cod);

                                if (string.IsNullOrWhiteSpace(idUnidad))
                                {
                                    if (IngresoUnidad.Mostrar(cod, zaltano.BuscarUnidades(), out idUnidad) != DialogResult.OK)
                                    {
                                        alertasIntervenciones = null;
                                        return false;
                                    }
                                    db.AgregarMapeoUnidadSelderix(cod, idUnidad);
                                }

                                // The mapped unit is temporary for catalog articles: a catalog hit
                                // later replaces it with the catalog unit.
                                articulo.UnidadDeclarada = idUnidad;

                                var bienDeUso = linea.text.FirstOrDefault(t => t.type == "ITEM_BIEN_USO");
                                if (bienDeUso != null)
                                {
                                    // Only the exact value "S" gives true. Any other value gives
                                    // false, and an absent entry leaves BienUso at its default.
                                    articulo.BienUso = bienDeUso.text_description == "S";
                                }

                                var estado = linea.text.FirstOrDefault(t => t.type == "ITEM_ESTADO");
                                if (estado != null && !string.IsNullOrWhiteSpace(estado.text_description))
                                {
                                    // A value that is not numeric throws FormatException and
                                    // aborts the import. A blank value leaves EstadoMercaderia
                                    // unset.
                                    articulo.EstadoMercaderia = int.Parse(estado.text_description);
                                }

                                Program.log.Debug("Buscando fob");
                                // FOB, PRECO and QUANTIDADE_LIN are required and throw when
                                // missing. The net weight below is optional.
                                articulo.Total = linea.value.First(v => v.type == "FOB").value;

                                var peso = linea.value.FirstOrDefault(v => v.type == "PESO_LIQUIDO_LIN");
                                if (peso != null)
                                {
                                    articulo.KgNeto = peso.value;
                                }

                                Program.log.Debug("Buscando precio unitario");
                                articulo.PrecioUnitario = linea.value.First(v => v.type == "PRECO").value;

                                Program.log.Debug("Buscando cantidad");
                                articulo.Cantidad = linea.value.First(v => v.type == "QUANTIDADE_LIN").value;

                                Program.log.Debug("Buscando ncm");
                                // The NCM comes from the first additional_item and throws if there
                                // is none.
                                articulo.Ncm = linea.additional_item.First().item_fiscal_classification;
                                var ncmAValidarXml = "";
                                var ncmAValidarCatalogo = "";
                                // ValidarNCM returns whether the NCM is valid and writes a value
                                // into its ref argument. That written value, not articulo.Ncm, is
                                // what the comparison with the catalog and the statistical unit
                                // lookup use.
                                bool ncmXmlValido = MetodosNCM.ValidarNCM(articulo.Ncm, ref ncmAValidarXml);
                                bool ncmCatalogoValido = false;

                                Program.log.Debug("Buscando insumos a consumo");
                                var customsDocLines = expo.customs_document.First().customs_doc_line;
                                // Finds the customs document line that points back to this invoice
                                // line by id. When none exists, InsumosAConsumo keeps its default.
                                var drCustomsDocLines =
                                    customsDocLines.FirstOrDefault(c => c.invoice_line_id == linea.id);
                                if (drCustomsDocLines != null)
                                {
                                    articulo.InsumosAConsumo = drCustomsDocLines.vlr_insumos_imp_usd;
                                }

                                // Without a catalog this whole block is skipped: the XML NCM
                                // stays, EnCatalogo keeps its default, and an invalid XML NCM
                                // still goes on to Validar.
                                if (!string.IsNullOrWhiteSpace(catalogo))
                                {
                                    var articuloCatalogo = zaltano.BuscarArticuloDeCatalogo(catalogo, articulo.ArticuloNro);

                                    articulo.EnCatalogo = articuloCatalogo != null;
                                    if (articuloCatalogo != null)
                                    {
                                        ncmCatalogoValido = MetodosNCM.ValidarNCM(articuloCatalogo.ncm, ref ncmAValidarCatalogo);

                                        // Case order: both NCMs valid but different goes to the
                                        // operator choice; an invalid XML NCM marks the article as
                                        // an error; anything else takes the catalog NCM. For
                                        // example, XML and catalog NCMs that validate to the same
                                        // value fall into the last case.
                                        if (ncmXmlValido && ((ncmCatalogoValido && (ncmAValidarXml != ncmAValidarCatalogo))))
                                        {
                                            var configValue = ConfigurationManager.AppSettings["ElegirNCM"];
                                            // A missing ElegirNCM setting counts as "1". Any other
                                            // value skips the dialog, and the XML NCM and its
                                            // suffixes are kept.
                                            if (configValue == null || configValue == "1") // valor default si el parametro no existe
                                            {
                                                // The operator compares both NCMs with their
                                                // suffixes. Only an explicit choice of the catalog
                                                // one replaces the XML values.
                                                FormElegirNcmSelderixOCatalogo.Mostrar(articulo.ArticuloNro, articulo.Ncm, articulo.Sufijos, articuloCatalogo.ncm, articuloCatalogo.Sufijos, out bool seEligioNcmCatalogo);
                                                if (seEligioNcmCatalogo)
                                                {
                                                    articulo.Ncm = articuloCatalogo.ncm;
                                                    articulo.Sufijos = articuloCatalogo.Sufijos;
                                                }
                                            }
                                        }
                                        else if (!ncmXmlValido)
                                        {
                                            // The article is still added in the Error state, then
                                            // skipped with continue, so catalog country, catalog
                                            // unit, statistical unit and Validar are never applied
                                            // to it.
                                            articulo.Estado = EstadoArticuloSelderix.Error;
                                            articulosErrorNcm.Add(new ArticuloErrorNCM()
                                            {
                                                Codigo = articulo.ArticuloNro,
                                                NCMXml = articulo.Ncm,
                                                NCMCatalogo = articuloCatalogo.ncm
                                            });
                                            articulos.Add(articulo);
                                            continue;
                                        }
                                        else
                                        {
                                            // Reached when the XML NCM is valid and either both
                                            // validated forms are equal or the catalog NCM did not
                                            // validate. In both cases the catalog NCM and suffixes
                                            // replace the XML ones.
                                            articulo.Ncm = articuloCatalogo.ncm;
                                            articulo.Sufijos = articuloCatalogo.Sufijos;
                                        }

                                        // Catalog country data only fills blanks, so an origin
                                        // country resolved from the XML mapping is kept.
                                        if (string.IsNullOrWhiteSpace(articulo.PaisOrigen))
                                        {
                                            Program.log.Debug(string.Concat("Pais origen encontrado en catalogo, es ", articuloCatalogo.IdPais));
                                            articulo.PaisOrigen = articuloCatalogo.IdPais;
                                        }

                                        if (string.IsNullOrWhiteSpace(articulo.PaisProcedencia))
                                        {
                                            articulo.PaisProcedencia = articuloCatalogo.idpaisproc;
                                        }

                                        // Unlike the countries, the catalog unit always replaces
                                        // the mapped unit.
                                        articulo.UnidadDeclarada = articuloCatalogo.IdUnidad;
                                    }
                                    else
                                    {
                                        // An article missing from the catalog is stored as
                                        // AptoParaVolver, with an empty catalog NCM in its report,
                                        // and skips the rest of the checks.
                                        articulo.Estado = EstadoArticuloSelderix.AptoParaVolver;
                                        articulosErrorNcm.Add(new ArticuloErrorNCM()
                                        {
                                            Codigo = articulo.ArticuloNro,
                                            NCMXml = articulo.Ncm,
                                            NCMCatalogo = ""
                                        });
                                        articulos.Add(articulo);
                                        continue;
                                    }
                                }

                                // The XML-validated form is looked up whenever it is valid. The
                                // catalog-validated form is used only when the XML NCM failed
                                // validation.
                                if (ncmXmlValido || ncmCatalogoValido)
                                {
                                    var ncmValidado = ncmXmlValido ? ncmAValidarXml : ncmAValidarCatalogo;
                                    var unidadEstadistica = zaltano.ObtenerUnidadEstadisticaNcm(ncmValidado);

                                    if (!string.IsNullOrWhiteSpace(unidadEstadistica))
                                    {
                                        articulo.UnidadEstadistica = unidadEstadistica;
                                        // When the statistical unit equals the declared unit, the
                                        // quantity is copied, e.g. 12 units declared give 12. For
                                        // unit code "01" the net weight is used. For any other
                                        // unit, CantidadEstadistica keeps its current value.
                                        if (unidadEstadistica == articulo.UnidadDeclarada)
                                        {
                                            articulo.CantidadEstadistica = articulo.Cantidad;
                                        }
                                        else if (unidadEstadistica == "01")
                                        {
                                            articulo.CantidadEstadistica = articulo.KgNeto;
                                        }
                                            
                                    }
                                    else
                                    {
                                        // An NCM without a statistical unit gets a statistical
                                        // quantity of 0, and UnidadEstadistica stays unset.
                                        articulo.CantidadEstadistica = 0;
                                    }
                                }

                                // Only articles that went through the full path reach Validar; the
                                // error and not-in-catalog cases left the loop earlier.
                                articulo.Validar();

                                articulos.Add(articulo);
                            }

                            // The invoice value sums every line of the invoice, error lines
                            // included, and is written onto each of them. For example, lines of
                            // 100 and 250 give 350 on both articles.
                            var valorFactura = articulos.Sum(a => a.Total);

                            foreach (var articulo in articulos)
                            {
                                // The prohibited check runs only on articles not already in the
                                // AptoParaVolver or Error state. A prohibited article is still
                                // added; it is only reported.
                                if (articulo.Estado != EstadoArticuloSelderix.AptoParaVolver && articulo.Estado != EstadoArticuloSelderix.Error && db.ArticuloEstaProhibido(articulo.ArticuloNro, articulo.Ncm))
                                {
                                    articulosAdvEstampilla.Add(new ArticuloAdvertenciaNcmEstampilla()
                                    {
                                        Codigo = articulo.ArticuloNro,
                                        Ncm = articulo.Ncm
                                    });
                                }
                                articulo.ValorFactura = valorFactura;
                                caratula.Articulos.Add(articulo);
                            }

                            // Added inside the invoice loop, so the same mapped object is added
                            // once per invoice, and not at all when the document has no invoices.
                            caratula.SelderixExpo.Add(expo);
                        }

                        // The Windows account name of the current process is stored as the user.
                        caratula.Usuario = Usuario.GetCurrent().Name;

                        // The caratula, its articles and any country or unit mappings added during
                        // this run are saved by this single GuardarCambios, since none of the code
                        // above calls it.
                        db.AgregarCaratula(caratula);
                        db.GuardarCambios();
                        Program.log.Debug($"Buscando alertas intervenciones de {caratula.Interno}");
                        // Intervention alerts are read only after the save, using the interno that
                        // was just stored.
                        alertasIntervenciones = db.SeleccionarAlertasIntervenciones(caratula.Interno);

                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                // The error is stored for the user, and the original exception is rethrown.
                // GuardarErrorUsuarioDRAVARIO swallows its own failures, so they never hide this
                // one.
                var error = new ErrorUsuarioDRAVARIOSelderix()
                {
                    Fecha = DateTime.Now,
                    Usuario = Usuario.GetCurrent().Name,
                    Error = exc.Message,
                    Interno = interno,
                    ReferenciaSelderix = referenciaSelderix
                };

                GuardarErrorUsuarioDRAVARIO(error);

                throw;
            }
        }

        /// <summary>
        /// XDocument.Load on a TextReader takes the characters as the reader decodes them, so code
        /// page 850 applies even if the XML declaration names another encoding.
        /// </summary>
        public static XDocument CargarDocumentoDeArchivo(string pathArchivo)
        {
            using (var sr = new StreamReader(pathArchivo, Encoding.GetEncoding(CodePageXml)))
            {
                return XDocument.Load(sr);
            }
        }

        /// <summary>
        /// Maps a SIMI import XML into a new Importacion caratula and stores it. It works like
        /// ImportarExpo, with these differences: there are no invoices, each lineas_documento of
        /// the single aduana element becomes one article, no prohibited-article check runs, and
        /// there is no advertencia list. Cancelling a country or unit dialog returns false with
        /// nothing saved, and any exception is stored as a user error and rethrown.
        /// </summary>
        public static bool ImportarImpo(string interno, string catalogo, DateTime fechaRecepcion, XDocument documento,
            out List<ArticuloErrorNCM> articulosErrorNcm, out List<AlertaIntervencion> alertasIntervenciones)
        {
            var referenciaSelderix = "";
            try
            {
                var caratula = new CaratulaSelderix
                {
                    Interno = interno,
                    FechaCreacion = DateTime.Now,
                    Transferido = false,
                    TipoOperacion = TipoOperacion.Importacion,
                    Estado = EstadoOperacion.Nueva,
                    FechaRecepcionDeSelderix = fechaRecepcion,
                    Articulos = new List<ArticuloSelderix>(),
                    SelderixImpo = new List<SelderixImpo>()
                };
                articulosErrorNcm = new List<ArticuloErrorNCM>();
                
                using (var db = new ProcesoSelderixDA())
                {
                    using (var zaltano = new ZaltanoDA())
                    {
                        Program.log.Debug("Creando selderix impo");
                        var selderixImpo = MapearElemento<SelderixImpo>(documento.Root);
                        Program.log.Debug("Buscando elemento aduana");
                        // Only the first dados_embarque and the first aduana are read. Any further
                        // ones are kept in the mapped object but never become articles.
                        var aduana = selderixImpo.dados_embarque.First().aduana.First();
                        caratula.ReferenciaSelderix = referenciaSelderix = aduana.nr_despacho_documento;

                        caratula.MedioTransporte = aduana.via_transporte_descripcion;

                        Program.log.Debug("Leyendo lineas documento");
                        foreach (var linea in aduana.lineas_documento)
                        {
                            Program.log.Debug($"Leyendo linea {linea.id_linha}");
                            // LineaNroFacturaSelderix is kept because
                            // GenerarArchivoDevolucionImpoDefinitivo later matches non-LIC_PREV
                            // lines to articles by this value.
                            var articulo = new ArticuloSelderix()
                            {
                                Interno = interno,
                                Catalogo = catalogo,
                                LineaNro = linea.id_linha.Value,
                                LineaNroFacturaSelderix = linea.id_linea_factura
                            };

                            Program.log.Debug($"Leyendo articulo en linea {linea.id_linha}");
                            articulo.ArticuloNro = linea.articulos.First().cod_articulo;
                            // The line country is preferred. The manufacturer country is used only
                            // when the line country is blank.
                            var pais = string.IsNullOrWhiteSpace(linea.cod_pais_linea) ? linea.codigo_pais_fabricante : linea.cod_pais_linea;

                            Program.log.Debug($"Buscando pais origen linea {linea.id_linha}");
                            var idPais = db.BuscarValorMapeoPaisSelderix(pais);

                            if (string.IsNullOrWhiteSpace(idPais))
                            {
                                if (IngresoPais.Mostrar(pais, zaltano.BuscarPaises(), out idPais) != DialogResult.OK)
                                {
                                    alertasIntervenciones = null;
                                    // Cancelling returns before anything is saved. Mappings added
                                    // for earlier lines are only stored by the GuardarCambios
                                    // below.
                                    return false;
                                }

                            db.AgregarMapeoPaisSelderix(pais, idPais);
                            }
                            Program.log.Debug($"Pais origen encontrado, es {idPais}");
                            articulo.PaisOrigen = idPais;

                            Program.log.Debug($"Buscando unidad declarada linea {linea.id_linha}");
                            var unidad = linea.unidad_medida_linea;
                            var idUnidad = db.BuscarValorMapeoUnidadSelderix(unidad);

                            if (string.IsNullOrWhiteSpace(idUnidad))
                            {
                                if (IngresoUnidad.Mostrar(unidad, zaltano.BuscarUnidades(), out idUnidad) != DialogResult.OK)
                                {
                                    alertasIntervenciones = null;
                                    return false;
                                }

                                db.AgregarMapeoUnidadSelderix(unidad, idUnidad);
                            }

                            articulo.UnidadDeclarada = idUnidad;

                            // The total is computed rather than read, e.g. 2.5 × 40 = 100.
                            articulo.Total = linea.precio_unitario_linea*linea.cantidades_linea;
                            articulo.PrecioUnitario = linea.precio_unitario_linea;
                            articulo.Cantidad = linea.cantidades_linea;

                            Program.log.Debug($"Buscando ncm linea {linea.id_linha}");
                            articulo.Ncm = linea.articulos.First().pos_arancelaria;
                            
                            // Uses the unit resolved from the mapping, before any catalog unit
                            // replaces it. With unit code "01" the quantity itself is the net
                            // weight; otherwise weight is unit weight × quantity, e.g. 0.3 × 40 =
                            // 12.
                            if (idUnidad == "01")
                            {
                                articulo.KgNeto = articulo.Cantidad;
                            }
                            else
                            {
                                articulo.KgNeto = linea.peso_unitario_linea*linea.cantidades_linea;
                            }

                            Program.log.Debug($"Validando NCM {articulo.Ncm}");
                            var ncmAValidarXml = "";
                            var ncmAValidarCatalogo = "";
                            bool ncmXmlValido = MetodosNCM.ValidarNCM(articulo.Ncm, ref ncmAValidarXml);
                            bool ncmCatalogoValido = false;

                            // The same NCM and catalog rules as in ImportarExpo apply here,
                            // including the ElegirNCM dialog and the replacement of the unit by
                            // the catalog one.
                            if (!string.IsNullOrWhiteSpace(catalogo))
                            {
                                Program.log.Debug($"Buscando articulo nro {articulo.ArticuloNro} en catalogo {catalogo}");
                                var articuloCatalogo = zaltano.BuscarArticuloDeCatalogo(catalogo, articulo.ArticuloNro);

                                articulo.EnCatalogo = articuloCatalogo != null;
                                if (articuloCatalogo != null)
                                {
                                    Program.log.Debug($"Se encontro {articulo.ArticuloNro} en catalogo {catalogo}");
                                    ncmCatalogoValido = MetodosNCM.ValidarNCM(articuloCatalogo.ncm, ref ncmAValidarCatalogo);
                                    if (ncmXmlValido && ((ncmCatalogoValido && (ncmAValidarXml != ncmAValidarCatalogo))))
                                    {
                                        var configValue = ConfigurationManager.AppSettings["ElegirNCM"];
                                        if (configValue == null || configValue == "1") // valor default si el parametro no existe
                                        {
                                            FormElegirNcmSelderixOCatalogo.Mostrar(articulo.ArticuloNro, articulo.Ncm, articulo.Sufijos, articuloCatalogo.ncm, articuloCatalogo.Sufijos, out bool seEligioNcmCatalogo);
                                            if (seEligioNcmCatalogo)
                                            {
                                                articulo.Ncm = articuloCatalogo.ncm;
                                                articulo.Sufijos = articuloCatalogo.Sufijos;
                                            }
                                        }
                                    }
                                    else if (!ncmXmlValido)
                                    {
                                        articulo.Estado = EstadoArticuloSelderix.Error;
                                        articulosErrorNcm.Add(new ArticuloErrorNCM()
                                        {
                                            Codigo = articulo.ArticuloNro,
                                            NCMXml = articulo.Ncm,
                                            NCMCatalogo = articuloCatalogo.ncm
                                        });
                                        // Error and not-in-catalog articles go straight into the
                                        // caratula and skip Validar.
                                        caratula.Articulos.Add(articulo);
                                        continue;
                                    }
                                    else
                                    {
                                        articulo.Ncm = articuloCatalogo.ncm;
                                        articulo.Sufijos = articuloCatalogo.Sufijos;
                                    }

                                    if (string.IsNullOrWhiteSpace(articulo.PaisOrigen))
                                    {
                                        Program.log.Debug(string.Concat("Pais origen encontrado en catalogo, es ", articuloCatalogo.IdPais));
                                        articulo.PaisOrigen = articuloCatalogo.IdPais;
                                    }

                                    if (string.IsNullOrWhiteSpace(articulo.PaisProcedencia))
                                    {
                                        articulo.PaisProcedencia = articuloCatalogo.idpaisproc;
                                    }

                                    articulo.UnidadDeclarada = articuloCatalogo.IdUnidad;
                                }
                                else
                                {
                                    articulo.Estado = EstadoArticuloSelderix.AptoParaVolver;
                                    articulosErrorNcm.Add(new ArticuloErrorNCM()
                                    {
                                        Codigo = articulo.ArticuloNro,
                                        NCMXml = articulo.Ncm,
                                        NCMCatalogo = ""
                                    });
                                    caratula.Articulos.Add(articulo);
                                    continue;
                                }
                            }

                            // The XML-validated form wins when it is valid, as in the export path.
                            if (ncmXmlValido || ncmCatalogoValido)
                            {
                                var ncmValido = ncmXmlValido ? ncmAValidarXml : ncmAValidarCatalogo;
                                var unidadEstadistica = zaltano.ObtenerUnidadEstadisticaNcm(ncmValido);

                                if (!string.IsNullOrWhiteSpace(unidadEstadistica))
                                {
                                    articulo.UnidadEstadistica = unidadEstadistica;
                                    if (unidadEstadistica == articulo.UnidadDeclarada)
                                    {
                                        articulo.CantidadEstadistica = articulo.Cantidad;
                                    }
                                    else if (unidadEstadistica == "01")
                                    {
                                        articulo.CantidadEstadistica = articulo.KgNeto;
                                    }
                                }
                                else
                                {
                                    articulo.CantidadEstadistica = 0;
                                }
                            }

                            Program.log.Debug("Validando articulo");
                            articulo.Validar();
                            caratula.Articulos.Add(articulo);
                        }
                        
                        // The mapped document is stored once with the caratula.
                        // GenerarArchivoDevolucionSIMI and the definitive response later read it
                        // back with SelderixImpo.First().
                        caratula.SelderixImpo.Add(selderixImpo);

                        Program.log.Debug($"Grabando caratula {caratula.Interno}");
                        caratula.Usuario = Usuario.GetCurrent().Name;
                        db.AgregarCaratula(caratula);

                        db.GuardarCambios();

                        Program.log.Debug($"Buscando alertas intervenciones de {caratula.Interno}");
                        // Alerts are read after the save, for the interno just stored.
                        alertasIntervenciones = db.SeleccionarAlertasIntervenciones(caratula.Interno);

                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                // Same recording as in ImportarExpo: the caller's contexts are already disposed
                // here, and the saved record carries the referencia only if it was read before the
                // failure.
                var error = new ErrorUsuarioDRAVARIOSelderix()
                {
                    Interno = interno,
                    ReferenciaSelderix = referenciaSelderix,
                    Error = exc.Message,
                    Fecha = DateTime.Now,
                    Usuario = Usuario.GetCurrent().Name
                };
                GuardarErrorUsuarioDRAVARIO(error);
                throw;
            }
        }

        /// <summary>
        /// Reads only the fields shown before an import, straight from the XML tree without
        /// MapearElemento. A missing required element such as doc_id or customs_document throws
        /// NullReferenceException, because Element returns null and .Value is read on it.
        /// </summary>
        public static DatosVistaPrevia CargarVistaPrevia(string pathArchivo)
        {
            var xml = CargarDocumentoDeArchivo(pathArchivo);

            var ret = new DatosVistaPrevia();
            ret.DocId = xml.Root.Element("doc_id").Value;

            // Export files name this element doc_type and import files doc_tipo. The first child
            // element with either name is used, and First throws if neither exists.
            ret.DocTipo = xml.Root.Elements().First(e => e.Name == "doc_type" || e.Name == "doc_tipo").Value;

            if (ret.DocTipo == "EXP")
            {
                ret.TipoXml = TipoOperacion.Exportacion;
                var expo = xml.Root.Element("customs_document");

                ret.NroDocumentoSelderix = expo.Element("customs_doc_shipping_number").Value;
                ret.Destinacion = expo.Element("customs_doc_type").Value;
                ret.FobTotal = expo.Element("customs_doc_total").Value;

                var procEmbarque = expo.Element("shipping_process").Element("text_data");

                // Each text element must carry a type attribute, otherwise reading .Value on the
                // missing attribute throws. A missing port or transport mode only leaves the field
                // null.
                var portoDestino = procEmbarque.Elements("text").FirstOrDefault(e => e.Attribute("type").Value == "PORTO_DESTINO");
                if (portoDestino != null)
                {
                    ret.PuertoDestino = portoDestino.Element("text_description").Value;
                }

                var via = procEmbarque.Elements("text").FirstOrDefault(e => e.Attribute("type").Value == "VIA_TRANSPORTE");
                if (via != null)
                {
                    ret.Via = via.Element("text_description").Value;
                }
            }
            else
            {
                var aduana = xml.Root.Element("dados_embarque").Element("aduana");
                ret.Destinacion = aduana.Element("documento").Value;
                ret.NroDocumentoSelderix = aduana.Element("nr_despacho_documento").Value;

                // Only SIMI documents are marked importable; amounts, transport mode and customs
                // office are read only for them. Other import documents get InvalidoOPendiente.
                if (ret.Destinacion == "SIMI")
                {
                    ret.FobTotal = aduana.Element("suma_total_documento").Value;
                    if (aduana.Element("via_transporte_descripcion") != null)
                    {
                        ret.Via = aduana.Element("via_transporte_descripcion").Value;
                    }
                    if (aduana.Element("aduana_llegada_codigo") != null)
                    {
                        ret.Aduana = aduana.Element("aduana_llegada_codigo").Value;
                    }
                    ret.TipoXml = TipoOperacion.Importacion;
                }
                else
                {
                    ret.TipoXml = TipoOperacion.InvalidoOPendiente;
                }

                // The embarque element is optional for any import type.
                var embarque = xml.Root.Element("dados_embarque").Element("embarque");
                if (embarque != null)
                {
                    ret.Embarque = embarque.Value;
                }
            }

            return ret;
        }

        /// <summary>
        /// Builds the SIMI response for an official declaration. ProcesoRETDA supplies the
        /// declaration header and items, and the caratula is found through its
        /// IDENTIFICADOR_PROPIO. Each stored SIMI line is linked to its official item through the
        /// resolver, and both .RET files are embedded. The caratula's interno is returned through
        /// the out parameter.
        /// </summary>
        internal static XDocument GenerarArchivoDevolucionSIMI(string despacho, out string interno)
        {
            Program.log.Debug(string.Concat("Buscando despacho ", despacho));
            CaratulaCaratulaRET caratulaRensatix; List<ItemsArticulosRET> itemsRensatix; List<ItemsSubitemsRET> subitemsRensatix;

            // Loads the header, the items and the subitems of the declaration in one call. Of
            // these, only the header and the items are read below.
            ProcesoRETDA.BuscarOficializacionSIMI(despacho, out caratulaRensatix, out itemsRensatix, out subitemsRensatix);
            using (var db = new ProcesoSelderixDA())
            {
                using (var zaltano = new ZaltanoDA())
                {

                    Program.log.Debug(string.Concat("Buscando interno ", caratulaRensatix.IDENTIFICADOR_PROPIO));
                    // The identifier that the declaration carries as its own reference is used as
                    // the key to find the caratula.
                    var caratula = db.SeleccionarCaratula(caratulaRensatix.IDENTIFICADOR_PROPIO);

                    interno = caratula.Interno;

                    var resolvedor = new ResolvedorNroItemRensatix(caratula);

                    Program.log.Debug("Buscando selderix impo");
                    // Takes the SIMI document stored by ImportarImpo. request_id, doc_id and
                    // doc_tipo are echoed back from it.
                    var selderixImpo = caratula.SelderixImpo.First();

                    var root = new XElement("RESPONSE");

                    root.AgregarElemento("version", 2);
                    root.AgregarElemento("request_id", selderixImpo.request_id);
                    root.AgregarElemento("doc_id", selderixImpo.doc_id);
                    root.AgregarElemento("doc_tipo", selderixImpo.doc_tipo);

                    var aduanaReturn = new XElement("aduana");
                    aduanaReturn.AgregarElemento("nr_registro", despacho);
                    aduanaReturn.AgregarElemento("data_registro", caratulaRensatix.FECHA_OFICIALIZACION);
                    aduanaReturn.AgregarElemento("cotizacion_moneda", caratulaRensatix.COTIZACION_PAGOS, 6);
                    aduanaReturn.AgregarElemento("destinacion", caratulaRensatix.DESTINACION);
                    aduanaReturn.AgregarElemento("cod_aduana", caratulaRensatix.COD_ADUANA);
                    aduanaReturn.AgregarElemento("estado_declaracion", caratulaRensatix.ESTADO_DECLARACION);
                    aduanaReturn.AgregarElemento("monto_seguro", caratulaRensatix.MONTO_SEGURO, 2);
                    aduanaReturn.AgregarElemento("monto_flete", caratulaRensatix.MONTO_FLETE, 2);
                    aduanaReturn.AgregarElemento("monto_fob", caratulaRensatix.MONTO_FOB, 2);
                    aduanaReturn.AgregarElemento("base_imponible", caratulaRensatix.BASE_IMPONIBLE, 2);

                    var impostoDesp = new XElement("imposto_desp");
                    // Every value of this block is a constant except taxa_moeda, which takes the
                    // declaration exchange rate.
                    impostoDesp.AgregarElemento("codigo_arancel", "500");
                    impostoDesp.AgregarElemento("base_calculo", 0M, 6);
                    impostoDesp.AgregarElemento("aliquota", 10M, 2);
                    impostoDesp.AgregarElemento("valor", 10M, 2);
                    impostoDesp.AgregarElemento("taxa_moeda", caratulaRensatix.COTIZACION_PAGOS, 2);
                    impostoDesp.AgregarElemento("moeda", "USD");
                    aduanaReturn.Add(impostoDesp);

                    Program.log.Debug("Buscando ids linea");
                    // Iterates the line ids of the stored document, not the articles of the
                    // caratula, so each original line yields one lineas_documento.
                    var idsLinea = selderixImpo.dados_embarque.First().aduana.First().lineas_documento.Select(l => l.id_linha);

                    decimal multCalculo = 0M;
                    string nroSubItem = null;
                    foreach (var idLinea in idsLinea)
                    {
                        string nroItem = null;
                        Program.log.Debug($"Buscando nro linea {idLinea}");
                        // The resolver maps a line id to an official item number. The multiplier
                        // and subitem outputs are not read in this method.
                        resolvedor.BuscarNroItemYSubitemRensatix(idLinea.ToString(), out multCalculo, out nroItem, out nroSubItem);

                        try
                        {
                            // Single throws when no item or more than one item has that number.
                            // The exception is rewrapped so that the message names the item
                            // number, with the original as inner exception.
                            var item = itemsRensatix.Single(i => i.NRO_ITEM == nroItem);
                            var linea = new XElement("lineas_documento");

                            linea.AgregarElemento("id_linha", idLinea);
                            linea.AgregarElemento("arancel_position", item.POSICION_ARANCELARIA);
                            aduanaReturn.Add(linea);
                        }
                        catch (InvalidOperationException exc)
                        {
                            throw new Exception($"Error al buscar item en rensatix nro. {nroItem}", exc);
                        }
                    }

                    root.Add(aduanaReturn);

                    var fullOficialContent = new XElement("full_oficial_content");

                    var pathRET = ConfigurationManager.AppSettings["PathArchivosRET"];

                    // Each RET file name is a letter, the declaration number and ".RET", e.g.
                    // C123.RET and I123.RET under PathArchivosRET. XDocument.Load throws if either
                    // file is missing or is not XML.
                    var nomArchivoC = Path.Combine(pathRET, string.Concat("C", despacho, ".RET"));

                    var archivoC = XDocument.Load(nomArchivoC);
                    // Each file's root element is copied under a wrapper, cabecera for C and
                    // detalle for I.
                    fullOficialContent.Add(new XElement("cabecera", archivoC.Root));

                    var nomArchivoI = Path.Combine(pathRET, string.Concat("I", despacho, ".RET"));

                    var archivoI = XDocument.Load(nomArchivoI);
                    fullOficialContent.Add(new XElement("detalle", archivoI.Root));

                    root.Add(fullOficialContent);
                    return new XDocument(root);
                }

            }
        }

        /// <summary>
        /// Share of the declaration FOB covered by the first invoice of an export. Each Zaltano
        /// subitem linked to one of its lines (through otros) adds quantity / declared quantity x
        /// subitem FOB. E.g. 30 of 60 units of a 1000 subitem adds 500; with a declaration FOB of
        /// 2000 the result is 0.25. A zero declared quantity or FOB throws DivideByZeroException.
        /// </summary>
        private static decimal CalcularPorcentajeExpo(SelderixExpo expo, List<SubitemZaltano> subitemsZaltano,
            CaratulaCaratulaRET caratulaRensatix, List<ItemsSubitemsRET> subitemsRensatix)
        {
            // Line ids are turned into strings so that they can be compared with the otros field
            // of each Zaltano subitem. Only the first invoice is considered.
            var idsExpo = expo.customs_document.First().shipping_process.First().invoice.First().invoice_line.Select(l => l.id.ToString()).ToList();
            var porcentajes = new List<decimal>();

            foreach (var subitemS in subitemsZaltano.Where(s => idsExpo.Contains(s.otros)))
            {
                // First() throws when the Zaltano subitem has no matching official subitem.
                var subitemM = subitemsRensatix.First(s => s.IDN_ITEM == subitemS.NROITEM && s.NRO_SUBITEM == subitemS.NROSUBITEM);

                // Casting the quantity to decimal keeps the division from truncating. A null
                // Cantidad throws InvalidOperationException at .Value.
                var porcentajeLinea = (decimal)subitemS.Cantidad.Value/subitemM.CANTIDAD_DECLARADA*subitemM.MONTO_FOB;
                porcentajes.Add(porcentajeLinea);
            }

            return porcentajes.Sum()/caratulaRensatix.MONTO_FOB;
        }

        /// <summary>
        /// Builds one export response per SelderixExpo entry stored with the caratula. Each
        /// response carries the official header, benefit concepts grouped by code, one
        /// lineas_documento per invoice line mapped to its official item, and both .RET files.
        /// interno is set from the declaration's own identifier, not from the caratula.
        /// </summary>
        internal static List<XDocument> GenerarArchivosDevolucionExpo(string despacho, out string interno)
        {
            try
            {
                Program.log.Debug(string.Concat("Buscando despacho ", despacho));
                CaratulaCaratulaRET caratulaRensatix;
                List<ItemsArticulosRET> itemsRensatix;
                List<ItemsSubitemsRET> subitemsRensatix;
                List<ItemsBeneficiosReintegrosRET> itemsRensatixBeneficios;

                ProcesoRETDA.BuscarOficializacionExpo(despacho, out caratulaRensatix, out itemsRensatix, out subitemsRensatix, out itemsRensatixBeneficios);

                var ret = new List<XDocument>();

                using (var db = new ProcesoSelderixDA())
                {
                    using (var zaltano = new ZaltanoDA())
                    {
                        Program.log.Debug(string.Concat("Buscando interno selderix ", caratulaRensatix.IDENTIFICADOR_PROPIO));
                        var caratula = db.SeleccionarCaratula(caratulaRensatix.IDENTIFICADOR_PROPIO);

                        var resolvedor = new ResolvedorNroItemRensatix(caratula);

                        zaltano.BuscarSubitemsInternoZaltano(caratulaRensatix.IDENTIFICADOR_PROPIO);
                        // Assigned inside the try. If a failure happens before this line, the
                        // exception propagates and the caller never gets a value.
                        interno = caratulaRensatix.IDENTIFICADOR_PROPIO;

                        decimal multCalculo = 0M;
                        string nroSubItem = null;

                        // Each entry yields its own document; the caller receives them in the
                        // order the caratula holds them.
                        foreach (var expo in caratula.SelderixExpo)
                        {
                            // The factor stays 1 in this method, so insurance, freight, FOB and
                            // the benefit amounts are written at their full declaration values.
                            decimal porcentaje = 1M;

                            var root = new XElement("RESPONSE");
                            root.AgregarElemento("version", 2);
                            root.AgregarElemento("request_id", expo.request_id);
                            root.AgregarElemento("doc_id", expo.doc_id);
                            root.AgregarElemento("doc_tipo", expo.doc_type);


                            var customsDocument = new XElement("customs_document");
                            customsDocument.AgregarElemento("oficialization_number", despacho);
                            customsDocument.AgregarElemento("oficialization_date", caratulaRensatix.FECHA_OFICIALIZACION);
                            customsDocument.AgregarElemento("currency_code", caratulaRensatix.DIVISA_FOB);
                            customsDocument.AgregarElemento("currency_rate", caratulaRensatix.COTIZACION_PAGOS, 2);
                            customsDocument.AgregarElemento("destination", caratulaRensatix.DESTINACION);
                            customsDocument.AgregarElemento("sales_condition", caratulaRensatix.CONDICION_VENTA);
                            customsDocument.AgregarElemento("customs_doc_status", caratulaRensatix.ESTADO_DECLARACION);
                            customsDocument.AgregarElemento("destination_country", caratulaRensatix.PAIS_DESTINO);
                            customsDocument.AgregarElemento("insurance_amount", caratulaRensatix.MONTO_SEGURO * porcentaje, 2);
                            customsDocument.AgregarElemento("freight_amount", caratulaRensatix.MONTO_FLETE * porcentaje, 2);
                            customsDocument.AgregarElemento("fob_amount", caratulaRensatix.MONTO_FOB * porcentaje, 2);

                            var taxExpenses = new XElement("tax_expenses");

                            // Benefit rows are grouped by concept. The coefficient is taken from
                            // the first row, and the base amounts and amounts are summed, e.g. 10
                            // and 15 give 25.
                            var gastosAgrupados = itemsRensatixBeneficios.GroupBy(i => i.CODIGO_CONCEPTO);

                            foreach (var agrupado in gastosAgrupados)
                            {
                                var conceptoGasto = new XElement("tax_expense");
                                conceptoGasto.AgregarElemento("code", agrupado.Key);
                                conceptoGasto.AgregarElemento("calculation_basis", agrupado.Sum(i => i.MONTO_BASE) * porcentaje, 6);
                                conceptoGasto.AgregarElemento("rate", agrupado.First().COEFICIENTE_APLICADO, 6);
                                conceptoGasto.AgregarElemento("amount", agrupado.Sum(i => i.MONTO) * porcentaje, 2);
                                conceptoGasto.AgregarElemento("currency_rate", caratulaRensatix.COTIZACION_PAGOS, 2);
                                conceptoGasto.AgregarElemento("currency", "USD");
                                taxExpenses.Add(conceptoGasto);
                            }

                            customsDocument.Add(taxExpenses);

                            Program.log.Debug("Buscando lineas expo");
                            // Unlike CalcularPorcentajeExpo, the lines of every invoice are taken,
                            // flattened into one sequence in invoice order.
                            var lineas = expo.customs_document.First().shipping_process.First().invoice.SelectMany(i => i.invoice_line);
                            var ids = lineas.Select(l => l.id.ToString()).ToList();

                            foreach (var idsLinea in ids)
                            {
                                string nroItem = null;
                                Program.log.Debug($"Buscando nro. linea {idsLinea}");
                                resolvedor.BuscarNroItemYSubitemRensatix(idsLinea, out multCalculo, out nroItem, out nroSubItem);
                                try
                                {
                                    Program.log.Debug($"Buscando nro. item rensatix {nroItem}");
                                    var item = itemsRensatix.Single(i => i.NRO_ITEM == nroItem);

                                    var linea = new XElement("lineas_documento");
                                    linea.AgregarElemento("id_linha", idsLinea);
                                    linea.AgregarElemento("arancel_position", item.POSICION_ARANCELARIA);
                                    customsDocument.Add(linea);
                                }
                                catch (InvalidOperationException)
                                {
                                    // Thrown when the resolved item number matches no official
                                    // item or more than one, with the item number in the message.
                                    throw new Exception($"Error al buscar item en rensatix nro. {nroItem}");
                                }
                            }

                            root.Add(customsDocument);

                            var fullOficialContent = new XElement("full_oficial_content");
                            var pathRET = ConfigurationManager.AppSettings["PathArchivosRET"];

                            var nombreArchivoC = Path.Combine(pathRET, string.Concat("C", despacho, ".RET"));
                            var nombreArchivoI = Path.Combine(pathRET, string.Concat("I", despacho, ".RET"));

                            // RET load failures are logged with the path and rethrown as
                            // ProcesoSelderixException.
                            try
                            {
                                var archivoC = XDocument.Load(nombreArchivoC);
                                fullOficialContent.Add(new XElement("cabecera", archivoC.Root));
                            }
                            catch (Exception exc)
                            {
                                Program.log.Error($"Error al cargar RET en {nombreArchivoC}", exc);
                                throw new ProcesoSelderixException($"Error al cargar RET en {nombreArchivoC}",exc);
                            }

                            try
                            {
                                var archivoI = XDocument.Load(nombreArchivoI);
                                fullOficialContent.Add(new XElement("detalle", archivoI.Root));
                            }
                            catch (Exception exc)
                            {
                                Program.log.Error($"Error al cargar RET en {nombreArchivoI}", exc);
                                throw new ProcesoSelderixException($"Error al cargar RET en {nombreArchivoI}", exc);
                            }

                            root.Add(fullOficialContent);
                            // The RET files are reloaded for every entry, and each document gets
                            // its own copy of their content.
                            ret.Add(new XDocument(root));
                        }
                    }
                }

                return ret;
            }
            catch (ProcesoSelderixException)
            {
                // Only ProcesoSelderixException is caught, and it is rethrown as is. Other
                // exceptions propagate directly, and this method stores no user error record.
                throw;
            }
        }

        /// <summary>
        /// Writes each document to PathArchivosDevolucion as its key plus ".xml", replacing any
        /// existing file, then updates the database. The files are written before the database
        /// work, so a failure there leaves them on disk.
        /// </summary>
        internal static void GuardarArchivosDevolucion(string interno, EstadoOperacion? nuevoEstadoInterno,
            string despacho, IEnumerable<KeyValuePair<string, XDocument>> documentos)
        {
            var path = ConfigurationManager.AppSettings["PathArchivosDevolucion"];

            foreach (var d in documentos)
            {
                var nombre = Path.Combine(path, d.Key + ".xml");
                d.Value.Save(nombre);
            }

            using (var db = new ProcesoSelderixDA())
            {

                // A null state leaves the caratula as it is; otherwise the caratula is reloaded
                // and given the new state.
                if (nuevoEstadoInterno != null)
                {
                    var caratula = db.SeleccionarCaratula(interno);
                    caratula.Estado = nuevoEstadoInterno.Value;
                    db.ModificarCaratula(caratula);
                }

                // Marking the declaration as returned and the optional state change are saved
                // together by one GuardarCambios.
                db.MarcarDespachoDevueltoCorrectamente(despacho);
                db.GuardarCambios();
            }
        }
        
        /// <summary>
        /// Builds the response to a definitive import file. The caratula is found through the
        /// origin document number, the single matching official declaration is loaded, and each
        /// line is priced with its share of the item's taxes. The file's doc id and type are then
        /// saved on the caratula. despacho and interno are returned through out parameters, and any
        /// exception is stored as a user error and rethrown.
        /// </summary>
        internal static XDocument GenerarArchivoDevolucionImpoDefinitivo(XDocument xmlIngresoDefinitivo, out string despacho, out string interno)
        {
            // Both are set before the try so that the catch can store whatever was known when the
            // failure happened.
            interno =""; var referenciaSelderix = "";
            decimal multCalculo = 0M;

            try
            {
                using (var db = new ProcesoSelderixDA())
                {
                    using (var zaltano = new ZaltanoDA())
                    {
                        var root = new XElement("RESPONSE");
                        root.AgregarElemento("version", 2);

                        // doc_id must be an integer; it is parsed here and saved later as DocIdIC.
                        var docId = int.Parse(xmlIngresoDefinitivo.Root.Element("doc_id").Value);
                        var docTipo = xmlIngresoDefinitivo.Root.Element("doc_tipo").Value;

                        root.AgregarElemento("request_id", xmlIngresoDefinitivo.Root.Element("request_id").Value);
                        root.AgregarElemento("doc_id", docId.ToString());
                        root.AgregarElemento("doc_tipo", docTipo);

                        // The origin document number links this file to the caratula created from
                        // the earlier SIMI or LIC_PREV document.
                        var nroDocOrigen =
                            xmlIngresoDefinitivo.Root.Element("dados_embarque").Element("aduana").Element("documento_origem")
                                .Element("nr_documento_origem").Value;

                        referenciaSelderix = xmlIngresoDefinitivo.Root.Element("dados_embarque").Element("aduana").Element("nr_despacho_documento").Value;

                        Program.log.Debug($"Buscando interno con documento origen {nroDocOrigen}");
                        var caratula = db.BuscarCaratulaSelderixDeDocumentoImpo(nroDocOrigen);
                        interno = caratula.Interno;

                        Program.log.Debug($"Interno {interno} encontrado,buscando oficializacion");

                        var icsPosibles = ProcesoRETDA.BuscarOficializacionesImpoDefinitivo(caratula.Interno);

                        Program.log.Debug("Ics posibles encontradas");
                        Program.log.Debug($"Se encontraron {icsPosibles.Count} ics posibles");
                        CaratulaCaratulaRET ic;
                        // Only a single candidate is accepted. With zero or several, ic stays
                        // null, the ic.DESPACHO read below throws NullReferenceException, and the
                        // catch stores that failure and rethrows it.
                        if (icsPosibles.Count == 1)
                        {
                            ic = icsPosibles.Single();
                        }
                        else
                        {
                            ic = null;
                        }

                        List<CaratulaBultosRET> bultos; List<CaratulaLiquidacionItemRET> liquidacionCaratula; List<ItemsArticulosRET> itemsRensatix; 
                        List<ItemsLiquidacionItemRET> liquidacionItems; List<ItemsSubitemsRET> subitemsRensatix;
                        Program.log.Debug("Buscando datos del rensatix");
                        // Loads the packages, the header taxes, the items, the per-item taxes and
                        // the subitems of the chosen declaration.
                        ProcesoRETDA.BuscarDatosOficializacionImpoDefinitivo(ic.DESPACHO, out bultos, 
                            out liquidacionCaratula, out itemsRensatix, out liquidacionItems, out subitemsRensatix);

                        despacho = ic.DESPACHO;

                        Program.log.Debug($"Despacho {despacho} encontrado");
                        var resolvedor = new ResolvedorNroItemRensatix(caratula);

                        var aduanaReturn = new XElement("aduana");
                        aduanaReturn.AgregarElemento("nr_registro", ic.DESPACHO);
                        aduanaReturn.AgregarElemento("data_registro", ic.FECHA_OFICIALIZACION);
                        aduanaReturn.AgregarElemento("cotizacion_moneda", ic.COTIZACION_PAGOS, 6);
                        aduanaReturn.AgregarElemento("destinacion", ic.DESTINACION);
                        aduanaReturn.AgregarElemento("cod_aduana", ic.COD_ADUANA);
                        aduanaReturn.AgregarElemento("condicion_venta", ic.CONDICION_VENTA);
                        aduanaReturn.AgregarElemento("estado_declaracion", ic.ESTADO_DECLARACION);
                        aduanaReturn.AgregarElemento("monto_seguro", ic.MONTO_SEGURO, 2);
                        aduanaReturn.AgregarElemento("monto_flete", ic.MONTO_FLETE, 2);
                        aduanaReturn.AgregarElemento("monto_fob", ic.MONTO_FOB, 2);
                        aduanaReturn.AgregarElemento("base_imponible", ic.BASE_IMPONIBLE, 2);

                        var xBultos = new XElement("bultos");
                        // One bulto per package row, in the order returned. An empty list still
                        // writes an empty bultos element.
                        foreach (var b in bultos)
                        {
                            var bulto = new XElement("bulto");
                            bulto.AgregarElemento("codigo_embalaje", b.CODIGO_EMBALAJE);
                            bulto.AgregarElemento("tipo_embalaje", b.TIPO_EMBALAJE);
                            bulto.AgregarElemento("cantidad_bultos_declarados", b.CANTIDAD_BULTOS_DECLARADOS, 2);
                            bulto.AgregarElemento("cantida_unidade_medida", b.CANTIDAD_UNIDAD_MEDIDA, 2);
                            bulto.AgregarElemento("unidad_medida", b.UNIDAD_MEDIDA);
                            bulto.AgregarElemento("cantidad_declara", b.CANTIDAD_DECLARADA, 2);
                            bulto.AgregarElemento("cantidad_disponible", b.CANTIDAD_DISPONIBLE, 2);
                            
                            xBultos.Add(bulto);
                        }

                        aduanaReturn.Add(xBultos);

                        var impostsDesp = new XElement("impostos_desp");
                        // Header-level taxes are copied one per row, without any scaling.
                        foreach (var l in liquidacionCaratula)
                        {
                            var impoDesp = new XElement("imposto_desp");

                            impoDesp.AgregarElemento("codigo_arancel", l.CODIGO_CONCEPTO);
                            impoDesp.AgregarElemento("base_calculo", l.BASE_IMPONIBLE, 6);
                            impoDesp.AgregarElemento("aliquota", l.COEFICIENTE, 6);
                            impoDesp.AgregarElemento("valor", l.MONTO_CONCEPTO, 2);
                            impoDesp.AgregarElemento("taxa_moeda", ic.COTIZACION_PAGOS, 2);
                            impoDesp.AgregarElemento("moeda", "USD");

                            impostsDesp.Add(impoDesp);
                        }
                        aduanaReturn.Add(impostsDesp);

                        Program.log.Debug("Buscando datos de SIMI Selderix");
                        // The stored SIMI decides how the lines of the incoming file are matched
                        // to articles.
                        var selderixImpo = caratula.SelderixImpo.First();
                        var lineasDocumento = xmlIngresoDefinitivo.Root.Element("dados_embarque").Element("aduana").Elements("lineas_documento");

                        foreach (var lineaDocumento in lineasDocumento)
                        {
                            ArticuloSelderix articulo = null;

                            string idLineaSimi = null, nroItemCorrespondiente = null, nroSubitemCorrespondiente = null;

                            // LIC_PREV lines carry the SIMI line id directly. Other files carry
                            // the invoice line id, which is matched against
                            // LineaNroFacturaSelderix, and that value is then used as the id for
                            // the resolver.
                            if (selderixImpo.doc_tipo == "LIC_PREV")
                            {
                                idLineaSimi = lineaDocumento.Element("doc_liprev_lin_id").Value;

                                Program.log.Debug($"Buscando linea simi {idLineaSimi} en caratula Selderix");
                                // First throws when no article has that line number, and the
                                // exception reaches the outer catch.
                                articulo = caratula.Articulos.First(a => a.LineaNro == int.Parse(idLineaSimi));
                                // The referencia of this definitive file is stamped on the
                                // article; it is stored with the caratula by ModificarCaratula
                                // below.
                                articulo.ReferenciaSelderixImpoDefinitiva = referenciaSelderix;
                            }
                            else
                            {
                                var idLineaFactura = int.Parse(lineaDocumento.Element("id_linea_factura").Value);
                                Program.log.Debug($"Buscando linea factura {idLineaFactura} en caratula Selderix");

                                articulo = caratula.Articulos.First(a => a.LineaNroFacturaSelderix == idLineaFactura);
                                idLineaSimi = articulo.LineaNroFacturaSelderix.ToString();
                                articulo.ReferenciaSelderixImpoDefinitiva = referenciaSelderix;
                            }

                            Program.log.Debug($"Linea simi {idLineaSimi}");
                            // Returns the official item and subitem numbers for the line, and the
                            // multiplier used to share the item's taxes.
                            resolvedor.BuscarNroItemYSubitemRensatix(idLineaSimi, out multCalculo, out nroItemCorrespondiente, out nroSubitemCorrespondiente);

                            try
                            {
                                Program.log.Debug($"Buscando item rensatix {nroItemCorrespondiente}");
                                // Both numbers are compared as integers, so "0003" matches "3". A
                                // non-numeric value throws FormatException, which is not the
                                // exception caught below.
                                var itemRensatixCorrespondiente = itemsRensatix.First(i => int.Parse(i.NRO_ITEM_A_CANCELAR) == int.Parse(nroItemCorrespondiente));

                                var linea = new XElement("lineas_documento");
                                linea.AgregarElemento("id_linha", lineaDocumento.Element("id_linha").Value);
                                linea.AgregarElemento("arancel_position", itemRensatixCorrespondiente.POSICION_ARANCELARIA);

                                Program.log.Debug($"Buscando subitem rensatix {itemRensatixCorrespondiente.NRO_ITEM}-{nroSubitemCorrespondiente}");
                                // The subitem must belong to the matched item and carry the
                                // resolved subitem number, otherwise First throws and the catch
                                // below names both numbers.
                                var subitemRensatix =
                                    subitemsRensatix.First(
                                        s => s.IDN_ITEM == itemRensatixCorrespondiente.NRO_ITEM && s.NRO_SUBITEM == nroSubitemCorrespondiente);

                                decimal multiplicador;
                                // Subitem "0000" uses the resolver multiplier alone. Any other
                                // subitem also scales by its FOB share of the item, e.g. 0.5 ×
                                // (300 / 1200) = 0.125.
                                if (subitemRensatix.NRO_SUBITEM != "0000")
                                {
                                    decimal porcentaje = subitemRensatix.MONTO_FOB/itemRensatixCorrespondiente.MONTO_FOB_DIV;
                                    multiplicador = multCalculo*porcentaje;
                                }
                                else
                                {
                                    multiplicador = multCalculo;
                                }

                                var impostosLinea = new XElement("impostos");

                                var liquidacionesLinea = liquidacionItems.Where(l => l.IDN_ITEM == itemRensatixCorrespondiente.NRO_ITEM).ToList();

                                // Concept codes 429 and 450 to 472 are matched by this predicate.
                                // They are merged into one entry below, while every other concept
                                // is written on its own.
                                Func<ItemsLiquidacionItemRET, bool> codigoEsIngBrutos = l =>
                                {
                                    int cod = int.Parse(l.CODIGO_CONCEPTO);
                                    return cod == 429 || (cod >= 450 && cod <= 472);
                                };

                                var liqIngBrutos = liquidacionesLinea.Where(codigoEsIngBrutos).ToList();

                                foreach (var l in liquidacionesLinea.Where(l => !codigoEsIngBrutos(l)))
                                {
                                    var imposto = new XElement("imposto");
                                    imposto.AgregarElemento("codigo_imposto", l.CODIGO_CONCEPTO);
                                    imposto.AgregarElemento("moeda", "USD");
                                    imposto.AgregarElemento("base_calculo", l.BASE_IMPONIBLE, 2);
                                    imposto.AgregarElemento("aliquota", l.COEFICIENTE, 4);
                                    // Only the amount is scaled; base and rate are copied
                                    // unchanged. For example, an 80 concept with multiplier 0.125
                                    // writes 10.
                                    var valorAPagar = l.MONTO_CONCEPTO*multiplicador;
                                    imposto.AgregarElemento("valor", valorAPagar, 2);
                                    imposto.AgregarElemento("taxa_moeda", ic.COTIZACION_PAGOS, 2);

                                    impostosLinea.Add(imposto);
                                }

                                // The matched concepts become one entry with code 900. The base
                                // comes from the first row, the amount is the unscaled sum, and
                                // the rate is sum / base × 100, e.g. 30 and 20 on a base of 1000
                                // give 50 and 5. A zero base throws DivideByZeroException.
                                if (liqIngBrutos.Count > 0)
                                {
                                    var ingBrutos = new XElement("imposto");
                                    ingBrutos.AgregarElemento("codigo_imposto", "900");
                                    ingBrutos.AgregarElemento("moeda", "USD");

                                    var baseIngBrutos = liqIngBrutos.First().BASE_IMPONIBLE;
                                    ingBrutos.AgregarElemento("base_calculo", baseIngBrutos, 2);

                                    var ingBrutoReal = liqIngBrutos.Sum(l => l.MONTO_CONCEPTO);

                                    ingBrutos.AgregarElemento("aliquota", ingBrutoReal/baseIngBrutos*100, 4);
                                    ingBrutos.AgregarElemento("valor", ingBrutoReal, 2);
                                    ingBrutos.AgregarElemento("taxa_moeda", ic.COTIZACION_PAGOS, 2);

                                    impostosLinea.Add(ingBrutos);
                                }

                                linea.Add(impostosLinea);

                                aduanaReturn.Add(linea);
                            }
                            catch (InvalidOperationException exc)
                            {
                                // A First that finds no item or subitem lands here, and the
                                // message names both numbers, with the original as inner
                                // exception.
                                throw new Exception($"Error al buscar subitem en Rensatix, nro. item {nroItemCorrespondiente} nro. subitem {nroSubitemCorrespondiente}", exc);
                            }
                        }

                        root.Add(aduanaReturn);

                        var fullOficialContent = new XElement("full_oficial_content");

                        var pathRET = ConfigurationManager.AppSettings["PathArchivosRET"];

                        var nomArchivoC = Path.Combine(pathRET, string.Concat("C", ic.DESPACHO, ".RET"));

                        var archivoC = XDocument.Load(nomArchivoC);
                        fullOficialContent.Add(new XElement("cabecera", archivoC.Root));

                        var nomArchivoI = Path.Combine(pathRET, string.Concat("I", ic.DESPACHO, ".RET"));

                        var archivoI = XDocument.Load(nomArchivoI);
                        fullOficialContent.Add(new XElement("detalle", archivoI.Root));

                        root.Add(fullOficialContent);

                        // The caratula is saved before the document is returned, so the stored doc
                        // id and type exist even if the caller later fails to write the file.
                        caratula.DocIdIC = docId;
                        caratula.DocTypeIC = docTipo;
                        db.ModificarCaratula(caratula);
                        db.GuardarCambios();

                        // arreglar Interlog para el archivo D01
                        if (caratula.EnviadoAInterlog == true)
                        {
                            try
                            {
                                // Appends D01 once, e.g. A12 becomes A12D01, while A12D01 stays
                                // unchanged.
                                var newId = caratula.Interno;
                                if (!newId.Contains("D01"))
                                    newId += "D01";

                                ProcesoRETDA.ArreglarIdentificadorPropioInterlog(ic.DESPACHO, newId);
                            }
                            catch (Exception exc)
                            {
                                // A failure here is only logged to the interno's log file, and the
                                // response is still returned.
                                Logs.LogArchivo(caratula.Interno).Error($"Error al corregir identificador propio en despacho{ic.DESPACHO}", exc);
                            }
                        }

                        return new XDocument(root);
                    }
                }
            }
            catch (Exception exc)
            {
                // Same recording as in the import methods, with whatever interno and referencia
                // had been read before the failure.
                var error = new ErrorUsuarioDRAVARIOSelderix
                {
                    Interno = interno,
                    ReferenciaSelderix = referenciaSelderix,
                    Fecha = DateTime.Now,
                    Error = exc.Message,
                    Usuario = Usuario.GetCurrent().Name
                };

                GuardarErrorUsuarioDRAVARIO(error);

                throw;
            }
        }

        /// <summary>
        /// Stores a user-facing error record through a new ProcesoSelderixDA, because the caller's
        /// contexts have already been disposed when its catch runs. If storing fails, the failure
        /// is written to the log of error.Interno and not thrown.
        /// </summary>
        private static void GuardarErrorUsuarioDRAVARIO(ErrorUsuarioDRAVARIOSelderix error)
        {
            try
            {
                using (var db = new ProcesoSelderixDA())
                {
                    db.AgregarErrorUsuarioDRAVARIO(error);
                    db.GuardarCambios();
                }
            }
            catch (Exception exc)
            {
                // Logs.LogArchivo is keyed by the interno, which can be empty when the failure
                // happened before the interno was known.
                Logs.LogArchivo(error.Interno).Error("Error al grabar error de usuario", exc);
            }
        }
    }

}
