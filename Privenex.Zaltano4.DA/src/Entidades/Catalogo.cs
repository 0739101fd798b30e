/*
 * Defines the catalog and support entities that the declaration header and its items use. Most are
 * code/description pairs exposed through ICodDesc, and two party records share
 * IDespachanteImportador. Per-item rows repeat the header keys CaratulaId, Carpeta,
 * NroClientePrivenex and EmpresaId, plus a NroItem. Bulk-load tables map a raw Valor to a catalog
 * code. The classes are mostly plain property bags. Their computed display strings join two fields
 * with " - ". InformacionComplementariaItem also derives a Tipo letter from its Codigo and raises
 * change notification only when Valor changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    /// <summary>
    /// Generic code/description catalog entry, scoped to one client through NroClientePrivenex.
    /// Browsable(false) keeps the tenant and audit columns out of bound grids and property editors.
    /// </summary>
    public class Catalogo
    {
        [Browsable(false)]
        public int NroClientePrivenex { get; set; }

        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public string SufijoAA { get; set; }

        [Browsable(false)]
        public int CreadoPor { get; set; }
        
        [Browsable(false)]
        public string NombreCreadoPor { get; set; }

        [Browsable(false)]
        public DateTime CreadoEl { get; set; }

        [Browsable(false)]
        public int ModificadoPor { get; set; }

        [Browsable(false)]
        public string NombreModificadoPor { get; set; }

        [Browsable(false)]
        public DateTime ModificadoEl { get; set; }

        /// <summary>
        /// The value is rebuilt on every read, so it always reflects the current fields. For
        /// example, Codigo "01" and Descripcion "Kg" give "01 - Kg". A null operand concatenates as
        /// an empty string, so a null Descripcion gives "01 - ".
        /// </summary>
        public string CodigoConDescripcion { get { return Codigo + " - " + Descripcion; } }
    }

    public class CodigoEmbarque : ICodDesc
    {
        public string Codigo { get; set; }

        public string Descripcion { get; set; }
    }

    /// <summary>
    /// Unlike most catalog entries, this class does not implement ICodDesc and adds a decimal
    /// Valor. Item keeps only the code string in its own CodigoProrrateo property.
    /// </summary>
    public class CodigoProrrateo
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public decimal Valor { get; set; }
    }

    public class ConceptoLiquidacion : ICodDesc
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public string PGC { get; set; }
        /// <summary>
        /// FechaVencimiento is non-nullable, so an entry with no expiry set reads
        /// DateTime.MinValue.
        /// </summary>
        public DateTime FechaVencimiento { get; set; }
        public string Tipo { get; set; }
        public string CodigoConDescripcion { get { return Codigo + " - " + Descripcion; } }
        /// <summary>
        /// Returns the same text as CodigoConDescripcion, so anything that shows the object through
        /// ToString displays "Codigo - Descripcion".
        /// </summary>
        public override string ToString()
        {
            return Codigo + " - " + Descripcion;
        }
    }

    public class ConceptoLiquidacionSubregimen
    {
        public string Concepto { get; set; }
        public string Subregimen { get; set; }
        /// <summary>
        /// Siempre is the first member of the enum and therefore its zero value. A new instance
        /// therefore has BienDeUso == Siempre until it is assigned.
        /// </summary>
        public enum AplicaABienDeUso { Siempre, Si, No }
        public AplicaABienDeUso BienDeUso { get; set; }

    }
    
    public class CondicionVenta : ICodDesc
    {
        public string Codigo { get; set; }

        public string Descripcion { get; set; }
    }

    /// <summary>
    /// This class is keyed by an int Id and has no tenant or audit fields. DespachanteMongo, below,
    /// has the reverse: tenant and audit fields but no Id.
    /// </summary>
    public class Despachante : IDespachanteImportador
    {
        public int Id { get; set; }
        
        public string Nombre { get; set; }

        public string CUIT { get; set; }
    }

    public class DespachanteMongo : IDespachanteImportador
    {        
        public string Nombre { get; set; }

        public string CUIT { get; set; }

        public int NroClientePrivenex { get; set; }

        public int CreadoPor { get; set; }

        public string NombreCreadoPor { get; set; }

        public DateTime CreadoEl { get; set; }

        public int ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime ModificadoEl { get; set; }
    }

    public class Empresa
    {
        public string Nombre { get; set; }

        public string CUIT { get; set; }

        public int NroClientePrivenex { get; set; }

        public bool PorDefecto { get; set; }
        
        /// <summary>
        /// Puts the CUIT first and then the name, joined by " - ". As with the other display
        /// strings, a null part becomes empty.
        /// </summary>
        public string CuitYNombre { get { return CUIT + " - " + Nombre; } }
    }

    public class EstadoMercaderia : ICodDesc
    {
        public string Codigo { get; set; }

        public string Descripcion { get; set; }
    }

    /// <summary>
    /// Id here is a string, whereas Despachante uses an int, so the two party types cannot share
    /// one key type.
    /// </summary>
    public class ImportadorMongo : IDespachanteImportador
    {
        public string Id { get; set; }

        public string Nombre { get; set; }

        public string CUIT { get; set; }

        public int NroClientePrivenex { get; set; }

        public string Domicilio { get; set; }

        public string Localidad { get; set; }

        public string CodigoPostal { get; set; }

        public string Email { get; set; }

        public string Telefono { get; set; }

        public DateTime? InicioActividad { get; set; }

        public string CodigoTipoResponsable { get; set; }

        /// <summary>
        /// The IVA and Ganancias reductions each come as a permanent and a temporal percentage,
        /// each with its own expiry date. This class never compares those dates with the current
        /// date.
        /// </summary>
        public decimal? PorcentajeReduccionIva { get; set; }

        public decimal? PorcentajeReduccionIvaTemporal { get; set; }

        public decimal? PorcentajeReduccionGanancias { get; set; }

        public decimal? PorcentajeReduccionGananciasTemporal { get; set; }

        public DateTime? FechaVencimientoReduccionIva { get; set; }

        public DateTime? FechaVencimientoReduccionGanancias { get; set; }

        public CondicionIngresosBrutos? CondicionIngresosBrutos { get; set; }

        public bool? ConvenioMultilateral { get; set; }

        public string NumeroInscripcionIngresosBrutos { get; set; }

        /// <summary>
        /// Each jurisdiction entry carries a code, a percentage and an exemption flag. The list is
        /// null until assigned.
        /// </summary>
        public List<JurisdiccionIngresosBrutosImportador> Jurisdicciones { get; set; }

        public decimal? PorcentajeIngresosBrutos { get; set; }

        public List<string> DomiciliosEstampillado { get; set; }

        public string IvaInscriptoRensatix { get; set; }

        public int CreadoPor { get; set; }
        
        public string NombreCreadoPor { get; set; }

        public DateTime CreadoEl { get; set; }

        public int ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime ModificadoEl { get; set; }
        
        public bool EsAeroNavegante { get; set; }
    }

    public class InformacionComplementaria : ICodDesc
    {
        public string Codigo { get; set; }

        public string Descripcion { get; set; }
    }

    /// <summary>
    /// Alongside the code/value pair, this variant carries a list of subregime codes, which the
    /// header-level and item-level variants do not have.
    /// </summary>
    public class InformacionComplementariaArticulo
    {
        public string Codigo { get; set; }
        public string Valor { get; set; }
        public List<string> Subregimenes { get; set; }
    }

    public class InformacionComplementariaCaratula
    {
        public string Codigo { get; set; }
        public string Valor { get; set; }
    }

    /// <summary>
    /// Only Valor raises PropertyChanged. A bound view is therefore not notified when Codigo,
    /// NroItem or any other property changes after binding.
    /// </summary>
    public class InformacionComplementariaItem : INotifyPropertyChanged
    {
        [Browsable(false)]
        public string CaratulaId { get; set; }

        [Browsable(false)]
        public string Carpeta { get; set; }

        [Browsable(false)]
        public int NroClientePrivenex { get; set; }

        [Browsable(false)]
        public string EmpresaId { get; set; }

        [Display(Name = "Item")]
        public int NroItem { get; set; }

        public string Codigo { get; set; }

        private string _valor;
        public string Valor
        {
            get => _valor;
            // Routing the setter through SetField means that assigning the value already stored
            // raises no event.
            set => SetField(ref _valor, value);
        }

        [Browsable(false)]
        public int CreadoPor { get; set; }

        [Browsable(false)]
        public string NombreCreadoPor { get; set; }

        [Browsable(false)]
        public DateTime CreadoEl { get; set; }

        [Browsable(false)]
        public int ModificadoPor { get; set; }

        [Browsable(false)]
        public string NombreModificadoPor { get; set; }

        [Browsable(false)]
        public DateTime ModificadoEl { get; set; }

        /// <summary>
        /// Returns "S" only when Codigo exactly matches one of the six codes in the second group.
        /// Matching is ordinal and case-sensitive. Every other code, including null and lower-case
        /// variants, yields "D". For example, "GANANCIASOP3" gives "S" while "gananciasop3" gives
        /// "D". The value is recomputed from Codigo on every read.
        /// </summary>
        [Browsable(false)]
        public string Tipo
        {
            get
            {
                switch (Codigo)
                {
                    case "CANT.ESTAMPILLAS":
                    case "SIMI-FECHA-ARRIB":
                    case "SIMI-FECHA-EMBAR":
                    case "DATO-COMPRADOR":
                    case "NROTRANSINTER":
                    case "COMISIONALEXT":
                        return "D";
                    case "ENTIDADFINANCTXT":
                    case "SIMI-ECA3-PROH":
                    case "IVAADICIONAL1":
                    case "NRO.DECLAR-TLR1":
                    case "BANCOSARGENTINA":
                    case "GANANCIASOP3":
                        return "S";
                    default:
                        return "D";
                }
            }
        }

        /// <summary>
        /// Compares the old and new values with EqualityComparer&lt;T&gt;.Default, which for
        /// strings means ordinal value equality. It stores the value and raises the event only when
        /// they differ, and it returns true only in that case. CallerMemberName fills propertyName
        /// with "Valor" when called from that setter. The ?. operator skips the call when there are
        /// no subscribers.
        /// </summary>
        private bool SetField<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            return true;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// A declaration item, linked to its header by the same four keys as the other per-item rows.
    /// Several amounts come in a pair with a _DOL counterpart. This class fills in neither value
    /// from the other.
    /// </summary>
    public class Item
    {
        public string CaratulaId { get; set; }

        public string Carpeta { get; set; }

        public int NroClientePrivenex { get; set; }

        public string EmpresaId { get; set; }

        public int NroItem { get; set; }

        public int? NroItemAsociado { get; set; }

        public string IdArticulo { get; set; }
        
        public int? Orden { get; set; }

        public string Descripcion { get; set; }

        public string Ncm { get; set; }

        public string CodigoUnidadDeclarada { get; set; }

        /// <summary>
        /// Declared, statistical and specific-duty quantities are three independent non-nullable
        /// decimals, each defaulting to 0.
        /// </summary>
        public decimal CantidadDeclarada { get; set; }

        public string Naladisa { get; set; }

        public string CodigoUnidadEstadistica { get; set; }

        public decimal CantidadEstadistica { get; set; }

        public decimal CantidadDerEspecifico { get; set; }

        public decimal PrecioUnitario { get; set; }

        public decimal TotalFob { get; set; }

        public decimal TotalFob_DOL { get; set; }

        public string CodigoPaisOrigen { get; set; }

        public string CodigoPaisProcedencia { get; set; }

        public string CodigoEstadoMercaderia { get; set; }

        public decimal KgBruto { get; set; }

        public decimal KgNeto { get; set; }

        public string Filler { get; set; }

        public string CodigoProrrateo { get; set; }

        public decimal InsumosAConsumo { get; set; }

        public decimal InsumosTemporales { get; set; }

        public bool BienUso { get; set; }

        public string CodigoEAN { get; set; }

        public decimal? AjusteIncluir { get; set; }

        public decimal? AjusteIncluir_DOL { get; set; }

        public decimal? AjusteDeducir { get; set; }

        public decimal? AjusteDeducir_DOL { get; set; }

        public decimal? Flete { get; set; }

        public decimal? Flete_DOL { get; set; }

        public decimal? Seguro { get; set; }

        public decimal? Seguro_DOL { get; set; }

        public string TipoItem { get; set; }

        public string Lista { get; set; }

        public bool? Regalias { get; set; }

        public bool? Standard { get; set; }

        /// <summary>
        /// CoeficienteExpo is non-nullable, so an item created without it reads 0.
        /// </summary>
        public decimal CoeficienteExpo { get; set; }

        public bool CalcularMultas { get; set; }

        public bool CalcularImpuestosInternos { get; set; }

        public bool? PaisCooperanteAnticipoGanancias { get; set; }
        
        public bool? CalcularRegimenMineria { get; set; }
        
        public decimal? BaseImponible { get; set; }

        public decimal? BaseIva { get; set; }
        
        public int? AnexoSYDELIA { get; set; }
        
        public string CodigoAfip { get; set; }
    }

    public class JurisdiccionCooperante
    {
        public string Codigo { get; set; }
    }

    public class JurisdiccionIngresosBrutos : ICodDesc
    {
        public string Codigo { get; set; }

        public string Descripcion { get; set; }

        public string Ext { get; set; }
    }

    public class JurisdiccionIngresosBrutosImportador
    {
        public string CodigoJurisdiccion { get; set; }

        public decimal Porcentaje { get; set; }

        public bool Exento { get; set; }
    }

    /// <summary>
    /// A settlement line for one item and concept. Porcentaje, BaseImponible and Total are stored
    /// independently, and this class does not compute Total from the other two.
    /// </summary>
    public class LiquidacionItem
    {
        [Browsable(false)]
        public string CaratulaId { get; set; }

        [Browsable(false)]
        public string Carpeta { get; set; }

        [Browsable(false)]
        public int NroClientePrivenex { get; set; }

        [Browsable(false)]
        public string EmpresaId { get; set; }        
        public int NroItem { get; set; }        
        public string Codigo { get; set; }
        public string Descripcion { get; set; }

        public decimal Porcentaje { get; set; }

        public decimal BaseImponible { get; set; }

        public decimal Total { get; set; }
        public string PGC { get; set; }
        public string Motivo { get; set; }
        public bool conceptoItemCero { get; set; }
    }

    /// <summary>
    /// This class and the two similar Mapeo classes below share one shape: a raw Valor is mapped to
    /// a catalog code, scoped to one client, with audit fields.
    /// </summary>
    public class MapeoEstadoMercaderiaCargaMasiva
    {
        public int NroClientePrivenex { get; set; }

        public string Valor { get; set; }

        public string CodigoEstadoMercaderia { get; set; }

        public int CreadoPor { get; set; }
        
        public string NombreCreadoPor { get; set; }

        public DateTime CreadoEl { get; set; }

        public int ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime ModificadoEl { get; set; }
    }

    public class MapeoPaisCargaMasiva
    {
        public int NroClientePrivenex { get; set; }

        public string Valor { get; set; }

        public string CodigoPais { get; set; }

        public int CreadoPor { get; set; }

        public string NombreCreadoPor { get; set; }

        public DateTime CreadoEl { get; set; }

        public int ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime ModificadoEl { get; set; }
    }

    /// <summary>
    /// Links a SubitemId within a header to the item number and subitem number stored under the
    /// Rensatix name.
    /// </summary>
    public class MapeoSubitemARensatix
    {
        public string CaratulaId { get; set; }
        
        public string SubitemId { get; set; }

        public int NroClientePrivenex { get; set; }

        public string EmpresaId { get; set; }

        public string Carpeta { get; set; }

        public int NroItemRensatix { get; set; }

        public int NroSubitemRensatix { get; set; }
    }

    public class MapeoUnidadCargaMasiva
    {
        public int NroClientePrivenex { get; set; }

        public string Valor { get; set; }

        public string CodigoUnidad { get; set; }

        public int CreadoPor { get; set; }

        public string NombreCreadoPor { get; set; }

        public DateTime CreadoEl { get; set; }

        public int ModificadoPor { get; set; }

        public string NombreModificadoPor { get; set; }

        public DateTime ModificadoEl { get; set; }
    }

    /// <summary>
    /// A message produced for a header, with EsError marking whether it is an error. Its item
    /// details are nullable, so a message may carry none of them. Fecha is non-nullable.
    /// </summary>
    public class MensajeArmadoItems
    {
        public string CaratulaId { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public bool EsError { get; set; }
        public string Mensaje { get; set; }
        public string Ncm { get; set; }
        public string Sufijos { get; set; }
        public string CodigoUnidadEstadistica { get; set; }
        public decimal? CantidadEstadistica { get; set; }
        public decimal? KgNeto { get; set; }
        public int? Orden { get; set; }
        public DateTime Fecha { get; set; }
    }

    public class Moneda : ICodDesc
    {
        public string Codigo { get; set; }

        public string Descripcion { get; set; }
    }

    public class MotivoDestSuspensiva : ICodDesc
    {
        /// <summary>
        /// Impo is the first member of the enum, so a new instance has ImpoExpo == Impo until it is
        /// assigned.
        /// </summary>
        public enum TipoImpoExpo { Impo, Expo, Otros, ImpoYExpo }

        public string Codigo { get; set; }

        public string Descripcion { get; set; }

        public int Dias { get; set; }

        public bool Extra { get; set; }

        public TipoImpoExpo ImpoExpo { get; set; }
    }
}
