/*
 * Declares the JSON body shapes that MongoDA builds as private nested classes, so only MongoDA's
 * own members can create or read them. Each property carries a Newtonsoft JsonProperty attribute
 * that fixes its JSON key, so renaming a C# property does not change the key. Most models are
 * keyed by the EmpresaId and Carpeta string pair, and a few are keyed by the int
 * NroClientePrivenex instead. The rest add lists of ids, line numbers, nested entities or flags.
 * The classes hold no logic and share no state; each instance is filled, serialized and discarded.
 */
using Privenex.Zaltano4.DA.Entidades.ProcesoExcel;
using Privenex.Zaltano4.Entidades;
using Polly;
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace Privenex.Zaltano4.DA
{
    public partial class MongoDA : INcmDA
    {
        #region Modelos privados

        private partial class ModeloBusquedaCaratula
        {
            /// <summary>
            /// Both creation-date bounds are nullable, so either or both can be left unset rather
            /// than forced to a default date. This class is declared partial, so another
            /// declaration inside MongoDA may add members to it.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("FechaCreacionDesde")]
            public DateTime? FechaCreacionDesde { get; set; }

            [Newtonsoft.Json.JsonProperty("FechaCreacionHasta")]
            public DateTime? FechaCreacionHasta { get; set; }

            /// <summary>
            /// A string filter. The key matches the Carpeta key that most other models in this file
            /// use beside EmpresaId.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }
        }

        /// <summary>
        /// Carries three independent sequences in one body: carátulas, subitems and cancellations.
        /// Nothing here links an element of one list to an element of another; any such matching
        /// rests on fields inside the entity types. Because the properties are IEnumerable, a lazy
        /// LINQ query can be assigned, and it is enumerated when the object is serialized.
        /// </summary>
        private class ModeloInsertVariasCaratulas
        {
            [Newtonsoft.Json.JsonProperty("Caratulas")]
            public IEnumerable<CaratulaZaltano> Caratulas { get; set; }

            [Newtonsoft.Json.JsonProperty("Subitems")]
            public IEnumerable<Subitem> Subitems { get; set; }

            [Newtonsoft.Json.JsonProperty("Cancelaciones")]
            public IEnumerable<CancelacionSubitem> Cancelaciones { get; set; }
        }

        /// <summary>
        /// The bare EmpresaId and Carpeta pair. Many models below start with these same two keys
        /// and add one operation-specific field.
        /// </summary>
        private class ModeloEmpresaYCarpeta
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }
        }

        /// <summary>
        /// The same pair plus an Ids sequence. An empty sequence serializes as an empty JSON array,
        /// which is a different value from a null property.
        /// </summary>
        private class ModeloEmpresaCarpetaIds
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }

            [Newtonsoft.Json.JsonProperty("Ids")]
            public IEnumerable<string> Ids { get; set; }
        }

        /// <summary>
        /// Valor is a non-nullable bool, so the JSON always holds true or false. A caller that
        /// forgets to set it sends false, not an absent value.
        /// </summary>
        private class ModeloUpdateBloqueoCaratula
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }

            [Newtonsoft.Json.JsonProperty("Valor")]
            public bool Valor { get; set; }
        }

        /// <summary>
        /// Names exactly one subitem through a single string SubitemId. ModeloDeleteVariosSubitems
        /// below takes a sequence under the plural key SubitemIds.
        /// </summary>
        private class ModeloDeleteSubitem
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }

            [Newtonsoft.Json.JsonProperty("SubitemId")]
            public string SubitemId { get; set; }
        }

        /// <summary>
        /// The plural counterpart of ModeloDeleteSubitem. Its key is SubitemIds, whereas
        /// ModeloEstablecerFillerSubitems and similar models use Ids for the same kind of list.
        /// </summary>
        private class ModeloDeleteVariosSubitems
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }

            [Newtonsoft.Json.JsonProperty("SubitemIds")]
            public IEnumerable<string> SubitemIds { get; set; }
        }

        /// <summary>
        /// Two keys here do not follow the Pascal-case, name-equals-key pattern of the rest of the
        /// file. Code that reads this JSON must use these exact keys.
        /// </summary>
        private class ModeloModificarSufijoVariosSubitems
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }

            [Newtonsoft.Json.JsonProperty("Sufijo")]
            public string Sufijo { get; set; }

            /// <summary>
            /// The key is written in lower camel case, "nuevoValor", matching the property name
            /// exactly, unlike the Pascal-case keys elsewhere.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("nuevoValor")]
            public string nuevoValor { get; set; }

            /// <summary>
            /// The C# property is SubitemIds, but the attribute writes it under the key "Ids".
            /// Renaming the property leaves the key as "Ids".
            /// </summary>
            [Newtonsoft.Json.JsonProperty("Ids")]
            public IEnumerable<string> SubitemIds { get; set; }
        }

        /// <summary>
        /// A single CUIT string with no EmpresaId, unlike ModeloDeleteDespachante, which pairs CUIT
        /// with EmpresaId.
        /// </summary>
        private class ModeloDeleteTransportista
        {
            [Newtonsoft.Json.JsonProperty("CUIT")]
            public string CUIT { get; set; }
        }

        /// <summary>
        /// Identifies an entry by EmpresaId together with a Codigo string.
        /// </summary>
        private class ModeloDeleteVendedor
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Codigo")]
            public string Codigo { get; set; }
        }

        /// <summary>
        /// Three flat strings with no EmpresaId. SufijoAA is written under exactly that key.
        /// </summary>
        private class ModeloInsertCatalogo
        {
            [Newtonsoft.Json.JsonProperty("Codigo")]
            public string Codigo { get; set; }

            [Newtonsoft.Json.JsonProperty("Descripcion")]
            public string Descripcion { get; set; }

            [Newtonsoft.Json.JsonProperty("SufijoAA")]
            public string SufijoAA { get; set; }
        }

        /// <summary>
        /// The key is CodigoCatalogo, while ModeloInsertCatalogo uses plain Codigo for what its
        /// name suggests is the same value.
        /// </summary>
        private class ModeloDeleteCatalogo
        {
            [Newtonsoft.Json.JsonProperty("CodigoCatalogo")]
            public string CodigoCatalogo { get; set; }
        }

        /// <summary>
        /// Every filter except IgnorarLimite is a reference type or a nullable date, so any of them
        /// can be left null. IgnorarLimite is a plain bool and defaults to false when not set.
        /// </summary>
        private class ModeloBusquedaArticulosCatalogo
        {
            [Newtonsoft.Json.JsonProperty("CodigosCatalogos")]
            public IEnumerable<string> CodigosCatalogos { get; set; }

            [Newtonsoft.Json.JsonProperty("CodigoArticulo")]
            public string CodigoArticulo { get; set; }

            [Newtonsoft.Json.JsonProperty("Descripcion")]
            public string Descripcion { get; set; }

            [Newtonsoft.Json.JsonProperty("Ncm")]
            public string Ncm { get; set; }

            /// <summary>
            /// The two modification-date bounds are independent; setting only one yields a
            /// one-sided range.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("ModificadoDesde")]
            public DateTime? ModificadoDesde { get; set; }

            [Newtonsoft.Json.JsonProperty("ModificadoHasta")]
            public DateTime? ModificadoHasta { get; set; }

            /// <summary>
            /// Always serialized as true or false, never omitted as null.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("IgnorarLimite")]
            public bool IgnorarLimite { get; set; }
        }

        /// <summary>
        /// Pairs one catalog code with one article code. ModeloDeleteVariosArticulos below takes a
        /// sequence of article codes under one catalog.
        /// </summary>
        private class ModeloDeleteArticulo
        {
            [Newtonsoft.Json.JsonProperty("CodigoCatalogo")]
            public string CodigoCatalogo { get; set; }

            [Newtonsoft.Json.JsonProperty("CodigoArticulo")]
            public string CodigoArticulo { get; set; }
        }

        /// <summary>
        /// CodigosArticulo is a sequence tied to a single CodigoCatalogo, so a single instance of
        /// this model covers articles from one catalog only.
        /// </summary>
        private class ModeloDeleteVariosArticulos
        {
            [Newtonsoft.Json.JsonProperty("CodigoCatalogo")]
            public string CodigoCatalogo { get; set; }

            [Newtonsoft.Json.JsonProperty("CodigosArticulo")]
            public IEnumerable<string> CodigosArticulo { get; set; }
        }

        /// <summary>
        /// Despachante is a nested object and is serialized through its own type's properties into
        /// a JSON object under the "Despachante" key.
        /// </summary>
        private class ModeloInsertDespachante
        {
            [Newtonsoft.Json.JsonProperty("Despachante")]
            public DespachanteMongo Despachante { get; set; }

            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }
        }

        /// <summary>
        /// Identifies the entry by CUIT together with EmpresaId, unlike ModeloDeleteTransportista,
        /// which uses CUIT alone.
        /// </summary>
        private class ModeloDeleteDespachante
        {
            [Newtonsoft.Json.JsonProperty("CUIT")]
            public string CUIT { get; set; }

            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }
        }

        /// <summary>
        /// Wraps one ImportadorMongo object with the EmpresaId it belongs to.
        /// </summary>
        private class ModeloInsertImportador
        {
            [Newtonsoft.Json.JsonProperty("Importador")]
            public ImportadorMongo Importador { get; set; }
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }
        }

        /// <summary>
        /// Extends ModeloInsertImportador with two sequences, Ventajas and Plantillas, sent in the
        /// same body as the importer object.
        /// </summary>
        private class ModeloInsertImportadorConVentajas
        {
            [Newtonsoft.Json.JsonProperty("Importador")]
            public ImportadorMongo Importador { get; set; }

            [Newtonsoft.Json.JsonProperty("Ventajas")]
            public IEnumerable<VentajaImportador> Ventajas { get; set; }

            [Newtonsoft.Json.JsonProperty("Plantillas")]
            public IEnumerable<PlantillaCalculoImportador> Plantillas { get; set; }

            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }
        }

        /// <summary>
        /// Identifies the entry by an ImportadorId string plus EmpresaId, rather than by the nested
        /// object used for insertion.
        /// </summary>
        private class ModeloDeleteImportador
        {
            [Newtonsoft.Json.JsonProperty("ImportadorId")]
            public string ImportadorId { get; set; }
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }
        }

        /// <summary>
        /// Same two fields as ModeloEmpresaYCarpeta, under the same keys.
        /// </summary>
        private class ModeloBorrarArmadoItems
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }
        }

        /// <summary>
        /// This has the same fields as ModeloInsertArmadoItems except NroClientePrivenex and
        /// Ventajas. Any change to a shared field has to be made in both classes.
        /// </summary>
        private class ModeloEnviarArmadoItems
        {
            /// <summary>
            /// Keyed by EmpresaId plus a CaratulaId string rather than a Carpeta name.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("CaratulaId")]
            public string CaratulaId { get; set; }

            /// <summary>
            /// Items, SubitemsAgrupados, MapeoSubitems, InformacionComplementaria and
            /// CancelacionesItems are separate sequences. Their consistency with one another is not
            /// checked here.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("Items")]
            public IEnumerable<Item> Items { get; set; }

            [Newtonsoft.Json.JsonProperty("SubitemsAgrupados")]
            public IEnumerable<SubitemAgrupado> SubitemsAgrupados { get; set; }

            [Newtonsoft.Json.JsonProperty("MapeoSubitems")]
            public IEnumerable<MapeoSubitemARensatix> MapeoSubitems { get; set; }

            [Newtonsoft.Json.JsonProperty("InformacionComplementaria")]
            public IEnumerable<InformacionComplementariaItem> InformacionComplementaria { get; set; }

            [Newtonsoft.Json.JsonProperty("CancelacionesItems")]
            public IEnumerable<CancelacionItem> CancelacionesItems { get; set; }
        }

        /// <summary>
        /// The Ids sequence sits under the same key name as in ModeloEmpresaCarpetaIds and the
        /// Establecer models.
        /// </summary>
        private class ModeloDeleteCancelacionSubitem
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }

            [Newtonsoft.Json.JsonProperty("Ids")]
            public IEnumerable<string> Ids { get; set; }
        }

        /// <summary>
        /// Identifies the entry by EmpresaId together with a Nombre string.
        /// </summary>
        private class ModeloDeleteModeloProcesoExcel
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Nombre")]
            public string Nombre { get; set; }
        }

        /// <summary>
        /// Carries one carátula object and four sequences. The three Mapeos lists use the same keys
        /// and element types as ModeloInsertMapeosCargaMasiva.
        /// </summary>
        private class ModeloInsertCaratulaProcesoExcel
        {
            [Newtonsoft.Json.JsonProperty("Caratula")]
            public CaratulaProcesoExcel Caratula { get; set; }

            [Newtonsoft.Json.JsonProperty("Articulos")]
            public IEnumerable<ArticuloProcesoExcel> Articulos { get; set; }

            [Newtonsoft.Json.JsonProperty("MapeosPais")]
            public IEnumerable<MapeoPaisCargaMasiva> MapeosPais { get; set; }

            [Newtonsoft.Json.JsonProperty("MapeosUnidad")]
            public IEnumerable<MapeoUnidadCargaMasiva> MapeosUnidad { get; set; }

            [Newtonsoft.Json.JsonProperty("MapeosEstadoMercaderia")]
            public IEnumerable<MapeoEstadoMercaderiaCargaMasiva> MapeosEstadoMercaderia { get; set; }
        }

        /// <summary>
        /// Addresses one line by EmpresaId, Carpeta and the int LineaNro. The remaining fields are
        /// the values written for that line.
        /// </summary>
        private class ModeloUpdateArticuloExcel
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }

            /// <summary>
            /// A non-nullable int; if left unset it serializes as 0.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("LineaNro")]
            public int LineaNro { get; set; }

            [Newtonsoft.Json.JsonProperty("NCM")]
            public string NCM { get; set; }

            [Newtonsoft.Json.JsonProperty("Sufijos")]
            public string Sufijos { get; set; }

            /// <summary>
            /// KgNeto and CantidadEstadistica are non-nullable decimals. They are written as JSON
            /// numbers and default to 0 when not assigned, so an unset value cannot be told apart
            /// from zero.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("KgNeto")]
            public decimal KgNeto { get; set; }

            [Newtonsoft.Json.JsonProperty("CantidadEstadistica")]
            public decimal CantidadEstadistica { get; set; }

            [Newtonsoft.Json.JsonProperty("Descripcion")]
            public string Descripcion { get; set; }

            /// <summary>
            /// Descripcion and DescripcionRensatix are distinct keys and are both sent; neither is
            /// derived from the other here.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("DescripcionRensatix")]
            public string DescripcionRensatix { get; set; }

            [Newtonsoft.Json.JsonProperty("CodigoUnidadDeclarada")]
            public string CodigoUnidadDeclarada { get; set; }
        }

        /// <summary>
        /// This model names both CarpetaExcel and CarpetaZaltano, and Sobreescribir is sent
        /// alongside them.
        /// </summary>
        private class ModeloGenerarInternoZaltanoDeProcesoExcel
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("CarpetaExcel")]
            public string CarpetaExcel { get; set; }

            [Newtonsoft.Json.JsonProperty("CarpetaZaltano")]
            public string CarpetaZaltano { get; set; }

            /// <summary>
            /// Subregimen and TipoOperacion are plain strings with no validation in this model.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("Subregimen")]
            public string Subregimen { get; set; }

            [Newtonsoft.Json.JsonProperty("Sobreescribir")]
            public bool Sobreescribir { get; set; }

            [Newtonsoft.Json.JsonProperty("TipoOperacion")]
            public string TipoOperacion { get; set; }
        }

        /// <summary>
        /// Compared with ModeloGenerarInternoZaltanoDeProcesoExcel, this model has no CarpetaZaltano
        /// and no Sobreescribir field.
        /// </summary>
        private class ModeloGenerarInternoZaltanoDeProcesoExcelAutonumerico
        {
            /// <summary>
            /// Carries EmpresaId, CarpetaExcel, Subregimen and TipoOperacion under the same keys as
            /// the fuller model above.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("CarpetaExcel")]
            public string CarpetaExcel { get; set; }

            [Newtonsoft.Json.JsonProperty("Subregimen")]
            public string Subregimen { get; set; }

            [Newtonsoft.Json.JsonProperty("TipoOperacion")]
            public string TipoOperacion { get; set; }
        }

        /// <summary>
        /// The three mapping lists, under the same keys and types used in
        /// ModeloInsertCaratulaProcesoExcel, but without a carátula or article list.
        /// </summary>
        private class ModeloInsertMapeosCargaMasiva
        {
            [Newtonsoft.Json.JsonProperty("MapeosPais")]
            public IEnumerable<MapeoPaisCargaMasiva> MapeosPais { get; set; }

            [Newtonsoft.Json.JsonProperty("MapeosUnidad")]
            public IEnumerable<MapeoUnidadCargaMasiva> MapeosUnidad { get; set; }

            [Newtonsoft.Json.JsonProperty("MapeosEstadoMercaderia")]
            public IEnumerable<MapeoEstadoMercaderiaCargaMasiva> MapeosEstadoMercaderia { get; set; }
        }

        /// <summary>
        /// Sends articles together with the selected fields and a ValidarNCM flag. The flag is
        /// always present as true or false.
        /// </summary>
        private class ModeloInsertArticulosCargaMasiva
        {
            [Newtonsoft.Json.JsonProperty("Articulos")]
            public IEnumerable<ArticuloCatalogo> Articulos { get; set; }
            [Newtonsoft.Json.JsonProperty("CamposSeleccionados")]
            public IEnumerable<CamposSeleccionCargaMasiva> CamposSeleccionados { get; set; }
            [Newtonsoft.Json.JsonProperty("ValidarNCM")]
            public bool ValidarNCM { get; set; }
        }

        private class ModeloInsertArmadoItems
        {
            /// <summary>
            /// Keyed by the int NroClientePrivenex in addition to EmpresaId. An unset
            /// NroClientePrivenex serializes as 0.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("NroClientePrivenex")]
            public int NroClientePrivenex { get; set; }

            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("CaratulaId")]
            public string CaratulaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Items")]
            public IEnumerable<Item> Items { get; set; }

            [Newtonsoft.Json.JsonProperty("SubitemsAgrupados")]
            public IEnumerable<SubitemAgrupado> SubitemsAgrupados { get; set; }

            [Newtonsoft.Json.JsonProperty("MapeoSubitems")]
            public IEnumerable<MapeoSubitemARensatix> MapeoSubitems { get; set; }

            [Newtonsoft.Json.JsonProperty("InformacionComplementaria")]
            public IEnumerable<InformacionComplementariaItem> InformacionComplementaria { get; set; }

            [Newtonsoft.Json.JsonProperty("CancelacionesItems")]
            public IEnumerable<CancelacionItem> CancelacionesItems { get; set; }

            /// <summary>
            /// Ventajas is a VentajaItem sequence. It sits alongside the item lists and is not
            /// merged into them here.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("Ventajas")]
            public IEnumerable<VentajaItem> Ventajas { get; set; }
        }

        /// <summary>
        /// CarpetaACopiar names the source inside EmpresaId, while EmpresaCopia and NombreCopia
        /// name the destination. The destination company can therefore differ from the source
        /// company.
        /// </summary>
        private class ModeloCopiarCaratula
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("CarpetaACopiar")]
            public string CarpetaACopiar { get; set; }

            [Newtonsoft.Json.JsonProperty("EmpresaCopia")]
            public string EmpresaCopia { get; set; }

            [Newtonsoft.Json.JsonProperty("NombreCopia")]
            public string NombreCopia { get; set; }
        }

        /// <summary>
        /// Takes a sequence of carpetas plus the name of a single resulting carpeta, all within one
        /// EmpresaId.
        /// </summary>
        private class ModeloUnificarCaratulas
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("CarpetasAUnificar")]
            public IEnumerable<string> CarpetasAUnificar { get; set; }

            [Newtonsoft.Json.JsonProperty("NuevaCarpeta")]
            public string NuevaCarpeta { get; set; }
        }

        /// <summary>
        /// Ncm and NcmNuevo form a from–to pair of strings within one EmpresaId and Carpeta.
        /// </summary>
        private class ModeloEstablecerNcmSubitems
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }

            [Newtonsoft.Json.JsonProperty("Ncm")]
            public string Ncm { get; set; }

            [Newtonsoft.Json.JsonProperty("NcmNuevo")]
            public string NcmNuevo { get; set; }
        }

        /// <summary>
        /// Besides the target Ids, a bool EstablecerCantidadEstadistica is always sent, defaulting
        /// to false.
        /// </summary>
        private class ModeloEstablecerKilosEnCeroSubitems
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }

            [Newtonsoft.Json.JsonProperty("Ids")]
            public IEnumerable<string> Ids { get; set; }

            [Newtonsoft.Json.JsonProperty("EstablecerCantidadEstadistica")]
            public bool EstablecerCantidadEstadistica { get; set; }
        }

        /// <summary>
        /// A single Filler string applied to every id in Ids, within one EmpresaId and Carpeta.
        /// </summary>
        private class ModeloEstablecerFillerSubitems
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }

            [Newtonsoft.Json.JsonProperty("Filler")]
            public string Filler { get; set; }

            [Newtonsoft.Json.JsonProperty("Ids")]
            public IEnumerable<string> Ids { get; set; }
        }

        /// <summary>
        /// A single CodigoPais applied to every id in Ids. The key order in this class differs from
        /// ModeloEstablecerFillerSubitems, but key order does not change which keys a JSON reader
        /// finds.
        /// </summary>
        private class ModeloEstablecerPaisSubitems
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }

            [Newtonsoft.Json.JsonProperty("Ids")]
            public IEnumerable<string> Ids { get; set; }

            [Newtonsoft.Json.JsonProperty("CodigoPais")]
            public string CodigoPais { get; set; }
        }

        /// <summary>
        /// The catalog counterpart of ModeloEstablecerNcmSubitems: the Ncm to NcmNuevo pair is
        /// scoped by CodigoCatalogo instead of Carpeta.
        /// </summary>
        private class ModeloEstablecerNcmArticulos
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("CodigoCatalogo")]
            public string CodigoCatalogo { get; set; }

            [Newtonsoft.Json.JsonProperty("Ncm")]
            public string Ncm { get; set; }

            [Newtonsoft.Json.JsonProperty("NcmNuevo")]
            public string NcmNuevo { get; set; }
        }

        /// <summary>
        /// Three properties are List&lt;T&gt; and the others IEnumerable&lt;T&gt;. List allows
        /// MongoDA code to keep adding elements after the object is built. Both kinds serialize to
        /// JSON arrays.
        /// </summary>
        private class ModeloMigrarZaltano3A4
        {
            [Newtonsoft.Json.JsonProperty("Caratulas")]
            public List<CaratulaZaltano> Caratulas { get; set; }

            [Newtonsoft.Json.JsonProperty("Subitems")]
            public List<Subitem> Subitems { get; set; }

            [Newtonsoft.Json.JsonProperty("Despachantes")]
            public IEnumerable<DespachanteMongo> Despachantes { get; set; }

            [Newtonsoft.Json.JsonProperty("Importadores")]
            public List<ImportadorMongo> Importadores { get; set; }

            [Newtonsoft.Json.JsonProperty("Vendedores")]
            public IEnumerable<Vendedor> Vendedores { get; set; }

            [Newtonsoft.Json.JsonProperty("Catalogos")]
            public IEnumerable<Catalogo> Catalogos { get; set; }

            [Newtonsoft.Json.JsonProperty("Articulos")]
            public List<ArticuloCatalogo> Articulos { get; set; }
        }

        /// <summary>
        /// This model keys on NroClientePrivenex, an int, rather than on a string EmpresaId.
        /// </summary>
        private class ModeloDeleteIntervencion
        {
            /// <summary>
            /// Id is the entry's string identifier, paired with the int client number.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("NroClientePrivenex")]
            public int NroClientePrivenex { get; set; }

            [Newtonsoft.Json.JsonProperty("Id")]
            public string Id { get; set; }
        }

        /// <summary>
        /// The smallest model here, holding only a string Id under the key "Id".
        /// </summary>
        private class ModeloId
        {
            [Newtonsoft.Json.JsonProperty("Id")]
            public string Id { get; set; }
        }

        /// <summary>
        /// Identifies the entry by the int client number and a Nombre string instead of an Id.
        /// </summary>
        private class ModeloDeleteTipoReferenciaPresupuesto
        {
            [Newtonsoft.Json.JsonProperty("NroClientePrivenex")]
            public int NroClientePrivenex { get; set; }

            [Newtonsoft.Json.JsonProperty("Nombre")]
            public string Nombre { get; set; }
        }

        /// <summary>
        /// Same shape and keys as ModeloDeleteIntervencion.
        /// </summary>
        private class ModeloDeletePresupuesto
        {
            [Newtonsoft.Json.JsonProperty("NroClientePrivenex")]
            public int NroClientePrivenex { get; set; }

            [Newtonsoft.Json.JsonProperty("Id")]
            public string Id { get; set; }
        }

        /// <summary>
        /// Targets article lines by their int numbers in NrosLinea. The key for the code is "NCM"
        /// in upper case, whereas ModeloEstablecerNcmArticulos uses "Ncm".
        /// </summary>
        private class ModeloEstablecerNcmArticulosProcesoExcel
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }

            [Newtonsoft.Json.JsonProperty("NrosLinea")]
            public IEnumerable<int> NrosLinea { get; set; }

            [Newtonsoft.Json.JsonProperty("NCM")]
            public string NCM { get; set; }
        }

        /// <summary>
        /// Sufijos is a dictionary and serializes as one JSON object whose property names are the
        /// dictionary keys. A key therefore appears at most once, and the same string values apply
        /// to every line listed in NrosLinea.
        /// </summary>
        private class ModeloEstablecerSufijosManualArticulosProcesoExcel
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }

            [Newtonsoft.Json.JsonProperty("NrosLinea")]
            public IEnumerable<int> NrosLinea { get; set; }

            [Newtonsoft.Json.JsonProperty("Sufijos")]
            public IDictionary<string, string> Sufijos { get; set; }
        }

        /// <summary>
        /// Each SufijosNuevos entry maps a string key to a ValorSufijo. It serializes as a JSON
        /// object of nested objects, each carrying its own Valor and Sobreescribir.
        /// </summary>
        private class ModeloEstablecerSufijosAutomaticoArticulosProcesoExcel
        {
            [Newtonsoft.Json.JsonProperty("EmpresaId")]
            public string EmpresaId { get; set; }

            [Newtonsoft.Json.JsonProperty("Carpeta")]
            public string Carpeta { get; set; }

            [Newtonsoft.Json.JsonProperty("NrosLinea")]
            public IEnumerable<int> NrosLinea { get; set; }

            [Newtonsoft.Json.JsonProperty("SufijosNuevos")]
            public IDictionary<string, ValorSufijo> SufijosNuevos { get; set; }
        }

        /// <summary>
        /// The per-key value used by ModeloEstablecerSufijosAutomaticoArticulosProcesoExcel. Its
        /// Sobreescribir flag applies to one key only, unlike the single flag on
        /// ModeloGenerarInternoZaltanoDeProcesoExcel.
        /// </summary>
        private class ValorSufijo
        {
            [Newtonsoft.Json.JsonProperty("Valor")]
            public string Valor { get; set; }

            /// <summary>
            /// A non-nullable bool, so each entry always states true or false explicitly.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("Sobreescribir")]
            public bool Sobreescribir { get; set; }
        }
        #endregion
    }
}
