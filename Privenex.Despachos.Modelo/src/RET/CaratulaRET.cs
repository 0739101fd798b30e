/*
 * Maps the CARATULA element of an XML export to a header record. XmlSerializer fills the string
 * properties and the child lists. ToDespacho then copies the scalar values into a new
 * Model.Despacho.Despacho. Along the way it parses amounts and weights as invariant-culture
 * floats, parses one date with es-ES, and drops any value that fails to parse. The child lists
 * stay on this object for separate conversion, and each child converter takes the declaration
 * number as an argument.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Privenex.Despachos.Modelo.RET
{
    /// <summary>
    /// Header of the declaration. Scalar values are XML attributes and collections are child
    /// elements.
    /// </summary>
    [XmlType(TypeName = "CARATULA")]
    public class CaratulaRET
    {
        /// <summary>
        /// Nombre is read from an attribute named Nombre, but ToDespacho does not copy it into the
        /// record.
        /// </summary>
        [XmlAttribute]
        public String Nombre { get; set; }

        [XmlAttribute]
        public String IDENTIFICADOR_PROPIO { get; set; }
        /// <summary>
        /// Every attribute is declared as String, so deserialization accepts any text, and numeric
        /// or date checks happen only in ToDespacho.
        /// </summary>
        [XmlAttribute]
        public String PESO_GUIA { get; set; }
        [XmlAttribute]
        public String COTIZACION_PAGOS { get; set; }
        [XmlAttribute]
        public String INSCRIPTO_EN_IVA { get; set; }
        [XmlAttribute]
        public String FECHA_LLEGADA_TRANSPORTE { get; set; }
        [XmlAttribute]
        public String FECHA_OFICIALIZACION { get; set; }
        [XmlAttribute]
        public String CODIGO_DEPOSITO { get; set; }
        [XmlAttribute]
        public String CONDICION_VENTA { get; set; }
        [XmlAttribute]
        public String MATRICULA_MEDIO_TRANSPORTE { get; set; }
        [XmlAttribute]
        public String PAIS_MEDIO_TRANSPORTE { get; set; }
        [XmlAttribute]
        public String MARCA_BULTOS { get; set; }
        [XmlAttribute]
        public String MEDIO_TRANSPORTE { get; set; }
        [XmlAttribute]
        public String CUIT_TRANSPORTISTA { get; set; }
        [XmlAttribute]
        public String BASE_IMPONIBLE { get; set; }
        [XmlAttribute]
        public String MONTO_FOB { get; set; }
        [XmlAttribute]
        public String MONTO_FLETE { get; set; }
        [XmlAttribute]
        public String MONTO_SEGURO { get; set; }
        [XmlAttribute]
        public String CANTIDAD_BULTOS { get; set; }
        [XmlAttribute]
        public String PESO_BRUTO_BULTOS { get; set; }
        [XmlAttribute]
        public String DIVISA_FOB { get; set; }
        [XmlAttribute]
        public String DIVISA_FLETE { get; set; }
        [XmlAttribute]
        public String DIVISA_SEGURO { get; set; }
        [XmlAttribute]
        public String NOMBRE_IMPO_EXPO { get; set; }
        [XmlAttribute]
        public String CUIT_IMPO_EXPO { get; set; }
        [XmlAttribute]
        public String COMPRADOR_VENDEDOR { get; set; }
        [XmlAttribute]
        public String NRO_REG_MANIFIESTO { get; set; }
        [XmlAttribute]
        public String NRO_GUIA { get; set; }
        [XmlAttribute]
        public String PUERTO_COMPANIA_AEREA { get; set; }
        [XmlAttribute]
        public String TIPO_IMPO_EXPO { get; set; }
        [XmlAttribute]
        public String ESTADO_DECLARACION { get; set; }
        [XmlAttribute]
        public String CUIT_DESPACHANTE { get; set; }
        [XmlAttribute]
        public String COD_ADUANA { get; set; }
        [XmlAttribute]
        public String ADUANA_DESTINO { get; set; }
        [XmlAttribute]
        public String DOC_TRANSPORTE { get; set; }
        [XmlAttribute]
        public String DECLARACION_SUMARIA { get; set; }
        [XmlAttribute]
        public String DESTINACION { get; set; }
        [XmlAttribute]
        public String DESPACHO { get; set; }

        /// <summary>
        /// These lists are null when the export leaves them out. ToDespacho does not read them, so
        /// callers convert them separately.
        /// </summary>
        public List<_InformacionComplementariaRET> INFORMACION_COMPLEMENTARIAS {get;set; }
        /// <summary>
        /// These lists have no XmlArray or XmlArrayItem attribute, so XmlSerializer reads each one
        /// from a wrapper element named after the property, with items named by the item type's
        /// XmlType, for example LINEAS_REINTEGROS inside BENEFICIOS_REINTEGROS.
        /// </summary>
        public List<_BultoRET> BULTOS { get; set; }
        public List<_DocumentoRET> DOCUMENTOS { get;  set; }
        public List<_IngresosBrutosRET> INGRESOS_BRUTOS_GENERAL {get;set; }
        public List<_LiquidacionRET> LIQUIDACIONES { get;  set; }
        public List<PagoRET> PAGOS { get;  set; }
        /// <summary>
        /// LIQUIDACION is a single object rather than a list, read from one child element of that
        /// name, and it stays null when that element is absent.
        /// </summary>
        public LiquidacionLineaRET LIQUIDACION { get; set; }
        
        public List<_GarantiaRET> GARANTIAS { get; set;  }
        /// <summary>
        /// LIQUIDACION_ITEM and LIQUIDACIONES hold different types whose items share the
        /// LINEAS_LIQUIDACION name, and each list is read from its own wrapper element.
        /// </summary>
        public List<_LiquidacionItemRET> LIQUIDACION_ITEM { get;  set; }
        public List<_BeneficioReintegroRET> BENEFICIOS_REINTEGROS { get;  set; }

        /// <summary>
        /// Empresa and Sucursal carry no XML attribute and are not copied by ToDespacho.
        /// </summary>
        public String Empresa { get; set; }
        public String Sucursal { get; set; }

        /// <summary>
        /// Builds the header record. Every numeric or date value is guarded, so a missing or
        /// malformed value leaves the default instead of throwing.
        /// </summary>
        public Model.Despacho.Despacho ToDespacho()
        {
            // The record starts from its defaults, and any value below that is null or fails to
            // parse is never assigned, so its default stays.
            Model.Despacho.Despacho Model = new Model.Despacho.Despacho();

            // IDENTIFICADOR_PROPIO is copied unchanged, including null when the attribute is
            // missing.
            Model.IdentificadorPropio = IDENTIFICADOR_PROPIO;
            // The null check skips the exception in the common case of a missing attribute. The
            // catch still covers text that is not a number.
            if (PESO_GUIA != null) {
                try
                {
                    // float.Parse with a format provider allows thousands separators, so under the
                    // invariant culture a comma is read as grouping: "1,5" becomes 15, not 1.5,
                    // while "1.5" gives 1.5.
                    Model.PesoGuia = float.Parse(PESO_GUIA, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                }
            }
            // Each value has its own try block, so a failure here does not skip the assignments
            // that follow.
            if (COTIZACION_PAGOS != null) {
                try
                {
                    Model.CotizacionPagos = float.Parse(COTIZACION_PAGOS, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                }
            }
            Model.InscriptoIva = INSCRIPTO_EN_IVA;
            // The arrival date stays as text. Only the officialization date is parsed.
            Model.FechaLlegadaTransporte = FECHA_LLEGADA_TRANSPORTE;
            // An empty attribute passes this null check, DateTime.Parse then throws, and the catch
            // leaves FechaOficializacion at its default.
            if (FECHA_OFICIALIZACION != null)
            {
                try
                {
                    // Parsed with es-ES, so day comes first. For example, "03/04/2015" becomes 3
                    // April, not 4 March.
                    Model.FechaOficializacion = DateTime.Parse(FECHA_OFICIALIZACION, new System.Globalization.CultureInfo("es-ES"));
                }
                catch (Exception ex)
                {
                }
            }
            Model.CodigoDeposito = CODIGO_DEPOSITO;
            Model.CondicionVenta = CONDICION_VENTA;
            Model.MatriculaMedioTransporte = MATRICULA_MEDIO_TRANSPORTE;
            Model.PaisMedioTransporte = PAIS_MEDIO_TRANSPORTE;
            Model.MarcaBultos = MARCA_BULTOS;
            Model.MedioTransporte = MEDIO_TRANSPORTE;

            // CuitTransportista is copied as text with no check of its format or length.
            Model.CuitTransportista = CUIT_TRANSPORTISTA;
            if (BASE_IMPONIBLE != null)
            {
                try
                {
                    // A float keeps about seven significant digits, so a large amount loses its
                    // cents: for example, "12345678.91" is stored as 12345679.
                    Model.BaseImponible = float.Parse(BASE_IMPONIBLE, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                }
            }
            if (MONTO_FOB != null)
            {
                try
                {
                    Model.MontoFOB = float.Parse(MONTO_FOB, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                }
            }
            // MontoFlete and MontoSeguro are parsed the same way as MontoFOB, and the matching
            // DIVISA values, copied later, are not used to convert them.
            if (MONTO_FLETE != null)
            {
                try
                {
                    Model.MontoFlete = float.Parse(MONTO_FLETE, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                }
            }
            if (MONTO_SEGURO != null)
            {
                try
                {
                    Model.MontoSeguro = float.Parse(MONTO_SEGURO, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                }
            }
            // The package count is stored as a float, so a fractional value in the export is
            // accepted.
            if (CANTIDAD_BULTOS != null)
            {
                try
                {
                    Model.CantidadBultos = float.Parse(CANTIDAD_BULTOS, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                }
            }
            if (PESO_BRUTO_BULTOS != null)
            {
                try
                {
                    Model.PesoBrutoBultos = float.Parse(PESO_BRUTO_BULTOS, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                }
            }
            // Currency codes and the CUIT values below are copied as text with no check of format.
            Model.DivisaFOB = DIVISA_FOB;
            Model.DivisaFlete = DIVISA_FLETE;
            Model.DivisaSeguro = DIVISA_SEGURO;
            Model.NombreImpoExpo = NOMBRE_IMPO_EXPO;
            Model.CuitImpoExpo = CUIT_IMPO_EXPO;
            Model.CompradorVendedor = COMPRADOR_VENDEDOR;
            Model.NroRegManifiesto = NRO_REG_MANIFIESTO;
            Model.NroGuia = NRO_GUIA;
            Model.PuertoCompaniaAerea = PUERTO_COMPANIA_AEREA;
            Model.TipoImpoExpo = TIPO_IMPO_EXPO;
            Model.EstadoDeclaracion = ESTADO_DECLARACION;
            Model.CuitDespachante = CUIT_DESPACHANTE;
            Model.CodigoAduana = COD_ADUANA;
            // ADUANA_DESTINO fills CodigoAduanaOrigenDestino, so this one value holds either
            // origin or destination.
            Model.CodigoAduanaOrigenDestino = ADUANA_DESTINO;
            Model.DocumentoTransporte = DOC_TRANSPORTE;
            Model.DeclaracionSumaria = DECLARACION_SUMARIA;
            Model.Destinacion = DESTINACION;
            // DESPACHO becomes the declaration number, which the child conversions take as their
            // NroDespacho.
            Model.NroDespacho = DESPACHO;


            // The record is returned even when every parse failed, so a caller cannot tell from it
            // alone whether a value was missing or failed to parse.
            return Model;
        }


    }
}
