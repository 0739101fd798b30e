/*
 * Entity classes for the records attached to a Despacho. Each is tied to its parent by the
 * NroDespacho string and, where one is declared, by a virtual Despacho reference. Most are keyed
 * by dispatch number plus line number, and a few carry an int ID instead. Several have a
 * constructor that takes one RET response record and the dispatch number: it copies string fields
 * unchanged and parses numeric strings into nullable floats with the invariant culture.
 * Despacho_Bloqueos and Despacho_Documentos also project themselves into view or utility objects,
 * and Despacho_Liquidacion links to a total and holds payment and guarantee line collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    /// <summary>
    /// Keyed by NroDespacho plus NroLinea, so each line number appears once per dispatch. A second
    /// record with the same pair clashes on the key rather than becoming a second row.
    /// </summary>
    public class Despacho_BeneficioReintegro
    {
        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
        /// <summary>
        /// Parent reference. The constructors in this file set only the NroDespacho string and
        /// leave this reference null.
        /// </summary>
        public virtual Despacho Despacho { get; set; }
        [Key, Column(Order = 1)]
        public string NroLinea { get; set; }
        public string CodigoConcepto { get; set; }
        /// <summary>
        /// Stored as float, which keeps about seven significant digits: a MONTO of "1234567.89" is
        /// held as 1234567.875.
        /// </summary>
        public float? CoeficienteAplicado { get; set; }
        public float? MontoBase { get; set; }
        public float? Monto { get; set; }
        /// <summary>
        /// Not set by either constructor, so a new record starts with it null.
        /// </summary>
        public DateTime? TransferidoDespacho { get; set; }

        /// <summary>
        /// Creates an empty record in which every string, number and date is null.
        /// </summary>
        public Despacho_BeneficioReintegro() { }

        /// <summary>
        /// Copies one response record. A numeric field that float.Parse rejects, including a null
        /// one, leaves its property null while the other fields are still copied. Parsing uses
        /// the invariant culture, so the decimal separator is a dot on every machine.
        /// </summary>
        public Despacho_BeneficioReintegro(GarneRen.General.Entidades.RET.BeneficioReintegroRET RET, string NroDespacho)
        {

            this.NroDespacho = NroDespacho;
            // RET is read outside any try block, so a null RET throws NullReferenceException here;
            // only the numeric parses below are guarded.
            this.NroLinea = RET.NRO_LINEA;
            this.CodigoConcepto = RET.CODIGO_CONCEPTO;
            // Example: COEFICIENTE_APLICADO "0.05" becomes 0.05f. "N/A" throws FormatException,
            // the catch swallows it, and execution moves on to MontoBase with CoeficienteAplicado
            // still null.
            try { this.CoeficienteAplicado = float.Parse(RET.COEFICIENTE_APLICADO, CultureInfo.InvariantCulture); }
            catch (Exception ex) { }
            try { this.MontoBase = float.Parse(RET.MONTO_BASE, CultureInfo.InvariantCulture); }
            catch (Exception ex) { }
            try { this.Monto = float.Parse(RET.MONTO, CultureInfo.InvariantCulture); }
            catch (Exception ex) { }
            this.NroDespacho = NroDespacho;
        }
    }

    /// <summary>
    /// Carries an int ID flagged as identity and primary key. NroDespacho, CuitImportador,
    /// CuitDespachante and CodigoBloqueo all carry the same WhereDelete, WhereExiste and
    /// WhereUpdate flags of the GarneRen SqlAttribute.
    /// </summary>
    public class Despacho_Bloqueos
    {
        [GarneRen.General.Entidades.Atributos.SQL.SqlAttribute(Actualizable = false, Identidad = true, Insert = false, PK = true)]
        public int ID { get; set; }
        [GarneRen.General.Entidades.Atributos.SQL.SqlAttribute(WhereDelete = true, WhereExiste = true, WhereUpdate = true)]
        public string NroDespacho { get; set; }
        public virtual Despacho Despacho { get; set; }
        [GarneRen.General.Entidades.Atributos.SQL.SqlAttribute(WhereDelete = true, WhereExiste = true, WhereUpdate = true)]
        public string CuitImportador { get; set; }
        [GarneRen.General.Entidades.Atributos.SQL.SqlAttribute(WhereDelete = true, WhereExiste = true, WhereUpdate = true)]
        public string CuitDespachante { get; set; }
        [GarneRen.General.Entidades.Atributos.SQL.SqlAttribute(WhereDelete = true,WhereExiste=true,WhereUpdate=true)]
        public string CodigoBloqueo { get; set; }
        public DateTime? FechaBloqueo { get; set; }
        public DateTime? FechaDesbloqueo { get; set; }
        public string Observaciones { get; set; }
        public DateTime? FechaDenegacion { get; set; }
        public string CausaDenegacion { get; set; }
        public string CodigoEstadoInt { get; set; }
        public string DescripcionBloqueo { get; set; }
        public string DescripcionEstadoInt { get; set; }
        public string DescripcionRech { get; set; }
        public string DescripcionRechPart { get; set; }
        public string EntidadBloqueo { get; set; }
        /// <summary>
        /// Raw text that ToUtilidades parses into FechaIntervencion; nothing else reads it as a
        /// date.
        /// </summary>
        public string fInterv { get; set; }
        /// <summary>
        /// Neither ToView nor ToUtilidades copies these two dates.
        /// </summary>
        public DateTime? TransferidoDespacho { get; set; }
        public DateTime? TransferidoBloqueosAgrupados { get; set; }

        /// <summary>
        /// Builds a new view with only the two codes, their two descriptions and EntidadBloqueo.
        /// Dates, CUITs, observations and rejection texts are left out.
        /// </summary>
        public Privenex.Despachos.Modelo.View.Despacho_BloqueosView ToView() {
        
            return new View.Despacho_BloqueosView() {
            
                CodigoBloqueo=this.CodigoBloqueo,
                CodigoEstadoInt=this.CodigoEstadoInt,
                DescripcionBloqueo=this.DescripcionBloqueo,
                DescripcionEstadoInt=this.DescripcionEstadoInt,
                EntidadBloqueo=this.EntidadBloqueo,
            
            };
        }
        public GarneRen.General.Entidades.Despacho.UtilidadesDespacho_Bloqueo ToUtilidades() {
        
            // A fresh object is built on each call. ID, NroDespacho, both CUITs and the two
            // Transferido dates are not copied into it.
            GarneRen.General.Entidades.Despacho.UtilidadesDespacho_Bloqueo o=new GarneRen.General.Entidades.Despacho.UtilidadesDespacho_Bloqueo();

            o.CausaDenegacion = this.CausaDenegacion;
            o.CodigoBloqueo = this.CodigoBloqueo;
            o.CodigoEstadoInt = this.CodigoEstadoInt;
            o.DescripcionBloqueo = this.DescripcionBloqueo;
            o.DescripcionEstadoInt = this.DescripcionEstadoInt;
            o.DescripcionRech = this.DescripcionRech;
            o.DescripcionRechPart = this.DescripcionRechPart;
            o.EntidadBloqueo = this.EntidadBloqueo;
            o.FechaBloqueo = this.FechaBloqueo;
            o.FechaDenegacion = this.FechaDenegacion;
            o.FechaDesbloqueo = this.FechaDesbloqueo;
            try {
                // A null, empty or whitespace-only fInterv skips parsing, so FechaIntervencion is
                // never assigned.
                if (this.fInterv != null && this.fInterv.Trim() != "")
                {
                    // DateTime.Parse is given no culture, so it reads the text with the current
                    // thread's regional settings, unlike the invariant float parses in this file.
                    // A day-first string can therefore read differently on two machines. An
                    // unparseable one is swallowed by the catch, leaving FechaIntervencion
                    // unassigned while Observaciones is still copied.
                    o.FechaIntervencion = DateTime.Parse(fInterv);
                }
            }
            catch (Exception ex) { }
            o.Observaciones = this.Observaciones;

            return o;
        }
    }

    public class Despacho_Bultos
    {
        /// <summary>
        /// Key order here is NroLinea (0) then NroDespacho (1), the reverse of the other classes
        /// keyed on these two fields. Changing the Order values changes the column order of the
        /// key.
        /// </summary>
        [Key, Column(Order = 0)]
        public string NroLinea { get; set; }
        [Key, Column(Order = 1)]
        public string NroDespacho { get; set; }
        public virtual Despacho Despacho { get; set; }
        public string UnidadMedida { get; set; }
        public float? CantidadUnidadMedida { get; set; }
        public float? CantidadBultosDeclarados { get; set; }
        public string NroBultos { get; set; }
        public string CodigoEmbalaje { get; set; }

        public Despacho_Bultos() { }

        /// <summary>
        /// Follows the same pattern as Despacho_BeneficioReintegro: strings are copied unchanged,
        /// and the two quantities are parsed one at a time with the invariant culture.
        /// </summary>
        public Despacho_Bultos(GarneRen.General.Entidades.RET.BultoRET RET, string NroDespacho)
        {

            this.NroDespacho = NroDespacho;
            NroLinea = RET.NRO_LINEA;
            // Example: "12" gives 12f. An empty string throws FormatException, which is caught, so
            // CantidadBultosDeclarados stays null while UnidadMedida and the rest are still
            // copied.
            try { this.CantidadBultosDeclarados = float.Parse(RET.CANTIDAD_BULTOS_DECLARADOS, CultureInfo.InvariantCulture); }
            catch (Exception ex) { }
            this.UnidadMedida = RET.UNIDAD_MEDIDA;
            try { this.CantidadUnidadMedida = float.Parse(RET.CANTIDAD_UNIDAD_MEDIDA, CultureInfo.InvariantCulture); }
            catch (Exception ex) { }
            this.NroBultos = RET.NRO_BULTOS;
            this.CodigoEmbalaje = RET.CODIGO_EMBALAJE;
            this.NroDespacho = NroDespacho;
        }
    }

    /// <summary>
    /// The key is NroDespacho, Codigo and Referencia, and NroLinea is not part of it. Two lines of
    /// one dispatch with the same code and reference therefore clash on the key.
    /// </summary>
    public class Despacho_Documentos
    {
        public string NroLinea { get; set; }
        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
        public virtual Despacho Despacho { get; set; }
        [Key, Column(Order = 1)]
        public string Codigo { get; set; }
        [Key, Column(Order = 2)]
        public string Referencia { get; set; }
        public string Presencia { get; set; }
        public DateTime? TransferidoDespacho { get; set; }


        /// <summary>
        /// Exposes only Codigo, Referencia and Presencia; NroLinea, NroDespacho and
        /// TransferidoDespacho are dropped.
        /// </summary>
        public Privenex.Despachos.Modelo.View.Despacho_DocumentosView ToView()
        {
            return new Privenex.Despachos.Modelo.View.Despacho_DocumentosView()
            {
                Codigo = this.Codigo,
                Referencia=this.Referencia,
                Presencia=this.Presencia
            };
        }

        public Despacho_Documentos() { }

        /// <summary>
        /// Copies four strings as they are with no parsing, so no field can be rejected.
        /// TransferidoDespacho stays null.
        /// </summary>
        public Despacho_Documentos(GarneRen.General.Entidades.RET.DocumentoRET DocumentoRET, string NroDespacho) {
            this.NroDespacho = NroDespacho;
            NroLinea = DocumentoRET.NRO_LINEA;
            Codigo = DocumentoRET.CODIGO;
            Referencia = DocumentoRET.REFERENCIA;
            Presencia = DocumentoRET.PRESENCIA;
        }

    }

    public class Despacho_Embarques
    {
        public int ID { get; set; }
        public string NroDespacho { get; set; }
        public virtual Despacho Despacho { get; set; }
        /// <summary>
        /// FechaEmbarque is text, so no date parsing or checking happens on it in this class.
        /// </summary>
        public string FechaEmbarque { get; set; }
        public string IdDocumentoTransporte { get; set; }
        public string IdentificacionVehiculo { get; set; }
    }

    /// <summary>
    /// Keyed by NroDespacho plus NroLinea. The constructor fills only NroDespacho, NroLinea,
    /// MontoAfectado, CodigoMotivo and NroGarantia, leaving the descriptive fields below null.
    /// </summary>
    public class Despacho_Garantia
    {

        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
        public virtual Despacho Despacho { get; set; }
        [Key, Column(Order = 1)]
        public string NroLinea { get; set; }
        public float? MontoAfectado { get; set; }
        public string CodigoMotivo { get; set; }
        public string NroGarantia { get; set; }
        public string CuitDespachante { get; set; }
        public string DescripcionDespachante { get; set; }

        public string CuitImportadorExportador { get; set; }
        public string DescripcionImportadorExportador { get; set; }
        public string Tipo { get; set; }
        public string DescripcionTipo { get; set; }
        public string Estado { get; set; }
        public System.Nullable<System.DateTime> FechaEstado { get; set; }
        public string DescripcionEstado { get; set; }
        public string DescripcionMotivo { get; set; }
        public string Clase { get; set; }
        public string DescripcionClase { get; set; }
        public string Garante { get; set; }
        public string DocRefUno { get; set; }
        public string LiquidacionUnoNro { get; set; }
        /// <summary>
        /// LiquidacionUnoImporte is text, while MontoAfectado above is a nullable float.
        /// </summary>
        public string LiquidacionUnoImporte { get; set; }
        public string NPoliza { get; set; }
        public string Bloqueo { get; set; }

        public Despacho_Garantia() { }

        public Despacho_Garantia(GarneRen.General.Entidades.RET.GarantiaRET GarantiaRET, string NroDespacho)
        {
            this.NroDespacho = NroDespacho;
            NroLinea = GarantiaRET.NRO_LINEA;
            // MONTO_AFECTADO "2500.5" becomes 2500.5f. A value that float.Parse rejects leaves
            // MontoAfectado null, and CodigoMotivo and NroGarantia are still copied.
            try { this.MontoAfectado = float.Parse(GarantiaRET.MONTO_AFECTADO, CultureInfo.InvariantCulture); }
            catch (Exception ex) { }
            CodigoMotivo = GarantiaRET.CODIGO_MOTIVO;
            NroGarantia = GarantiaRET.NRO_GARANTIA;
        }
    }

    /// <summary>
    /// Has no navigation to Despacho and no line key. Fecha and TimeEstado are both text, so
    /// sorting records by them compares characters, not moments.
    /// </summary>
    public class Despacho_HistorialEstados
    {
        public int ID { get; set; }
        public string NroDespacho { get; set; }
        public string Estado { get; set; }
        public string Canal { get; set; }
        public string Fecha { get; set; }
        public string TimeEstado { get; set; }
    }

    /// <summary>
    /// Keyed by NroDespacho plus NroLinea. Codigo and Valor are free strings, so one dispatch can
    /// hold any code and value pairs as long as their line numbers differ.
    /// </summary>
    public class Despacho_InformacionComplementaria
    {
        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
         public virtual Despacho Despacho { get; set; }
        [Key, Column(Order = 1)]
        public string NroLinea { get; set; }
        public string Codigo { get; set; }
        public string Valor { get; set; }
        public string SufijoDatoComp { get; set; }
        public DateTime? TransferidoDespacho { get; set; }

        public Despacho_InformacionComplementaria() { }
        /// <summary>
        /// Copies the four strings unchanged; TransferidoDespacho stays null.
        /// </summary>
        public Despacho_InformacionComplementaria(GarneRen.General.Entidades.RET.InformacionComplementariaRET InformacionComplementariaRET, string NroDespacho) 
        {
            this.NroDespacho = NroDespacho;
            NroLinea = InformacionComplementariaRET.NRO_LINEA;
            Codigo = InformacionComplementariaRET.CODIGO;
            Valor = InformacionComplementariaRET.VALOR;
            SufijoDatoComp = InformacionComplementariaRET.SUFIJO_DATO_COMP;
        }
    }

    /// <summary>
    /// The key is NroDespacho alone, so a dispatch has at most one of these records.
    /// </summary>
    public class Despacho_IngresosBrutos
    {
        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
        public virtual Despacho Despacho { get; set; }
        public string NumeroInscrip { get; set; }
        public string InscripConvenio { get; set; }
        public string Exento { get; set; }

        public Despacho_IngresosBrutos() { }

        public Despacho_IngresosBrutos(GarneRen.General.Entidades.RET.IngresosBrutosRET IngresosBrutosRET, string NroDespacho)
        {
            this.NroDespacho = NroDespacho;
            NumeroInscrip = IngresosBrutosRET.NUMERO_INSCRIP;
            InscripConvenio = IngresosBrutosRET.INSCRIP_CONVENIO;
            Exento = IngresosBrutosRET.EXENTO;
        }
    }

    /// <summary>
    /// Has no RET constructor. PorcDistribucion is a nullable float, so a missing percentage stays
    /// null rather than becoming 0.
    /// </summary>
    public class Despacho_IngresosBrutosItem
    {
        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
        public virtual Despacho Despacho { get; set; }
        [Key, Column(Order = 1)]
        public string NroLinea { get; set; }
        public float? PorcDistribucion { get; set; }
        public string Jurisdiccion { get; set; }
    }

    /// <summary>
    /// Keyed by NroDespacho plus NroLinea. NroDespacho and CodigoConcepto also carry the same three
    /// SqlAttribute Where flags used on Despacho_Bloqueos.
    /// </summary>
    public class Despacho_Liquidacion
    {
        [Key, Column(Order = 0)]
        [GarneRen.General.Entidades.Atributos.SQL.SqlAttribute(WhereDelete=true,WhereExiste=true,WhereUpdate=true)]
        public string NroDespacho { get; set; }
        public virtual Despacho Despacho { get; set; }
        [Key, Column(Order = 1)]
        public string NroLinea { get; set; }
        /// <summary>
        /// Kept as the response text, not converted to a DateTime.
        /// </summary>
        public string FechaVencimientoMotivo { get; set; }
        public string MotivoGarantia { get; set; }
        public System.Nullable<float> MontoConcepto { get; set; }
        public string TipoObligacion { get; set; }
        [GarneRen.General.Entidades.Atributos.SQL.SqlAttribute(WhereDelete = true, WhereExiste = true, WhereUpdate = true)]
        public string CodigoConcepto { get; set; }

        /// <summary>
        /// Nullable link to a Despacho_LiquidacionTotal row; null means the line has no total
        /// attached.
        /// </summary>
        public Nullable<int> LiquidacionTotalID { get; set; }
        public virtual Despacho_LiquidacionTotal LiquidacionTotal { get; set; }

        /// <summary>
        /// Neither constructor creates these collections, so on a new instance they are null and
        /// must be assigned before any line is added.
        /// </summary>
        public  virtual ICollection<Despacho_Liquidacion_PagLinea> PagLineas { get; set; }
        public virtual ICollection<Despacho_Liquidacion_GarantiaLinea> GarantiaLineas { get; set; }

        /// <summary>
        /// Plain bools, so every new instance, including one built from a RET record, starts with
        /// both false.
        /// </summary>
        public Boolean TransferidoFinanzas { get; set; }
        public Boolean ErrorTranferirFinanzas { get; set; }

        public Despacho_Liquidacion() { }

        public Despacho_Liquidacion(GarneRen.General.Entidades.RET.LiquidacionRET LiquidacionRET, string NroDespacho)
        {
            this.NroDespacho = NroDespacho;
            NroLinea = LiquidacionRET.NRO_LINEA;
            FechaVencimientoMotivo = LiquidacionRET.FECHA_VENCIMIENTO_MOTIVO;
            MotivoGarantia = LiquidacionRET.MOTIVO_GARANTIA;
            // MONTO_CONCEPTO "100.25" gives 100.25f. A rejected value leaves MontoConcepto null,
            // and TipoObligacion and CodigoConcepto are still copied.
            try { this.MontoConcepto = float.Parse(LiquidacionRET.MONTO_CONCEPTO, CultureInfo.InvariantCulture); }
            catch (Exception ex) { }
            TipoObligacion = LiquidacionRET.TIPO_OBLIGACION;
            CodigoConcepto = LiquidacionRET.CODIGO_CONCEPTO;
        }
    }

    public class Despacho_LiquidacionItem
    {
        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
        public virtual Despacho Despacho { get; set; }
        [Key, Column(Order = 1)]
        public string NroLinea { get; set; }
        public float? BaseImponible { get; set; }
        public string MotivoGarantia { get; set; }
        public float? MontoConcepto { get; set; }
        public string TipoObligacion { get; set; }
        public string CodigoConcepto { get; set; }
        public float? Coeficiente { get; set; }

        public Despacho_LiquidacionItem() { }

        public Despacho_LiquidacionItem(GarneRen.General.Entidades.RET.LiquidacionItemRET LiquidacionItemRET, string NroDespacho)
        {
            this.NroDespacho = NroDespacho;
            NroLinea = LiquidacionItemRET.NRO_LINEA;
            // The three numbers are parsed in separate try blocks. With BASE_IMPONIBLE "abc",
            // MONTO_CONCEPTO "10" and COEFICIENTE "0.21", the result has BaseImponible null,
            // MontoConcepto 10f and Coeficiente 0.21f.
            try { this.BaseImponible = float.Parse(LiquidacionItemRET.BASE_IMPONIBLE, CultureInfo.InvariantCulture); }
            catch (Exception ex) { }           
            MotivoGarantia = LiquidacionItemRET.MOTIVO_GARANTIA;
            try { this.MontoConcepto = float.Parse(LiquidacionItemRET.MONTO_CONCEPTO, CultureInfo.InvariantCulture); }
            catch (Exception ex) { }
            TipoObligacion = LiquidacionItemRET.TIPO_OBLIGACION;
            CodigoConcepto = LiquidacionItemRET.CODIGO_CONCEPTO;
            try { this.Coeficiente = float.Parse(LiquidacionItemRET.COEFICIENTE, CultureInfo.InvariantCulture); }
            catch (Exception ex) { }           

        }
    }

    /// <summary>
    /// Has no constructor beyond the default; both totals are nullable floats and stay null until
    /// assigned.
    /// </summary>
    public class Despacho_LiquidacionLinea
    {
        [Key, Column(Order = 0)]
        public string NroDespacho { get; set; }
        public virtual Despacho Despacho { get; set; }
        [Key, Column(Order = 1)]
        public string NroLinea { get; set; }
        public float? TotalGarantizar { get; set; }
        public float? TotalPagar { get; set; }
        
    }

    public class Despacho_LiquidacionTotal
    {
        public int ID { get; set; }
        public string NroDespacho { get; set; }
        public virtual Despacho Despacho { get; set; }
        public string NroLiq { get; set; }
        /// <summary>
        /// MontoPagar and MontoGaran are non-nullable doubles, so an unset amount reads as 0 and
        /// cannot be told apart from a real zero.
        /// </summary>
        public double MontoPagar { get; set; }
        public double MontoGaran { get; set; }
        public string CodigoDivisa { get; set; }
        public string CodigoEstado { get; set; }
    }

    public class Despacho_Liquidacion_GarantiaLinea
    {
        public int ID { get; set; }
        public string IdentificadorGarantia { get; set; }
        public string CodigoMotivoGarantia { get; set; }
        /// <summary>
        /// Importe is a non-nullable double that starts at 0; Despacho_LiquidacionID is nullable
        /// and starts null.
        /// </summary>
        public double Importe { get; set; }
        public Nullable<int> Despacho_LiquidacionID { get; set; }
        public Despacho_Liquidacion Despacho_Liquidacion { get; set; }
    }

    public class Despacho_Liquidacion_PagLinea
    {
        public int ID { get; set; }
        public string CodigoTipoSubcuenta { get; set; }
        public string CodigoMedioPago { get; set; }
        /// <summary>
        /// ImporteDepositado is a non-nullable double that starts at 0, unlike the nullable link ID
        /// below.
        /// </summary>
        public double ImporteDepositado { get; set; }
        public string NroMedioDeposito { get; set; }
        public Nullable<int> Despacho_LiquidacionID { get; set; }
        public virtual Despacho_Liquidacion Despacho_Liquidacion { get; set; }
    }

    /// <summary>
    /// ImporteDevolucion and NroComprobante are non-nullable and start at 0, while every date is
    /// nullable. Bloqueos is not created by the class, so it is null on a new instance.
    /// </summary>
    public class Despacho_Reintegros
    {
        public int ID { get; set; }
        public string NroDespacho { get; set; }
        public virtual Despacho Despacho { get; set; }
        public string CodigoClaseDevolucion { get; set; }
        public string CodigoDivisa { get; set; }
        public string CodigoMotivoDevolucion { get; set; }
        public Nullable<System.DateTime> FechaCreacion { get; set; }
        public Nullable<System.DateTime> FechaEstado { get; set; }
        public string IdentificadorDevolucion { get; set; }
        public double ImporteDevolucion { get; set; }
        public int NroComprobante { get; set; }
        public Nullable<System.DateTime> FechaAutorizacion { get; set; }
        public Nullable<System.DateTime> FechaCruceManifiesto { get; set; }
        public string CuitDespachante { get; set; }
        public string CuitImportadorExportador { get; set; }
        public string CumplidaCerrada { get; set; }
        public Nullable<System.DateTime> FechaCumplido { get; set; }
        public string DescripcionDespachante { get; set; }
        public string DescripcionImportadorExportador { get; set; }
        public string EstadoReintegro { get; set; }
        public string FactAutoriz { get; set; }
        public string PostEmbarque { get; set; }
        public string Razon { get; set; }
        public Nullable<System.DateTime> FechaPagoDevolucion { get; set; }
        public Nullable<System.DateTime> FechaPrecumplido { get; set; }
        public virtual ICollection<Despacho_ReintegrosBloqueos> Bloqueos { get; set; }
    }

    /// <summary>
    /// Every field except ID is text, and the class does no conversion on any of them.
    /// </summary>
    public class Despacho_Terceros
    {
        public int ID { get; set; }
        public string NroDespacho { get; set; }
        public virtual Despacho Despacho { get; set; }
        public string CodigoTipoDocumento { get; set; }
        public string Domicilio { get; set; }
        public string Nombre { get; set; }
        public string NumeroDocumento { get; set; }
    }

}
